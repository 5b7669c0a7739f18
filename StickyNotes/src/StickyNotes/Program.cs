/*
 * Starts the daily-report application. It opens the report database, stops a second running
 * instance with a named mutex, loads the environment config (running the setup wizard when needed)
 * and the work-item list, and parses the /m and /f command-line options. It then loops on
 * DateSelectForm, where the user picks a day and chooses to create, copy or open a report. Main
 * turns that choice into a NippoData2 through NippoDBAccess and hands it to MainForm, TrayForm or
 * MindMapForm, each run with its own Application.Run. Each form names the next form to show until
 * one returns End, and then the date dialog is shown again. DateSelectForm keeps its own
 * NippoDBAccess for listing, importing, exporting, deleting and previewing reports; Main reads
 * back only its EntryMode, SelectedDate, ConfigRequested and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using NippoEnvironment;
using NippoEnvironment.Wizard;
using FeedReader;

namespace StickyNotes
{
    /// <summary>
    /// Holds only static helpers that share no state; config, the work list and report data move
    /// between them through parameters and return values.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// コマンドライン引数の解析状態
        /// </summary>
        private enum ArgumentState
        {
            /// <summary>
            /// The argument is read as an option name; anything other than /m or /f is skipped,
            /// including the executable path that GetCommandLineArgs puts first.
            /// </summary>
            Normal,
            /// <summary>
            /// Set after /m; the next argument chooses the launch mode.
            /// </summary>
            ModeOption,
            /// <summary>
            /// Set after /f; the next argument is taken verbatim as the import file path.
            /// </summary>
            FileOption,
        }

        #region private メソッド
        /// <summary>
        /// 環境設定（Config）を読み込む
        /// </summary>
        /// <returns>環境設定クラス</returns>
        private static Config ConfigLoadProcess()
        {
            Config envConfig = null;

            // 初期設定ファイルを読み込む
            try
            {
                // A missing file is expected on first run and passes silently, while any other
                // load error is reported; both cases leave envConfig null and fall through to the
                // wizard.
                envConfig = Config.Load("config.xml");
            }
            catch (System.IO.FileNotFoundException)
            {
            }
            catch (System.Exception)
            {
                MessageBox.Show("環境設定ファイルを読み込めませんでした");
            }

            // 読み込めなかった場合は初期設定ウィザードを実行する
            if (envConfig == null)
            {
                // The wizard ignores the null it is given and builds its own Config, either from
                // disk or from scratch.
                envConfig = ConfigLoadWizardProcess(envConfig);
            }

            return (envConfig);
        }
        /// <summary>
        /// 初期設定ウィザードの実行
        /// </summary>
        /// <param name="envConfig">環境設定クラス</param>
        /// <returns>環境設定クラス</returns>
        private static Config ConfigLoadWizardProcess(Config envConfig)
        {
            // Records whether config.xml was created here from config_base.xml, so that a
            // cancelled wizard can remove it again.
            bool isCopy = false;
            try
            {
                // ファイルなかったらベースファイルからコピー
                if (!File.Exists("config.xml"))
                {
                    // If config_base.xml is missing or the copy fails, the exception skips the
                    // load and the wizard starts from a default Config.
                    File.Copy("config_base.xml", "config.xml");
                    isCopy = true;
                }

                // 初期設定ファイルを読み込んで環境設定に取り込む
                envConfig = Config.Load("config.xml");
            }
            catch (Exception)
            {
                // Any failure, in the copy or the load, falls back to a default Config; the
                // incoming envConfig is replaced on every path, so the wizard edits what is on
                // disk or a fresh object.
                envConfig = new Config();
            }
            ConfigWizard configWizard = new ConfigWizard();
            configWizard.envConfig = envConfig;
            // The config handed to the wizard is written to config.xml only when Start returns
            // true.
            if (configWizard.Start() == true)
            {//初期設定が保存されたら
                Config.Save(envConfig, "config.xml");
            }
            else
            {
                if (isCopy == true)
                {
                    // Deleting the copied file on cancel restores the earlier disk state, so the
                    // next ConfigLoadProcess hits FileNotFoundException and offers the wizard
                    // again.
                    File.Delete("config.xml");
                }
            }
            // On cancel the returned Config is still the loaded or default one, unsaved.
            return (envConfig);
        }
        /// <summary>
        /// 業務内容のリスト読み込む
        /// </summary>
        /// <param name="strFilePath">リストのPATH</param>
        /// <returns>業務内容のリスト</returns>
        private static List<string> GyomuListLoadProcess(string strFilePath)
        {
            // Returned empty when the path is null or empty, or when opening or reading the file
            // throws.
            List<string> gyomuList = new List<string>();

            if (strFilePath != null && strFilePath != "")
            {
                try
                {
                    // The list file is decoded as Shift_JIS text.
                    var sr = new StreamReader(strFilePath, Encoding.GetEncoding("Shift_JIS"));
                    if (sr != null)
                    {
                        string temp = sr.ReadToEnd();
                        // Splitting on \n and then removing \r handles both LF and CRLF files; a
                        // trailing newline leaves an empty last entry, e.g. "A\r\nB\r\n" gives A,
                        // B and an empty string.
                        gyomuList = new List<string>(temp.Split('\n'));
                        for (int i = 0; i < gyomuList.Count; i++)
                        {
                            gyomuList[i] = gyomuList[i].Replace("\r", "");
                        }
                        sr.Close();
                    }
                }
                catch (Exception)
                {
                }
            }
            return (gyomuList);
        }

        /// <summary>
        /// 新規データ取得処理
        /// </summary>
        /// <param name="nippoData">前回日報データ</param>
        /// <param name="targetDate">今回の日付</param>
        /// <returns>新規日報データ</returns>
        private static NippoData2 MakeNewDataProcess(NippoData2 nippoData, DateTime targetDate, int iHoursResetSetDay)
        {
            // 日付
            DateTime setTime = DateTime.Parse(nippoData.date);
            // Rewrites the previous report for targetDate in place and returns the same object.
            // The date, weekend flag, work entries, half-day-off flags, other text, memos and
            // sticky-note mode are reset, and every other field keeps the previous report's value.
            // The new date is written as yyyy/MM/dd. The DateTime.Parse above needs a non-null
            // nippoData with a parseable date, and throws otherwise.
            nippoData.date = targetDate.ToString("yyyy/MM/dd");

            // 休日フラグ
            nippoData.holiday_flag = (targetDate.DayOfWeek == DayOfWeek.Saturday || targetDate.DayOfWeek == DayOfWeek.Sunday);

            // 業務内容
            nippoData.works.Clear();
            nippoData.forenoon_off = false;
            nippoData.afternoon_off = false;


            //その他欄
            nippoData.other = "";


            //フセンメモ
            nippoData.memos.Clear();
            // Cleared so a copied report opens in MainForm rather than TrayForm, because Main
            // picks the first form from this flag.
            nippoData.fusen_mode_flag = false;


            return (nippoData);
        }

        #endregion
            /// <summary>
            /// アプリケーションのメイン エントリ ポイントです。
            /// </summary>
            [STAThread]
        static void Main()
        {
            // Opened before the mutex check; if the database cannot be opened, the app shows the
            // exception type and exits before any UI is created.
            NippoDBAccess mydbAccess = null;
            try
            {
                mydbAccess = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            }
            catch (Exception ee)
            {
                MessageBox.Show("DBエラーが発生しました。\n" + ee.GetType().FullName);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
 
            // 多重起動防止
            Mutex mutex = new Mutex(false, "mindbookMutex");
            // WaitOne with a zero timeout returns at once; false means another process holds the
            // named mutex, so this instance exits without loading config or showing UI.
            if (mutex.WaitOne(0, false) == false)
            {
                MessageBox.Show("多重起動はできません。");
                return;
            }

            /***** コマンドライン引数の処理 *****/
            string[] args = System.Environment.GetCommandLineArgs();

            // These three locals carry state across the whole dialog loop; the command line can
            // set the first two, and each OK from the date dialog overwrites dlgResult and
            // dateSelDay.
            LaunchMode dlgResult = LaunchMode.None; // 動作選択（新規作成 or 参照）
            string strImportExcelFilePath = null;       // 取り込み時のファイル名
            DateTime dateSelDay = DateTime.Today;   // 選択年月日

            // 環境設定と業務リストの読み込み
            Config loadConfig = ConfigLoadProcess();
            // Config is loaded before the arguments are parsed, so a first run shows the setup
            // wizard even when options are given; the work-list path comes from that config.
            List<string> gyomuList = GyomuListLoadProcess(loadConfig.strGyomuPath);

            // コマンドライン引数の解析
            ArgumentState enCmdLine = ArgumentState.Normal;
            // Single-pass state machine in which an option name switches the state and the
            // following argument is consumed as its value. For example "/m new /f a.xml" yields
            // CopyLast and path a.xml, "/m x" yields Open, and a trailing "/m" with nothing after
            // it changes nothing.
            foreach (string arg in args)
            {
                switch (enCmdLine)
                {
                    case ArgumentState.Normal:
                        switch (arg)
                        {
                            case "/m":
                                enCmdLine = ArgumentState.ModeOption;
                                break;

                            case "/f":
                                enCmdLine = ArgumentState.FileOption;
                                break;

                            default:
                                enCmdLine = ArgumentState.Normal;
                                break;
                        }
                        break;

                    case ArgumentState.ModeOption:
                        // Only the exact text "new" selects CopyLast; any other value selects
                        // Open.
                        if (arg == "new")
                        {
                            dlgResult = LaunchMode.CopyLast;
                        }
                        else
                        {
                            dlgResult = LaunchMode.Open;
                        }
                        enCmdLine = ArgumentState.Normal;
                        break;

                    case ArgumentState.FileOption:
                        // A later /f replaces an earlier one.
                        strImportExcelFilePath = arg;
                        enCmdLine = ArgumentState.Normal;
                        break;

                    default:
                        break;
                }
            }

            // 画面表示
            DateSelectForm dlg = new DateSelectForm();

            // The same dialog instance is shown again on every pass; the loop ends only through
            // the break on a load failure or on a non-OK close.
            for (;;)
            {
                // Set before each show so the dialog's preview uses the config as reloaded by the
                // last wizard or form run.
                dlg.CurrentConfig = loadConfig;
                dlg.ShowDialog();
                // After a wizard run ConfigRequested is still true, so the else branch below
                // clears it and the loop shows the dialog again without opening a report.
                if (dlg.ConfigRequested == true)
                {
                    loadConfig = ConfigLoadWizardProcess(loadConfig);
                }
                if (dlg.ConfigRequested == false)
                {
                    if (dlg.DialogResult == DialogResult.OK)
                    {
                        // EntryMode and SelectedDate are set by the dialog's New or Open button
                        // just before it closes with OK.
                        dlgResult = dlg.EntryMode;

                        // 選択日付
                        dateSelDay = DateTime.Parse(dlg.SelectedDate.ToShortDateString());


                        // 編集データオブジェクト
                        NippoData2 nippoData = null;

                        // Starts as SUCCESS; each case sets it from the returned ID, where a
                        // negative ID means the database call failed.
                        NippoData2.NippoLoadResult loadResult = NippoData2.NippoLoadResult.SUCCESS;

                        switch (dlgResult)
                        {
                            // Blank makes an empty report for the chosen day, stamped with the
                            // current culture's short date and a Saturday/Sunday holiday flag, and
                            // stores it to obtain its ID.
                            case LaunchMode.Blank:    // 新規作成
                                nippoData = new NippoData2();
                                nippoData.date = dateSelDay.ToShortDateString();
                                nippoData.holiday_flag = (dateSelDay.DayOfWeek == DayOfWeek.Sunday || dateSelDay.DayOfWeek == DayOfWeek.Saturday) ? true : false;
                                long newNippoId = mydbAccess.MakeNippoData(nippoData);
                                nippoData.ID = newNippoId;
                                loadResult = (newNippoId >= 0) ? NippoData2.NippoLoadResult.SUCCESS : NippoData2.NippoLoadResult.FAIL;
                                break;

                            // CopyLast takes the newest stored report, resets its per-day fields
                            // through MakeNewDataProcess and stores the result as a new record for
                            // the chosen day.
                            case LaunchMode.CopyLast:    // 前回の日報を使用
                                //  データベースを検索
                                long lastDataID = mydbAccess.GetLastData(DateTime.MaxValue);
                                //データベースから読み込み
                                mydbAccess.LoadNippoData(lastDataID, out nippoData);
                                nippoData = MakeNewDataProcess(nippoData, dateSelDay, loadConfig.iOvertimeResetDay);
                                long copiedNippoId = mydbAccess.MakeNippoData(nippoData);
                                nippoData.ID = copiedNippoId;
                                loadResult = (copiedNippoId >= 0) ? NippoData2.NippoLoadResult.SUCCESS : NippoData2.NippoLoadResult.FAIL;
                                break;

                            // Open loads the report already stored for the chosen day.
                            case LaunchMode.Open:    // 保存されたデータを開く
                                long openedNippoId = mydbAccess.LoadNippoData(dateSelDay, out nippoData);
                                loadResult = (openedNippoId >= 0) ? NippoData2.NippoLoadResult.SUCCESS : NippoData2.NippoLoadResult.FAIL;
                                break;

                        }

                        // On failure the break leaves the outer for loop, so the app releases the
                        // mutex and ends instead of returning to the date dialog.
                        if (loadResult == NippoData2.NippoLoadResult.FAIL)
                        {//ロードの失敗
                            MessageBox.Show("ファイルの読み込みに失敗しました");
                            break;
                        }

                        // A report saved in sticky-note mode reopens in TrayForm; any other report
                        // opens in MainForm first.
                        AppCloseState nextState = nippoData.fusen_mode_flag == true ? AppCloseState.Fusen : AppCloseState.Normal;
                        // Each form runs its own message loop through Application.Run and reports
                        // the next state when closed; the report object and import path pass from
                        // one form to the next.
                        while (nextState != AppCloseState.End)
                        {
                            switch (nextState)
                            {
                                case AppCloseState.Normal:
                                    // MainForm receives the launch mode and load result; after the
                                    // first transition dlgResult is Open.
                                    MainForm dlgNew = new MainForm(dlgResult, nippoData, loadResult, strImportExcelFilePath, dateSelDay, loadConfig, gyomuList);
                                    Application.Run(dlgNew);

                                    // The form's saved report and source path replace the local
                                    // copies, so the next form works on the latest data.
                                    nippoData = dlgNew.SavedReport;
                                    strImportExcelFilePath = dlgNew.SourcePath;

                                    nextState = dlgNew.ExitTarget;
                                    break;

                                case AppCloseState.Fusen:
                                    TrayForm trayFormNew = new TrayForm(nippoData, strImportExcelFilePath, loadConfig, gyomuList);
                                    Application.Run(trayFormNew);
                                    nippoData = trayFormNew.Data;
                                    nextState = trayFormNew.Mode;
                                    break;

                                case AppCloseState.MindMap:
                                    // MindMapForm gets no import path and an empty work list,
                                    // unlike the other two forms.
                                    MindMapForm mindMapFormNew = new MindMapForm(nippoData, null, loadConfig, new List<string>());
                                    Application.Run(mindMapFormNew);
                                    nippoData = mindMapFormNew.Data;
                                    nextState = mindMapFormNew.CloseState;
                                    break;
                            }
                            // Any further form counts as reopening an existing report, and config
                            // is reloaded from disk so settings changed in a form take effect;
                            // this can run the setup wizard if config.xml is gone.
                            if (nextState != AppCloseState.End)
                            {
                                dlgResult = LaunchMode.Open;
                                loadConfig = ConfigLoadProcess();
                            }
                        }
                    }
                    else
                    {
                        // Closing the dialog without OK ends the loop and the application.
                        break;
                    }
                }
                else
                {
                    //再読み込みするだけなら更新しない
                    dlg.ConfigRequested = false;
                }
            }
            // Released once the dialog loop ends; every earlier return happens before the mutex is
            // acquired.
            mutex.ReleaseMutex();



        }
    }
}

