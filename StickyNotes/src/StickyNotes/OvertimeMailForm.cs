/*
 * Builds an overtime-request email. The constructor sets the subject from the day's date and user
 * name and fills the hour box with the summed overtime of the checked work items. SetTimeInfo then
 * writes the accumulated-overtime summary and picks the TO and CC addresses, and it runs again
 * whenever the hour value or the holiday checkbox changes. The mail button passes the header,
 * outline, work detail, summary, footer and signature to OvertimeMailGenerator and opens the
 * mailer with the displayed addresses.
 */
using System;
using System.Windows.Forms;
using NippoEnvironment;


namespace StickyNotes
{
    /// <summary>
    /// 残業申請メールフォームクラス
    /// </summary>
    public partial class OvertimeMailForm : Form
    {
        private Config _coConfig;
        private NippoData2 CurrentData;
        /// <summary>
        /// Overtime already accumulated in the current period, supplied by the caller; it is added
        /// to today's hours for the total and for the 20-hour address threshold.
        /// </summary>
        private decimal _dTotalOverTime;
        /// <summary>
        /// Holiday-work overtime; it counts toward the totals only while chk_output_holiday is
        /// checked.
        /// </summary>
        private decimal _dHolidayOverTime;

        #region [コンストラクタ]

        public OvertimeMailForm(Config coConfig, NippoData2 coCurrentData, decimal dTotalOverTime, decimal dHolidayOverTime)
        {
            this._coConfig = coConfig;
            this.CurrentData = coCurrentData;
            this._dTotalOverTime = dTotalOverTime;
            this._dHolidayOverTime = dHolidayOverTime;

            // コントロールの設定
            InitializeComponent();

            // 件名の設定
            DateTime coTmpDate = DateTime.Parse(CurrentData.date);
            string strDate = coTmpDate.ToString("yy/MM/dd");
            text_subject.Text = "残業申請（" + strDate + "） - " + CurrentData.username;

            // 工数の合計値の設定
            decimal dWorkOverTime = new decimal();
            // Only work items whose check flag is set add their time_over; with no checked items
            // the sum stays 0.
            foreach (WorkData workData in CurrentData.works)
            {
                if (workData.check)
                {
                    dWorkOverTime += workData.time_over;
                }
            }

            // If the sum differs from the current value, this raises ValueChanged, which already
            // calls SetTimeInfo; the explicit call below still covers the case where the value
            // does not change.
            num_hour.Value = dWorkOverTime;

            // 入力欄の設定
            SetTimeInfo();
        }

        #endregion

        #region [プライベートメソッド]

