/*
 * Runs the main editing window for one report, whose work items form an indented outline shown in
 * listview_work. The form keeps two NippoData2 objects: Saved, the last stored snapshot, and
 * Current, a working clone that the edit handlers change. Changes to the item list go through
 * NippoData2 methods that are handed the view callbacks OnItemAdded, OnItemMoved, OnItemDeleted,
 * OnIndentChanged and OnItemChecked, so list rows and Current.works stay index for index. Text and
 * time edits write straight into Current and then call RequestPreviewUpdate, which lets a short
 * timer refresh the optional preview window once per burst of changes. Saving writes a clone to
 * the default database file and re-snapshots it; closing compares Current with Saved, offers to
 * save, and stores the window layout in layout.xml.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using FeedReader;
using FeedReader.Resources;

namespace StickyNotes
{
    /// <summary>
    /// Besides editing, the form reports how it ended through ExitTarget and exposes the last saved
    /// data through SavedReport, both public for code outside the form.
    /// </summary>
    public class MainForm : Form
    {
        private System.Windows.Forms.DateTimePicker nippoDate;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.TextBox text_username;
        private System.Windows.Forms.Label labelTitle2;
        private System.Windows.Forms.Button btn_mail;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_save_as;
        private System.Windows.Forms.Timer previewUpdateTimer;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBoxWorkList;
        private System.Windows.Forms.TextBox text_total_over;
        private System.Windows.Forms.TextBox text_total_base;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private NippoEnvironment.NippoNumericUpDown num_hour_over;
        private NippoEnvironment.NippoNumericUpDown num_hour_base;
        private System.Windows.Forms.Button btn_work_del;
        private System.Windows.Forms.Button btn_work_add;
        private System.Windows.Forms.ListView listview_work;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NippoEnvironment.NippoTextCtrl text_work_detail;
        private NippoEnvironment.NippoTextCtrl text_next_schedule;
        private System.Windows.Forms.Button config_btn;
        private System.Windows.Forms.Button addr_btn;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_gyomuContent;
        private System.Windows.Forms.Button btn_memo_delete;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox combo_memolist;
        private System.Windows.Forms.Label label7;
        private NippoEnvironment.NippoTextCtrl text_memo;
        private System.Windows.Forms.Button btn_move_down;
        private System.Windows.Forms.Button btn_move_up;
        private System.Windows.Forms.Button btn_photo;
        private System.Windows.Forms.CheckBox chk_rest_item;
        private System.Windows.Forms.Button btn_work_edit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chk_holiday_work;
        private System.Windows.Forms.Button btn_fusenMode;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_overtime_mail;
        private System.Windows.Forms.TextBox text_month_total_over;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox_Overtime;
        private NippoEnvironment.NippoTextCtrl text_signature;
        private NippoEnvironment.NippoTextCtrl text_header;
        private System.Windows.Forms.Label label6;
        private NippoEnvironment.NippoTextCtrl text_other;
        private System.Windows.Forms.Label labelCheckInfo;
        private System.Windows.Forms.ToolTip toolTip2;
        private NippoEnvironment.NippoTextCtrl text_footer;
        private System.Windows.Forms.CheckBox chk_Preview;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.Button help_btn;
        private System.Windows.Forms.Label label_dateDisp;
        private System.Windows.Forms.SplitContainer splitContainer_top_bottom;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.SplitContainer splitContainer_timearea;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_work_refer;
        private System.Windows.Forms.TextBox num_prev_total_holiday;
        private System.Windows.Forms.TextBox num_prev_total_over;
        private System.Windows.Forms.Button btn_indent_left;
        private System.Windows.Forms.Button btn_indent_right;
        private System.Windows.Forms.ImageList imageList_Mark;
        private System.Windows.Forms.Button btn_mindMap;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ImageList imageList_forTab;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Option;
        private System.Windows.Forms.Panel panel_other;
        private System.Windows.Forms.Panel panel_header;
        private System.Windows.Forms.Panel panel_footer;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel_signature;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Owns the preview timer, both image lists and the three tooltips created in
        /// InitializeComponent; Dispose releases it and, with it, those components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Names offered to the add and rename dialogs; the list given to the constructor is stored
        /// as is.
        /// </summary>
        List<string> workNameList;
        private List<string> WorkNames 
        {
            get 
            { 
                return workNameList; 
            }
            set 
            { 
                workNameList = value; 
            } 
        }

        /// <summary>
        /// Snapshot of the report as last loaded or saved. CheckBeforeMail and MainForm_FormClosing
        /// compare it with Current to detect unsaved changes, so it is kept a separate object: the
        /// constructor clones it into Current and Save stores a further clone here.
        /// </summary>
        NippoEnvironment.NippoData2 savedData;
        private NippoEnvironment.NippoData2 Saved 
        {
            get 
            { 
                return savedData; 
            }
            set
            { 
                savedData = value; 
            } 
        }

        /// <summary>
        /// Working copy that the edit handlers change. Rows in listview_work follow Current.works
        /// index for index, which is why handlers use the list's selected index directly as an
        /// index into works.
        /// </summary>
        NippoEnvironment.NippoData2 currentData;
        private NippoEnvironment.NippoData2 Current
        {
            get 
            { 
                return currentData; 
            } 
            set 
            { 
                currentData = value; 
            } 
        }

        /// <summary>
        /// Shared configuration. ApplyConfigToTextControls passes this same object to each rich
        /// text control, so replacing it, as config_btn_Click does, needs that method to run again.
        /// </summary>
        NippoEnvironment.Config envConfig;
        private NippoEnvironment.Config EnvConfig 
        {
            get 
            { 
                return envConfig; 
            }
            set 
            { 
                envConfig = value; 
            } 
        }

        DateTime targetDate;
        private DateTime TargetDate 
        {
            get 
            { 
                return targetDate; 
            }
            set 
            { 
                targetDate = value; 
            } 
        }
        /// <summary>
        /// Read-only access to the last saved snapshot for code outside the form.
        /// </summary>
        public NippoEnvironment.NippoData2 SavedReport
        {
            get 
            { 
                return Saved; 
            } 
        }
        /// <summary>
        /// Returns the file name given to the constructor; Save writes elsewhere and does not
        /// change it.
        /// </summary>
        public string SourcePath
        {
            get
            {
                return saveFileName;
            }
        }

        /// <summary>
        /// Where the application should go after this form closes. It starts as End, is set to
        /// Fusen or MindMap just before those buttons call Close, and goes back to End when closing
        /// is cancelled.
        /// </summary>
        AppCloseState exitTarget;
        public AppCloseState ExitTarget
        {
            get
            {
                return exitTarget;
            }
            set
            {
                exitTarget = value;
            }
        }

        /// <summary>
        /// config 設定値を各テキストボックスに設定します
        /// </summary>
        private void ApplyConfigToTextControls()
        {
            // The designer gives each control its own new Config; these lines replace all seven
            // with the shared EnvConfig so they read the same settings.
            text_work_detail.envConfig = EnvConfig;
            text_next_schedule.envConfig = EnvConfig;
            text_other.envConfig = EnvConfig;
            text_memo.envConfig = EnvConfig;
            text_signature.envConfig = EnvConfig;
            text_header.envConfig = EnvConfig;
            text_footer.envConfig = EnvConfig;
        }
       
        //------------------------------------------------
        // 保存先ファイル名（ロードしたファイル名）
        private string saveFileName;

        // 項目名
        private string itemLabel = "項目";

        // データ読み込み結果
        private NippoEnvironment.NippoData2.NippoLoadResult loadResult = NippoEnvironment.NippoData2.NippoLoadResult.FAIL;
        
        // 起動モード
        private LaunchMode launchMode = LaunchMode.CopyLast;


        // 選択中のメモ
        int currentMemoIndex = -1;

        // 日付背景色
        Bitmap dateBackground;


        // ヘルプ表示スレッド
        Thread helpThread;
        /// <summary>
        /// Created on the help thread inside ShowHelp, so calls into it from this thread go through
        /// Invoke, as in the constructor and MainForm_FormClosing.
        /// </summary>
        HtmlViewerForm helpForm;
        /// <summary>
        /// Preview window made by chk_Preview_CheckedChanged; it is null until first shown and
        /// disposed once closed, which is why callers test both null and IsDisposed.
        /// </summary>
        MailForm previewForm;
        /// <summary>
        /// Set by CalcTotalTime whenever the checked items' normal hours do not add up to exactly
        /// 8; CheckBeforeMail asks for confirmation while it is true.
        /// </summary>
        bool timeWarning = false;

        // ドロップ中の項目
        ListViewItem dragItem;

        //------------------------------------------------
        public MainForm(LaunchMode mode, NippoEnvironment.NippoData2 data, NippoEnvironment.NippoData2.NippoLoadResult result, string fileName, DateTime date, NippoEnvironment.Config config, List<string> workNames)
        {
            // 描画メソッド呼び出し(フォームクリエイト)
            InitializeComponent();
            // Builds the gradient background first; the title labels are then made white so they
            // stand out against its dark left end.
            UpdateBackground();
            labelTitle.ForeColor = Color.White;
            label_dateDisp.ForeColor = Color.White;
            chk_holiday_work.ForeColor = Color.White;
            labelTitle2.ForeColor = Color.White;
            Text = "mindbook";
            labelTitle.Text = "mindbook";
            labelCheckInfo.Visible = false;
            // Moves the list up into the 15 pixels used by labelCheckInfo, hidden just above, and
            // grows it by the same amount so its bottom edge stays where it was.
            listview_work.Top -= 15;
            listview_work.Height += 15;
            groupBoxWorkList.Text = "項目一覧";
            listview_work.Columns[0].Text = "項目名";
            btn_work_add.Text = "項目追加";
            btn_work_edit.Text = "項目名変更";
            btn_work_del.Text = "項目削除";
            btn_work_refer.Text = "検索・参照";
            label_gyomuContent.Text = "内容";
            // The lines from here hide or collapse the time, overtime, memo and mail-option parts
            // of the designer layout, leaving an outline editor with a single name column.
            chk_holiday_work.Visible = false;
            chk_rest_item.Visible = false;
            labelTitle2.Visible = false;     // 日報の文字
            text_username.Visible = false;     // 名前
            panel_other.Visible = false;     // フッター
            groupBox_Overtime.Visible = false;     // 残業申請ボタン
            flowLayoutPanel_Option.Dock = DockStyle.Fill;
            btn_photo.Visible = false;     // カメラボタン
            config_btn.Visible = false;     // 環境設定ボタン
            // Shifts the address button right by its own width, toward the slot of the settings
            // button hidden on the line before.
            addr_btn.Left += addr_btn.Width;
            chk_Preview.Visible = false;     // プレビュー表示
            listview_work.CheckBoxes = false;                      // チェックボックス非表示
            // Column 2 is removed before column 1 so that index 1 still names the intended column;
            // removing 1 first would move the last column into index 1. Only the columns go:
            // OnItemAdded still adds both time sub-items and ItemSelectionChanged still reads
            // them.
            listview_work.Columns.RemoveAt(2);  // 残業
            listview_work.Columns.RemoveAt(1);  // 通常
            splitContainer1.Panel2Collapsed = true;     // 明日の予定パネル
            splitContainer_timearea.Panel2Collapsed = true;  // 時間入力
            tabControl1.TabPages.Remove(tabPage2);      // メモ
            tabPage1.Text = "アウトライン";
            // Configuration is set before SetControls runs below, because SetControls reads
            // EnvConfig.iOvertimeResetDay.
            EnvConfig = config;
            ApplyConfigToTextControls();
            WorkNames = workNames;
            TargetDate = date;
            Saved = data;
            // Current starts as an empty report; for the three handled modes it is replaced below
            // by a clone of Saved, so Saved must not be null in those modes.
            Current = new NippoEnvironment.NippoData2();
            launchMode = mode;
            saveFileName = fileName;
            loadResult = result;
            // End is the default target, so a plain close ends the application unless a mode
            // button changes it first.
            ExitTarget = AppCloseState.End;

            // Any other mode returns early without filling the controls, leaving Current as the
            // empty report created above.
            switch (mode)
            {
                case LaunchMode.Blank:
                case LaunchMode.CopyLast:
                    // Editing a clone keeps Saved untouched, so later Equals comparisons can tell
                    // whether anything changed.
                    Current = Saved.Clone();                 // 作業コピー
                    if (mode == LaunchMode.Blank)
                    {
                        // 初回起動時はヘルプを表示
                        ShowHelp("html\\初回作成.html");    
                        // The wizard works on Current itself, before SetControls copies Current
                        // into the controls, so whatever it fills in appears on screen.
                        NippoEnvironment.Wizard.NewDataWizard wizard = new NippoEnvironment.Wizard.NewDataWizard();
                        wizard.nippoData = Current;
                        wizard.Start();
                        // ウィザード終了後は編集のヘルプに切り替える
                        if (helpThread.IsAlive && !helpForm.IsDisposed)
                        {
                            // helpForm runs its own message loop on helpThread, so OpenPage is
                            // marshalled with Invoke; the IsAlive and IsDisposed tests skip this
                            // once the user has closed the help window.
                            helpForm.Invoke(new PageOpenHandler(helpForm.OpenPage), new object[] {"html\\業務編集.html"});
                        }
                    }
                    SetControls(Current);
                    break;
                case LaunchMode.Open:
                    Current = Saved.Clone();                 // 作業コピー
                    SetControls(Current);
                    break;
                default:
                    return;
            }
        }
        //------------------------------------------------
        /// <summary>
        /// レイアウト読み込み処理
        /// </summary>
        void LoadLayout()
        {
            // When Load gives null, none of the steps below run and the designer's size and
            // splitter positions stay.
            NippoEnvironment.LayoutConfig layout = NippoEnvironment.LayoutConfig.Load("layout.xml");   // レイアウトファイル読み込み
            if (layout != null)
            {
                // レイアウト復元
                if (layout.layoutMode == Orientation.Vertical)
                {
                    // The designer layout is horizontal, so only a saved vertical layout needs
                    // ChangeLayout.
                    ChangeLayout(layout.layoutMode);
                }
                if (layout.IsMaximize)
                {
                    WindowState = FormWindowState.Maximized;
                }
                // 画面サイズがウィンドウのサイズより小さい場合は修正
                Rectangle screenBounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
                int screenWidth = screenBounds.Width;     // 画面横幅
                int width = layout.windowSize.Width;      // 保存されたウィンドウの横幅
                // Clamps the saved width to the primary screen. Example: screen 1920 wide, saved
                // width 1000, Left 1200: 1000 + 1200 = 2200 > 1920, so Left becomes 920 and the
                // window ends at the right edge. A saved width of 2500 is clamped to 1920 and Left
                // becomes 0.
                if (width > screenWidth)
                {
                    width = screenWidth;
                }
                if (layout.windowSize.Width + Left > screenWidth)
                {
                    Left = screenWidth - width;
                }
                Width = width;
                // Height follows the same rule against the primary screen height, moving Top
                // instead of Left.
                int screenHeight = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                int height = layout.windowSize.Height;     // 保存されたウィンドウの高さ
                if (height > screenHeight)
                {
                    height = screenHeight;
                }
                if (layout.windowSize.Height + Top > screenHeight)
                {
                    Top = screenHeight - height;
                }
                Height = height;

                // Splitter positions are restored last, after ChangeLayout and the size change,
                // because ChangeLayout sets splitContainer1.SplitterDistance itself and would
                // otherwise overwrite the saved value.
                splitContainer_top_bottom.SplitterDistance = layout.mainSpalitterDistance;         // 上下分割のスプリッター位置
                splitContainer1.SplitterDistance = layout.gyomuSpalitterDistance;        // 業務内容のスプリッター位置
            }
        }
        //------------------------------------------------
        /// <summary>
        /// フォームロード時のイベントハンドラ
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Layout is restored on Load, once the form has a handle and before it is first shown;
            // Activate then brings this form to the foreground.
            LoadLayout();
            Activate();
        }
        //------------------------------------------------
        /// <summary>
        /// ヘルプ画面を起動します
        /// </summary>
        /// <param name="strHtmlFile"></param>
        private void ShowHelp(string strHtmlFile)
        {
            // Only one help thread runs at a time: while it is alive, later calls do nothing, even
            // when a different page is asked for.
            if (helpThread == null || !helpThread.IsAlive)
            {
                // The help form gets its own thread and message loop through Application.Run, so
                // it keeps responding while this form shows modal dialogs such as the wizard.
                helpThread = new Thread(delegate ()
                {
                    helpForm = new HtmlViewerForm(strHtmlFile);
                    Application.Run(helpForm);
                });
                // A background thread does not keep the process alive after the main thread ends;
                // STA is set because Windows Forms UI threads need that apartment.
                helpThread.IsBackground = true;
                helpThread.SetApartmentState(ApartmentState.STA);
                helpThread.Start();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// dt 以前で直近の day 日を返します
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        private static DateTime GetPeriodStart(DateTime dt, int day)
        {
            // Clamps day to the month's length, so a reset day of 31 becomes the 30th in April or
            // the 28th or 29th in February. Example with day 31 and dt on March 10: March 31 is
            // after dt, so the call repeats with the last day of February, where the clamped day
            // equals that date, which is returned. A day below 1 makes the DateTime constructor
            // throw.
            DateTime tmp = new DateTime(dt.Year, dt.Month, Math.Min(DateTime.DaysInMonth(dt.Year, dt.Month), day));
            // If the reset day in dt's own month has already arrived (on or before dt), the period
            // began that month. Otherwise it began the month before, on the reset day found from
            // that month's last day. With day 15: dt on the 20th gives the 15th of the same month,
            // and dt on the 10th gives the 15th of the previous month.
            if (tmp > dt)
            {
                return GetPeriodStart(new DateTime(dt.Year, dt.Month, 1).AddDays(-1), day);
            }
            return tmp;
        }
        //------------------------------------------------
        /// <summary>
        /// 各種コントロールの値を dt で初期化します
        /// </summary>
        /// <param name="dt"></param>
        private void SetControls(NippoEnvironment.NippoData2 dt)
        {
            // dt.date is parsed with DateTime.Parse. Setting Value raises nippoDate_ValueChanged
            // when the date differs, which also writes the date and a weekday-based holiday flag
            // into Current.
            nippoDate.Value = DateTime.Parse(dt.date);        // 日付
            label_dateDisp.Text = nippoDate.Value.ToString("yyyy/MM/dd"); // 日付
            text_username.Text = dt.username;                     // 名前
            chk_holiday_work.Checked = dt.holiday_flag;              // 休日出勤
            // The list's handle is made first: before it exists, Mono keeps every item selected
            // below instead of only the last one.
            IntPtr listHandle = listview_work.Handle;
            // データの読み込み
            for (int i = 0; i < dt.works.Count; i++)
            {
                NippoEnvironment.WorkData work = dt.works[i];
                // Each item is inserted at its own index, so the list is built in the same order
                // as works. Setting chk_rest_item below runs its CheckedChanged handler, which
                // finds this empty-named work already in Current and so adds nothing.
                OnItemAdded(i, work);
                if (work.work == "")
                {
                    // 「半休・遅刻等」ワーク
                    chk_rest_item.Checked = true;
                }
            }

            // Reads accumulated hours from the same default file that Save writes to, for the span
            // from GetPeriodStart to the report date. Both results are written as 0.00 text before
            // CalcTotalTime runs, because CalcTotalTime parses these two boxes back into decimals.
            NippoEnvironment.NippoDBAccess dbAccess = new NippoEnvironment.NippoDBAccess(NippoEnvironment.NippoData2.GetDefaultSaveFileName());
            DateTime startDt = GetPeriodStart(nippoDate.Value, EnvConfig.iOvertimeResetDay);
            num_prev_total_over.Text = dbAccess.GetTotalOvertime(startDt, nippoDate.Value).ToString("0.00"); // 今月の残業累積時間
            num_prev_total_holiday.Text = dbAccess.GetTotalHoliday(startDt, nippoDate.Value).ToString("0.00");  // 今月の休出累積時間
            CalcTotalTime(); // 残業累積時間計算

            // These assignments raise the TextChanged handlers, which copy the same text back into
            // Current; every call of SetControls passes Current, so the values do not change.
            text_next_schedule.Text = dt.next_schedule;//翌日以降の予定
            text_other.Text = dt.other;   //その他連絡
            text_header.Text = dt.header;  //ヘッダ
            text_footer.Text = dt.footer;  //フッタ
            text_signature.Text = dt.signature; //署名

            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 項目入替処理のイベントハンドラです
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        private void OnItemMoved(int from, int to)
        {
            // Accepts a target equal to Count, meaning after the last row, but rejects a source
            // outside the list. Removing the item first shifts every row after it up by one, so a
            // target below the item is reduced by one. Example with A B C D: moving from 0 to 3
            // (before D) removes A, giving B C D, then inserts at 2, giving B C A D.
            if (from < 0 || listview_work.Items.Count <= from || to < 0 || listview_work.Items.Count < to)
            {
                return;
            }
            if (from < to)
            {
                to--;
            }
            // Itemを取り出す
            ListViewItem lvi = listview_work.Items[from];
            // Itemを削除する
            listview_work.Items.Remove(lvi);
            // 指定した位置にItemを追加する
            listview_work.Items.Insert(to, lvi);
        }
        //------------------------------------------------
        /// <summary>
        /// ↑ボタンが押された時のイベントです
        /// </summary>
        private void btn_move_up_Click(object sender, EventArgs e)
        {
            // Only the first selected index is used; MultiSelect is off in the designer, so there
            // is at most one.
            bool bSelected = listview_work.SelectedItems.Count >= 1;
            if (!bSelected)
            {
                return;
            }
            // Current does the move and calls OnItemMoved for the rows it shifts; the return value
            // is used as the row to reselect, and a value below zero leaves the selection alone.
            int move_num = Current.WorkMoveUp(listview_work.SelectedIndices[0], new NippoEnvironment.NippoData2.OnItemMovedHandler(OnItemMoved));
            if (move_num > -1)
            {
                listview_work.Items[move_num].Selected = true;
            }
            // Focus goes back to the list so keyboard navigation continues from the moved row.
            listview_work.Select();
            CalcTotalTime();
        }
        //------------------------------------------------
        /// <summary>
        /// ↓ボタンが押された時のイベントです
        /// </summary>
        private void btn_move_down_Click(object sender, EventArgs e)
        {
            bool bSelected = listview_work.SelectedItems.Count >= 1;
            if (!bSelected)
            {
                return;
            }
            int move_num = Current.WorkMoveDown(listview_work.SelectedIndices[0], new NippoEnvironment.NippoData2.OnItemMovedHandler(OnItemMoved));
            if (move_num > -1)
            {
                listview_work.Items[move_num].Selected = true;
            }
            listview_work.Select();
            CalcTotalTime();
        }
        //------------------------------------------------
        /// <summary>
        /// インデント数の設定
        /// </summary>
        private void OnIndentChanged(int index, int nIndent)
        {
            // Callback handed to Current's indent and delete methods; it changes only the depth of
            // the list row.
            listview_work.Items[index].IndentCount = nIndent;
        }
        //------------------------------------------------
        /// <summary>
        /// ← インデントを減らす
        /// </summary>
        private void btn_indent_left_Click(object o, EventArgs e)
        {
            if (listview_work.SelectedItems.Count > 0)
            {
                // Outdenting also receives the move callback, so Current may reorder rows through
                // OnItemMoved while reducing the depth. The button states are then recomputed
                // because the item's depth and neighbours may have changed.
                Current.WorkIndentLeft(listview_work.SelectedIndices[0], new NippoEnvironment.NippoData2.OnIndentChangedHandler(OnIndentChanged), new NippoEnvironment.NippoData2.OnItemCheckedHandler(OnItemChecked), new NippoEnvironment.NippoData2.OnItemMovedHandler(OnItemMoved));
                RequestPreviewUpdate();
                listview_work.Invalidate();
                UpdateIndentButtons();
                UpdateMoveButtons();
                listview_work.Select();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// → インデントを増やす
        /// </summary>
        private void btn_indent_right_Click(object o, EventArgs e)
        {
            if (listview_work.SelectedItems.Count > 0)
            {
                // Indenting receives only the indent and check callbacks, so rows keep their
                // order; Invalidate repaints the list so the new IndentCount shows.
                Current.WorkIndentRight(listview_work.SelectedIndices[0], new NippoEnvironment.NippoData2.OnIndentChangedHandler(OnIndentChanged), new NippoEnvironment.NippoData2.OnItemCheckedHandler(OnItemChecked));
                RequestPreviewUpdate();
                listview_work.Invalidate();
                UpdateIndentButtons();
                UpdateMoveButtons();
                listview_work.Select();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 業務情報をViewに反映
        /// </summary>
        /// <param name="list_index"></param>
        /// <param name="work"></param>
        private void OnItemAdded(int list_index, NippoEnvironment.WorkData work)
        {
            // Builds a list row from a WorkData: the name, then both time values as 0.00 text,
            // which listview_work_ItemSelectionChanged later parses back into the time inputs.
            ListViewItem it = new ListViewItem();
            it.Text = work.GetWorkName();
            it.SubItems.Add(work.time_base.ToString("0.00"));
            it.SubItems.Add(work.time_over.ToString("0.00"));
            it.Checked = work.check;
            it.IndentCount = work.indent_count;
            listview_work.Items.Insert(list_index, it);
            // Selected once in the list, so that the item left is deselected first and keeps its
            // text (Mono selects an inserted item before it deselects the others).
            it.Selected = true;
            // 付箋背景色
            Size size = listview_work.SmallImageList.ImageSize;
            // Each row gets a swatch the size of the image list entries, 16 by 16 in the designer,
            // filled with its colour and appended to SmallImageList; the row points at that last
            // index, so the image list grows by one per added row.
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush brush = new SolidBrush(work.fusen_color))
            {
                g.FillRectangle(brush, new Rectangle(new Point(0, 0), size));
            }
            listview_work.SmallImageList.Images.Add(bitmap);
            it.ImageIndex = listview_work.SmallImageList.Images.Count - 1;
        }
        //------------------------------------------------
        /// <summary>
        /// 業務追加ボタンが押された時のイベントです
        /// </summary>
        private void btn_work_add_Click(object o, EventArgs e)
        {
            // The dialog receives the candidate names and, through ExcludedTitles, every name
            // already in the list.
            AddWorkDialog adialog = new AddWorkDialog("", itemLabel + "追加", WorkNames);
            List<string> works_list = new List<string>();
            foreach (ListViewItem lvi in listview_work.Items)
            {
                works_list.Add(lvi.Text);
            }
            adialog.ExcludedTitles = works_list;
            if (adialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            // New items are checked so their hours count in CalcTotalTime. The position is the
            // selected row's index, or -1 when nothing is selected, and OnItemAdded is handed to
            // WorkAddItem as the callback that creates the row.
            NippoEnvironment.WorkData work = new NippoEnvironment.WorkData(adialog.ResultTitle);
            work.check = true;
            int list_index = -1;
            if (listview_work.SelectedIndices.Count > 0)
            {
                list_index = listview_work.SelectedIndices[0];
            }
            Current.WorkAddItem(list_index, work, false, new NippoEnvironment.NippoData2.OnItemAddedHandler(OnItemAdded));
            listview_work.Select();
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 業務削除時の項目削除処理
        /// </summary>
        /// <param name="index"></param>
        private void OnItemDeleted(int index)
        {
            // Callback from WorkDelete; it removes only the row at the index Current reports.
            listview_work.Items.RemoveAt(index);
        }
        //------------------------------------------------
        /// <summary>
        /// 業務削除ボタンクリック時の動作
        /// </summary>
        private void btn_work_del_Click(object sender, EventArgs e)
        {
            if (listview_work.SelectedItems.Count > 0)
            {
                int idx = listview_work.SelectedIndices[0];
                // WorkDelete also receives the indent callback, so rows below the deleted one may
                // have their depth changed in the view.
                Current.WorkDelete(idx, new NippoEnvironment.NippoData2.OnItemDeletedHandler(OnItemDeleted), new NippoEnvironment.NippoData2.OnIndentChangedHandler(OnIndentChanged));                
            }
            // Totals and preview are refreshed even when nothing was selected.
            CalcTotalTime();    // 時間集計
            RequestPreviewUpdate();    // プレビュー更新
        }
        //------------------------------------------------
        /// <summary>
        /// 業務時間を修正
        /// </summary>
        private void num_hour_base_ValueChanged(object o, EventArgs e)
        {
            if (listview_work.SelectedItems.Count > 0)
            {
                // The new value goes both into the row's sub-item text, which ItemSelectionChanged
                // reads back, and into Current; the index test skips the write when the selected
                // index is outside works.
                listview_work.SelectedItems[0].SubItems[1].Text = num_hour_base.Value.ToString("0.00");
                if (0 <= listview_work.SelectedIndices[0] && listview_work.SelectedIndices[0] < Current.works.Count)
                {
                    Current.works[listview_work.SelectedIndices[0]].time_base = num_hour_base.Value;
                }
            }
            CalcTotalTime();   // 時間集計
            RequestPreviewUpdate();   // プレビュー更新
        }
        //------------------------------------------------
        /// <summary>
        /// 残業時間を修正
        /// </summary>
        private void num_hour_over_ValueChanged(object o, EventArgs e)
        {
            if (listview_work.SelectedItems.Count > 0)
            {
                // Same pattern as num_hour_base_ValueChanged, for the overtime value and sub-item
                // 2.
                listview_work.SelectedItems[0].SubItems[2].Text = num_hour_over.Value.ToString("0.00");
                if (0 <= listview_work.SelectedIndices[0] && listview_work.SelectedIndices[0] < Current.works.Count)
                {
                    Current.works[listview_work.SelectedIndices[0]].time_over = num_hour_over.Value;
                }
            }
            CalcTotalTime();
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 時間集計
        /// </summary>
        private void CalcTotalTime()
        {
            // Only checked items count. The third box adds the hours accumulated since the period
            // start to today's overtime. Example: 10.50 earlier overtime, 4.00 earlier holiday
            // work and 1.25 today gives 15.75. The two earlier boxes must hold parseable numbers,
            // which their designer text 0.00 and SetControls provide.
            decimal time_base_total = 0m;
            decimal time_over_total = 0m;
            foreach (NippoEnvironment.WorkData work in Current.works)
            {
                if (work.check)
                {
                    time_base_total += work.time_base;
                    time_over_total += work.time_over;
                }
            }
            // 合計欄
            text_total_base.Text = time_base_total.ToString("0.00");
            text_total_over.Text = time_over_total.ToString("0.00");
            text_month_total_over.Text = (decimal.Parse(num_prev_total_over.Text) + decimal.Parse(num_prev_total_holiday.Text) + time_over_total).ToString("0.00");
            // 通常時間が8時間でない場合は警告対象
            timeWarning = time_base_total != 8;
        }
        //------------------------------------------------
        /// <summary>
        /// 業務チェックボックスのチェック状態を変更したときの動作
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="check"></param>
        private void OnItemChecked(int idx, bool check)
        {
            // Callback from WorkSetCheck and the indent methods; it sets only the row's check
            // mark.
            listview_work.Items[idx].Checked = check;
        }

        //------------------------------------------------
        /// <summary>
        /// 業務チェックボックスを押したときの動作
        /// </summary>
        private void listview_work_ItemCheck(object o, ItemCheckEventArgs e)
        {
            // e.NewValue is the state about to be applied, which the item does not yet hold, so it
            // is passed rather than the item's Checked value.
            Current.WorkSetCheck(e.Index, e.NewValue == CheckState.Checked, new NippoEnvironment.NippoData2.OnItemCheckedHandler(OnItemChecked), false);
            CalcTotalTime();   // 時間集計
            RequestPreviewUpdate();   // プレビュー更新
        }
        //------------------------------------------------
        /// <summary>
        /// ←→ボタンの有効化処理
        /// </summary>
        private void UpdateIndentButtons()
        {
            bool bSelected = listview_work.SelectedItems.Count >= 1;
            int idx = (bSelected ? listview_work.SelectedIndices[0] : -1);
            // 「半休・遅刻等」はインデント不可
            if (bSelected && Current.works[idx].work == "")
            {
                btn_indent_left.Enabled = false;
                btn_indent_right.Enabled = false;
                return;
            }
            // 直前が「半休・遅刻等」の場合もインデント不可
            if (bSelected && idx > 0 && Current.works[idx - 1].work == "")
            {
                btn_indent_left.Enabled = false;
                btn_indent_right.Enabled = false;
                return;
            }
            // Outdenting needs a depth above zero. Indenting needs a row above that is at least as
            // deep, so an item goes at most one level deeper than its predecessor. Example: row
            // above at depth 1 and selected at depth 1 enables the right button; selected at depth
            // 2 disables it.
            btn_indent_left.Enabled = bSelected && listview_work.SelectedItems[0].IndentCount > 0;
            btn_indent_right.Enabled = bSelected && idx > 0 && !(listview_work.Items[idx - 1].IndentCount < listview_work.SelectedItems[0].IndentCount);
        }
        //------------------------------------------------
        /// <summary>
        /// 上下ボタンの有効化処理
        /// </summary>
        private void UpdateMoveButtons()
        {
            // Up is enabled when a sibling exists above: scanning upward, a row at the same depth
            // is a sibling and a shallower row is the parent, which ends the search; deeper rows
            // are skipped. Example with depths 0,1,1,2,1: for the last row the scan passes depth 2
            // and finds depth 1, so Up is on; for row 1 it meets depth 0 first, so Up is off.
            bool bsel = listview_work.SelectedItems.Count >= 1;
            bool fup = false;   // 上ボタンのイネイブルフラグ
            bool fdwn = false;  // 下ボタンのイネイブルフラグ

            // 上ボタン
            if (bsel)
            {
                int i = listview_work.SelectedIndices[0];
                for (int j = i - 1; j >= 0; j--)
                {
                    if (listview_work.Items[j].IndentCount == listview_work.Items[i].IndentCount)
                    {
                        fup = true;
                        break;
                    }
                    if (listview_work.Items[j].IndentCount < listview_work.Items[i].IndentCount)
                    {
                        break;
                    }
                }
            }
            btn_move_up.Enabled = fup;

            // 下ボタン
            if (bsel)
            {
                // Down uses the same rule, scanning toward the end of the list.
                int i = listview_work.SelectedIndices[0];
                for (int j = i + 1; j < listview_work.Items.Count; j++)
                {
                    if (listview_work.Items[j].IndentCount == listview_work.Items[i].IndentCount)
                    {
                        fdwn = true;
                        break;
                    }
                    if (listview_work.Items[j].IndentCount < listview_work.Items[i].IndentCount)
                    {
                        break;
                    }
                }
            }
            btn_move_down.Enabled = fdwn;
        }
        //------------------------------------------------
        /// <summary>
        /// 業務内容の選択
        /// </summary>
        private void listview_work_ItemSelectionChanged(object o, ListViewItemSelectionChangedEventArgs e)
        {
            // ListView raises this event for the item losing selection and for the item gaining
            // it; the first part reflects the list as a whole, the later part acts on e.Item.
            bool bSelected = listview_work.SelectedItems.Count >= 1;
            num_hour_base.Enabled = bSelected;
            num_hour_over.Enabled = bSelected;
            btn_work_del.Enabled = bSelected;
            btn_work_edit.Enabled = bSelected;
            text_work_detail.Enabled = bSelected;

            UpdateMoveButtons();  // 上下ボタンの有効化処理
            UpdateIndentButtons();  // ←→ボタンの有効化処理

            // 選択されている場合は選択項目の値を表示
            if (bSelected)
            {
                // Setting these values raises their ValueChanged handlers when the number differs,
                // which write the same value back into the selected row and Current and recompute
                // the totals.
                num_hour_base.Value = decimal.Parse(listview_work.SelectedItems[0].SubItems[1].Text);
                num_hour_over.Value = decimal.Parse(listview_work.SelectedItems[0].SubItems[2].Text);
                text_work_detail.Text = Current.works[listview_work.SelectedIndices[0]].detail;
            }

            if (e.IsSelected)
            {
                // The rest item, whose name is empty, may not be deleted or renamed, so both
                // buttons are turned off for it.
                btn_work_del.Enabled = Current.works[e.Item.Index].work != "";
                btn_work_edit.Enabled = Current.works[e.Item.Index].work != "";
                text_work_detail.Text = Current.works[e.Item.Index].detail;
            }
            else
            {
                // 選択が解除された場合は詳細を書き戻す
                if (0 <= e.Item.Index && e.Item.Index < Current.works.Count)
                {
                    Current.works[e.Item.Index].detail = text_work_detail.Text;
                }
            }
            RequestPreviewUpdate();   // プレビュー更新
        }
        //------------------------------------------------
        /// <summary>
        /// 業務内容の項目名変更
        /// </summary>
        private void btn_work_edit_Click(object o, EventArgs e)
        {
            bool bSelected = listview_work.SelectedItems.Count >= 1;
            if (!bSelected || Current.works[listview_work.SelectedIndices[0]].work == "")
            {
                return; // 「半休・遅刻等」はスルー
            }
            int idx = listview_work.SelectedIndices[0];

            // The dialog starts with the current name; ExcludedTitles includes that name as well,
            // since every row is listed.
            AddWorkDialog hensyu = new AddWorkDialog(listview_work.Items[idx].Text, itemLabel + "名変更", WorkNames);
            List<string> works_list = new List<string>();
            foreach (ListViewItem lvi in listview_work.Items)
            {
                works_list.Add(lvi.Text);
            }
            hensyu.ExcludedTitles = works_list;

            if (hensyu.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Row text and Current change only on OK; focus returns to the list either way.
                listview_work.Items[idx].Text = hensyu.ResultTitle;
                Current.works[idx].work = hensyu.ResultTitle;
            }
            listview_work.Select();
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// テキストイベント・TextChanged
        /// </summary>
        private void text_work_detail_TextChanged(object o, EventArgs e)
        {
            // Runs on every keystroke and also when ItemSelectionChanged loads another item's
            // detail, which then writes that same detail back to the newly selected item.
            if (listview_work.SelectedItems.Count > 0)
            {
                Current.works[listview_work.SelectedIndices[0]].detail = text_work_detail.Text;
                RequestPreviewUpdate();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 「明日以降の予定」欄に行をコピーする
        /// </summary>
        private void text_work_detail_KeyDown(object o, KeyEventArgs e)
        {
            // F7 copies to the schedule box: a newline first if the box does not already end with
            // one, then the selected row's name, a newline and the selected detail text. The
            // detail box is enabled only while a row is selected, which keeps SelectedItems[0]
            // valid here; Shift+F7 does nothing.
            if (e.KeyCode != Keys.F7)
            {
                return;
            }
            if (!e.Shift)
            {
                // 項目名と選択中のテキストをコピー
                if (text_next_schedule.Text.Length > 0 && text_next_schedule.Text[text_next_schedule.Text.Length - 1] != '\n')
                {
                    text_next_schedule.Text += '\n';
                }
                text_next_schedule.Text = text_next_schedule.Text + listview_work.SelectedItems[0].Text + '\n';
                text_next_schedule.Text += text_work_detail.SelectedText;
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 「明日以降の予定」欄に項目名をコピー
        /// </summary>
        private void listview_work_KeyDown(object o, KeyEventArgs e)
        {
            // The same F7 shortcut from the list itself appends the name after a ○ mark, with no
            // trailing newline, and returns when no row is selected.
            if (e.KeyCode != Keys.F7 || listview_work.SelectedItems.Count == 0)
            {
                return;
            }
            if (text_next_schedule.Text.Length > 0 && text_next_schedule.Text[text_next_schedule.Text.Length - 1] != '\n')
            {
                text_next_schedule.Text += '\n';
            }
            text_next_schedule.Text = text_next_schedule.Text + "○" + listview_work.SelectedItems[0].Text;
        }
        //------------------------------------------------
        /// <summary>
        /// TextChanged イベント
        /// ※ text_username,text_next_schedule,text_other 用
        /// </summary>
        private void text_TextChanged(object o, EventArgs e)
        {
            // Shared by the name, schedule and other-notes boxes; the sender decides which Current
            // field is updated.
            if (o == text_username)
            {
                Current.username = text_username.Text;
            }
            if (o == text_next_schedule)
            {
                Current.next_schedule = text_next_schedule.Text;
            }
            if (o == text_other)
            {
                Current.other = text_other.Text;
            }
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 日付の変更
        /// </summary>
        private void nippoDate_ValueChanged(object o, EventArgs e)
        {
            // The date is stored in yyyy/MM/dd form, which SetControls and CheckBeforeMail parse
            // back. The holiday flag is reset from the weekday; setting chk_holiday_work then runs
            // its handler, which stores the same flag and recomputes totals.
            Current.date = nippoDate.Value.ToString("yyyy/MM/dd");
            label_dateDisp.Text = nippoDate.Value.ToString("yyyy/MM/dd");
            Current.holiday_flag = (nippoDate.Value.DayOfWeek == DayOfWeek.Saturday || nippoDate.Value.DayOfWeek == DayOfWeek.Sunday);
            chk_holiday_work.Checked = Current.holiday_flag;
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 休日出勤の切り替え
        /// </summary>
        private void chk_holiday_work_CheckedChanged(object o, EventArgs e)
        {
            // A manual toggle replaces the weekday-based flag set by nippoDate_ValueChanged.
            Current.holiday_flag = chk_holiday_work.Checked;
            CalcTotalTime();
        }
        //------------------------------------------------
        /// <summary>
        /// メールを送信
        /// </summary>
        public void SendMail(object o, MailForm.MailSendEventArgs e)
        {
            // Raised by the preview window's MailSend event, subscribed in
            // chk_Preview_CheckedChanged. The checks used for the mailer button run first, then an
            // explicit Yes is needed, with No as the default button.
            if (!CheckBeforeMail())
            {
                return;
            }

            string str_project = "mindbook";

            if (MessageBox.Show("メールを送信します。よろしいですか？", str_project,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            NippoEnvironment.MailGenerator mailgen = new NippoEnvironment.MailGenerator(Current, EnvConfig);
            // e.Sent is set only when DirectSend reports success; a failed or declined send leaves
            // it as it was.
            bool is_sent = mailgen.DirectSend(EnvConfig.strFromName, EnvConfig.strFromAddr, Current.to_addr, Current.cc_addr, EnvConfig.iPortNo, EnvConfig.strSmtpServer, EnvConfig.strCertUserName, EnvConfig.getCertPassword(), e.Important);
            if (is_sent)
            {
                e.Sent = true;
            }
        }
        //------------------------------------------------
        /// <summary>
        /// メーラー呼び出し処理
        /// </summary>
        private void btn_mail_Click(object o, EventArgs e)
        {
            if (!CheckBeforeMail())
            {
                return;
            }
            // The selected row index, or -1 without a selection, is passed to the generator, which
            // opens the mail program instead of sending.
            int list_index = -1;
            if (listview_work.SelectedItems.Count > 0)
            {
                list_index = listview_work.SelectedIndices[0];
            }
            NippoEnvironment.MailGenerateBase mailgen = new NippoEnvironment.WorkMailGenerator(Current, EnvConfig, list_index);
            mailgen.OpenMailer(Current.to_addr, Current.cc_addr);
        }
        //------------------------------------------------
        /// <summary>
        /// メール送信前のチェック
        /// 保存確認と時間の警告
        /// </summary>
        private bool CheckBeforeMail()
        {
            // Unsaved changes are saved before mailing; declining, or a Save that returns false,
            // stops the mail.
            if (Saved != null && !Current.Equals(Saved))
            {
                if (MessageBox.Show("メーラーを開く前に保存します。よろしいですか", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
                if (!Save(true))
                {
                    return false;
                }
            }
   
            // 残業警告
            if (timeWarning)
            {
                if (MessageBox.Show(FeedResources.TimeWarning + "\nよろしいですか", "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }
            }

            // Example for today's report: at 19:45, 2.25 hours have passed since 17:30; with 1.00
            // overtime entered the gap is 1.25, above 1, so a warning appears. At 18:00 with 0.25
            // entered the gap is 0.25 and nothing is asked.
            DateTime fiveClock;
            // 居残り時間と残業時間の差の警告
            if (DateTime.Today == DateTime.Parse(Current.date))
            {
                // 当日
                fiveClock = new DateTime(DateTime.Today.Year,
                                         DateTime.Today.Month,
                                         DateTime.Today.Day,
                                         17, 30, 0);    // 17時30分で終了とする

                if (DateTime.Today == nippoDate.Value.Date)
                {
                    if (fiveClock < DateTime.Now)
                    {
                        // 17時30分以降
                        TimeSpan difHours = DateTime.Now - fiveClock;
                        if ((difHours.TotalHours - double.Parse(text_total_over.Text)) > 1)
                        {
                            if (MessageBox.Show("残業時間と居残り時間の差が1時間を超えています。\nこのままメールを作成しますか", "", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                return false;
                            }
                        }
                    }
                }
            }

            // 業務がまだ終わっていない日付の警告
            if (DateTime.Today <= DateTime.Parse(Current.date))
            {
                // 当日以降
                DateTime noonToday = new DateTime(DateTime.Today.Year,
                                                    DateTime.Today.Month,
                                                    DateTime.Today.Day,
                                                    12, 0, 0);
                fiveClock = new DateTime(DateTime.Today.Year,
                                                    DateTime.Today.Month,
                                                    DateTime.Today.Day,
                                                    17, 30, 0);    // 17時30分で終了とする

                // A report dated today counts as unfinished until 17:30, or until noon when
                // afternoon_off is set; for a later date isToday is false, so the question is
                // always asked.
                bool isToday = DateTime.Today == nippoDate.Value.Date;
                // 当日で17時30分以降
                bool finished = isToday && fiveClock < DateTime.Now;

                if (!finished && Current.afternoon_off && isToday && noonToday < DateTime.Now)
                {
                    // 当日で午後休みのときは12時以降
                    finished = true;
                }

                if (!finished)
                {
                    if (MessageBox.Show("指定された日付の業務はまだ終わっていません。\nこのままメールを作成しますか", "", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        //------------------------------------------------
        /// <summary>
        /// 保存
        /// </summary>
        private void btn_save_Click(object o, EventArgs e)
        {
            // Both save buttons end in Save; the save-as button is hidden in the designer.
            Save(true);
        }
        //------------------------------------------------
        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        private void btn_save_as_Click(object o, EventArgs e)
        {
            Save(false);
        }
        //------------------------------------------------
        /// <summary>
        /// 終了再確認
        /// </summary>
        private DialogResult ConfirmSaveOnExit()
        {
            // Yes saves, and a Save that returns false turns into Cancel so the caller keeps the
            // form open; No closes without saving; Cancel stops the close.
            DialogResult dr = MessageBox.Show("保存しますか", "終了", MessageBoxButtons.YesNoCancel);
            switch (dr)
            {
                case DialogResult.Yes:
                    if (!Save(true))
                    {
                        dr = DialogResult.Cancel;
                    }
                    break;
                case DialogResult.Cancel:
                    break;
                case DialogResult.No:
                    break;
            }
            return dr;
        }
        //------------------------------------------------
        /// <summary>
        /// 保存処理
        /// </summary>
        /// <param name="bOverwrite"></param>
        private bool Save(bool bOverwrite)
        {

            // Works on a clone, so stamping the version does not make Current differ from Saved.
            // The data goes to the default database file, the same one SetControls reads totals
            // from, and Saved becomes a further clone rather than to_save itself.
            NippoEnvironment.NippoData2 to_save = Current.Clone();
            to_save.version = NippoEnvironment.CurrentVersion.value.ToString("0.0");
            
            NippoEnvironment.NippoData2.SaveDB(to_save, NippoEnvironment.NippoData2.GetDefaultSaveFileName());

            Saved = to_save.Clone();
            loadResult = NippoEnvironment.NippoData2.NippoLoadResult.SUCCESS;   // ロード完了状態へ切り替え
            launchMode = LaunchMode.Open;  // 編集モード

            return true;
        }
        //------------------------------------------------
        /// <summary>
        /// 閉じる
        /// </summary>
        private void MainForm_FormClosing(object o, FormClosingEventArgs e)
        {
            // Prompts only when Current differs from Saved; the mode buttons save before Close, so
            // they pass here without a prompt.
            if (Saved != null && !Current.Equals(Saved))
            {
                if (ConfirmSaveOnExit() == DialogResult.Cancel)
                {
                    e.Cancel = true;
                    ExitTarget = AppCloseState.End;
                }
            }
            // The help window lives on its own thread, so it is closed through Invoke, and only
            // when this form really closes.
            if (helpThread != null && helpThread.IsAlive && !helpForm.IsDisposed && !e.Cancel)
            {
                helpForm.Invoke(new CloseHandler(helpForm.Close));
            }
            if (!e.Cancel)
            {
                NippoEnvironment.LayoutConfig layout = new NippoEnvironment.LayoutConfig();
                layout.layoutMode = splitContainer_top_bottom.Orientation;
                // RestoreBounds gives the normal-state size even while maximized; IsMaximize is
                // stored separately and reapplied by LoadLayout.
                layout.windowSize = new Size(this.RestoreBounds.Width, this.RestoreBounds.Height);
                layout.mainSpalitterDistance = splitContainer_top_bottom.SplitterDistance;     // 上下分割のスプリッターの位置
                layout.gyomuSpalitterDistance = splitContainer1.SplitterDistance;    // 業務内容のスプリッターの位置
                layout.listColumnWidth = new List<int>();
                foreach (ColumnHeader ch in listview_work.Columns)
                {
                    layout.listColumnWidth.Add(ch.Width);
                }
                layout.IsMaximize = (WindowState == FormWindowState.Maximized);
                NippoEnvironment.LayoutConfig.Save(layout, "layout.xml");
            }
        }

        //------------------------------------------------
        /// <summary>
        /// フォーカスのある項目を返す
        /// </summary>
        /// <param name="activeIndex"></param>
        /// <returns></returns>
        private NippoEnvironment.NippoData2.NippoDataItems GetActiveItem(out int activeIndex)
        {
            activeIndex = -1;
            NippoEnvironment.NippoData2.NippoDataItems result = NippoEnvironment.NippoData2.NippoDataItems.NOTHING;
            // A form's ActiveControl stops at the first ContainerControl on the focus path, and
            // each SplitContainer is one, so focus inside the split areas is found by following
            // each container's own ActiveControl down. Controls outside those containers are
            // matched directly.
            if (this.ActiveControl == nippoDate)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.DATE;//日付
            }
            else if (this.ActiveControl == text_username)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.DATE;//名前
            }
            else if (this.ActiveControl == splitContainer_top_bottom && splitContainer_top_bottom.ActiveControl == splitContainer_timearea && splitContainer_timearea.ActiveControl == listview_work)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.WORKS_TITLE;//リスト
            }
            else if (this.ActiveControl == splitContainer_top_bottom && splitContainer_top_bottom.ActiveControl == splitContainer_timearea && splitContainer_timearea.ActiveControl == num_hour_base)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.WORKS_TITLE;//通常時間
            }
            else if (this.ActiveControl == splitContainer_top_bottom && splitContainer_top_bottom.ActiveControl == splitContainer_timearea && splitContainer_timearea.ActiveControl == num_hour_over)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.WORKS_TITLE;//残業時間
            }
            else if (this.ActiveControl == splitContainer_top_bottom && splitContainer_top_bottom.ActiveControl == splitContainer1 && splitContainer1.ActiveControl == text_work_detail)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.WORKS_DETAIL;//業務詳細
            }
            else if (this.ActiveControl == splitContainer_top_bottom && splitContainer_top_bottom.ActiveControl == splitContainer1 && splitContainer1.ActiveControl == text_next_schedule)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.NEXT_SCHEDULE;//明日以降の予定
            }
            else if (this.ActiveControl == text_other)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.OTHER;//その他・気になること
            }
            else if (this.ActiveControl == text_header)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.HEADER;//ヘッダ
            }
            else if (this.ActiveControl == text_footer)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.FOOTER;//フッタ
            }
            else if (this.ActiveControl == text_signature)
            {
                result = NippoEnvironment.NippoData2.NippoDataItems.SIGNETURE;//署名
            }
            // A row index is reported only for the list, the time inputs and the detail box, and
            // only when a row is selected; otherwise it stays -1.
            if (result == NippoEnvironment.NippoData2.NippoDataItems.WORKS_TITLE || result == NippoEnvironment.NippoData2.NippoDataItems.WORKS_DETAIL)
            {
                if (listview_work.SelectedItems.Count > 0)
                {
                    activeIndex = listview_work.SelectedIndices[0];
                }
            }
            return result;
        }

        //------------------------------------------------
        /// <summary>
        /// プレビュー表示チェックボックスのクリック
        /// </summary>
        private void chk_Preview_Click(object o, EventArgs e)
        {
        }
        //------------------------------------------------
        /// <summary>
        /// プレビュー表示の切り替え
        /// </summary>
        private void chk_Preview_CheckedChanged(object o, EventArgs e)
        {
            if (chk_Preview.Checked)
            {
                // The preview is created once and reused while open; a closed preview is disposed,
                // so the next check makes a new one.
                if (previewForm == null || previewForm.IsDisposed)
                {
                    previewForm = new MailForm();
                    previewForm.MailSend += new MailForm.MailSendHandler(SendMail);
                    previewForm.FormClosed += new FormClosedEventHandler(previewForm_FormClosed);
                    previewForm.SetMailSource(new NippoEnvironment.MailGenerator(Current, EnvConfig));
                    previewForm.Show();
                }
                else
                {
                    if (previewForm.WindowState == FormWindowState.Minimized)
                    {
                        previewForm.WindowState = FormWindowState.Normal;
                    }
                    previewForm.Activate();
                }
                // Places the preview right of this window, or against the right screen edge if it
                // would pass it. Example: screen 1920, this window's Right 1500, preview 600 wide:
                // 2100 > 1920, so Left becomes 1320 and the preview overlaps this window. Top and
                // Height match this window.
                int screenWidth = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                if (Right + previewForm.Width > screenWidth)
                {
                    previewForm.Left = screenWidth - previewForm.Width;
                }
                else
                {
                    previewForm.Left = Right;
                }
                previewForm.Top = Top;
                previewForm.Height = Height;
                RequestPreviewUpdate();
            }
            else
            {
                // Closing raises FormClosed, whose handler clears the check box again.
                if (previewForm.Visible)
                {
                    previewForm.Close();
                }
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 項目にフォーカスが来た（ユーザー操作分）
        /// </summary>
        private void Control_Enter(object o, EventArgs e)
        {
            // Entering a field changes what GetActiveItem reports, so the preview is refreshed to
            // follow the focus.
            RequestPreviewUpdate();
        }

        //------------------------------------------------
        /// <summary>
        /// 宛先設定ボタン押下
        /// </summary>
        private void addr_btn_Click(object o, EventArgs e)
        {
            // To and Cc belong to the report in Current, not the configuration, and change only on
            // OK.
            NippoEnvironment.AddrDialog dialog = new NippoEnvironment.AddrDialog(Current.to_addr, Current.cc_addr);
            dialog.ShowDialog();
            if (dialog.DialogResult == DialogResult.OK)
            {
                Current.to_addr = dialog.to_addr;
                Current.cc_addr = dialog.cc_addr;
                RequestPreviewUpdate();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// ヘッダ内容変更
        /// </summary>
        private void text_header_TextChanged(object o, EventArgs e)
        {
            Current.header = text_header.Text;
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// フッタ内容変更
        /// </summary>
        private void text_footer_TextChanged(object o, EventArgs e)
        {
            Current.footer = text_footer.Text;
            RequestPreviewUpdate();
        }
        //------------------------------------------------
        /// <summary>
        /// 署名内容変更
        /// </summary>
        private void text_signature_TextChanged(object o, EventArgs e)
        {
            Current.signature = text_signature.Text;
            RequestPreviewUpdate();
        }


        //------------------------------------------------
        /// <summary>
        /// メモリスト選択イベント
        /// </summary>
        private void combo_memolist_SelectedIndexChanged(object o, EventArgs e)
        {
            // The combo box holds one entry per memo plus a last add-new entry, so Items.Count - 1
            // equals Current.memos.Count whenever the two agree; a mismatch leaves the memo editor
            // disabled.
            if (combo_memolist.Items.Count - 1 != Current.memos.Count)
            {
                // 新規追加の途中で呼び出された
                text_memo.Enabled = false;
                return;
            }

            // 表示中のメモを保存
            if (currentMemoIndex > -1 && currentMemoIndex <= combo_memolist.Items.Count - 2)
            {
                Current.memos[currentMemoIndex] = text_memo.Rtf;
            }
            if (combo_memolist.Items.Count > 1 && combo_memolist.SelectedIndex <= combo_memolist.Items.Count - 2)
            {
                btn_memo_delete.Enabled = true;
                btn_photo.Enabled = true;
                text_memo.Enabled = true;
                currentMemoIndex = combo_memolist.SelectedIndex;
                // Memo text that is not valid RTF makes the Rtf setter throw; the editor is then
                // shown empty.
                try
                {
                    text_memo.Rtf = Current.memos[combo_memolist.SelectedIndex];
                }
                catch (Exception)
                {
                    text_memo.Text = "";
                }
            }
            else
            {
                btn_memo_delete.Enabled = false;
                btn_photo.Enabled = true;
                text_memo.Enabled = false;
                text_memo.Text = "";
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 新規メモを作る処理（「新規追加」が選ばれたとき）
        /// </summary>
        private void combo_memolist_SelectionChangeCommitted(object o, EventArgs e)
        {
            // Picking the last entry adds a memo. Example with two memos (entries 1, 2, add-new):
            // entry 3 is inserted before add-new, a memo is appended to Current.memos, and index
            // 2, the new memo, is selected; that selection raises SelectedIndexChanged, which now
            // finds the counts equal.
            if (combo_memolist.Items.Count > 0 && combo_memolist.SelectedIndex == combo_memolist.Items.Count - 1)
            {
                if (combo_memolist.Items.Count - 1 != Current.memos.Count)
                {
                    MessageBox.Show("メモ作成エラー");
                    combo_memolist.SelectedIndex = -1;
                    currentMemoIndex = -1;
                    return;
                }
                combo_memolist.Items.Insert(combo_memolist.Items.Count - 1, combo_memolist.Items.Count.ToString());
                Current.memos.Add(combo_memolist.Items.Count.ToString());
                combo_memolist.SelectedIndex = combo_memolist.Items.Count - 2;
                currentMemoIndex = combo_memolist.Items.Count - 2;
                text_memo.Select();
                tabPage2.Text = String.Format("メモ ({0}) ", Current.memos.Count);
            }
        }
        //------------------------------------------------
        /// <summary>
        /// メモ内容変更
        /// </summary>
        private void text_memo_TextChanged(object o, EventArgs e)
        {
            // Each edit is copied into Current as RTF; the index test skips the add-new entry and
            // the state with no memo shown.
            if (currentMemoIndex > -1 && currentMemoIndex <= combo_memolist.Items.Count - 2)
            {
                Current.memos[currentMemoIndex] = text_memo.Rtf;
            }
        }
        //------------------------------------------------
        /// <summary>
        /// メモ削除イベント
        /// </summary>
        private void btn_memo_delete_Click(object o, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "削除してよろしいですか", "", MessageBoxButtons.YesNo))
            {
                // Deletes only while memo list and combo entries agree; the memo at the selected
                // index is removed from both, and then nothing is selected.
                if (combo_memolist.Items.Count - 1 == Current.memos.Count)
                {
                    Current.memos.RemoveAt(combo_memolist.SelectedIndex);
                    combo_memolist.Items.RemoveAt(combo_memolist.SelectedIndex);
                    combo_memolist.SelectedIndex = -1;
                    currentMemoIndex = -1;
                    text_memo.Text = "";
                    text_memo.Enabled = false;
                }
                btn_memo_delete.Enabled = false;
                btn_photo.Enabled = false;
                tabPage2.Text = String.Format("メモ ({0}) ", Current.memos.Count);
            }
        }
        //------------------------------------------------
        /// <summary>
        /// プレビュー更新
        /// </summary>
        private void RequestPreviewUpdate()
        {
            // Starts the 200 ms timer set in the designer; calls made while it is already running
            // add no further Tick, so a burst of edits gives one preview reload.
            previewUpdateTimer.Start();
        }

        //------------------------------------------------
        /// <summary>
        /// プレビュー表示
        /// </summary>
        private void previewUpdateTimer_Tick(object o, EventArgs e)
        {
            // Stopping first makes each start a one-shot refresh; nothing is reloaded when no
            // preview is open.
            previewUpdateTimer.Stop();
            if (previewForm != null && !previewForm.IsDisposed)
            {
                int target_index = -1;
                NippoEnvironment.NippoData2.NippoDataItems curItem = GetActiveItem(out target_index);
                previewForm.Reload(curItem, target_index);
            }
        }

        //------------------------------------------------
        /// <summary>
        /// 写真撮影
        /// </summary>
        private void btn_photo_Click(object o, EventArgs e)
        {
            if (MessageBox.Show("撮影機能を実行しますか？\n [はい] を押すと撮影ウィンドウが開きます\n\n  ○ 撮影ウィンドウで [Enter] で撮影します\n  ○ その他のキーでキャンセルできます\n  ○ カメラを使用するプログラム（TV Phone等）が常駐している場合は\n  　 一旦終了してください\n", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            // Runs an external capture program and blocks this form until it exits; a non-zero
            // exit code is taken as cancelled, and nothing is pasted.
            Process process = null;
            try
            {
                process = Process.Start("DocumentReader.exe");
            }
            catch (Exception)
            {
                MessageBox.Show("撮影機能の実行に失敗しました");
                return;
            }
            process.WaitForExit();
            if (process.ExitCode != 0)
            {
                return;
            }
            try
            {
                // The image is read from cap.bmp and pasted into the memo through the clipboard
                // only when the memo editor is enabled; the file is then deleted and the
                // clipboard's earlier content put back. Any exception in this part is ignored.
                Bitmap bm = new Bitmap("cap.bmp");
                if (bm != null)
                {
                    IDataObject savedClipboard = Clipboard.GetDataObject();
                    Clipboard.SetDataObject(bm);
                    if (text_memo.Enabled)
                    {
                        text_memo.Paste();
                        Activate();
                    }
                    bm.Dispose();
                    System.IO.File.Delete("cap.bmp");
                    Clipboard.SetDataObject(savedClipboard);
                }
            }
            catch (Exception)
            {
            }
        }

        //------------------------------------------------
        /// <summary>
        ///「半休・遅刻等」処理
        /// </summary>
        private void chk_rest_item_CheckedChanged(object o, EventArgs e)
        {
            // The rest item is the work with an empty name; the first such work is used.
            NippoEnvironment.WorkData work = null;
            int idx = 0;
            for (int i = 0; i < Current.works.Count; i++)
            {
                if (Current.works[i].work == string.Empty)
                {
                    work = Current.works[i];
                    idx = i;
                    break;
                }
            }
            // Unchecking removes that work from Current and its row from the list at the same
            // index, and clears both half-day flags.
            if (!chk_rest_item.Checked)
            {
                if (work != null)
                {
                    // チェックはずして項目削除
                    Current.forenoon_off = false;
                    Current.afternoon_off = false;
                    Current.works.Remove(work);
                    listview_work.Items.RemoveAt(idx);
                    RequestPreviewUpdate();
                    CalcTotalTime();
                }
                return;
            }
            // Checking with no rest item present asks for its hours and text. Cancel unchecks the
            // box, which re-enters this handler with Checked false and no rest item, so it returns
            // at once. When SetControls checks the box for a loaded rest item, that item is found
            // above and nothing is added.
            if (work == null)
            {
                RestConfigDialog dialog = new RestConfigDialog(EnvConfig);
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
                {
                    chk_rest_item.Checked = false;
                    return;
                }

                work = new NippoEnvironment.WorkData();
                work.work = "";
                work.check = true;
                work.time_base = dialog.RestTime;
                work.detail = dialog.RestText;
                // The rest item is checked so its hours count, and it is given position
                // Current.works.Count, after all existing items.
                Current.WorkAddItem(Current.works.Count, work, true, new NippoEnvironment.NippoData2.OnItemAddedHandler(OnItemAdded));
                Current.forenoon_off = dialog.Forenoon;
                Current.afternoon_off = dialog.Afternoon;
                RequestPreviewUpdate();
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 残業申請メール
        /// </summary>
        private void btn_overtime_mail_Click(object o, EventArgs e)
        {
            // The two earlier totals are parsed back from the boxes that SetControls filled.
            OvertimeMailForm dialog = new OvertimeMailForm(EnvConfig, Current, decimal.Parse(num_prev_total_over.Text), decimal.Parse(num_prev_total_holiday.Text));
            dialog.ShowDialog();
        }
        //------------------------------------------------
        /// <summary>
        /// 付箋モードへ移行
        /// </summary>
        private void btn_fusenMode_Click(object o, EventArgs e)
        {
            if (MessageBox.Show("付箋モードでは、データが常に保存されます\n付箋モードに移動しますか？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // ここで保存しているので、付箋モードの変更管理は見なくてよい
            if (!Save(true))
            {
                return;     // 保存に失敗した場合は移行しない
            }
            // 付箋モードに遷移
            ExitTarget = AppCloseState.Fusen;
            // ExitTarget is set before Close so MainForm_FormClosing sees it; with the data just
            // saved, no save prompt appears and the target is kept.
            Close();
        }
        //------------------------------------------------
        /// <summary>
        /// 環境設定表示
        /// </summary>
        private void config_btn_Click(object o, EventArgs e)
        {
            // On OK the dialog's result is cloned into EnvConfig, written to config.xml and pushed
            // to the text controls and any open preview; a changed list path takes effect only
            // after a restart, as the message says.
            NippoEnvironment.ConfigDlg dialog = new NippoEnvironment.ConfigDlg(EnvConfig);
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (EnvConfig.strGyomuPath != dialog.ConfData.strGyomuPath)
                {
                    MessageBox.Show("業務リストのパスの変更はプログラムの再起動後に反映されます");
                }
                EnvConfig = dialog.ConfData.Clone();
                NippoEnvironment.Config.Save(dialog.ConfData, "config.xml");
                ApplyConfigToTextControls();
                if (previewForm != null && !previewForm.IsDisposed)
                {
                    previewForm.SetMailSource(new NippoEnvironment.MailGenerator(Current, EnvConfig));
                    RequestPreviewUpdate();
                }
            }
        }

        //------------------------------------------------
        /// <summary>
        /// 下へ
        /// </summary>
        private void text_work_detail_WorkChangeDown(object o, EventArgs e)
        {
            // Raised by the detail box to move to the next row. Selecting that row deselects the
            // current one, since MultiSelect is off, and the selection handler stores the old
            // detail and loads the new one; the caret then goes to the start.
            int num = listview_work.SelectedIndices[0];
            if (num < listview_work.Items.Count - 1)
            {
                listview_work.Items[num + 1].Selected = true;
                listview_work.EnsureVisible(num + 1);
                text_work_detail.Focus();
                text_work_detail.SelectionStart = 0;
                text_work_detail.SelectionLength = 0;
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 上へ
        /// </summary>
        private void text_work_detail_WorkChangeUp(object o, EventArgs e)
        {
            // Moving up puts the caret at the end of the previous item's detail instead.
            int num = listview_work.SelectedIndices[0];
            if (num > 0)
            {
                listview_work.Items[num - 1].Selected = true;
                listview_work.EnsureVisible(num - 1);
                text_work_detail.Focus();
                text_work_detail.SelectionStart = text_work_detail.TextLength;
            }
        }

        //------------------------------------------------
        /// <summary>
        /// Redmine参照
        /// </summary>
        private void text_work_detail_OnSelectRedmine(object o, EventArgs e)
        {
            // The flag, true here and false in the next handler, chooses between the dialog's two
            // reference sources for the same box.
            FeedReaderDialog.ShowFor(EnvConfig, text_work_detail, true);
        }
        //------------------------------------------------
        /// <summary>
        /// Feed参照
        /// </summary>
        private void text_work_detail_OnSelectFeed(object o, EventArgs e)
        {
            FeedReaderDialog.ShowFor(EnvConfig, text_work_detail, false);
        }
        //------------------------------------------------
        /// <summary>
        /// 「明日の予定」でRedmine参照
        /// </summary>
        private void text_next_schedule_OnSelectRedmine(object o, EventArgs e)
        {
            // Same two sources, for the schedule box.
            FeedReaderDialog.ShowFor(EnvConfig, text_next_schedule, true);
        }
        //------------------------------------------------
        /// <summary>
        /// 「明日の予定」でFeed参照
        /// </summary>
        private void text_next_schedule_OnSelectFeed(object o, EventArgs e)
        {
            FeedReaderDialog.ShowFor(EnvConfig, text_next_schedule, false);
        }
        //------------------------------------------------
        /// <summary>
        /// ヘルプ
        /// </summary>
        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Shows the index page unless a help window is already running, in which case ShowHelp
            // does nothing.
            ShowHelp("html\\index.html");
        }

        //------------------------------------------------
        /// <summary>
        /// ファンクションキー
        /// </summary>
        private void MainForm_KeyDown(object o, KeyEventArgs e)
        {
            // KeyPreview is on in the designer, so these keys reach the form even when a child
            // control has focus; F5 goes through the same confirmation and save as the button.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    btn_fusenMode_Click(null, null);
                    break;
                case Keys.F2:
                    if (!e.Shift)
                    {
                        // レイアウト切替（縦２分割⇔横２分割）
                        ChangeLayout(splitContainer_top_bottom.Orientation == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical);
                    }
                    break;
            }
        }

        //------------------------------------------------
        /// <summary>
        /// レイアウトの切り替え（縦２分割⇔横２分割）
        /// </summary>
        private void ChangeLayout(Orientation before)
        {
            // The argument is applied to the outer container and the opposite orientation to the
            // two inner ones. Example: with the outer split vertical (side by side), the inner
            // splits are horizontal, so distances run along the height: with a time area 400 high,
            // splitContainer1 gets 300 (75 percent) and the time area 250, leaving 150 for its
            // fixed second panel.
            Orientation after = (before == Orientation.Vertical ? Orientation.Horizontal : Orientation.Vertical);
            splitContainer_top_bottom.Orientation = before;
            splitContainer1.Orientation = after;

            if (before == Orientation.Vertical)
            {
                splitContainer1.SplitterDistance = (int)(splitContainer_timearea.Height * 0.75);
            }
            else
            {
                splitContainer1.SplitterDistance = (int)(splitContainer_timearea.Width * 0.75);
            }

            splitContainer_timearea.Orientation = after;
            if (before == Orientation.Vertical)
            {
                splitContainer_timearea.SplitterDistance = splitContainer_timearea.Height - 150;
            }
            else
            {
                splitContainer_timearea.SplitterDistance = splitContainer_timearea.Width - 150;
            }

            // 一覧の高さ調整
            listview_work.Height = splitContainer_timearea.Panel1.Height - flowLayoutPanel1.Height - listview_work.Top - 10;

            splitContainer_top_bottom.Invalidate();
            splitContainer1.Invalidate();
            splitContainer_timearea.Invalidate();
        }
        //------------------------------------------------
        /// <summary>
        /// 表示時の処理
        /// </summary>
        private void MainForm_Shown(object o, EventArgs e)
        {
            // A new blank report with no items points at the add button with a tooltip.
            if (launchMode == LaunchMode.Blank && Current.works.Count == 0)
            {
                toolTip3.Show("はじめに、" + itemLabel + "を追加します", btn_work_add);
            }

            // When copying the last report, a picker offers earlier items to carry over; each
            // chosen one is added with -1 as the position, the value btn_work_add_Click uses when
            // nothing is selected.
            if (launchMode == LaunchMode.CopyLast)
            {
                // 以前の日報から入力対象の項目を選択
                WorkPickerDialog dialog = new WorkPickerDialog(nippoDate.Value);
                dialog.NewReport = true;
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    foreach (NippoEnvironment.DBWorkView row in dialog.SelectedRows)
                    {
                        NippoEnvironment.WorkData w = row.GetWorkData();
                        Current.WorkAddItem(-1, w, true, new NippoEnvironment.NippoData2.OnItemAddedHandler(OnItemAdded));
                    }
                }
            }
        }
        //------------------------------------------------
        /// <summary>
        /// 業務参照ボタン
        /// </summary>
        private void btn_work_refer_Click(object o, EventArgs e)
        {
            // Names already in the list go to the picker as ExistingNames. Referenced items are
            // added unchecked, so their hours stay out of the totals until checked, and their
            // names come from BuildWorkName with the dialog's AppendDate choice.
            WorkPickerDialog dialog = new WorkPickerDialog(nippoDate.Value);
            List<string> works_list = new List<string>();
            foreach (ListViewItem lvi in listview_work.Items)
            {
                works_list.Add(lvi.Text);
            }
            dialog.ExistingNames = works_list;
            NippoEnvironment.WorkData work;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                foreach (NippoEnvironment.DBWorkView row in dialog.SelectedRows)
                {
                    work = row.GetWorkData();
                    work.work = WorkPickerDialog.BuildWorkName(row, dialog.AppendDate);
                    work.check = false;
                    Current.WorkAddItem(-1, work, true, new NippoEnvironment.NippoData2.OnItemAddedHandler(OnItemAdded));
                }
            }
        }
        //------------------------------------------------
        /// <summary>
        /// ヘルプ
        /// </summary>
        private void help_btn_Click(object o, EventArgs e)
        {
            ShowHelp("html\\index.html");
        }
        //------------------------------------------------
        /// <summary>
        /// 一覧の高さ調整
        /// </summary>
        private void flowLayoutPanel1_SizeChanged(object o, EventArgs e)
        {
            // Same formula as the end of ChangeLayout, run whenever the button row changes size.
            listview_work.Height = splitContainer_timearea.Panel1.Height - flowLayoutPanel1.Height - listview_work.Top - 10;
        }
        //------------------------------------------------
        /// <summary>
        /// リサイズ時の再描画
        /// </summary>
        private void text_work_detail_Resize(object o, EventArgs e)
        {
            // Repaints the whole form and its children when the detail box resizes.
            Invalidate(true);
        }


        //------------------------------------------------
        /// <summary>
        /// マインドマップ画面へ移動
        /// </summary>
        private void btn_mindMap_Click(object o, EventArgs e)
        {
            // Same save-then-close sequence as btn_fusenMode_Click, with MindMap as the exit
            // target.
            if (MessageBox.Show("マインドマップ画面では、データが常に保存されます\nマインドマップ画面に移動しますか？", "", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
            // ここで保存しているので、マインドマップモードの変更管理は見なくてよい
            if (!Save(true))
            {
                return;     // 保存に失敗した場合は移行しない
            }
            // マインドマップ画面に遷移
            ExitTarget = AppCloseState.MindMap;
            Close();
        }


        //------------------------------------------------
        /// <summary>
        /// ドラッグドロップ:要素の移動イベント
        /// ※ドロップ完了（実際に要素を動かす：移動先にいれかえる）
        /// </summary>
        private void listview_work_DragDrop(object o, DragEventArgs e)
        {
            // DragOver sets InsertionMark.Index to -1 for every position its rules refuse, so a
            // refused drop does nothing here.
            int num_insert = listview_work.InsertionMark.Index;

            // 挿入位置が未設定の場合は何もしない
            if (num_insert == -1)
            {
                return;
            }

            // 項目の後ろに挿入する場合は、入替位置を一つ下にズラす
            if (listview_work.InsertionMark.AppearsAfterItem)
            {
                num_insert++;
            }
            ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));

            // The target is the insertion index adjusted for AppearsAfterItem, so a mark after row
            // 3 gives 4, which OnItemMoved reduces by one when the item moves down.
            Current.WorkMoveItemCascade(dragItem.Index, num_insert, new NippoEnvironment.NippoData2.OnItemMovedHandler(OnItemMoved));
        }

        //------------------------------------------------
        /// <summary>
        /// ドラッグドロップ:リストに入ったときのイベント
        /// </summary>
        private void listview_work_DragEnter(object o, DragEventArgs e)
        {
            // Accepts whatever effect the source allows; listview_work_ItemDrag offers Move.
            e.Effect = e.AllowedEffect;
        }

        //------------------------------------------------
        /// <summary>
        /// ドラッグドロップ:入替予定位置の消去
        /// ※ドロップが完了しなかった状態
        /// </summary>
        private void listview_work_DragLeave(object o, EventArgs e)
        {
            // 移動予定線を消去
            listview_work.InsertionMark.Index = -1;
        }

        //------------------------------------------------
        /// <summary>
        /// ドラッグドロップ:リスト上を移動中のイベント
        /// </summary>
        private void listview_work_DragOver(object o, DragEventArgs e)
        {
            // dest_index is the row the item would land before: the nearest row, or the one after
            // it when the pointer is in that row's lower half. Example: pointer in the lower half
            // of row 3 gives dest_index 4, shown as a mark after row 3.
            ListViewItem dragItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            int idx;

            // マウスポインタの位置からItemを取得する
            Point pt = listview_work.PointToClient(new Point(e.X, e.Y));
            idx = listview_work.InsertionMark.NearestIndex(pt);

            // アイテムの下側にカーソルを持っていく場合は、1つ下をドロップ位置とする
            int dest_index = idx;

            if (idx > -1)
            {
                Rectangle itemBounds = listview_work.GetItemRect(idx);
                if (pt.Y > itemBounds.Top + (itemBounds.Height / 2))
                {
                    listview_work.InsertionMark.AppearsAfterItem = true;
                    // ポインタがアイテムの下半分にいる場合は、1つ下の位置をドロップ位置とする
                    dest_index++;
                }
                else
                {
                    listview_work.InsertionMark.AppearsAfterItem = false;
                }
            }

            // 子供の移動の場合、移動先が親の範囲外なのはNG
            NippoEnvironment.WorkData parent = Current.GetParentWork(dragItem.Index);
            // A child must stay within its parent's block. Example: parent at 2 with three
            // children at 3, 4 and 5: dest_index 3 to 6 pass, 2 or less fails (2 - 2 = 0), and 7
            // fails because 2 + 3 + 1 = 6 < 7.
            if (parent != null)
            {
                int parentIndex = Current.works.FindIndex(delegate(NippoEnvironment.WorkData wd) { return wd == parent; });
                if (parentIndex != -1 && (dest_index - parentIndex <= 0 || parentIndex + Current.GetChildWorks(parentIndex).Count + 1 < dest_index))
                {
                    listview_work.InsertionMark.Index = -1;
                    return;
                }
            }

            // 親の移動の場合、自分の子供の中への移動はNG
            if (IsIntoOwnChildren(dragItem, dest_index))
            {
                listview_work.InsertionMark.Index = -1;
                return;
            }

            // 兄弟の移動の場合、親の子供リストにいること
            if (dest_index < Current.works.Count 
                && dest_index >= 0 
                && dragItem.IndentCount != Current.works[dest_index].indent_count)
            {
                // When the target row has a different depth, a top-level item is refused, and a
                // child is accepted only at the end of its parent's block. With the example above
                // only dest_index 6 passes; 3 to 5 fail because 6 is greater than them.
                if (parent == null)
                {
                    listview_work.InsertionMark.Index = -1;
                    return;
                }
                int parent_idx = Current.works.FindIndex(delegate(NippoEnvironment.WorkData wd) { return wd == parent; });
                if (parent_idx != -1 && parent_idx + Current.GetChildWorks(parent_idx).Count + 1 > dest_index)
                {
                    listview_work.InsertionMark.Index = -1;
                    return;
                }
            }

            // 移動予定線の表示
            listview_work.InsertionMark.Index = idx;
        }

        //------------------------------------------------
        /// <summary>
        /// ドラッグ開始時
        /// ※業務内容タブの要素をマウスで選択してドラッグし始めたときのイベントです
        /// </summary>
        private void listview_work_ItemDrag(object o, ItemDragEventArgs e)
        {
            // The field records the dragged item; DoDragDrop blocks until the drop ends, while
            // DragOver and DragDrop read the item from the drag data.
            dragItem = (ListViewItem)e.Item;
            listview_work.DoDragDrop(e.Item, DragDropEffects.Move);
        }


        //------------------------------------------------
        /// <summary>
        /// 親子関係のチェック
        /// </summary>
        /// <param name="item">移動対象の業務</param>
        /// <param name="destIndex">移動先の添え字</param>
        /// <returns>true: 自分の子供の中への移動（移動不可） false: それ以外</returns>
        private bool IsIntoOwnChildren(ListViewItem item, int destIndex)
        {
            // The item and the next children.Count rows form its block, and destinations from
            // index + 1 to index + children.Count fall inside it. Example: an item at 4 with two
            // children at 5 and 6 refuses 5 and 6 but allows 7, right after its block.
            List<NippoEnvironment.WorkData> children = Current.GetChildWorks(item.Index);
            
            // 子供を持つ
            if (children.Count > 0)
            {
                // 子供の間に入ろうとした
                if (destIndex > item.Index && destIndex <= item.Index + children.Count)
                {
                    return true;
                }
            }
            return false;
        }

        //------------------------------------------------
        /// <summary>
        /// Resize時のイベント
        /// </summary>
        private void MainForm_SizeChanged(object o, EventArgs e)
        {
            UpdateBackground();
        }

        //------------------------------------------------
        /// <summary>
        /// 日付の背景色変更
        /// </summary>
        private void UpdateBackground()
        {
            // Draws a 100-pixel-high gradient as wide as the form, dark on the left to light grey
            // on the right, and sets it as the background image; the designer's layout None keeps
            // it at the top left without tiling. It is rebuilt on every size change, and the
            // previous bitmap is disposed first.
            int height = 100;
            int width = this.Width;

            if (dateBackground != null)
            {
                dateBackground.Dispose();
            }
            dateBackground = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(dateBackground);
            Color c1 = Color.FromArgb(30, 60, 90);
            Color c2 = Color.FromArgb(240, 240, 240);
            System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, c1, c2, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);

            g.FillRectangle(gb, 0, 0, width, height);
            gb.Dispose();
            g.Dispose();
            this.BackgroundImage = dateBackground;
        }
        //------------------------------------------------
        /// <summary>
        /// デストラクタ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //--------------------------------------------------- コンポーネント デザイナで生成されたコード
#region Windows Form Designer generated code
        private void InitializeComponent() // コンポーネントの初期化
        {
            components = new System.ComponentModel.Container();
            NippoEnvironment.Config config1 = new NippoEnvironment.Config();
            NippoEnvironment.Config config2 = new NippoEnvironment.Config();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            NippoEnvironment.Config config3 = new NippoEnvironment.Config();
            NippoEnvironment.Config config4 = new NippoEnvironment.Config();
            NippoEnvironment.Config config5 = new NippoEnvironment.Config();
            NippoEnvironment.Config config6 = new NippoEnvironment.Config();
            NippoEnvironment.Config config7 = new NippoEnvironment.Config();
            this.nippoDate = new System.Windows.Forms.DateTimePicker();
            this.labelTitle = new System.Windows.Forms.Label();
            this.text_username = new System.Windows.Forms.TextBox();
            this.labelTitle2 = new System.Windows.Forms.Label();
            this.btn_mail = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_save_as = new System.Windows.Forms.Button();
            this.previewUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btn_photo = new System.Windows.Forms.Button();
            this.btn_memo_delete = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.combo_memolist = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.text_memo = new NippoEnvironment.NippoTextCtrl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer_top_bottom = new System.Windows.Forms.SplitContainer();
            this.groupBoxWorkList = new System.Windows.Forms.GroupBox();
            this.splitContainer_timearea = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_work_add = new System.Windows.Forms.Button();
            this.btn_work_edit = new System.Windows.Forms.Button();
            this.btn_work_del = new System.Windows.Forms.Button();
            this.btn_work_refer = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_move_up = new System.Windows.Forms.Button();
            this.btn_move_down = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_indent_left = new System.Windows.Forms.Button();
            this.btn_indent_right = new System.Windows.Forms.Button();
            this.chk_rest_item = new System.Windows.Forms.CheckBox();
            this.labelCheckInfo = new System.Windows.Forms.Label();
            this.listview_work = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList_Mark = new System.Windows.Forms.ImageList(this.components);
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.text_total_base = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.num_hour_base = new NippoEnvironment.NippoNumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.num_hour_over = new NippoEnvironment.NippoNumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.text_total_over = new System.Windows.Forms.TextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.text_work_detail = new NippoEnvironment.NippoTextCtrl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label_gyomuContent = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.text_next_schedule = new NippoEnvironment.NippoTextCtrl();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel_Option = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.text_header = new NippoEnvironment.NippoTextCtrl();
            this.panel_other = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.text_other = new NippoEnvironment.NippoTextCtrl();
            this.panel_footer = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.text_footer = new NippoEnvironment.NippoTextCtrl();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel_signature = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.text_signature = new NippoEnvironment.NippoTextCtrl();
            this.groupBox_Overtime = new System.Windows.Forms.GroupBox();
            this.num_prev_total_holiday = new System.Windows.Forms.TextBox();
            this.num_prev_total_over = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.text_month_total_over = new System.Windows.Forms.TextBox();
            this.btn_overtime_mail = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.imageList_forTab = new System.Windows.Forms.ImageList(this.components);
            this.config_btn = new System.Windows.Forms.Button();
            this.addr_btn = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.chk_holiday_work = new System.Windows.Forms.CheckBox();
            this.btn_fusenMode = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.help_btn = new System.Windows.Forms.Button();
            this.chk_Preview = new System.Windows.Forms.CheckBox();
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.label_dateDisp = new System.Windows.Forms.Label();
            this.btn_mindMap = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer_top_bottom.Panel1.SuspendLayout();
            this.splitContainer_top_bottom.Panel2.SuspendLayout();
            this.splitContainer_top_bottom.SuspendLayout();
            this.groupBoxWorkList.SuspendLayout();
            this.splitContainer_timearea.Panel1.SuspendLayout();
            this.splitContainer_timearea.Panel2.SuspendLayout();
            this.splitContainer_timearea.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_base)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_over)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.flowLayoutPanel_Option.SuspendLayout();
            this.panel_header.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel_other.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel_footer.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel_signature.SuspendLayout();
            this.groupBox_Overtime.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // nippoDate
            // 
            this.nippoDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.nippoDate.Location = new System.Drawing.Point(462, 14);
            this.nippoDate.Name = "nippoDate";
            this.nippoDate.Size = new System.Drawing.Size(124, 23);
            this.nippoDate.TabIndex = 1;
            this.nippoDate.Visible = false;
            this.nippoDate.ValueChanged += new System.EventHandler(this.nippoDate_ValueChanged);
            this.nippoDate.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Location = new System.Drawing.Point(4, 11);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(104, 26);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.Text = "日報";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // text_username
            // 
            this.text_username.BackColor = System.Drawing.Color.White;
            this.text_username.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_username.Location = new System.Drawing.Point(268, 10);
            this.text_username.Name = "text_username";
            this.text_username.Size = new System.Drawing.Size(95, 27);
            this.text_username.TabIndex = 3;
            this.toolTip2.SetToolTip(this.text_username, "名前を入力します");
            this.text_username.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.text_username.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // labelTitle2
            // 
            this.labelTitle2.AutoSize = true;
            this.labelTitle2.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle2.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelTitle2.ForeColor = System.Drawing.Color.Black;
            this.labelTitle2.Location = new System.Drawing.Point(228, 13);
            this.labelTitle2.Name = "labelTitle2";
            this.labelTitle2.Size = new System.Drawing.Size(16, 19);
            this.labelTitle2.TabIndex = 2;
            this.labelTitle2.Text = "-";
            // 
            // btn_mail
            // 
            this.btn_mail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_mail.Location = new System.Drawing.Point(582, 7);
            this.btn_mail.Name = "btn_mail";
            this.btn_mail.Size = new System.Drawing.Size(143, 36);
            this.btn_mail.TabIndex = 9;
            this.btn_mail.Text = "メール作成";
            this.toolTip2.SetToolTip(this.btn_mail, "メーラーを開きます\r\n（まだ送信はしません）");
            this.btn_mail.UseVisualStyleBackColor = true;
            this.btn_mail.Click += new System.EventHandler(this.btn_mail_Click);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save.Location = new System.Drawing.Point(731, 7);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(143, 36);
            this.btn_save.TabIndex = 11;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_save_as
            // 
            this.btn_save_as.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_save_as.Location = new System.Drawing.Point(306, 6);
            this.btn_save_as.Name = "btn_save_as";
            this.btn_save_as.Size = new System.Drawing.Size(143, 36);
            this.btn_save_as.TabIndex = 10;
            this.btn_save_as.Text = "名前を付けて保存";
            this.btn_save_as.UseVisualStyleBackColor = true;
            this.btn_save_as.Visible = false;
            this.btn_save_as.Click += new System.EventHandler(this.btn_save_as_Click);
            // 
            // previewUpdateTimer
            // 
            this.previewUpdateTimer.Interval = 200;
            this.previewUpdateTimer.Tick += new System.EventHandler(this.previewUpdateTimer_Tick);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.btn_photo);
            this.tabPage2.Controls.Add(this.btn_memo_delete);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.combo_memolist);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.text_memo);
            this.tabPage2.ImageIndex = 2;
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(877, 475);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "メモ";
            // 
            // btn_photo
            // 
            this.btn_photo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_photo.Enabled = false;
            this.btn_photo.Location = new System.Drawing.Point(15, 383);
            this.btn_photo.Name = "btn_photo";
            this.btn_photo.Size = new System.Drawing.Size(50, 53);
            this.btn_photo.TabIndex = 61;
            this.btn_photo.Text = "写真撮影";
            this.btn_photo.UseVisualStyleBackColor = true;
            this.btn_photo.Click += new System.EventHandler(this.btn_photo_Click);
            // 
            // btn_memo_delete
            // 
            this.btn_memo_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_memo_delete.Enabled = false;
            this.btn_memo_delete.Location = new System.Drawing.Point(15, 442);
            this.btn_memo_delete.Name = "btn_memo_delete";
            this.btn_memo_delete.Size = new System.Drawing.Size(50, 27);
            this.btn_memo_delete.TabIndex = 60;
            this.btn_memo_delete.Text = "削除";
            this.btn_memo_delete.UseVisualStyleBackColor = true;
            this.btn_memo_delete.Click += new System.EventHandler(this.btn_memo_delete_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 70);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 15);
            this.label10.TabIndex = 59;
            this.label10.Text = "(ページ)";
            // 
            // combo_memolist
            // 
            this.combo_memolist.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_memolist.FormattingEnabled = true;
            this.combo_memolist.Items.AddRange(new object[] {
            "新規追加"});
            this.combo_memolist.Location = new System.Drawing.Point(15, 100);
            this.combo_memolist.Name = "combo_memolist";
            this.combo_memolist.Size = new System.Drawing.Size(65, 23);
            this.combo_memolist.TabIndex = 58;
            this.combo_memolist.SelectedIndexChanged += new System.EventHandler(this.combo_memolist_SelectedIndexChanged);
            this.combo_memolist.SelectionChangeCommitted += new System.EventHandler(this.combo_memolist_SelectionChangeCommitted);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 31);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 15);
            this.label7.TabIndex = 57;
            this.label7.Text = "メモ";
            // 
            // text_memo
            // 
            this.text_memo.AcceptsTab = true;
            this.text_memo.AllowRtf = true;
            this.text_memo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_memo.CommentMode = false;
            this.text_memo.EnableAutoDragDrop = true;
            this.text_memo.Enabled = false;
            this.text_memo.envConfig = config1;
            this.text_memo.Location = new System.Drawing.Point(89, 6);
            this.text_memo.Name = "text_memo";
            this.text_memo.Size = new System.Drawing.Size(781, 463);
            this.text_memo.TabIndex = 56;
            this.text_memo.Text = "";
            this.text_memo.TextChanged += new System.EventHandler(this.text_memo_TextChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.splitContainer_top_bottom);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(877, 475);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "業務内容";
            // 
            // splitContainer_top_bottom
            // 
            this.splitContainer_top_bottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer_top_bottom.Location = new System.Drawing.Point(3, 6);
            this.splitContainer_top_bottom.Name = "splitContainer_top_bottom";
            this.splitContainer_top_bottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer_top_bottom.Panel1
            // 
            this.splitContainer_top_bottom.Panel1.Controls.Add(this.groupBoxWorkList);
            this.splitContainer_top_bottom.Panel1MinSize = 175;
            // 
            // splitContainer_top_bottom.Panel2
            // 
            this.splitContainer_top_bottom.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer_top_bottom.Panel2MinSize = 100;
            this.splitContainer_top_bottom.Size = new System.Drawing.Size(868, 466);
            this.splitContainer_top_bottom.SplitterDistance = 220;
            this.splitContainer_top_bottom.TabIndex = 16;
            // 
            // groupBoxWorkList
            // 
            this.groupBoxWorkList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxWorkList.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxWorkList.Controls.Add(this.splitContainer_timearea);
            this.groupBoxWorkList.Location = new System.Drawing.Point(4, 0);
            this.groupBoxWorkList.Name = "groupBoxWorkList";
            this.groupBoxWorkList.Size = new System.Drawing.Size(863, 217);
            this.groupBoxWorkList.TabIndex = 0;
            this.groupBoxWorkList.TabStop = false;
            this.groupBoxWorkList.Text = "時間報告";
            // 
            // splitContainer_timearea
            // 
            this.splitContainer_timearea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer_timearea.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer_timearea.IsSplitterFixed = true;
            this.splitContainer_timearea.Location = new System.Drawing.Point(6, 22);
            this.splitContainer_timearea.Name = "splitContainer_timearea";
            // 
            // splitContainer_timearea.Panel1
            // 
            this.splitContainer_timearea.Panel1.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer_timearea.Panel1.Controls.Add(this.labelCheckInfo);
            this.splitContainer_timearea.Panel1.Controls.Add(this.listview_work);
            // 
            // splitContainer_timearea.Panel2
            // 
            this.splitContainer_timearea.Panel2.Controls.Add(this.flowLayoutPanel2);
            this.splitContainer_timearea.Size = new System.Drawing.Size(851, 199);
            this.splitContainer_timearea.SplitterDistance = 711;
            this.splitContainer_timearea.TabIndex = 18;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.btn_work_add);
            this.flowLayoutPanel1.Controls.Add(this.btn_work_edit);
            this.flowLayoutPanel1.Controls.Add(this.btn_work_del);
            this.flowLayoutPanel1.Controls.Add(this.btn_work_refer);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.chk_rest_item);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 158);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(705, 31);
            this.flowLayoutPanel1.TabIndex = 16;
            this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
            // 
            // btn_work_add
            // 
            this.btn_work_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_work_add.Location = new System.Drawing.Point(3, 3);
            this.btn_work_add.Name = "btn_work_add";
            this.btn_work_add.Size = new System.Drawing.Size(82, 25);
            this.btn_work_add.TabIndex = 1;
            this.btn_work_add.Text = "業務追加";
            this.btn_work_add.UseVisualStyleBackColor = true;
            this.btn_work_add.Click += new System.EventHandler(this.btn_work_add_Click);
            // 
            // btn_work_edit
            // 
            this.btn_work_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_work_edit.Enabled = false;
            this.btn_work_edit.Location = new System.Drawing.Point(91, 3);
            this.btn_work_edit.Name = "btn_work_edit";
            this.btn_work_edit.Size = new System.Drawing.Size(82, 25);
            this.btn_work_edit.TabIndex = 2;
            this.btn_work_edit.Text = "業務名変更";
            this.btn_work_edit.UseVisualStyleBackColor = true;
            this.btn_work_edit.Click += new System.EventHandler(this.btn_work_edit_Click);
            // 
            // btn_work_del
            // 
            this.btn_work_del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_work_del.Enabled = false;
            this.btn_work_del.Location = new System.Drawing.Point(179, 3);
            this.btn_work_del.Name = "btn_work_del";
            this.btn_work_del.Size = new System.Drawing.Size(82, 25);
            this.btn_work_del.TabIndex = 3;
            this.btn_work_del.Text = "業務削除";
            this.btn_work_del.UseVisualStyleBackColor = true;
            this.btn_work_del.Click += new System.EventHandler(this.btn_work_del_Click);
            // 
            // btn_work_refer
            // 
            this.btn_work_refer.Location = new System.Drawing.Point(267, 3);
            this.btn_work_refer.Name = "btn_work_refer";
            this.btn_work_refer.Size = new System.Drawing.Size(82, 25);
            this.btn_work_refer.TabIndex = 7;
            this.btn_work_refer.Text = "業務参照";
            this.btn_work_refer.UseVisualStyleBackColor = true;
            this.btn_work_refer.Click += new System.EventHandler(this.btn_work_refer_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btn_move_up);
            this.flowLayoutPanel3.Controls.Add(this.btn_move_down);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(355, 0);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(82, 31);
            this.flowLayoutPanel3.TabIndex = 10;
            // 
            // btn_move_up
            // 
            this.btn_move_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_move_up.Enabled = false;
            this.btn_move_up.Location = new System.Drawing.Point(0, 3);
            this.btn_move_up.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btn_move_up.Name = "btn_move_up";
            this.btn_move_up.Size = new System.Drawing.Size(38, 25);
            this.btn_move_up.TabIndex = 4;
            this.btn_move_up.Text = "↑";
            this.btn_move_up.UseVisualStyleBackColor = true;
            this.btn_move_up.Click += new System.EventHandler(this.btn_move_up_Click);
            // 
            // btn_move_down
            // 
            this.btn_move_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_move_down.Enabled = false;
            this.btn_move_down.Location = new System.Drawing.Point(44, 3);
            this.btn_move_down.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btn_move_down.Name = "btn_move_down";
            this.btn_move_down.Size = new System.Drawing.Size(38, 25);
            this.btn_move_down.TabIndex = 5;
            this.btn_move_down.Text = "↓";
            this.btn_move_down.UseVisualStyleBackColor = true;
            this.btn_move_down.Click += new System.EventHandler(this.btn_move_down_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.btn_indent_left);
            this.flowLayoutPanel4.Controls.Add(this.btn_indent_right);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(443, 0);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(82, 31);
            this.flowLayoutPanel4.TabIndex = 11;
            // 
            // btn_indent_left
            // 
            this.btn_indent_left.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_indent_left.Enabled = false;
            this.btn_indent_left.Location = new System.Drawing.Point(0, 3);
            this.btn_indent_left.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.btn_indent_left.Name = "btn_indent_left";
            this.btn_indent_left.Size = new System.Drawing.Size(38, 25);
            this.btn_indent_left.TabIndex = 9;
            this.btn_indent_left.Text = "←";
            this.btn_indent_left.UseVisualStyleBackColor = true;
            this.btn_indent_left.Click += new System.EventHandler(this.btn_indent_left_Click);
            // 
            // btn_indent_right
            // 
            this.btn_indent_right.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_indent_right.Enabled = false;
            this.btn_indent_right.Location = new System.Drawing.Point(44, 3);
            this.btn_indent_right.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.btn_indent_right.Name = "btn_indent_right";
            this.btn_indent_right.Size = new System.Drawing.Size(38, 25);
            this.btn_indent_right.TabIndex = 8;
            this.btn_indent_right.Text = "→";
            this.btn_indent_right.UseVisualStyleBackColor = true;
            this.btn_indent_right.Click += new System.EventHandler(this.btn_indent_right_Click);
            // 
            // chk_rest_item
            // 
            this.chk_rest_item.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chk_rest_item.AutoSize = true;
            this.chk_rest_item.Location = new System.Drawing.Point(531, 9);
            this.chk_rest_item.Name = "chk_rest_item";
            this.chk_rest_item.Size = new System.Drawing.Size(92, 19);
            this.chk_rest_item.TabIndex = 6;
            this.chk_rest_item.Text = "半休・遅刻等";
            this.chk_rest_item.UseVisualStyleBackColor = true;
            this.chk_rest_item.CheckedChanged += new System.EventHandler(this.chk_rest_item_CheckedChanged);
            // 
            // labelCheckInfo
            // 
            this.labelCheckInfo.AutoSize = true;
            this.labelCheckInfo.BackColor = System.Drawing.Color.Transparent;
            this.labelCheckInfo.Location = new System.Drawing.Point(3, 0);
            this.labelCheckInfo.Name = "labelCheckInfo";
            this.labelCheckInfo.Size = new System.Drawing.Size(259, 15);
            this.labelCheckInfo.TabIndex = 15;
            this.labelCheckInfo.Text = "（チェックマークが付いた業務が日報に出力されます）";
            // 
            // listview_work
            // 
            this.listview_work.AllowDrop = true;
            this.listview_work.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listview_work.CheckBoxes = true;
            this.listview_work.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listview_work.FullRowSelect = true;
            this.listview_work.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listview_work.HideSelection = false;
            this.listview_work.Location = new System.Drawing.Point(6, 18);
            this.listview_work.MultiSelect = false;
            this.listview_work.Name = "listview_work";
            this.listview_work.Size = new System.Drawing.Size(701, 137);
            this.listview_work.SmallImageList = this.imageList_Mark;
            this.listview_work.TabIndex = 0;
            this.listview_work.UseCompatibleStateImageBehavior = false;
            this.listview_work.View = System.Windows.Forms.View.Details;
            this.listview_work.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listview_work_ItemCheck);
            this.listview_work.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listview_work_ItemDrag);
            this.listview_work.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listview_work_ItemSelectionChanged);
            this.listview_work.DragDrop += new System.Windows.Forms.DragEventHandler(this.listview_work_DragDrop);
            this.listview_work.DragEnter += new System.Windows.Forms.DragEventHandler(this.listview_work_DragEnter);
            this.listview_work.DragOver += new System.Windows.Forms.DragEventHandler(this.listview_work_DragOver);
            this.listview_work.DragLeave += new System.EventHandler(this.listview_work_DragLeave);
            this.listview_work.Enter += new System.EventHandler(this.Control_Enter);
            this.listview_work.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listview_work_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "業務";
            this.columnHeader1.Width = 300;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "通常";
            this.columnHeader2.Width = 51;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "残業";
            this.columnHeader3.Width = 50;
            // 
            // imageList_Mark
            // 
            this.imageList_Mark.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Mark.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Mark.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.panel1);
            this.flowLayoutPanel2.Controls.Add(this.panel2);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(136, 199);
            this.flowLayoutPanel2.TabIndex = 17;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.text_total_base);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.num_hour_base);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(121, 68);
            this.panel1.TabIndex = 15;
            // 
            // text_total_base
            // 
            this.text_total_base.Location = new System.Drawing.Point(66, 37);
            this.text_total_base.Name = "text_total_base";
            this.text_total_base.ReadOnly = true;
            this.text_total_base.Size = new System.Drawing.Size(54, 23);
            this.text_total_base.TabIndex = 12;
            this.text_total_base.Text = "0.00";
            this.text_total_base.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "通常合計";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "通常";
            // 
            // num_hour_base
            // 
            this.num_hour_base.DecimalPlaces = 2;
            this.num_hour_base.Enabled = false;
            this.num_hour_base.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.num_hour_base.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.num_hour_base.Location = new System.Drawing.Point(66, 7);
            this.num_hour_base.Name = "num_hour_base";
            this.num_hour_base.Size = new System.Drawing.Size(54, 23);
            this.num_hour_base.TabIndex = 8;
            this.num_hour_base.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_hour_base.ValueChanged += new System.EventHandler(this.num_hour_base_ValueChanged);
            this.num_hour_base.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.num_hour_over);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.text_total_over);
            this.panel2.Location = new System.Drawing.Point(3, 77);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(121, 65);
            this.panel2.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "残業";
            // 
            // num_hour_over
            // 
            this.num_hour_over.DecimalPlaces = 2;
            this.num_hour_over.Enabled = false;
            this.num_hour_over.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.num_hour_over.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.num_hour_over.Location = new System.Drawing.Point(66, 6);
            this.num_hour_over.Name = "num_hour_over";
            this.num_hour_over.Size = new System.Drawing.Size(54, 23);
            this.num_hour_over.TabIndex = 10;
            this.num_hour_over.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.num_hour_over.ValueChanged += new System.EventHandler(this.num_hour_over_ValueChanged);
            this.num_hour_over.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(1, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(55, 15);
            this.label13.TabIndex = 13;
            this.label13.Text = "残業合計";
            // 
            // text_total_over
            // 
            this.text_total_over.Location = new System.Drawing.Point(66, 36);
            this.text_total_over.Name = "text_total_over";
            this.text_total_over.ReadOnly = true;
            this.text_total_over.Size = new System.Drawing.Size(54, 23);
            this.text_total_over.TabIndex = 14;
            this.text_total_over.Text = "0.00";
            this.text_total_over.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer1.Panel1.Controls.Add(this.text_work_detail);
            this.splitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.splitContainer1.Panel2.Controls.Add(this.panel4);
            this.splitContainer1.Panel2.Controls.Add(this.text_next_schedule);
            this.splitContainer1.Size = new System.Drawing.Size(865, 236);
            this.splitContainer1.SplitterDistance = 585;
            this.splitContainer1.TabIndex = 1;
            // 
            // text_work_detail
            // 
            this.text_work_detail.AcceptsTab = true;
            this.text_work_detail.AllowRtf = false;
            this.text_work_detail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_work_detail.AutoWordSelection = true;
            this.text_work_detail.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.text_work_detail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_work_detail.CommentMode = true;
            this.text_work_detail.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.text_work_detail.Enabled = false;
            this.text_work_detail.envConfig = config2;
            this.text_work_detail.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_work_detail.Location = new System.Drawing.Point(0, 25);
            this.text_work_detail.Name = "text_work_detail";
            this.text_work_detail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_work_detail.Size = new System.Drawing.Size(583, 207);
            this.text_work_detail.TabIndex = 0;
            this.text_work_detail.Text = "";
            this.text_work_detail.WorkChangeUp += new System.EventHandler(this.text_work_detail_WorkChangeUp);
            this.text_work_detail.WorkChangeDown += new System.EventHandler(this.text_work_detail_WorkChangeDown);
            this.text_work_detail.OnSelectRedmine += new System.EventHandler(this.text_work_detail_OnSelectRedmine);
            this.text_work_detail.OnSelectFeed += new System.EventHandler(this.text_work_detail_OnSelectFeed);
            this.text_work_detail.TextChanged += new System.EventHandler(this.text_work_detail_TextChanged);
            this.text_work_detail.Enter += new System.EventHandler(this.Control_Enter);
            this.text_work_detail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.text_work_detail_KeyDown);
            this.text_work_detail.Resize += new System.EventHandler(this.text_work_detail_Resize);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Controls.Add(this.label_gyomuContent);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(583, 25);
            this.panel3.TabIndex = 1;
            // 
            // label_gyomuContent
            // 
            this.label_gyomuContent.AutoSize = true;
            this.label_gyomuContent.BackColor = System.Drawing.Color.Transparent;
            this.label_gyomuContent.Location = new System.Drawing.Point(4, 5);
            this.label_gyomuContent.Name = "label_gyomuContent";
            this.label_gyomuContent.Size = new System.Drawing.Size(55, 15);
            this.label_gyomuContent.TabIndex = 0;
            this.label_gyomuContent.Text = "業務内容";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.label5);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(274, 25);
            this.panel4.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(4, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "明日の予定";
            // 
            // text_next_schedule
            // 
            this.text_next_schedule.AcceptsTab = true;
            this.text_next_schedule.AllowRtf = false;
            this.text_next_schedule.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_next_schedule.AutoWordSelection = true;
            this.text_next_schedule.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.text_next_schedule.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_next_schedule.CommentMode = true;
            this.text_next_schedule.envConfig = config3;
            this.text_next_schedule.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_next_schedule.Location = new System.Drawing.Point(0, 25);
            this.text_next_schedule.Name = "text_next_schedule";
            this.text_next_schedule.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_next_schedule.Size = new System.Drawing.Size(274, 207);
            this.text_next_schedule.TabIndex = 0;
            this.text_next_schedule.Text = "";
            this.text_next_schedule.OnSelectRedmine += new System.EventHandler(this.text_next_schedule_OnSelectRedmine);
            this.text_next_schedule.OnSelectFeed += new System.EventHandler(this.text_next_schedule_OnSelectFeed);
            this.text_next_schedule.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.text_next_schedule.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.ImageList = this.imageList_forTab;
            this.tabControl1.Location = new System.Drawing.Point(0, 45);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(885, 503);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.flowLayoutPanel_Option);
            this.tabPage3.Controls.Add(this.groupBox_Overtime);
            this.tabPage3.ImageIndex = 1;
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(877, 475);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "オプション";
            // 
            // flowLayoutPanel_Option
            // 
            this.flowLayoutPanel_Option.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel_Option.AutoScroll = true;
            this.flowLayoutPanel_Option.Controls.Add(this.panel_header);
            this.flowLayoutPanel_Option.Controls.Add(this.panel_other);
            this.flowLayoutPanel_Option.Controls.Add(this.panel_footer);
            this.flowLayoutPanel_Option.Controls.Add(this.panel9);
            this.flowLayoutPanel_Option.Location = new System.Drawing.Point(6, 6);
            this.flowLayoutPanel_Option.Name = "flowLayoutPanel_Option";
            this.flowLayoutPanel_Option.Size = new System.Drawing.Size(868, 396);
            this.flowLayoutPanel_Option.TabIndex = 31;
            // 
            // panel_header
            // 
            this.panel_header.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_header.Controls.Add(this.panel11);
            this.panel_header.Controls.Add(this.text_header);
            this.panel_header.Location = new System.Drawing.Point(3, 3);
            this.panel_header.Name = "panel_header";
            this.panel_header.Size = new System.Drawing.Size(600, 170);
            this.panel_header.TabIndex = 61;
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel11.BackgroundImage")));
            this.panel11.Controls.Add(this.label8);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(598, 25);
            this.panel11.TabIndex = 59;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(5, 5);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 15);
            this.label8.TabIndex = 56;
            this.label8.Text = "ヘッダー";
            // 
            // text_header
            // 
            this.text_header.AcceptsTab = true;
            this.text_header.AllowRtf = false;
            this.text_header.AutoWordSelection = true;
            this.text_header.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_header.CommentMode = false;
            this.text_header.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.text_header.envConfig = config4;
            this.text_header.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_header.Location = new System.Drawing.Point(0, 25);
            this.text_header.Name = "text_header";
            this.text_header.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_header.Size = new System.Drawing.Size(598, 143);
            this.text_header.TabIndex = 30;
            this.text_header.Text = "";
            this.text_header.TextChanged += new System.EventHandler(this.text_header_TextChanged);
            this.text_header.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // panel_other
            // 
            this.panel_other.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_other.Controls.Add(this.panel10);
            this.panel_other.Controls.Add(this.text_other);
            this.panel_other.Location = new System.Drawing.Point(3, 179);
            this.panel_other.Name = "panel_other";
            this.panel_other.Size = new System.Drawing.Size(600, 170);
            this.panel_other.TabIndex = 60;
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.panel10.Controls.Add(this.label6);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(0, 0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(598, 25);
            this.panel10.TabIndex = 58;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(5, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 15);
            this.label6.TabIndex = 56;
            this.label6.Text = "その他・気になること";
            // 
            // text_other
            // 
            this.text_other.AcceptsTab = true;
            this.text_other.AllowRtf = false;
            this.text_other.AutoWordSelection = true;
            this.text_other.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_other.CommentMode = true;
            this.text_other.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.text_other.envConfig = config5;
            this.text_other.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_other.Location = new System.Drawing.Point(0, 25);
            this.text_other.Name = "text_other";
            this.text_other.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_other.Size = new System.Drawing.Size(598, 143);
            this.text_other.TabIndex = 57;
            this.text_other.Text = "";
            this.text_other.TextChanged += new System.EventHandler(this.text_TextChanged);
            this.text_other.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // panel_footer
            // 
            this.panel_footer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_footer.Controls.Add(this.panel12);
            this.panel_footer.Controls.Add(this.text_footer);
            this.panel_footer.Location = new System.Drawing.Point(3, 355);
            this.panel_footer.Name = "panel_footer";
            this.panel_footer.Size = new System.Drawing.Size(600, 170);
            this.panel_footer.TabIndex = 62;
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel12.BackgroundImage")));
            this.panel12.Controls.Add(this.label9);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(598, 25);
            this.panel12.TabIndex = 60;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(5, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 15);
            this.label9.TabIndex = 56;
            this.label9.Text = "フッター";
            // 
            // text_footer
            // 
            this.text_footer.AcceptsTab = true;
            this.text_footer.AllowRtf = false;
            this.text_footer.AutoWordSelection = true;
            this.text_footer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_footer.CommentMode = false;
            this.text_footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.text_footer.envConfig = config6;
            this.text_footer.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_footer.Location = new System.Drawing.Point(0, 25);
            this.text_footer.Name = "text_footer";
            this.text_footer.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_footer.Size = new System.Drawing.Size(598, 143);
            this.text_footer.TabIndex = 59;
            this.text_footer.Text = "";
            this.text_footer.TextChanged += new System.EventHandler(this.text_footer_TextChanged);
            this.text_footer.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.panel_signature);
            this.panel9.Controls.Add(this.text_signature);
            this.panel9.Location = new System.Drawing.Point(3, 531);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(600, 170);
            this.panel9.TabIndex = 63;
            // 
            // panel_signature
            // 
            this.panel_signature.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_signature.BackgroundImage")));
            this.panel_signature.Controls.Add(this.label15);
            this.panel_signature.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_signature.Location = new System.Drawing.Point(0, 0);
            this.panel_signature.Name = "panel_signature";
            this.panel_signature.Size = new System.Drawing.Size(598, 25);
            this.panel_signature.TabIndex = 61;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Location = new System.Drawing.Point(5, 5);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(31, 15);
            this.label15.TabIndex = 56;
            this.label15.Text = "署名";
            // 
            // text_signature
            // 
            this.text_signature.AcceptsTab = true;
            this.text_signature.AllowRtf = false;
            this.text_signature.AutoWordSelection = true;
            this.text_signature.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.text_signature.CommentMode = false;
            this.text_signature.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.text_signature.envConfig = config7;
            this.text_signature.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_signature.Location = new System.Drawing.Point(0, 25);
            this.text_signature.Name = "text_signature";
            this.text_signature.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_signature.Size = new System.Drawing.Size(598, 143);
            this.text_signature.TabIndex = 32;
            this.text_signature.Text = "";
            this.text_signature.TextChanged += new System.EventHandler(this.text_signature_TextChanged);
            this.text_signature.Enter += new System.EventHandler(this.Control_Enter);
            // 
            // groupBox_Overtime
            // 
            this.groupBox_Overtime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox_Overtime.Controls.Add(this.num_prev_total_holiday);
            this.groupBox_Overtime.Controls.Add(this.num_prev_total_over);
            this.groupBox_Overtime.Controls.Add(this.label11);
            this.groupBox_Overtime.Controls.Add(this.text_month_total_over);
            this.groupBox_Overtime.Controls.Add(this.btn_overtime_mail);
            this.groupBox_Overtime.Controls.Add(this.label12);
            this.groupBox_Overtime.Controls.Add(this.label14);
            this.groupBox_Overtime.Location = new System.Drawing.Point(11, 408);
            this.groupBox_Overtime.Name = "groupBox_Overtime";
            this.groupBox_Overtime.Size = new System.Drawing.Size(672, 61);
            this.groupBox_Overtime.TabIndex = 33;
            this.groupBox_Overtime.TabStop = false;
            this.groupBox_Overtime.Text = "残業申請メール";
            // 
            // num_prev_total_holiday
            // 
            this.num_prev_total_holiday.Location = new System.Drawing.Point(357, 29);
            this.num_prev_total_holiday.Name = "num_prev_total_holiday";
            this.num_prev_total_holiday.ReadOnly = true;
            this.num_prev_total_holiday.Size = new System.Drawing.Size(54, 23);
            this.num_prev_total_holiday.TabIndex = 30;
            this.num_prev_total_holiday.Text = "0.00";
            this.num_prev_total_holiday.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // num_prev_total_over
            // 
            this.num_prev_total_over.Location = new System.Drawing.Point(145, 29);
            this.num_prev_total_over.Name = "num_prev_total_over";
            this.num_prev_total_over.ReadOnly = true;
            this.num_prev_total_over.Size = new System.Drawing.Size(54, 23);
            this.num_prev_total_over.TabIndex = 29;
            this.num_prev_total_over.Text = "0.00";
            this.num_prev_total_over.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(31, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(108, 15);
            this.label11.TabIndex = 22;
            this.label11.Text = "前日までの残業時間";
            // 
            // text_month_total_over
            // 
            this.text_month_total_over.Location = new System.Drawing.Point(517, 29);
            this.text_month_total_over.Name = "text_month_total_over";
            this.text_month_total_over.ReadOnly = true;
            this.text_month_total_over.Size = new System.Drawing.Size(54, 23);
            this.text_month_total_over.TabIndex = 27;
            this.text_month_total_over.Text = "0.00";
            this.text_month_total_over.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btn_overtime_mail
            // 
            this.btn_overtime_mail.Location = new System.Drawing.Point(589, 25);
            this.btn_overtime_mail.Name = "btn_overtime_mail";
            this.btn_overtime_mail.Size = new System.Drawing.Size(68, 28);
            this.btn_overtime_mail.TabIndex = 28;
            this.btn_overtime_mail.Text = "残業申請";
            this.btn_overtime_mail.UseVisualStyleBackColor = true;
            this.btn_overtime_mail.Click += new System.EventHandler(this.btn_overtime_mail_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(432, 32);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 15);
            this.label12.TabIndex = 26;
            this.label12.Text = "累積残業時間";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(218, 32);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(132, 15);
            this.label14.TabIndex = 24;
            this.label14.Text = "前日までの休日勤務時間";
            // 
            // imageList_forTab
            // 
            this.imageList_forTab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_forTab.ImageStream")));
            this.imageList_forTab.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_forTab.Images.SetKeyName(0, "document.ico");
            this.imageList_forTab.Images.SetKeyName(1, "mail.ico");
            this.imageList_forTab.Images.SetKeyName(2, "Comment_11698.png");
            // 
            // config_btn
            // 
            this.config_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.config_btn.BackColor = System.Drawing.SystemColors.Control;
            this.config_btn.Location = new System.Drawing.Point(761, 11);
            this.config_btn.Name = "config_btn";
            this.config_btn.Size = new System.Drawing.Size(75, 25);
            this.config_btn.TabIndex = 6;
            this.config_btn.Text = "環境設定";
            this.config_btn.UseVisualStyleBackColor = false;
            this.config_btn.Click += new System.EventHandler(this.config_btn_Click);
            // 
            // addr_btn
            // 
            this.addr_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addr_btn.BackColor = System.Drawing.SystemColors.Control;
            this.addr_btn.Location = new System.Drawing.Point(680, 11);
            this.addr_btn.Name = "addr_btn";
            this.addr_btn.Size = new System.Drawing.Size(75, 25);
            this.addr_btn.TabIndex = 5;
            this.addr_btn.Text = "宛先";
            this.addr_btn.UseVisualStyleBackColor = false;
            this.addr_btn.Click += new System.EventHandler(this.addr_btn_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // chk_holiday_work
            // 
            this.chk_holiday_work.AutoSize = true;
            this.chk_holiday_work.BackColor = System.Drawing.Color.Transparent;
            this.chk_holiday_work.Font = new System.Drawing.Font("Meiryo UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chk_holiday_work.ForeColor = System.Drawing.Color.Black;
            this.chk_holiday_work.Location = new System.Drawing.Point(378, 12);
            this.chk_holiday_work.Name = "chk_holiday_work";
            this.chk_holiday_work.Size = new System.Drawing.Size(88, 23);
            this.chk_holiday_work.TabIndex = 4;
            this.chk_holiday_work.Text = "休日出勤";
            this.chk_holiday_work.UseVisualStyleBackColor = false;
            this.chk_holiday_work.CheckedChanged += new System.EventHandler(this.chk_holiday_work_CheckedChanged);
            // 
            // btn_fusenMode
            // 
            this.btn_fusenMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_fusenMode.Location = new System.Drawing.Point(15, 7);
            this.btn_fusenMode.Name = "btn_fusenMode";
            this.btn_fusenMode.Size = new System.Drawing.Size(140, 36);
            this.btn_fusenMode.TabIndex = 12;
            this.btn_fusenMode.Text = "付箋モード(F5)";
            this.btn_fusenMode.UseVisualStyleBackColor = true;
            this.btn_fusenMode.Click += new System.EventHandler(this.btn_fusenMode_Click);
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 1;
            this.toolTip2.AutoPopDelay = 3000;
            this.toolTip2.InitialDelay = 1;
            this.toolTip2.ReshowDelay = 0;
            // 
            // help_btn
            // 
            this.help_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.help_btn.BackColor = System.Drawing.SystemColors.Control;
            this.help_btn.ForeColor = System.Drawing.SystemColors.Control;
            this.help_btn.Image = ((System.Drawing.Image)(resources.GetObject("help_btn.Image")));
            this.help_btn.Location = new System.Drawing.Point(841, 12);
            this.help_btn.Name = "help_btn";
            this.help_btn.Size = new System.Drawing.Size(25, 23);
            this.help_btn.TabIndex = 14;
            this.help_btn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip2.SetToolTip(this.help_btn, "ヘルプを起動します");
            this.help_btn.UseVisualStyleBackColor = false;
            this.help_btn.Click += new System.EventHandler(this.help_btn_Click);
            // 
            // chk_Preview
            // 
            this.chk_Preview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chk_Preview.AutoSize = true;
            this.chk_Preview.Location = new System.Drawing.Point(455, 17);
            this.chk_Preview.Name = "chk_Preview";
            this.chk_Preview.Size = new System.Drawing.Size(94, 19);
            this.chk_Preview.TabIndex = 13;
            this.chk_Preview.Text = "プレビュー表示";
            this.chk_Preview.UseVisualStyleBackColor = true;
            this.chk_Preview.CheckedChanged += new System.EventHandler(this.chk_Preview_CheckedChanged);
            this.chk_Preview.Click += new System.EventHandler(this.chk_Preview_Click);
            // 
            // label_dateDisp
            // 
            this.label_dateDisp.AutoSize = true;
            this.label_dateDisp.BackColor = System.Drawing.Color.Transparent;
            this.label_dateDisp.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_dateDisp.ForeColor = System.Drawing.Color.Black;
            this.label_dateDisp.Location = new System.Drawing.Point(110, 11);
            this.label_dateDisp.Name = "label_dateDisp";
            this.label_dateDisp.Size = new System.Drawing.Size(24, 20);
            this.label_dateDisp.TabIndex = 15;
            this.label_dateDisp.Text = "   ";
            // 
            // btn_mindMap
            // 
            this.btn_mindMap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_mindMap.Location = new System.Drawing.Point(161, 7);
            this.btn_mindMap.Name = "btn_mindMap";
            this.btn_mindMap.Size = new System.Drawing.Size(140, 36);
            this.btn_mindMap.TabIndex = 16;
            this.btn_mindMap.Text = "マインドマップ";
            this.btn_mindMap.UseVisualStyleBackColor = true;
            this.btn_mindMap.Click += new System.EventHandler(this.btn_mindMap_Click);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackColor = System.Drawing.SystemColors.Control;
            this.panel5.Controls.Add(this.btn_mindMap);
            this.panel5.Controls.Add(this.btn_mail);
            this.panel5.Controls.Add(this.btn_save);
            this.panel5.Controls.Add(this.btn_save_as);
            this.panel5.Controls.Add(this.chk_Preview);
            this.panel5.Controls.Add(this.btn_fusenMode);
            this.panel5.Location = new System.Drawing.Point(0, 548);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(883, 49);
            this.panel5.TabIndex = 17;
            // 
            // MainFrame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(883, 597);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.label_dateDisp);
            this.Controls.Add(this.help_btn);
            this.Controls.Add(this.chk_holiday_work);
            this.Controls.Add(this.addr_btn);
            this.Controls.Add(this.config_btn);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTitle2);
            this.Controls.Add(this.text_username);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.nippoDate);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 548);
            this.Name = "MainFrame";
            this.Text = "日報作成";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.Enter += new System.EventHandler(this.Control_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.splitContainer_top_bottom.Panel1.ResumeLayout(false);
            this.splitContainer_top_bottom.Panel2.ResumeLayout(false);
            this.splitContainer_top_bottom.ResumeLayout(false);
            this.groupBoxWorkList.ResumeLayout(false);
            this.splitContainer_timearea.Panel1.ResumeLayout(false);
            this.splitContainer_timearea.Panel1.PerformLayout();
            this.splitContainer_timearea.Panel2.ResumeLayout(false);
            this.splitContainer_timearea.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_base)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_hour_over)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.flowLayoutPanel_Option.ResumeLayout(false);
            this.panel_header.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel_other.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel_footer.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel_signature.ResumeLayout(false);
            this.panel_signature.PerformLayout();
            this.groupBox_Overtime.ResumeLayout(false);
            this.groupBox_Overtime.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
#endregion
        /// <summary>
        /// Unchecking the box after the preview closes lets the next check create a new preview.
        /// </summary>
        private void previewForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            chk_Preview.Checked = false;
        }

        /// <summary>
        /// Signature of helpForm.OpenPage, used with Invoke from the constructor.
        /// </summary>
        public delegate void PageOpenHandler(string strArg);
        /// <summary>
        /// Signature of helpForm.Close, used with Invoke from MainForm_FormClosing.
        /// </summary>
        public delegate void CloseHandler();
    }
}