namespace StickyNotes
{
    #region DateSelectForm
    /// <summary>
    /// 日報作成の時に選択するダイアログ
    /// </summary>
    public class DateSelectForm : Form
    {
        #region private変数
        /// <summary>
        /// 日報データが1件もなかったか
        /// </summary>
        bool _isNoData;
        /// <summary>
        /// コンフィグデータ
        /// </summary>
        Config _Config;
        /// <summary>
        /// 前回の日報を元に新規作成する
        /// </summary>
        bool _isNewData;
        /// <summary>
        /// 選択結果
        /// </summary>
        LaunchMode _selResult;
        /// <summary>
        /// 選択日時
        /// </summary>
        DateTime _selDate;
        /// <summary>
        /// データベースアクセス
        /// </summary>
        NippoDBAccess _dbAccess;
        /// <summary>
        /// プレビュー表示画面
        /// </summary>
        MailForm _previewDlg;
        /// <summary>
        /// 現在日報検索してるか
        /// </summary>
        bool _isSearchedData = false;
        /// <summary>
        /// 検索ダイアログ
        /// </summary>
        SearchDialog _searchDialog;

        /// <summary>
        /// Year and month last loaded into the list; -1 makes the first refresh reload it. They
        /// change only when the list is rebuilt.
        /// </summary>
        int prevYear = -1;
        int prevMonth = -1;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_config_wizard;
        private System.Windows.Forms.MonthCalendar dateNippoDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_newData;
        private System.Windows.Forms.Button btn_openData;
        private System.Windows.Forms.Label labelNewData;
        private System.Windows.Forms.Label labelOpenData;
        private System.Windows.Forms.Button btn_import;
        private System.Windows.Forms.Button btn_export;
        private System.Windows.Forms.Button btn_cancel;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.ListView listNippoData;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ColumnHeader columnTime;
        private System.Windows.Forms.ColumnHeader columnWork;
        private System.Windows.Forms.CheckBox checkPreview;
        private System.Windows.Forms.Button btn_search;
        #endregion

