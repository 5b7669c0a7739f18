using System;
using NippoEnvironment;

namespace StickyNotes
{
    public partial class FusenWindow
    {
        // Windows メッセージの定義
        private const int WM_NCLBUTTONDOWN = 0xA1;  // マウスの左ボタンを押している
        private const int HTCAPTION = 2; //タイトル バー上

        #region WindowsFormのドラッグ移動のための関数
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam,
                                IntPtr lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        #endregion

        /// <summary>
        /// 後片付けに使用するリソースの一覧。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナ生成のコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FusenWindow));
            Config config1 = new Config();

            this.btn_close = new System.Windows.Forms.Button();
            this.btn_color = new System.Windows.Forms.Button();
            this.btn_addFusen = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuitem_StartNippoMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemOutNippo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemStartGyomu = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitem_ColorChange = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitem_GyomuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitem_ChangeGyomuName = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitem_SendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuitemTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_gyomuStart = new System.Windows.Forms.Button();
            this.textGyomuName = new System.Windows.Forms.Label();
            this.nctimer = new System.Windows.Forms.Timer(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.nctrl = new NippoEnvironment.NippoTextCtrl();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_close.BackgroundImage = global::FeedReader.Resources.FeedResources.CloseIcon;
            this.btn_close.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_close.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn_close.Location = new System.Drawing.Point(255, 4);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(24, 23);
            this.btn_close.TabIndex = 1;
            this.toolTip.SetToolTip(this.btn_close, "非表示にする");
            this.btn_close.UseVisualStyleBackColor = false;
            this.btn_close.Click += new System.EventHandler(this.closeBtnEvHandler);
            // 
            // btn_color
            // 
            this.btn_color.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_color.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_color.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_color.Location = new System.Drawing.Point(225, 4);
            this.btn_color.Name = "btn_color";
            this.btn_color.Size = new System.Drawing.Size(24, 23);
            this.btn_color.TabIndex = 2;
            this.toolTip.SetToolTip(this.btn_color, "色");
            this.btn_color.UseVisualStyleBackColor = false;
            this.btn_color.Click += new System.EventHandler(this.colorBtnEvHandler);
            // 
            // btn_addFusen
            // 
            this.btn_addFusen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_addFusen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_addFusen.BackgroundImage")));
            this.btn_addFusen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_addFusen.Location = new System.Drawing.Point(5, 4);
            this.btn_addFusen.Name = "btn_addFusen";
            this.btn_addFusen.Size = new System.Drawing.Size(24, 23);
            this.btn_addFusen.TabIndex = 3;
            this.toolTip.SetToolTip(this.btn_addFusen, "他の付箋を表示");
            this.btn_addFusen.UseVisualStyleBackColor = false;
            this.btn_addFusen.Click += new System.EventHandler(this.addFusenEvHandler);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitem_StartNippoMode,
            this.menuitemOutNippo,
            this.menuitemStartGyomu,
            this.menuitem_ColorChange,
            this.menuitem_GyomuDelete,
            this.menuitem_ChangeGyomuName,
            this.menuitem_SendMail,
            this.menuitemClose,
            this.menuitemMinimize,
            this.menuitemTopMost});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(209, 224);
            // 
            // menuitem_StartNippoMode
            // 
            this.menuitem_StartNippoMode.Name = "menuitem_StartNippoMode";
            this.menuitem_StartNippoMode.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menuitem_StartNippoMode.Size = new System.Drawing.Size(208, 22);
            this.menuitem_StartNippoMode.Text = "日報作成";
            this.menuitem_StartNippoMode.Click += new System.EventHandler(this.menuitem_StartNippoMode_Click);
            // 
            // menuitemOutNippo
            // 
            this.menuitemOutNippo.Checked = true;
            this.menuitemOutNippo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuitemOutNippo.Name = "menuitemOutNippo";
            this.menuitemOutNippo.Size = new System.Drawing.Size(208, 22);
            this.menuitemOutNippo.Text = "日報に出力する";
            this.menuitemOutNippo.Click += new System.EventHandler(this.OutNippoCheck);
            // 
            // menuitemStartGyomu
            // 
            this.menuitemStartGyomu.Image = global::FeedReader.Resources.FeedResources.PlayIcon;
            this.menuitemStartGyomu.Name = "menuitemStartGyomu";
            this.menuitemStartGyomu.Size = new System.Drawing.Size(208, 22);
            this.menuitemStartGyomu.Text = "業務開始";
            this.menuitemStartGyomu.Click += new System.EventHandler(this.menuitem_StartGyomu_Click);
            // 
            // menuitem_ColorChange
            // 
            this.menuitem_ColorChange.Name = "menuitem_ColorChange";
            this.menuitem_ColorChange.Size = new System.Drawing.Size(208, 22);
            this.menuitem_ColorChange.Text = "色";
            this.menuitem_ColorChange.Click += new System.EventHandler(this.color_Click);
            // 
            // menuitem_GyomuDelete
            // 
            this.menuitem_GyomuDelete.Name = "menuitem_GyomuDelete";
            this.menuitem_GyomuDelete.Size = new System.Drawing.Size(208, 22);
            this.menuitem_GyomuDelete.Text = "業務削除";
            this.menuitem_GyomuDelete.Click += new System.EventHandler(this.DeleteGyomuEvHandler);
            // 
            // menuitem_ChangeGyomuName
            // 
            this.menuitem_ChangeGyomuName.Name = "menuitem_ChangeGyomuName";
            this.menuitem_ChangeGyomuName.Size = new System.Drawing.Size(208, 22);
            this.menuitem_ChangeGyomuName.Text = "業務名変更";
            this.menuitem_ChangeGyomuName.Click += new System.EventHandler(this.ChangeGyomuName_Click);
            // 
            // menuitem_SendMail
            // 
            this.menuitem_SendMail.Image = global::FeedReader.Resources.FeedResources.MailIcon;
            this.menuitem_SendMail.Name = "menuitem_SendMail";
            this.menuitem_SendMail.Size = new System.Drawing.Size(208, 22);
            this.menuitem_SendMail.Text = "付箋をメールで送信する";
            this.menuitem_SendMail.Click += new System.EventHandler(this.menuitem_SendMail_Click);
            // 
            // menuitemClose
            // 
            this.menuitemClose.Image = global::FeedReader.Resources.FeedResources.CloseIcon;
            this.menuitemClose.Name = "menuitemClose";
            this.menuitemClose.Size = new System.Drawing.Size(208, 22);
            this.menuitemClose.Text = "非表示にする";
            this.menuitemClose.Click += new System.EventHandler(this.menuitemClose_Click);
            // 
            // menuitemMinimize
            // 
            this.menuitemMinimize.Name = "menuitemMinimize";
            this.menuitemMinimize.Size = new System.Drawing.Size(208, 22);
            this.menuitemMinimize.Text = "最小化";
            this.menuitemMinimize.Click += new System.EventHandler(this.menuitemMinimize_Click);
            // 
            // menuitemTopMost
            // 
            this.menuitemTopMost.Name = "menuitemTopMost";
            this.menuitemTopMost.Size = new System.Drawing.Size(208, 22);
            this.menuitemTopMost.Text = "常に最前面に表示";
            this.menuitemTopMost.Click += new System.EventHandler(this.menuitemTopMost_Click);
            // 
            // btn_gyomuStart
            // 
            this.btn_gyomuStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_gyomuStart.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btn_gyomuStart.BackgroundImage = global::FeedReader.Resources.FeedResources.PlayIcon;
            this.btn_gyomuStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_gyomuStart.Location = new System.Drawing.Point(195, 5);
            this.btn_gyomuStart.Name = "btn_gyomuStart";
            this.btn_gyomuStart.Size = new System.Drawing.Size(24, 23);
            this.btn_gyomuStart.TabIndex = 5;
            this.toolTip.SetToolTip(this.btn_gyomuStart, "業務開始");
            this.btn_gyomuStart.UseVisualStyleBackColor = false;
            this.btn_gyomuStart.Click += new System.EventHandler(this.gyomuStartEvHandler);
            // 
            // textGyomuName
            // 
            this.textGyomuName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textGyomuName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textGyomuName.Location = new System.Drawing.Point(35, 7);
            this.textGyomuName.Name = "textGyomuName";
            this.textGyomuName.Size = new System.Drawing.Size(154, 18);
            this.textGyomuName.TabIndex = 6;
            this.textGyomuName.Text = "label1";
            this.toolTip.SetToolTip(this.textGyomuName, "右クリックでメニューを表示します");
            this.textGyomuName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleIcon_MouseDownEvHandler);
            // 
            // nctimer
            // 
            this.nctimer.Interval = 36000;
            this.nctimer.Tick += new System.EventHandler(this.nctimer_Tick);
            // 
            // nctrl
            // 
            this.nctrl.AcceptsTab = true;
            this.nctrl.AllowRtf = false;
            this.nctrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nctrl.CommentMode = false;
            this.nctrl.envConfig = config1;
            this.nctrl.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nctrl.Location = new System.Drawing.Point(0, 31);
            this.nctrl.Name = "nippoTextCtrl";
            this.nctrl.Size = new System.Drawing.Size(284, 232);
            this.nctrl.TabIndex = 0;
            this.nctrl.Text = "";
            this.nctrl.OnSelectRedmine += new System.EventHandler(this.RedmineClick);
            this.nctrl.OnSelectFeed += new System.EventHandler(this.FeedClick);
            this.nctrl.TextChanged += new System.EventHandler(this.nctrl_TextChanged);
            // 
            // FusenItemWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ContextMenuStrip = this.contextMenuStrip;
            this.ControlBox = false;
            this.Controls.Add(this.textGyomuName);
            this.Controls.Add(this.btn_gyomuStart);
            this.Controls.Add(this.btn_addFusen);
            this.Controls.Add(this.btn_color);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.nctrl);
            this.MinimumSize = new System.Drawing.Size(150, 100);
            this.Name = "FusenItemWnd";
            this.ShowInTaskbar = false;            
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.titleIcon_MouseDownEvHandler);
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private NippoEnvironment.NippoTextCtrl nctrl;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_color;
        private System.Windows.Forms.Button btn_addFusen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuitemClose;
        private System.Windows.Forms.ToolStripMenuItem menuitem_StartNippoMode;
        private System.Windows.Forms.ToolStripMenuItem menuitem_ColorChange;
        private System.Windows.Forms.ToolStripMenuItem menuitem_GyomuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuitemStartGyomu;
        private System.Windows.Forms.Button btn_gyomuStart;
        private System.Windows.Forms.Label textGyomuName;
        private System.Windows.Forms.ToolStripMenuItem menuitem_ChangeGyomuName;
        private System.Windows.Forms.Timer nctimer;
        private System.Windows.Forms.ToolStripMenuItem menuitemOutNippo;
        private System.Windows.Forms.ToolStripMenuItem menuitemTopMost;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem menuitem_SendMail;
        private System.Windows.Forms.ToolStripMenuItem menuitemMinimize;

    }
}
