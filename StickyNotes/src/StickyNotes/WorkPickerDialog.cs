using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NippoEnvironment;

namespace StickyNotes
{
    /// <summary>
    /// 以前の日報の項目を検索して選ぶダイアログ
    /// </summary>
    public class WorkPickerDialog : Form
    {
        /// <summary>
        /// 新規作成した日報か(前回の日報の項目をチェックして表示する)
        /// </summary>
        public bool NewReport;
        /// <summary>
        /// 日報にすでにある項目名
        /// </summary>
        public List<string> ExistingNames;
        /// <summary>
        /// 選ばれた項目
        /// </summary>
        public List<DBWorkView> SelectedRows = new List<DBWorkView>();
        /// <summary>
        /// 項目名に元の日報の日付を付ける
        /// </summary>
        public bool AppendDate
        {
            get { return chkAppendDate.Checked; }
        }

        DateTime reportDate;
        NippoDBAccess dbAccess;
        TextBox textKeyword;
        DateTimePicker dateFrom;
        DateTimePicker dateTo;
        ListView listWork;
        CheckBox chkAppendDate;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="date">編集中の日報の日付</param>
        public WorkPickerDialog(DateTime date)
        {
            // Dropping the time part makes the one-month default range and the search bounds start
            // at midnight of the report day.
            reportDate = date.Date;
            dbAccess = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());

            textKeyword = new TextBox();
            dateFrom = new DateTimePicker();
            dateTo = new DateTimePicker();
            listWork = new ListView();
            chkAppendDate = new CheckBox();
            Button search = new Button();
            Button ok = new Button();
            Button cancel = new Button();
            SuspendLayout();

            textKeyword.Location = new Point(12, 12);
            textKeyword.Width = 150;
            dateFrom.Location = new Point(170, 12);
            dateFrom.Width = 120;
            // The default range runs from one month before the report date up to the report date
            // itself.
            dateFrom.Value = reportDate.AddMonths(-1);
            dateTo.Location = new Point(296, 12);
            dateTo.Width = 120;
            dateTo.Value = reportDate;
            search.Text = "検索";
            search.Location = new Point(424, 11);
            search.Click += new EventHandler(search_Click);
            listWork.Location = new Point(12, 42);
            listWork.Size = new Size(488, 260);
            listWork.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listWork.View = View.Details;
            listWork.CheckBoxes = true;
            listWork.FullRowSelect = true;
            listWork.Columns.Add("日付", 90);
            listWork.Columns.Add("項目", 150);
            listWork.Columns.Add("内容", 220);
            chkAppendDate.Text = "項目名に日付を付ける";
            chkAppendDate.AutoSize = true;
            chkAppendDate.Location = new Point(12, 314);
            chkAppendDate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ok.Text = "OK";
            ok.Location = new Point(344, 310);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ok.Click += new EventHandler(ok_Click);
            cancel.Text = "キャンセル";
            cancel.Location = new Point(425, 310);
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { textKeyword, dateFrom, dateTo, search, listWork, chkAppendDate, ok, cancel });
            // Enter runs a search rather than OK, so typing a keyword and pressing Enter cannot
            // close the dialog.
            AcceptButton = search;
            CancelButton = cancel;
            ClientSize = new Size(512, 344);
            StartPosition = FormStartPosition.CenterParent;
            Text = "検索・参照";
            Load += new EventHandler(WorkPickerDialog_Load);
            ResumeLayout(false);
        }

        /// <summary>
        /// 追加する項目の名前を作る
        /// </summary>
        public static string BuildWorkName(DBWorkView row, bool appendDate)
        {
            if (!appendDate)
            {
                return row.GyomuName;
            }
            // NippoDate holds ticks. For example, 設計 on 2024-05-07 becomes 設計(05/07).
            return row.GyomuName + "(" + new DateTime(row.NippoDate).ToString("MM/dd") + ")";
        }

        void WorkPickerDialog_Load(object sender, EventArgs e)
        {
            // The items of a new report keep their names.
            chkAppendDate.Visible = !NewReport;
            if (NewReport)
            {
                // A new report is offered the items of the report before it, all checked.
                NippoData2 last;
                // Rows are shown only when the load returns a non-negative result. Otherwise the
                // list stays empty.
                if (dbAccess.LoadNippoData(dbAccess.GetLastData(reportDate), out last) >= 0)
                {
                    // The same day is used as both bounds, so only that report's items are listed.
                    DateTime lastDate = DateTime.Parse(last.date);
                    ShowRows(dbAccess.FindWorkData(null, lastDate, lastDate), true);
                }
            }
            else
            {
                search_Click(sender, e);
            }
        }

        void search_Click(object sender, EventArgs e)
        {
            // An empty box is passed as null, the same no-keyword value the new-report load uses.
            string keyword = (textKeyword.Text == "") ? null : textKeyword.Text;
            ShowRows(dbAccess.FindWorkData(keyword, dateFrom.Value.Date, dateTo.Value.Date), false);
        }

        void ShowRows(List<DBWorkView> rows, bool check)
        {
            listWork.Items.Clear();
            foreach (DBWorkView row in rows)
            {
                ListViewItem item = new ListViewItem(new DateTime(row.NippoDate).ToString("yyyy/MM/dd"));
                item.SubItems.Add(row.GyomuName);
                // Line breaks are flattened so a multi-line detail fits on one list row.
                item.SubItems.Add(row.GyomuDetail.Replace("\n", " "));
                // ok_Click reads the row back from Tag, so every item must carry its DBWorkView.
                item.Tag = row;
                item.Checked = check;
                listWork.Items.Add(item);
            }
        }

        void ok_Click(object sender, EventArgs e)
        {
            // Names must stay unique in the outline, as in AddWorkDialog.
            List<string> names = new List<string>(ExistingNames ?? new List<string>());
            List<DBWorkView> rows = new List<DBWorkView>();
            foreach (ListViewItem item in listWork.CheckedItems)
            {
                DBWorkView row = (DBWorkView)item.Tag;
                // This matches the hidden date checkbox for new reports.
                string name = NewReport ? row.GyomuName : BuildWorkName(row, AppendDate);
                if (names.Contains(name))
                {
                    MessageBox.Show(name + "\nこの項目はすでに登録されています");
                    // Returning here keeps the dialog open, and SelectedRows keeps its previous
                    // value.
                    return;
                }
                names.Add(name);
                rows.Add(row);
            }
            // SelectedRows is assigned only after every checked name has passed the check.
            SelectedRows = rows;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