        #region プロパティー
        /// <summary>
        /// Set by the setup button and cleared on Load; Main reads it after ShowDialog to choose
        /// between running the wizard and handling a date choice.
        /// </summary>
        private bool _isChangeConfigWizard;
        /// <summary>
        /// 初期設定のやり直しが要求されたかどうか
        /// </summary>
        public bool ConfigRequested
        {
            get { return _isChangeConfigWizard; }
            set { _isChangeConfigWizard = value; }
        }

        /// <summary>
        /// 環境設定
        /// </summary>
        public Config CurrentConfig
        {
            // Main sets this before each ShowDialog; the preview builds its mail text from it.
            get { return _Config; }
            set { _Config = value; }
        }

        /// <summary>
        /// 前回の日報を元に新規作成するか
        /// </summary>
        private bool isNewData
        {
            // True when the selected day has no report and is later than the newest stored one;
            // NewButtonClick then chooses CopyLast instead of Blank.
            get { return _isNewData; }
            set { _isNewData = value; }
        }

        /// <summary>
        /// 選択日時
        /// </summary>
        public DateTime SelectedDate
        {
            get { return _selDate; }
            set { _selDate = value; }
        }

        /// <summary>
        /// 選択結果
        /// </summary>
        public LaunchMode EntryMode
        {
            get { return _selResult; }
            set { _selResult = value; }
        }


