using System.Drawing;
using System.Windows.Forms;

namespace StickyNotes {
	/// <summary>
	/// アイテムウィンドウ
	/// </summary>
	public partial class MindMapItemForm {

		protected override void Dispose(bool disposing) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナによって生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            NippoEnvironment.Config config1 = new NippoEnvironment.Config();
			this.btn_addFusen = new System.Windows.Forms.Button();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuitemOutNippo = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitem_ColorChange = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitem_GyomuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitem_ChangeGyomuName = new System.Windows.Forms.ToolStripMenuItem();
			this.menuitem_SendMail = new System.Windows.Forms.ToolStripMenuItem();
			this.textGyomuName = new System.Windows.Forms.Label();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.buttonExpand = new System.Windows.Forms.Button();
			this.buttonShowContent = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.nippoTextCtrl = new NippoEnvironment.NippoTextCtrl();
			this.contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_addFusen
			// 
			this.btn_addFusen.BackColor = System.Drawing.Color.Transparent;
			this.btn_addFusen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btn_addFusen.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_addFusen.FlatAppearance.BorderSize = 0;
			this.btn_addFusen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_addFusen.Image = global::FeedReader.Resources.FeedResources.AddActionIcon;
			this.btn_addFusen.Location = new System.Drawing.Point(2, 5);
			this.btn_addFusen.Name = "btn_addFusen";
			this.btn_addFusen.Size = new System.Drawing.Size(20, 20);
			this.btn_addFusen.TabIndex = 3;
			this.toolTip.SetToolTip(this.btn_addFusen, "子アイテムを追加");
			this.btn_addFusen.UseVisualStyleBackColor = false;
			this.btn_addFusen.Click += new System.EventHandler(this.btn_addFusen_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuitemOutNippo,
            this.menuitem_ColorChange,
            this.menuitem_GyomuDelete,
            this.menuitem_ChangeGyomuName,
            this.menuitem_SendMail});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(209, 114);
			// 
			// menuitemOutNippo
			// 
			this.menuitemOutNippo.Checked = true;
			this.menuitemOutNippo.CheckState = System.Windows.Forms.CheckState.Checked;
			this.menuitemOutNippo.Name = "menuitemOutNippo";
			this.menuitemOutNippo.Size = new System.Drawing.Size(208, 22);
			this.menuitemOutNippo.Text = "日報に出力する";
			this.menuitemOutNippo.Click += new System.EventHandler(this.menuitemOutNippo_Click);
			// 
			// menuitem_ColorChange
			// 
			this.menuitem_ColorChange.Name = "menuitem_ColorChange";
			this.menuitem_ColorChange.Size = new System.Drawing.Size(208, 22);
			this.menuitem_ColorChange.Text = "色";
			this.menuitem_ColorChange.Click += new System.EventHandler(this.menuitem_ColorChange_Click);
			// 
			// menuitem_GyomuDelete
			// 
			this.menuitem_GyomuDelete.Name = "menuitem_GyomuDelete";
			this.menuitem_GyomuDelete.Size = new System.Drawing.Size(208, 22);
			this.menuitem_GyomuDelete.Text = "業務削除";
			this.menuitem_GyomuDelete.Click += new System.EventHandler(this.menuitem_GyomuDelete_Click);
			// 
			// menuitem_ChangeGyomuName
			// 
			this.menuitem_ChangeGyomuName.Name = "menuitem_ChangeGyomuName";
			this.menuitem_ChangeGyomuName.Size = new System.Drawing.Size(208, 22);
			this.menuitem_ChangeGyomuName.Text = "業務名変更";
			this.menuitem_ChangeGyomuName.Click += new System.EventHandler(this.menuitem_ChangeGyomuName_Click);
			// 
			// menuitem_SendMail
			// 
			this.menuitem_SendMail.Image = global::FeedReader.Resources.FeedResources.MailIcon;
			this.menuitem_SendMail.Name = "menuitem_SendMail";
			this.menuitem_SendMail.Size = new System.Drawing.Size(208, 22);
			this.menuitem_SendMail.Text = "付箋をメールで送信する";
			this.menuitem_SendMail.Click += new System.EventHandler(this.menuitem_SendMail_Click);
			// 
			// textGyomuName
			// 
			this.textGyomuName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.textGyomuName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.textGyomuName.Location = new System.Drawing.Point(26, 7);
			this.textGyomuName.Name = "textGyomuName";
			this.textGyomuName.Size = new System.Drawing.Size(202, 18);
			this.textGyomuName.TabIndex = 6;
			this.textGyomuName.Text = "label1";
			this.toolTip.SetToolTip(this.textGyomuName, "右クリックでメニューを表示します");
			this.textGyomuName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragMouseDown);
			// 
			// timer
			// 
			this.timer.Interval = 36000;
			// 
			// buttonExpand
			// 
			this.buttonExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonExpand.BackColor = System.Drawing.Color.Transparent;
			this.buttonExpand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonExpand.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonExpand.FlatAppearance.BorderSize = 0;
			this.buttonExpand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonExpand.Image = global::FeedReader.Resources.FeedResources.FolderOpenIcon;
			this.buttonExpand.Location = new System.Drawing.Point(257, 3);
			this.buttonExpand.Margin = new System.Windows.Forms.Padding(0);
			this.buttonExpand.Name = "buttonExpand";
			this.buttonExpand.Size = new System.Drawing.Size(20, 20);
			this.buttonExpand.TabIndex = 7;
			this.toolTip.SetToolTip(this.buttonExpand, "子アイテムの表示/非表示");
			this.buttonExpand.UseVisualStyleBackColor = false;
			this.buttonExpand.Click += new System.EventHandler(this.buttonExpand_Click);
			// 
			// buttonShowContent
			// 
			this.buttonShowContent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonShowContent.BackColor = System.Drawing.Color.Transparent;
			this.buttonShowContent.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.buttonShowContent.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.buttonShowContent.FlatAppearance.BorderSize = 0;
			this.buttonShowContent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonShowContent.Image = global::FeedReader.Resources.FeedResources.TextIcon;
			this.buttonShowContent.Location = new System.Drawing.Point(236, 3);
			this.buttonShowContent.Name = "buttonShowContent";
			this.buttonShowContent.Size = new System.Drawing.Size(20, 20);
			this.buttonShowContent.TabIndex = 8;
			this.toolTip.SetToolTip(this.buttonShowContent, "コンテンツの表示/非表示");
			this.buttonShowContent.UseVisualStyleBackColor = false;
			this.buttonShowContent.Click += new System.EventHandler(this.buttonShowContent_Click);
			// 
			// nippoTextCtrl
			// 
			this.nippoTextCtrl.AcceptsTab = true;
			this.nippoTextCtrl.AllowRtf = false;
			this.nippoTextCtrl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.nippoTextCtrl.CommentMode = false;
			this.nippoTextCtrl.envConfig = config1;
			this.nippoTextCtrl.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.nippoTextCtrl.Location = new System.Drawing.Point(0, 31);
			this.nippoTextCtrl.Name = "nippoTextCtrl";
			this.nippoTextCtrl.Size = new System.Drawing.Size(284, 232);
			this.nippoTextCtrl.TabIndex = 0;
			this.nippoTextCtrl.Text = "";
			this.nippoTextCtrl.OnSelectFeed += new System.EventHandler(this.nippoTextCtrl_OnSelectFeed);
			this.nippoTextCtrl.OnSelectRedmine += new System.EventHandler(this.nippoTextCtrl_OnSelectRedmine);
			this.nippoTextCtrl.TextChanged += new System.EventHandler(this.nippoTextCtrl_TextChanged);
			// 
			// MindMapItemWnd
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.ContextMenuStrip = this.contextMenuStrip;
			this.ControlBox = false;
			this.Controls.Add(this.buttonShowContent);
			this.Controls.Add(this.buttonExpand);
			this.Controls.Add(this.textGyomuName);
			this.Controls.Add(this.btn_addFusen);
			this.Controls.Add(this.nippoTextCtrl);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(150, 30);
			this.Name = "MindMapItemWnd";
			this.ShowInTaskbar = false;
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnDragMouseDown);
			this.contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);

        }

		#endregion

		private System.ComponentModel.IContainer components;
        private NippoEnvironment.NippoTextCtrl nippoTextCtrl;
		private System.Windows.Forms.Button btn_addFusen;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem menuitem_ColorChange;
		private System.Windows.Forms.ToolStripMenuItem menuitem_GyomuDelete;
		private System.Windows.Forms.Label textGyomuName;
		private System.Windows.Forms.ToolStripMenuItem menuitem_ChangeGyomuName;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.ToolStripMenuItem menuitemOutNippo;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.ToolStripMenuItem menuitem_SendMail;
		private System.Windows.Forms.Button buttonExpand;
		private System.Windows.Forms.Button buttonShowContent;
		private HelpProvider helpProvider;
	}
}
