/*
 * A modal dialog for editing a To list and a CC list of mail addresses as free text. The
 * constructor places the given values into the two text boxes. OK copies both boxes into to_addr
 * and cc_addr and sets DialogResult.OK. Cancel only sets DialogResult.Cancel through the button's
 * property, so the two properties keep whatever was last assigned, which is null by default.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NippoEnvironment
{
    public class AddrDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        NippoTextCtrl text_cc_addr;
        NippoTextCtrl text_to_addr;
        Label label12;
        Button ok_btn;
        Button cancel_btn;
        Label label10;
        Label label2;
        string toAddress;
        string ccAddress;

        private void ok_Click(object sender, EventArgs e)
        {
            // OK is the only path that fills these properties, so a caller should read them only
            // after DialogResult.OK.
            this.to_addr = this.text_to_addr.Text;
            this.cc_addr = this.text_cc_addr.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each address box gets its own new Config with default settings as envConfig, so the two
        /// boxes share no settings object.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Config env = new Config();
            Config env2 = new Config();
            this.label12 = new System.Windows.Forms.Label();
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.text_cc_addr = new NippoEnvironment.NippoTextCtrl();
            this.text_to_addr = new NippoEnvironment.NippoTextCtrl();
            this.SuspendLayout();
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 134);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 18);
            this.label12.TabIndex = 2;
            this.label12.Text = "CC";
            // 
            // ok_btn
            // 
            this.ok_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ok_btn.Location = new System.Drawing.Point(416, 242);
            this.ok_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(87, 34);
            this.ok_btn.TabIndex = 4;
            this.ok_btn.Text = "OK";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_Click);
            // 
            // cancel_btn
            // 
            this.cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Location = new System.Drawing.Point(511, 242);
            this.cancel_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(87, 34);
            this.cancel_btn.TabIndex = 5;
            this.cancel_btn.Text = "キャンセル";
            this.cancel_btn.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 60);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(25, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "TO";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(458, 36);
            this.label2.TabIndex = 7;
            this.label2.Text = "名前<name@domain.jp>; 名前2<name2@domain.jp>;  の形式で記載します。\r\nメーラーからコピーすると簡単です";
            // 
            // text_cc_addr
            // 
            this.text_cc_addr.AcceptsTab = true;
            this.text_cc_addr.AllowRtf = false;
            this.text_cc_addr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_cc_addr.AutoWordSelection = true;
            this.text_cc_addr.CommentMode = false;
            this.text_cc_addr.envConfig = env;
            this.text_cc_addr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_cc_addr.Location = new System.Drawing.Point(42, 121);
            this.text_cc_addr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_cc_addr.Name = "text_cc_addr";
            this.text_cc_addr.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_cc_addr.Size = new System.Drawing.Size(547, 113);
            this.text_cc_addr.TabIndex = 3;
            this.text_cc_addr.Text = "";
            // 
            // text_to_addr
            // 
            this.text_to_addr.AcceptsTab = true;
            this.text_to_addr.AllowRtf = false;
            this.text_to_addr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.text_to_addr.AutoWordSelection = true;
            this.text_to_addr.CommentMode = false;
            this.text_to_addr.envConfig = env2;
            this.text_to_addr.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.text_to_addr.Location = new System.Drawing.Point(42, 54);
            this.text_to_addr.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.text_to_addr.Name = "text_to_addr";
            this.text_to_addr.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.text_to_addr.Size = new System.Drawing.Size(547, 59);
            this.text_to_addr.TabIndex = 1;
            this.text_to_addr.Text = "";
            // 
            // AddrDialog
            // 
            this.AcceptButton = this.ok_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(610, 293);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.Controls.Add(this.text_cc_addr);
            this.Controls.Add(this.text_to_addr);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label10);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddrDialog";
            this.ShowInTaskbar = false;
            this.Text = "宛先";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public AddrDialog(string to_addr, string cc_addr)
        {
            this.InitializeComponent();
            this.text_to_addr.Text = to_addr;
            this.text_cc_addr.Text = cc_addr;
        }

        public string to_addr
        {
            set { toAddress = value; }
            get { return toAddress; }
        }
        public string cc_addr
        {
            set { ccAddress = value; }
            get { return ccAddress; }
        }
    }
}