        #endregion

        #region コンストラクタ

        /// <summary>
        /// 日報作成の参照方法を選択するダイアログのコンストラクタ
        /// </summary>
        public DateSelectForm()
        {
            // The dialog keeps its own database access, separate from Main's, opened on the same
            // default file.
            _dbAccess = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            InitializeComponent();


            labelNewData.Text = "データを新規作成します";
            labelOpenData.Text = "データを開きます";

            // Hidden, so users cannot tick it; the preview branch in DateNippoDateChanged depends
            // on its Checked state.
            checkPreview.Visible = false;
            
            // Drops the work-time column at index 1 and adds its width to the column that moves
            // into index 1, which holds the joined work names; with the designer widths 72 and 374
            // the merged column becomes 446 wide.
            int widthtmp = listNippoData.Columns[1].Width;
            listNippoData.Columns.RemoveAt(1);
            listNippoData.Columns[1].Width +=  widthtmp;
            listNippoData.Columns[1].Text = "内容";
        }


        #endregion
        #region イベントから呼ばれる系
        /// <summary>
        /// 閉じるボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnexitButtonClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 初期設定の実行
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ConfigWizardButtonClick(object sender, EventArgs e)
        {
            // Main checks ConfigRequested before DialogResult, so this close runs the wizard and
            // then reshows the dialog rather than ending the app.
            DialogResult returnValue = MessageBox.Show("初期設定をやり直しますか？", "", MessageBoxButtons.YesNo);
            if (returnValue == DialogResult.Yes)
            {//初期設定のやりなおし
                ConfigRequested = true;
                this.Close();
            }
        }

        /// <summary>
        /// 画面読み込み時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DateSelectForm_Load(object sender, EventArgs e)
        {
            // Runs each time the reused dialog is shown; ConfigRequested is cleared so a previous
            // wizard request does not carry over.
            DateNippoDateChanged();
            ConfigRequested = false;
        }
        private void DateNippoDateDateChanged(object sender, DateRangeEventArgs e)
        {
            // Any calendar change refreshes the button states, and the list too if the month
            // changed.
            DateNippoDateChanged();
        }
        #region　calendar_init

