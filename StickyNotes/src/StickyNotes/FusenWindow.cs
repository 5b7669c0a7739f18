/*
 * Implements a sticky-note form that shows a work-item name and an editable note area, and reports
 * most user actions outward through events instead of acting on them itself. The constructor
 * applies a saved name, color, bounds (clamped toward the screen) and text, then hides the
 * work-timer controls and relabels several menu items. While IsWorking is true, a timer adds 0.01
 * hours per tick to the normal or the overtime total, depending on the time of day, and raises
 * WorkHoursChanged with both totals. Color, text and output-flag changes raise their own events,
 * and dragging the title label or form moves the window through Win32 messages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using NippoEnvironment;
using FeedReader;
using FeedReader.Resources;

namespace StickyNotes
{
    /// <summary>
    /// Carries both running totals, in hours, from nctimer_Tick to WorkHoursChanged subscribers.
    /// </summary>
    public class WorkHoursEventArgs : EventArgs
    {
        public decimal normalHours;
        public decimal overtimeHours;
    }

    public partial class FusenWindow : Form
    {
        #region デリゲート
            public delegate void WorkHoursHandler(object sender, WorkHoursEventArgs e);
            public delegate void TextChangedHandler(object sender, TextChangedEventArgs e);
            public delegate void ColorChangedHandler(object sender, ColorChangedEventArgs e);
            public delegate void OutputToggledHandler(object sender, OutputToggledEventArgs e);
        #endregion

        public event EventHandler NippoModeRequested;
        public event EventHandler WorkStarted;
        public event WorkHoursHandler WorkHoursChanged;
        public event EventHandler SendMailRequested;
        public event EventHandler AddFusenRequested;
        public event EventHandler RenameWorkRequested;
        public event EventHandler DeleteWorkRequested;
        public event TextChangedHandler NoteTextChanged;
        public event ColorChangedHandler NoteColorChanged;
        public event OutputToggledHandler OutputNippoToggled;

        /// <summary>
        /// Backing flag for IsWorking; the setter compares against it so that repeated sets do
        /// nothing.
        /// </summary>
        bool bWorking = false;
        public bool IsWorking 
        {   
            get { return bWorking; }
            set 
            {
                // Setting the current value again returns before touching the timer or UI, so the
                // timer is not restarted.
                if (value == bWorking)
                    return;

                // The flag is stored before the handle check, so IsWorking reports the new value
                // even when the timer and icon updates below are skipped.
                bWorking = value;
            
                //Formのハンドルが作られない限りはボタンのチェックをしない
                if (btn_addFusen.IsHandleCreated == false)
                    return;

                if (bWorking == true)
                {
                    // Starting the timer begins accrual in nctimer_Tick; the tooltip then shows
                    // the totals instead of the start label.
                    nctimer.Start();

                    btn_gyomuStart.BackgroundImage = FeedResources.PauseIcon;

                    menuitemStartGyomu.Text = "業務中断";
                    menuitemStartGyomu.Image = FeedResources.PauseIcon;
                    toolTip.SetToolTip(btn_gyomuStart, "通常：" + this.normalHours + " / 残業：" + this.overtime);
                }
                else
                {
                    nctimer.Stop();

                    btn_gyomuStart.BackgroundImage = FeedResources.PlayIcon;

                    menuitemStartGyomu.Text = "業務開始";
                    menuitemStartGyomu.Image = FeedResources.PlayIcon;
                    toolTip.SetToolTip(btn_gyomuStart, "業務開始");
                }
            }
        }

        /// <summary>
        /// No separate field: the name lives only in the title label's Text.
        /// </summary>
        public string WorkName 
        {
            set { textGyomuName.Text = value; }
            get { return textGyomuName.Text; }
        }

        //取得できる時間
        decimal normalHours = 0;
        /// <summary>
        /// Accumulated by nctimer_Tick; setting it replaces the total that the next tick adds to.
        /// </summary>
        public decimal NormalHours { get { return this.normalHours; } set { this.normalHours = value; } }
        
        //残業時間
        decimal overtime = 0;
        /// <summary>
        /// Accumulated by nctimer_Tick after 18:00; setting it replaces the total that the next
        /// tick adds to.
        /// </summary>
        public decimal OvertimeHours { get { return this.overtime; } set { this.overtime = value; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="GyomuName">業務名</param>
        /// <param name="bOutNippoMode">日報に出力するか</param>
        /// <param name="FusenColor">付箋の色</param>
        /// <param name="fusenPos">付箋の配置位置</param>
        /// <param name="fusenText">付箋テキスト</param>
        /// <param name="config">コンフィグ</param>
        public FusenWindow(string GyomuName, bool bOutNippoMode, Color FusenColor, Rectangle fusenPos, string fusenText, Config config)
        {
            // Must run first, because every control used below is created here.
            InitializeComponent();

            //一旦、グリフ表示用文字設定
            this.WorkName = GyomuName;
            this.menuitemOutNippo.Checked = bOutNippoMode;
            this.BackColor = FusenColor;
            this.btn_color.BackColor = FusenColor;
            // The same config is later handed to FeedReaderDialog through nctrl.envConfig.
            this.nctrl.envConfig = config;

            //保存された位置・サイズが正常な値ならそれを適用する
            if (fusenPos != new Rectangle(0,0,0,0))
            {
                // Manual placement makes Windows honor the Bounds set below instead of its default
                // position.
                this.StartPosition = FormStartPosition.Manual;

                //位置の補正・マルチディスプレイ時も片方のディスプレイ内に収めるように補正
                //  左端-
                if (fusenPos.X < 0)
                {
                    fusenPos.X = 0;
                }
                //  上端
                if (fusenPos.Y < 0)
                {
                    fusenPos.Y = 0;
                }
                //  右端
                if (fusenPos.X >= Screen.GetBounds(this).Width - 50)
                {
                    Rectangle screenRect = Screen.GetBounds(this);
                    // Within 50 px of the screen width, the note is pulled left so its right edge
                    // meets the screen width: width 1920, note 284 wide at X 1900 gives X 1636.
                    fusenPos.X = screenRect.Width - fusenPos.Width;
                }                
                //  下端
                if ((fusenPos.Y >= Screen.GetBounds(this).Height - 100))
                {
                    // Near the bottom, the note is raised to 50 px above the screen height: height
                    // 1080, note 262 tall at Y 1000 gives Y 768.
                    fusenPos.Y = Screen.GetBounds(this).Height - fusenPos.Height - 50;
                }
                
                //補正した値を適用する
                this.Bounds = fusenPos;
            }

            //ここまで来てようやく日報入力欄にテキストをセットする。
            //   いろいろとイベント発行条件に影響するため。
            nctrl.Text = fusenText;

            // bWorking is already false, so the setter returns early here and the timer stays
            // stopped.
            IsWorking = false;

            //メインの付箋とそれ以外の付箋とでメニューの変更具合を切り替える
            this.menuitem_StartNippoMode.Text = "メイン画面に戻る";
            // Every window built here hides the output toggle and both work-start controls,
            // leaving the IsWorking property as the way to start the timer.
            this.menuitemOutNippo.Visible = false;
            this.btn_gyomuStart.Visible = false;
            this.menuitemStartGyomu.Visible = false;
            this.menuitem_ChangeGyomuName.Text = "項目名変更";
            this.menuitem_GyomuDelete.Text = "項目削除";
        }

        //ドラッグ開始イベント
        void titleIcon_MouseDownEvHandler(object sender, MouseEventArgs e)
        {
            // Releasing capture and posting a caption press makes Windows run its own move loop,
            // so a single left press on the label or form drags the window.
            if (e.Button == System.Windows.Forms.MouseButtons.Left && e.Clicks == 1)
            {
                //マウスキャプチャの解放
                ReleaseCapture();

                //メッセージの送信
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, (IntPtr)HTCAPTION, IntPtr.Zero);
            }

            // A double click toggles between maximized and normal size.
            if (e.Clicks > 1)
            {
                if (this.WindowState == FormWindowState.Maximized)
                    this.WindowState = FormWindowState.Normal;
                else
                    this.WindowState = FormWindowState.Maximized;
            }
        }

        //閉じるボタンイベント
        void closeBtnEvHandler(object sender, EventArgs e)
        {
            Close();
        }

        //閉じるボタンイベント
        void menuitemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        //色変更ボタン
        void colorBtnEvHandler(object sender, EventArgs e)
        {
            ColorDialogSelect();
        }

        //　　色変更ボタン
        void color_Click(object sender, EventArgs e)
        {
            ColorDialogSelect();
        }

        /// <summary>
        /// The dialog opens on the current button color; on Cancel, nothing changes and no event
        /// fires.
        /// </summary>
        void ColorDialogSelect()
        {
            ColorDialog cDialog = new ColorDialog();

            //カラーダイアログの初期色
            cDialog.Color = btn_color.BackColor;
            //色の変更
            if (cDialog.ShowDialog() == DialogResult.OK )
            {
                btn_color.BackColor = cDialog.Color;
                this.BackColor =cDialog.Color;

                //デリゲートを呼び出して、更新検知
                if (NoteColorChanged != null)
                {
                    ColorChangedEventArgs args = new ColorChangedEventArgs();
                    args.SelectedColor = cDialog.Color;
                    // Subscribers receive the chosen color; the form and button have already been
                    // recolored.
                    NoteColorChanged(this, args);
                }
            }
            // The dialog is disposed on both the OK and the Cancel paths.
            cDialog.Dispose();

            //コントロールを再描画
            this.Invalidate(true);
        }

        //　業務名変更
        void ChangeGyomuName_Click(object sender, EventArgs e)
        {
            // Only raises the request; renaming is left to subscribers.
            if (RenameWorkRequested != null)
            {
                RenameWorkRequested(this, new EventArgs());
            }            
        }

        /// <summary>
        /// テキスト変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void nctrl_TextChanged(object sender, EventArgs e)
        {
            if (NoteTextChanged != null)
            {
                TextChangedEventArgs args = new TextChangedEventArgs();
                // Title carries the whole current note text, not a single line.
                args.Title = nctrl.Text;
                NoteTextChanged(this, args);
            }
        }

        //　付箋追加ボタンのイベント
        void addFusenEvHandler(object sender, EventArgs e)
        {
            // TopMost is lowered while subscribers run, so windows they open can appear above this
            // note; the previous value is restored afterwards.
            bool lastTop = this.TopMost;
            this.TopMost = false;

            if (AddFusenRequested != null)
            {
                AddFusenRequested(this, new EventArgs());
            }

            this.TopMost = lastTop;
        }

        /// <summary>
        /// 業務削除ボタンイベント
        /// </summary>
        void DeleteGyomuEvHandler(object sender, EventArgs e)
        {
            if (DeleteWorkRequested != null)
            {
                DeleteWorkRequested(this, new EventArgs());
            }
        }

        /// <summary>
        /// 業務開始/中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gyomuStartEvHandler(object sender, EventArgs e)
        {
            // Toggles first, so WorkStarted fires only on the switch to working; stopping raises
            // no event.
            IsWorking = !IsWorking;

            if (WorkStarted != null  && IsWorking)
            {
                WorkStarted(this, new EventArgs());
            }
        }

        /// <summary>
        /// 業務開始/中止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void menuitem_StartGyomu_Click(object sender, EventArgs e)
        {
            // Same toggle as the button handler, reached from the context menu.
            IsWorking = !IsWorking;

            if (WorkStarted != null && IsWorking)
            {
                WorkStarted(this, new EventArgs());
            }
        }

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void nctimer_Tick(object sender, EventArgs e)
        {
            // The designer sets the interval to 36000 ms, which is 0.01 hour, matching the 0.01
            // added on each counted tick.
            DateTime todayStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 08, 30, 00, DateTimeKind.Local);
            DateTime todayEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 17, 30, 00, DateTimeKind.Local);
            // todayOvertimeStart marks 18:00, where overtime starts.
            DateTime todayOvertimeStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 18, 00, 00, DateTimeKind.Local);

            // Ticks before 8:30 count nothing.
            if (DateTime.Now < todayStart)                      return;
            // The gap from 17:30 to 18:00 counts nothing.
            if (todayEnd <= DateTime.Now && DateTime.Now < todayOvertimeStart) return;
            // Every tick during hour 12 (12:00 to 12:59) is skipped; for example, a tick at 12:40
            // adds nothing.
            if (DateTime.Now.Hour == 12)                        return; //スルー

            // From 8:30 to 17:30 the tick counts as normal time; from 18:00 it counts as overtime,
            // so a tick at 18:15 adds 0.01 to overtime.
            if (DateTime.Now < todayOvertimeStart)
            {
                // Decimal keeps the sum exact: 100 counted ticks give 1.00, not a rounded double.
                normalHours += Convert.ToDecimal(0.01);
            }
            else
            {
                overtime += Convert.ToDecimal(0.01);
            }

            toolTip.SetToolTip(btn_gyomuStart, "通常：" + normalHours + " / 残業：" + overtime);

            //デリゲートを発生させて、確認中の実施中の工数を送信
            if (WorkHoursChanged != null)
            {
                WorkHoursEventArgs args = new WorkHoursEventArgs();                
                args.normalHours = normalHours;
                args.overtimeHours =  overtime;
                // Subscribers receive the totals after every counted tick; skipped ticks return
                // before this and raise nothing.
                WorkHoursChanged(this, args);
            }
        }

        /// <summary>
        /// 日報OUTモードの切り替え
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OutNippoCheck(Object sender, EventArgs e)
        {
            // The check is flipped here in code, and subscribers receive the new state.
            this.menuitemOutNippo.Checked = !this.menuitemOutNippo.Checked;

            if (OutputNippoToggled != null)
            {
                OutputToggledEventArgs args = new OutputToggledEventArgs();
                args.OutputChecked = this.menuitemOutNippo.Checked;
                OutputNippoToggled(this, args);
            }
        }

        void menuitemTopMost_Click(object sender, EventArgs e)
        {
            this.menuitemTopMost.Checked = !this.menuitemTopMost.Checked;
            // Window z-order follows the menu check, so the two cannot drift apart.
            this.TopMost = this.menuitemTopMost.Checked;
        }

        void menuitemMinimize_Click(object sender, EventArgs e)
        {
            // Hides the window instead of minimizing it; bringing it back is left to other code.
            this.Visible = false;
        }

        void menuitem_SendMail_Click(object sender, EventArgs e)
        {
            if (SendMailRequested != null)
            {
                SendMailRequested(this, new EventArgs());
            }
        }

        void FeedClick(object sender, EventArgs e)
        {
            bool lastTop = this.TopMost;
            this.TopMost = false;

            // The third argument is false for the feed entry and true for the Redmine entry;
            // TopMost is lowered so the dialog is not covered.
            FeedReaderDialog.ShowFor(nctrl.envConfig, nctrl, false);

            this.TopMost = lastTop;
        }

        void RedmineClick(object sender, EventArgs e)
        {
            bool lastTop = this.TopMost;
            this.TopMost = false;

            // Same as FeedClick, but passes true for the Redmine selection.
            FeedReaderDialog.ShowFor(nctrl.envConfig, nctrl, true);

            this.TopMost = lastTop;
        }

        void menuitem_StartNippoMode_Click(Object sender, EventArgs e)
        {
            if (NippoModeRequested != null)
            {
                // Forwards the menu item's sender and args unchanged, unlike the other events,
                // which pass this form.
                NippoModeRequested(sender, e);
            }            
        }
    }
}
