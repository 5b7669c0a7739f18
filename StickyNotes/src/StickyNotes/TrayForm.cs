/*
 * Runs the tray side of note mode: a borderless form that owns the tray icon and menu, plus one
 * note window per shown work item, kept in fusenMap by work name. createFusen wires each note's
 * events to its WorkData. Discrete changes are saved at once; moves, resizes and text edits are
 * saved through a restartable five-second timer. Each modal prompt sets disableFusen true and then
 * false, which detaches the tray menu and mutes icon double-clicks in the meantime. Closing
 * depends on Mode: End asks before exiting, Normal closes without asking, and a close that goes
 * through disposes every note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using NippoEnvironment;
using FeedReader.Resources;

namespace StickyNotes {
    public class TrayForm : Form {
        /// <summary>
        /// Read only by TrayForm_FormClosing. End makes closing ask first and save on Yes. Normal
        /// is set when going back to the main screen and closes with no prompt.
        /// </summary>
        AppCloseState _mode;
        public AppCloseState Mode {
            get {
                return _mode;
            }
            set {
                _mode = value;
            }
        }
        NippoData2 _nippodata;
        public NippoData2 Data {
            get {
                return _nippodata;
            }
            set {
                _nippodata = value;
            }
        }
        string _filename;
        public string DataPath {
            get {
                return _filename;
            }
            set {
                _filename = value;
            }
        }
        Config _config;
        public Config Config {
            get {
                return _config;
            }
            set {
                _config = value;
            }
        }
        bool _isMainWindowOpen;
        public bool IsMainWindowOpen {
            get {
                return _isMainWindowOpen;
            }
            set {
                _isMainWindowOpen = value;
            }
        }
        bool _disableFusen;
        /// <summary>
        /// While true, the tray icon has no context menu and notifyIcon_DoubleClick ignores clicks,
        /// so a second dialog can't be opened over a modal one.
        /// </summary>
        private bool disableFusen {
            get {
                return _disableFusen;
            }
            set {
                _disableFusen = value;
                this.notifyIcon.ContextMenuStrip = value ? null : this.notifyMenu;
            }
        }
        List<string> workList;
        /// <summary>
        /// Names offered in the selection and rename dialogs alongside the existing work items.
        /// </summary>
        private List<string> projects {
            get {
                return workList;
            }
            set {
                workList = value;
            }
        }
        /// <summary>
        /// An entry is added as disp_fusen is set true, and removed as it is cleared when the note
        /// closes. selectFusen relies on this pairing when it looks up a shown note by name.
        /// </summary>
        Dictionary<string, FusenWindow> fusenMap;
        /// <summary>
        /// Used as the noun in the delete confirmation prompt.
        /// </summary>
        private string projSingular = "項目";

        public TrayForm(NippoData2 nd, string fn, Config cfg, List<string> projs) {
            // Created before any note, since createFusen and updateTaskbarVisible both use it.
            this.fusenMap = new Dictionary<string, FusenWindow>();

            this.Data = nd;
            this.DataPath = fn;
            this.Config = cfg;
            this.projects = projs;
            this.IsMainWindowOpen = false;
            // Defaults to Exit so any close not routed through the main-window menu asks for
            // confirmation in TrayForm_FormClosing.
            this.Mode = AppCloseState.End;

            InitializeComponent();

            // Cleared again only by menuitemNippoMode_Click, which saves the data with the flag
            // false.
            nd.fusen_mode_flag = true;

            // Opens one note per work item already flagged for display; createFusen sets the flag
            // again.
            foreach (WorkData wd in nd.works) {
                if (wd.disp_fusen) {
                    createFusen(wd);
                }
            }

            updateTaskbarVisible();

            // With no notes open, nothing visible marks the start, so a balloon lasting 5000 ms
            // does.
            if (this.fusenMap.Count == 0) {
                //付箋が一個も無いので、起動した事だけをメッセージ表示して知らせる
                this.notifyIcon.ShowBalloonTip(5000, "mindbook",
                    "mindbook は付箋モードで起動しました", ToolTipIcon.Info);
            }

            // The designer's texts for this menu item and for the icon are replaced here.
            this.menuitemNippoMode.Text = "メイン画面に戻る";
            this.notifyIcon.Text = "mindbook";
        }

        protected override CreateParams CreateParams {
            [System.Security.Permissions.SecurityPermission(
                System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get {
                CreateParams cp = base.CreateParams;
                // These style values replace the base ones outright instead of being combined with
                // them. The next line then clears bits from the style just set, and the width and
                // height are set to zero.
                cp.ExStyle = 0x00000020;
                cp.Style = unchecked((int)0x80CF0000);
                cp.Style = cp.Style & ~0x00C50000;
                cp.Width = 0;
                cp.Height = 0;
                return cp;
            }
        }

        /// <summary>
        /// Each working note is confirmed in turn, so two working notes mean two prompts, and No on
        /// any of them aborts with nothing changed. After that the flag is cleared and saved. Mode
        /// becomes Normal so FormClosing skips the exit prompt, and the icon is hidden before
        /// closing.
        /// </summary>
        void menuitemNippoMode_Click(object sender, EventArgs e) {
            //作業中の付箋があれば確認する
            foreach (KeyValuePair<string, FusenWindow> o in this.fusenMap) {
                if (o.Value.IsWorking) {
                    this.disableFusen = true;
                    if (MessageBox.Show(this, FeedResources.WorkStartedWarning, "",
                        MessageBoxButtons.YesNo) == DialogResult.No) {
                        this.disableFusen = false;
                        return;
                    } else {
                        this.disableFusen = false;
                    }
                }
            }

            this.Data.fusen_mode_flag = false;
            save();

            //メイン画面表示
            this.Mode = AppCloseState.Normal;
            this.notifyIcon.Visible = false;
            this.Close();
        }
        void menuitemShowFusen_Click(object sender, EventArgs e) {
            selectFusen(this, FormStartPosition.CenterScreen);
        }

        void fusen_NippoModeRequested(object sender, EventArgs e) {
            menuitemNippoMode_Click(sender, e);
        }
        void fusen_AddFusenRequested(object sender, EventArgs e) {
            // sender is the note that asked, so the dialog is owned by that note and centred on
            // it.
            selectFusen((Form)sender, FormStartPosition.CenterParent);
        }
        void notifyIcon_DoubleClick(object sender, EventArgs e) {
            if (!this.disableFusen) {
                selectFusen(this, FormStartPosition.CenterScreen);
            }
        }

        /// <summary>
        /// The handlers below capture wd and f, so each note writes to its own WorkData object.
        /// Changes reach disk only through save or the timer.
        /// </summary>
        private void createFusen(WorkData wd) {
            FusenWindow f = new FusenWindow(wd.work, wd.check, wd.fusen_color, wd.fusen_position, wd.detail, this.Config);
            f.NormalHours = wd.time_base;
            f.OvertimeHours = wd.time_over;

            f.Show();
            // Dictionary.Add throws if a note under the same work name is already in the map.
            fusenMap.Add(wd.work, f);
            wd.disp_fusen = true;

            // On No the close is cancelled and nothing changes. Otherwise the note leaves the map,
            // its item is unflagged and the data is saved.
            f.FormClosing += new FormClosingEventHandler(
                delegate(Object o, FormClosingEventArgs e) {
                    //作業中なら確認してから閉じる
                    if (f.IsWorking) {
                        this.disableFusen = true;

                        if (MessageBox.Show(f, FeedResources.WorkStartedWarning, "",
                            MessageBoxButtons.YesNo) == DialogResult.No) {
                            e.Cancel = true;
                            this.disableFusen = false;
                            return;
                        }
                        this.disableFusen = false;
                    }

                    // The lookup uses f.WorkName, which the rename handler keeps equal to the map
                    // key.
                    if (this.fusenMap.ContainsKey(f.WorkName)) {
                        this.fusenMap.Remove(f.WorkName);
                    }
                    wd.disp_fusen = false;

                    save();
                    updateTaskbarVisible();
                }
            );

            // 日報作成モードへ
            f.NippoModeRequested += new EventHandler(fusen_NippoModeRequested);

            // 削除
            f.DeleteWorkRequested +=
                new EventHandler(delegate(Object o, EventArgs e) {
                    this.disableFusen = true;
                    if (MessageBox.Show((Form)o, projSingular + "を削除しますか", "", MessageBoxButtons.YesNo) ==
                        DialogResult.Yes) {
                        // The item is found by the note's current name and removed from the data
                        // before the note closes.
                        int index = this.Data.works.FindIndex(delegate(NippoEnvironment.WorkData w) {
                            return w.work == f.WorkName;
                        });
                        if (index != -1) {
                            this.Data.works.RemoveAt(index);
                        }
                        // Clearing IsWorking first keeps the note's own FormClosing handler from
                        // asking a second time; that handler then drops the map entry and saves.
                        f.IsWorking = false;  // 一応
                        f.Close();
                        save();
                    }
                    this.disableFusen = false;
                });

            // 色設定ボタン
            f.NoteColorChanged += 
                new FusenWindow.ColorChangedHandler(delegate(Object o, ColorChangedEventArgs e) {
                    // Colour, hours and check state are saved at once; only bounds and text wait
                    // for the timer.
                    wd.fusen_color = e.SelectedColor;
                    save();
                });

            // 位置・サイズ変更時
            f.SizeChanged +=
                new EventHandler(delegate(Object o, EventArgs e) {
                    // These events fire repeatedly during a drag or resize, so saving is deferred
                    // through updateSave.
                    wd.fusen_position = f.Bounds;
                    updateSave();
                });
            f.LocationChanged +=
                new EventHandler(delegate(Object o, EventArgs e) {
                    wd.fusen_position = f.Bounds;
                    updateSave();
                });

            // 名前ダブルクリック
            f.RenameWorkRequested +=
                new EventHandler(delegate(Object o, EventArgs e) {
                    AddWorkDialog dialog = new AddWorkDialog(wd.work, "名前の変更", this.workList);
                    dialog.Owner = f;

                    List<string> projects = new List<string>();
                    foreach (WorkData w in Data.works) {
                        projects.Add(w.work);
                    }
                    // Every current work name, this note's own included, is passed as
                    // ExcludedTitles.
                    dialog.ExcludedTitles = projects;

                    this.disableFusen = true;
                    if (dialog.ShowDialog() == DialogResult.OK) {
                        wd.work = dialog.ResultTitle;
                        // Removal must use f.WorkName before WorkName is updated below, or the old
                        // key would stay in the map.
                        fusenMap.Remove(f.WorkName);
                        fusenMap.Add(dialog.ResultTitle, f);
                        f.WorkName = dialog.ResultTitle;
                    }
                    this.disableFusen = false;

                    // Runs whether the dialog was accepted or not.
                    save();
                });

            // 内容変更時
            f.NoteTextChanged +=
                new FusenWindow.TextChangedHandler(delegate(Object o, TextChangedEventArgs e) {
                    // The text arrives in e.Title and, like bounds, is saved through the timer.
                    wd.detail = e.Title;
                    updateSave();
                });

            // 作業開始
            f.WorkStarted +=
                new EventHandler(delegate(Object o, EventArgs e) {
                    // Starting work on one note sets IsWorking false on every other note in the
                    // map.
                    foreach (KeyValuePair<string, FusenWindow> pair in this.fusenMap) {
                        if (pair.Value != f) {
                            pair.Value.IsWorking = false;
                        }
                    }
                });

            // 時間ボタン
            f.WorkHoursChanged += new FusenWindow.WorkHoursHandler(
                delegate(Object o, WorkHoursEventArgs e) {
                    wd.time_base = e.normalHours;
                    wd.time_over = e.overtimeHours;
                    save();
                });

            // メール送信
            f.SendMailRequested += new EventHandler(delegate(Object o, EventArgs e) {
                // Builds a mail from the item's name and detail plus the data's signature, and
                // hands it to the mailer.
                SimpleMailGenerator mail = new SimpleMailGenerator(this.Config, wd.work, wd.detail, this.Data.signature);
                mail.OpenMailer("", "");
            });

            // 付箋追加
            f.AddFusenRequested += new EventHandler(fusen_AddFusenRequested);

            // チェック状態
            f.OutputNippoToggled += new FusenWindow.OutputToggledHandler(
                delegate(Object o, OutputToggledEventArgs e) {
                    wd.check = e.OutputChecked;
                    save();
                });
        }

        //変更後、一定時間以上活動しなかったら保存する
        private void updateSave() {
            // Stop followed by Start restarts the 5000 ms interval. Edits at 0 s, 2 s and 4 s
            // therefore give a single save at about 9 s.
            this.timerSave.Stop();
            this.timerSave.Start();
        }

        //付箋作成日報ファイルを保存
        void save() {
            // The version is formatted with one decimal, so 2 gives "2.0". Data is written to
            // NippoData2's default file name, not to DataPath.
            Data.version = CurrentVersion.value.ToString("0.0");
            NippoEnvironment.NippoData2.SaveDB(Data, NippoEnvironment.NippoData2.GetDefaultSaveFileName());
        }

        void timerSave_Tick(object sender, EventArgs e) {
            save();
            // Stopping after the save makes each burst of edits save once.
            this.timerSave.Stop();
        }

        //タスクバーのボタン有無
        void updateTaskbarVisible() {
            // Called after notes are created or closed, so the taskbar button is present only
            // while at least one note is in the map.
            this.ShowInTaskbar = this.fusenMap.Count > 0;
        }

        // 終了
        void menuitemExit_Click(object sender, EventArgs e) {
            // With Mode at its End default, this goes through the exit prompt in
            // TrayForm_FormClosing.
            this.Close();
        }

        void TrayForm_FormClosing(object sender, FormClosingEventArgs e) {
            // On Yes the data is saved and the icon hidden; on No the close is cancelled. Mode
            // Normal skips both, because menuitemNippoMode_Click has already saved.
            if (this.Mode == AppCloseState.End) {
                this.disableFusen = true;
                if (MessageBox.Show(this, "mindbook を終了しますか", "", MessageBoxButtons.YesNo) ==
                    DialogResult.Yes) {
                    save();
                    this.notifyIcon.Visible = false;
                } else {
                    e.Cancel = true;
                }
                this.disableFusen = false;
            }
            if (!e.Cancel) {
                // The notes belong to this tray session and go with it, as the end of its message
                // loop takes them on Windows; disposing raises no FormClosing, so each item keeps
                // its shown state for the next session.
                foreach (FusenWindow note in new List<FusenWindow>(this.fusenMap.Values)) {
                    note.Dispose();
                }
            }
        }

        void TrayForm_ClientSizeChanged(object sender, EventArgs e) {
            // Minimising the tray form hides every note, and any other size change shows them all
            // again.
            if (WindowState == FormWindowState.Minimized) {
                foreach (KeyValuePair<string, FusenWindow> pair in this.fusenMap) {
                    pair.Value.Visible = false;
                }
            } else {
                foreach (KeyValuePair<string, FusenWindow> pair in this.fusenMap) {
                    pair.Value.Visible = true;
                }
            }
        }

        /// <summary>
        /// Brings each note forward, then activates this form last so it ends up as the active one.
        /// </summary>
        void TrayForm_Activated(object sender, EventArgs e) {
            if (WindowState != FormWindowState.Minimized) {
                foreach (KeyValuePair<string, FusenWindow> pair in this.fusenMap) {
                    pair.Value.Visible = true;
                    pair.Value.Activate();
                }
                Activate();
            }
        }

        #region 未選択案件をダイアログから選択してフォーム表示
        // 選択した案件付箋を表示する
        private void selectFusen(Form owner, FormStartPosition startPosition) {
            List<string> workList = new List<string>();
            foreach (WorkData wd in this.Data.works) {
                workList.Add(wd.work);
            }
            foreach (string str in this.projects) {
                if (workList.FindIndex(delegate(string w) { return w == str; }) == -1) {
                    workList.Add(str);
                }

            }

            AddWorkDialog selProjForm = new AddWorkDialog("", "付箋表示", workList);
            selProjForm.StartPosition = startPosition;
            selProjForm.Owner = owner;
            this.disableFusen = true;
            if (selProjForm.ShowDialog() == DialogResult.OK) {
                int index = this.Data.works.FindIndex(
                        delegate(NippoEnvironment.WorkData w) {
                            return w.work == selProjForm.ResultTitle;
                        });
                WorkData wd = null;
                if (index == -1) {
                    wd = new NippoEnvironment.WorkData(selProjForm.ResultTitle);
                    wd.check = false;
                    this.Data.works.Add(wd);
                } else {
                    wd = this.Data.works[index];
                }
                if (!wd.disp_fusen) {
                    this.createFusen(wd);
                } else {
                    // Relies on disp_fusen being true only when fusenMap holds a note under this
                    // name.
                    this.fusenMap[selProjForm.ResultTitle].Visible = true;
                    this.fusenMap[selProjForm.ResultTitle].Activate();
                }
            }
            this.disableFusen = false;
            this.updateTaskbarVisible();
            this.save();
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        ///=========================================================================
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        ///=========================================================================
        private System.ComponentModel.IContainer components = null;

        ///=========================================================================
        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        ///=========================================================================
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        ///=========================================================================
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        ///=========================================================================
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrayForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitemShowFusen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemNippoMode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuitemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSave = new System.Windows.Forms.Timer(this.components);
            this.notifyMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "日報作成ツール";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // notifyMenu
            // 
            this.notifyMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemShowFusen,
            this.menuitemNippoMode,
            this.toolStripSeparator1,
            this.menuitemExit});
            this.notifyMenu.Name = "nippoMenu";
            this.notifyMenu.Size = new System.Drawing.Size(161, 76);
            // 
            // menuitemShowFusen
            // 
            this.menuitemShowFusen.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuitemShowFusen.Name = "menuitemShowFusen";
            this.menuitemShowFusen.Size = new System.Drawing.Size(160, 22);
            this.menuitemShowFusen.Text = "付箋を表示";
            this.menuitemShowFusen.Click += new System.EventHandler(this.menuitemShowFusen_Click);
            // 
            // menuitemNippoMode
            // 
            this.menuitemNippoMode.Name = "menuitemNippoMode";
            this.menuitemNippoMode.Size = new System.Drawing.Size(160, 22);
            this.menuitemNippoMode.Text = "日報作成モード";
            this.menuitemNippoMode.Click += new System.EventHandler(this.menuitemNippoMode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // menuitemExit
            // 
            this.menuitemExit.Name = "menuitemExit";
            this.menuitemExit.Size = new System.Drawing.Size(160, 22);
            this.menuitemExit.Text = "終了";
            this.menuitemExit.Click += new System.EventHandler(this.menuitemExit_Click);
            // 
            // timerSave
            // 
            this.timerSave.Interval = 5000;
            this.timerSave.Tick += new System.EventHandler(this.timerSave_Tick);
            // 
            // TrayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(201, 173);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TrayForm";
            this.Text = "日報作成ツール";
            this.Activated += new System.EventHandler(this.TrayForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TrayForm_FormClosing);
            this.ClientSizeChanged += new System.EventHandler(this.TrayForm_ClientSizeChanged);
            this.notifyMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        ///=========================================================================
        /// <summary>
        /// デザイナ変数
        /// </summary>
        ///=========================================================================
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip notifyMenu;
        private ToolStripMenuItem menuitemShowFusen;
        private ToolStripMenuItem menuitemNippoMode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menuitemExit;
        /// <summary>
        /// Interval is 5000 ms. The timer is started only through updateSave and stopped by its own
        /// tick.
        /// </summary>
        private Timer timerSave;
        #endregion
    }
}