        /// <summary>
        /// Recomputes the dialog for the calendar's current day. The list is rebuilt only when
        /// forced by first, or when no search is active and the selected month differs from the
        /// last one loaded; while a search is active, the list keeps the search hits until forced.
        /// The steps after the list (newest report, found flag, buttons, row selection and preview)
        /// run on every call.
        /// </summary>
        private void DateNippoDateChanged(bool first = false)
        {

            int yearTmp = dateNippoDate.SelectionStart.Year;
            int monthTmp = dateNippoDate.SelectionStart.Month;
            if ((_isSearchedData == false && (prevYear != yearTmp || prevMonth != monthTmp)) || (first == true))
            {


                List<NippoData2> NippoDataLists; 

                // Search mode lists reports by keyword and date range from the search dialog;
                // otherwise all reports of the selected month are listed.
                if (_isSearchedData == true)
                {
                    NippoDataLists = _dbAccess.FindNippoData(_searchDialog.searchKeyword, _searchDialog.targetDateSearchFrom, _searchDialog.targetDateSearchTo); 
                }
                else
                {
                    NippoDataLists = _dbAccess.FindNippoData(yearTmp, monthTmp);
                }
                listNippoData.Items.Clear();

                foreach (var nippo in NippoDataLists)
                {
                    // Each row shows the stored date text and, in the merged column, the work
                    // names joined with ", "; a report with no works shows an empty cell.
                    var listitem = listNippoData.Items.Add(nippo.date);
                    decimal base_sum = (decimal)0;
                    decimal over_sum = (decimal)0;
                    string data = "";
                    foreach (var work in nippo.works)
                    {
                        base_sum += work.time_base;
                        over_sum += work.time_over;
                        if (data != "")
                        {
                            data += ", ";
                        }
                        data += work.GetWorkName();
                    }
                    listitem.SubItems.Add(data);
                }
                prevYear = yearTmp;
                prevMonth = monthTmp;
            }

            // GetLastData with DateTime.MaxValue yields the newest report's ID, which is negative
            // when the database holds none.
            long lastDataID = _dbAccess.GetLastData(DateTime.MaxValue);
            NippoData2 temp = null;
            if (lastDataID >= 0)
            {
                temp = new NippoData2();
                _dbAccess.LoadNippoData(lastDataID, out temp);
            }

            NippoData2 selectedData = new NippoData2();
            // findOK is true when a report exists for the selected day, judged by a non-negative
            // returned ID.
            bool findOK = _dbAccess.LoadNippoData(dateNippoDate.SelectionStart, out selectedData) >= 0;
            bool oldDate;
            if (temp != null)
            {
                DateTime lastDate = DateTime.Parse(temp.date);

                // oldDate is true only when the newest report is for an earlier day than the
                // selection; selecting the newest report's own day, or any day before it, gives
                // false.
                oldDate = (lastDate.Ticks < dateNippoDate.SelectionStart.Ticks) ? true : false;
            }
            else
            {
                // With no reports at all there is nothing to copy, so a new report starts blank.
                oldDate = false;
            }

            // Open, export, delete and preview need a stored report for the day, while New is
            // offered only when none exists.
            btn_openData.Enabled = findOK;
            btn_export.Enabled = findOK;
            btn_delete.Enabled = findOK;
            checkPreview.Enabled = findOK;

            btn_newData.Enabled = !findOK;

            // AcceptButton makes Enter trigger whichever of Open or New is enabled.
            if (btn_openData.Enabled == true)
            {
                AcceptButton = this.btn_openData;
            }
            else
            {
                AcceptButton = this.btn_newData;
            }


            // Example: with the newest report on an earlier day and nothing on the selected day,
            // New copies the last report; an empty day before the newest report gives a blank one.
            this.isNewData = findOK ? false : oldDate;


            // Highlights the row found by matching its date text against the selection's
            // ToShortDateString, and scrolls it into view.
            if (findOK == true && listNippoData.Items.Count > 0)
            {
                var foundItem =
                    listNippoData.FindItemWithText(dateNippoDate.SelectionStart.ToShortDateString(), false, 0);
                if (foundItem != null)
                {
                    foundItem.Selected = true;
                    listNippoData.EnsureVisible(foundItem.Index);
                }
            }
            else
            {
                // With no report for the day, any row selection left from an earlier day is
                // cleared.
                foreach (ListViewItem item in listNippoData.SelectedItems)
                {
                    item.Selected = false;
                }
            }

            // The preview window is created once and reused; a disposed one is created again.
            if (checkPreview.Checked == true && findOK == true)
            {
                if (_previewDlg == null || _previewDlg.IsDisposed == true)
                {

                    _previewDlg = new MailForm();
                    // Closing the preview unticks the checkbox, which re-enters this method
                    // through CheckedChanged.
                    _previewDlg.FormClosed += new FormClosedEventHandler(previewFormClosed);
                    _previewDlg.saveMode = false;
                    //ダイアログのプロパティーを設定
                    _previewDlg.StartPosition = FormStartPosition.Manual;

                    // Placed to the right of the dialog and pushed left to fit the primary screen:
                    // with a 1920-wide screen, a dialog Right of 1500 and a preview width of 600,
                    // 2100 exceeds 1920, so Left becomes 1320.
                    int WidthSize = Screen.PrimaryScreen.Bounds.Width;
                    if (_previewDlg.Width + this.Right > WidthSize)
                    {
                        _previewDlg.Left = WidthSize - _previewDlg.Width;
                    }
                    else
                    {
                        _previewDlg.Left = this.Right;
                    }

                    _previewDlg.Top = this.Top;
                    // Same top and height as the dialog so the two windows line up.
                    _previewDlg.Height = this.Height;
                    _previewDlg.Show();

                    
                }

                // The preview is reloaded with the selected day's report on every call, then focus
                // returns to the dialog; the return skips the hide step below.
                _previewDlg.SetMailSource(new NippoEnvironment.MailGenerator(selectedData, this.CurrentConfig));
                _previewDlg.Visible = true;
                _previewDlg.Reload((NippoEnvironment.NippoData2.NippoDataItems)0, 0);
                this.Activate();
                return;
            }


            // Without a report, or with preview off, the window is hidden rather than closed so it
            // can be shown again.
            if (_previewDlg != null && _previewDlg.Visible == true)
            {
                _previewDlg.Visible = false;
            }
        }
        #endregion