        /// <summary>
        /// 残業申請本文の設定
        /// </summary>
        private void SetTimeInfo()
        {
            // 残業カットの基準日を取得
            int intResetDay = _coConfig.iOvertimeResetDay;

            // 対象日を取得
            DateTime coBeginDate = DateTime.Parse(CurrentData.date);

            // 今月に残業時間リセット日がある場合
            DateTime coStart;
            // Finds the period start: if the reset day has been reached this month, the period
            // starts on it this month (reset 16, target day 20 → the 16th), otherwise in the
            // previous month.
            if (intResetDay <= coBeginDate.Day)
            {
                coStart = new DateTime(DateTime.Parse(CurrentData.date).Year, DateTime.Parse(CurrentData.date).Month, this._coConfig.iOvertimeResetDay);
            }
            else
            {
                // January rolls back to December of the previous year.
                int intLastYear = DateTime.Parse(CurrentData.date).Month > 1 ? DateTime.Parse(CurrentData.date).Year : DateTime.Parse(CurrentData.date).Year - 1;
                int intLastMonth = DateTime.Parse(CurrentData.date).Month > 1 ? DateTime.Parse(CurrentData.date).Month - 1 : 12;

                // The day is clamped to the previous month's length, so reset day 31 with a 30-day
                // previous month gives the 30th.
                coStart = new DateTime(
                        intLastYear,
                        intLastMonth,
                        Math.Min(DateTime.DaysInMonth(intLastYear, intLastMonth), this._coConfig.iOvertimeResetDay));
            }

            // 終了日
            string strToDay = (DateTime.Parse(CurrentData.date) - TimeSpan.FromDays(1)).ToString("MM/dd");

            // 開始日付
            string strStartToEndDate = coStart.ToString("MM/dd");

            // 累計残業時間
            string strTotalOverTime = "";

            // The accumulated figure includes holiday overtime only when the checkbox is on;
            // PadLeft(5) right-aligns it, so 3.5 becomes " 3.50".
            if (this.chk_output_holiday.Checked)
            {
                strTotalOverTime = (this._dTotalOverTime + this._dHolidayOverTime).ToString("0.00").PadLeft(5);
            }
            else
            {
                strTotalOverTime = this._dTotalOverTime.ToString("0.00").PadLeft(5);
            }

            // 休日出勤分の残業時間
            string strHolidayOverTime = this._dHolidayOverTime.ToString("0.00").PadLeft(5);
            // 今回の残業時間
            string strNowOverTime = this.num_hour.Value.ToString("0.00").PadLeft(5);

            string strResult = "";

            // 合計残業時間
            string strSumOverTime;

            if (this.chk_output_holiday.Checked)
            {
                strSumOverTime = (this._dTotalOverTime + this._dHolidayOverTime + this.num_hour.Value).ToString("0.00").PadLeft(5);
            }
            else
            {
                strSumOverTime = ((this._dTotalOverTime + this.num_hour.Value)).ToString("0.00").PadLeft(5);
            }

            // 今月残業時間をリセットする日の場合、累計残業枠を出力しない
            if (this._coConfig.iOvertimeResetDay != DateTime.Parse(CurrentData.date).Day)
            {
                // Reached only when the target day is not the reset day; on the reset day the
                // summary starts directly with today's line.
                strResult =
                strStartToEndDate + "～" + strToDay + "残業累計  " + strTotalOverTime + "H\r\n";

                if (this.chk_output_holiday.Checked)
                {
                    // The holiday breakdown line appears only with the checkbox on.
                    strResult = strResult +
                         "  (うち休日出勤分  " + strHolidayOverTime + "H)\r\n";
                }
            }

            strResult = strResult +
                 "本日の残業            " + strNowOverTime + "H\r\n" +
                 "-----------------------------\r\n" +
                  "合計                  " + strSumOverTime + "H";
            this.text_timeinfo.Text = strResult;
            // Accumulated plus today's hours above 20 selects the 20h address pair, otherwise the
            // 10h pair; holiday overtime is not counted here, so 18 + 2 = 20 still selects the 10h
            // pair.
            this.text_to_addr.Text = _dTotalOverTime + num_hour.Value > 20 ? _coConfig.strOvertimeToAddr20h : _coConfig.strOvertimeToAddr10h;
            this.text_cc_addr.Text = _dTotalOverTime + num_hour.Value > 20 ? _coConfig.strOvertimeCCAddr20h : _coConfig.strOvertimeCCAddr10h;
        }
        #endregion

        #region [イベントハンドラ]

        /// <summary>
        /// 画面ロード時
        /// </summary>
        private void OvertimeMailForm_Load(object sender, EventArgs e)
        {
            // Replaces the default Config the designer assigned to the editor with the form's own
            // config.
            this.text_workDetail.envConfig = _coConfig;
        }


        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// メーラ起動ボタンクリック時
        /// </summary>
        private void btn_mail_Click(object sender, EventArgs e)
        {
            // 残業申請メールを生成
            OvertimeMailGenerator coOverTimeMailGenerator = new OvertimeMailGenerator(
                    CurrentData,
                    _coConfig);
            coOverTimeMailGenerator.strHead = CurrentData.header;
            // The outline wraps the reason in fixed wording and formats the hours with two
            // decimals; it breaks lines with "\n", while the summary uses "\r\n".
            coOverTimeMailGenerator.strOutline = this.text_reason.Text + "のため、" + this.num_hour.Value.ToString("0.00") + "H 残業します。\n承認をお願いします。";
            coOverTimeMailGenerator.strWorkInfo = this.text_workDetail.Text;
            coOverTimeMailGenerator.strTimeInfo = this.text_timeinfo.Text;
            coOverTimeMailGenerator.strFooter = CurrentData.footer;
            coOverTimeMailGenerator.strSignature = CurrentData.signature;
            // The address boxes are read-only, so they always hold whatever SetTimeInfo last
            // chose.
            coOverTimeMailGenerator.OpenMailer(
                    this.text_to_addr.Text,
                    this.text_cc_addr.Text);
        }


        /// <summary>
        /// 残業時間NumericUpDownの値変更時
        /// </summary>
        private void num_hour_ValueChanged(object sender, EventArgs e)
        {
            // 本文設定
            SetTimeInfo();
        }

        /// <summary>
        /// 休日出勤分チェクボックスクリック変更時
        /// </summary>
        private void chk_output_holiday_CheckedChanged(object sender, EventArgs e)
        {
            // 本文設定
            SetTimeInfo();
        }
        #endregion
    }
}