        /// <summary>
        /// 新規作成クリック
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void NewButtonClick(object sender, EventArgs e)
        {
            // isNewData was set by the last DateNippoDateChanged for the current calendar day.
            if (this.isNewData == true)
            {
                this.EntryMode = LaunchMode.CopyLast;
            }
            else
            {
                this.EntryMode = LaunchMode.Blank;
            }

            // Main reads SelectedDate and EntryMode only after this OK close.
            this.SelectedDate = dateNippoDate.SelectionStart;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 読み込みクリック.ユーザー指定データを開く
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OpenButtonClick(object sender, EventArgs e)
        {
            this.SelectedDate = dateNippoDate.SelectionStart;
            this.EntryMode = LaunchMode.Open;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 画面表示時に日報データの有無を確認して一覧を更新する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DateSelectForm_Shown(object sender, EventArgs e)
        {
            // _isNoData is set once when the database has no reports; no shown code clears it.
            long lastDataID = _dbAccess.GetLastData(DateTime.MaxValue);
            if (lastDataID < 0 && _isNoData == false)
            {
                _isNoData = true;
            }

            // Forces a list rebuild even though Load already ran a refresh.
            DateNippoDateChanged(true);
        }

        /// <summary>
        /// ファイルからインポートクリック処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_importDataClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // ダイアログボックスをカレントディレクトリを復元するようにします。
            dlg.RestoreDirectory = true;
            dlg.Title = "読み込むデータを選択します";
            dlg.DefaultExt = "xml";
            dlg.CheckFileExists = true;
            // Several files can be imported in one run.
            dlg.Multiselect = true;
            dlg.Filter = "xml (*.xml)|*.xml";
            //ダイアログ表示
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                progressBar1.Visible = true;
                progressBar1.Maximum = 100;
                progressBar1.Value = 0;
                // Disabling the form blocks calendar and button use until RunWorkerCompleted
                // enables it again.
                this.Enabled = false;
                //ダイアログ終了（バックグラウンドでの取り込み）
                backgroundWorker1.RunWorkerAsync(dlg.FileNames);
                return;
            }

        }

        /// <summary>
        /// ファイルからインポートのバックグラウンド処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_importDataBackground(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread and collects the files that MakeNippoData refused with -2,
            // which the message treats as already existing.
            string data = "";
            string[] fileNames = e.Argument as string[];
            int cnt = 0;
            NippoData2.NippoLoadResult result = new NippoData2.NippoLoadResult();
            foreach (string fileNameSelected in fileNames)
            {
                NippoData2 tempNippoData =
                    NippoData2.Load(fileNameSelected, out result);

                long nippoId = _dbAccess.MakeNippoData(tempNippoData);
                if (nippoId == -2)
                {
                    data += fileNameSelected + "\n";
                }

                // Progress uses the count before the increment, so four files report 0, 25, 50 and
                // 75; the bar is hidden on completion before it reaches 100.
                this.backgroundWorker1.ReportProgress(100 * cnt++ / fileNames.Length);
            }
            if (data != "")
            {
                MessageBox.Show(data + "上記のデータはすでに存在するため追加できません。");
            }
        }

        /// <summary>
        /// ファイルからインポートのプログレスバー進捗処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_importDataBackgroundProgress(object sender, ProgressChangedEventArgs e)
        {
            // BackgroundWorker raises this on the UI thread, so the bar can be updated directly.
            progressBar1.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// ファイルからインポートのバックグラウンド処理完了
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_importDataBackgroundWorkRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Exceptions thrown in the worker arrive here as e.Error; in every case the form is
            // enabled again and the list is rebuilt.
            this.Enabled = true;
            progressBar1.Visible = false;
            if (e.Error != null)
            {
                MessageBox.Show("インポートに失敗しました\n\n" + e.Error.Message);
            }
            DateNippoDateChanged(true);
        }

        /// <summary>
        /// 選択日のデータをファイルへエクスポートするクリック処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_ExportData(object sender, EventArgs e)
        {
            DateTime timeTmp = dateNippoDate.SelectionStart;
            NippoData2 registerNippoDataTmp = new NippoData2();
            // The report for the selected day is loaded from the database again rather than taken
            // from the list.
            _dbAccess.LoadNippoData(timeTmp, out registerNippoDataTmp);

            if (registerNippoDataTmp != null)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.RestoreDirectory = true;
                dlg.DefaultExt = "xml";
                // The default file name is the day as yyyyMMdd plus .xml.
                dlg.FileName = timeTmp.ToString("yyyyMMdd") + ".xml";
                dlg.Filter = "xml (*.xml)|*.xml";
                //ダイアログ表示
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    NippoData2.Save(registerNippoDataTmp, dlg.FileName);
                }
            }
        }

        /// <summary>
        /// 削除ボタンクリック処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter does not delete.
            DialogResult dlgresult = MessageBox.Show(dateNippoDate.SelectionStart.ToShortDateString() + " のデータを削除します。\nよろしいですか？", "",
                                                   MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation,
                                                   MessageBoxDefaultButton.Button2);
            if (dlgresult == DialogResult.Yes)
            {
                DateTime timeTmp = dateNippoDate.SelectionStart;

                // Deletion is by day, and the forced refresh rebuilds the list and disables the
                // buttons that need a report.
                this._dbAccess.DeleteNippoData(timeTmp);
                this.DateNippoDateChanged(true);
            }
        }
        /// <summary>
        /// リストビューで行を選択した時の処理
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void listNippoData_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択した項目がある場合
            if (listNippoData.SelectedItems.Count > 0)
            {
                //リストビューから選択したテキストを取得
                ListViewItem item = listNippoData.SelectedItems[0];
                // Moving the calendar to the row's date raises DateChanged, which refreshes
                // buttons and preview for that day; the row text must parse as a date.
                dateNippoDate.SelectionStart = DateTime.Parse(item.Text);
            }
        }

        /// <summary>
        /// プレビュー表示の切り替え
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void checkPreview_CheckedChanged(object sender, EventArgs e)
        {
            // The same refresh shows the preview when ticked and hides it when unticked.
            DateNippoDateChanged();
        }
        

        /// <summary>
        /// 自分が閉じるときもう一つもつられて閉じる
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void DateSelectForm_Closing(object sender, FormClosingEventArgs e)
        {
            // The preview is a separate top-level window, so it is closed together with this
            // dialog.
            if (_previewDlg != null && _previewDlg.IsDisposed == false)
            {
                _previewDlg.Close();
            }
        }

        /// <summary>
        /// 検索ボタン押下
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // The button toggles search on and off; the flag is flipped first and set back if the
            // search dialog is cancelled.
            _isSearchedData = (!_isSearchedData);

            if (_isSearchedData == true)
            {
                _searchDialog = new SearchDialog();
                _searchDialog.ShowDialog();
                if (_searchDialog.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    btn_search.Text = "検索解除";


                    // Forced, because the month-based refresh is skipped while a search is active.
                    DateNippoDateChanged(true);
                }
                else
                {
                    _isSearchedData = false;
                }
            }
            else
            {
                btn_search.Text = "検索";
                // Returns to listing the calendar's current month.
                DateNippoDateChanged(true);
            }
        }

        /// <summary>
        /// プレビュー表示が閉じたらプレビューのチェックを外す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void previewFormClosed(object sender, FormClosedEventArgs e)
        {
            // Changing Checked raises CheckedChanged, so the dialog refreshes and hides the
            // preview.
            this.checkPreview.Checked = false;
        }

        #endregion

        #region デザイナ
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 画面の構成要素を初期化する
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateSelectForm));
            this.btn_config_wizard = new System.Windows.Forms.Button();
            this.dateNippoDate = new System.Windows.Forms.MonthCalendar();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_newData = new System.Windows.Forms.Button();
            this.btn_openData = new System.Windows.Forms.Button();
            this.labelNewData = new System.Windows.Forms.Label();
            this.labelOpenData = new System.Windows.Forms.Label();
            this.btn_import = new System.Windows.Forms.Button();
            this.btn_export = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.btn_delete = new System.Windows.Forms.Button();
            this.listNippoData = new System.Windows.Forms.ListView();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.columnTime = new System.Windows.Forms.ColumnHeader();
            this.columnWork = new System.Windows.Forms.ColumnHeader();
            this.checkPreview = new System.Windows.Forms.CheckBox();
            this.btn_search = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_config_wizard
            // 
            this.btn_config_wizard.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_config_wizard.Location = new System.Drawing.Point(23, 406);
            this.btn_config_wizard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_config_wizard.Name = "btn_config_wizard";
            this.btn_config_wizard.Size = new System.Drawing.Size(87, 30);
            this.btn_config_wizard.TabIndex = 7;
            this.btn_config_wizard.Text = "初期設定";
            this.btn_config_wizard.UseVisualStyleBackColor = true;
            this.btn_config_wizard.Click += new System.EventHandler(this.ConfigWizardButtonClick);
            // 
            // dateNippoDate
            // 
            this.dateNippoDate.Location = new System.Drawing.Point(23, 29);
            this.dateNippoDate.Margin = new System.Windows.Forms.Padding(10, 14, 10, 14);
            this.dateNippoDate.MaxSelectionCount = 1;
            this.dateNippoDate.Name = "dateNippoDate";
            this.dateNippoDate.TabIndex = 7;
            this.dateNippoDate.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.DateNippoDateDateChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 18);
            this.label1.TabIndex = 8;
            this.label1.Text = "日付を選択してください";
            // 
            // btn_newData
            // 
            this.btn_newData.Location = new System.Drawing.Point(269, 42);
            this.btn_newData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_newData.Name = "btn_newData";
            this.btn_newData.Size = new System.Drawing.Size(100, 50);
            this.btn_newData.TabIndex = 9;
            this.btn_newData.Text = "新規作成";
            this.btn_newData.UseVisualStyleBackColor = true;
            this.btn_newData.Click += new System.EventHandler(this.NewButtonClick);
            // 
            // btn_openData
            // 
            this.btn_openData.Location = new System.Drawing.Point(269, 110);
            this.btn_openData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_openData.Name = "btn_openData";
            this.btn_openData.Size = new System.Drawing.Size(100, 50);
            this.btn_openData.TabIndex = 11;
            this.btn_openData.Text = "開く";
            this.btn_openData.UseVisualStyleBackColor = true;
            this.btn_openData.Click += new System.EventHandler(this.OpenButtonClick);
            // 
            // labelNewData
            // 
            this.labelNewData.AutoSize = true;
            this.labelNewData.Location = new System.Drawing.Point(392, 58);
            this.labelNewData.Name = "labelNewData";
            this.labelNewData.Size = new System.Drawing.Size(128, 18);
            this.labelNewData.TabIndex = 12;
            this.labelNewData.Text = "日報を新規作成します";
            // 
            // labelOpenData
            // 
            this.labelOpenData.AutoSize = true;
            this.labelOpenData.Location = new System.Drawing.Point(392, 126);
            this.labelOpenData.Name = "labelOpenData";
            this.labelOpenData.Size = new System.Drawing.Size(92, 18);
            this.labelOpenData.TabIndex = 14;
            this.labelOpenData.Text = "日報を開きます";
            // 
            // btn_import
            // 
            this.btn_import.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_import.Location = new System.Drawing.Point(117, 406);
            this.btn_import.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_import.Name = "btn_import";
            this.btn_import.Size = new System.Drawing.Size(87, 30);
            this.btn_import.TabIndex = 15;
            this.btn_import.Text = "インポート";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_importDataClick);
            // 
            // btn_export
            // 
            this.btn_export.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_export.Location = new System.Drawing.Point(212, 406);
            this.btn_export.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(91, 30);
            this.btn_export.TabIndex = 16;
            this.btn_export.Text = "エクスポート";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_ExportData);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_cancel.Location = new System.Drawing.Point(492, 406);
            this.btn_cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(87, 30);
            this.btn_cancel.TabIndex = 17;
            this.btn_cancel.Text = "終了";
            this.btn_cancel.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(144, 171);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(305, 23);
            this.progressBar1.TabIndex = 18;
            this.progressBar1.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.btn_importDataBackground);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.btn_importDataBackgroundProgress);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.btn_importDataBackgroundWorkRunWorkerCompleted);
            // 
            // btn_delete
            // 
            this.btn_delete.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_delete.Location = new System.Drawing.Point(309, 406);
            this.btn_delete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(87, 30);
            this.btn_delete.TabIndex = 19;
            this.btn_delete.Text = "削除";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // listNippoData
            // 
            this.listNippoData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnDate,
            this.columnTime,
            this.columnWork});
            this.listNippoData.FullRowSelect = true;
            this.listNippoData.HideSelection = false;
            this.listNippoData.Location = new System.Drawing.Point(23, 226);
            this.listNippoData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listNippoData.MultiSelect = false;
            this.listNippoData.Name = "listNippoData";
            this.listNippoData.Size = new System.Drawing.Size(553, 172);
            this.listNippoData.TabIndex = 20;
            this.listNippoData.UseCompatibleStateImageBehavior = false;
            this.listNippoData.View = System.Windows.Forms.View.Details;
            this.listNippoData.SelectedIndexChanged += new System.EventHandler(this.listNippoData_SelectedIndexChanged);
            // 
            // columnDate
            // 
            this.columnDate.Text = "日付";
            this.columnDate.Width = 84;
            // 
            // columnTime
            // 
            this.columnTime.Text = "業務時間";
            this.columnTime.Width = 72;
            // 
            // columnWork
            // 
            this.columnWork.Text = "業務内容";
            this.columnWork.Width = 374;
            // 
            // checkPreview
            // 
            this.checkPreview.AutoSize = true;
            this.checkPreview.Location = new System.Drawing.Point(395, 193);
            this.checkPreview.Name = "checkPreview";
            this.checkPreview.Size = new System.Drawing.Size(87, 22);
            this.checkPreview.TabIndex = 21;
            this.checkPreview.Text = "プレビュー";
            this.checkPreview.UseVisualStyleBackColor = true;
            this.checkPreview.CheckedChanged += new System.EventHandler(this.checkPreview_CheckedChanged);
            // 
            // btn_search
            // 
            this.btn_search.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btn_search.Location = new System.Drawing.Point(269, 188);
            this.btn_search.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new System.Drawing.Size(100, 30);
            this.btn_search.TabIndex = 22;
            this.btn_search.Text = "検索";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new System.EventHandler(this.btn_search_Click);
            // 
            // DateSelectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_cancel;
            this.ClientSize = new System.Drawing.Size(594, 445);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btn_search);
            this.Controls.Add(this.checkPreview);
            this.Controls.Add(this.listNippoData);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_export);
            this.Controls.Add(this.btn_import);
            this.Controls.Add(this.labelOpenData);
            this.Controls.Add(this.labelNewData);
            this.Controls.Add(this.btn_openData);
            this.Controls.Add(this.btn_newData);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateNippoDate);
            this.Controls.Add(this.btn_config_wizard);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectReferenceDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "データ選択";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DateSelectForm_Closing);
            this.Load += new System.EventHandler(this.DateSelectForm_Load);
            this.Shown += new System.EventHandler(this.DateSelectForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
    #endregion
}
