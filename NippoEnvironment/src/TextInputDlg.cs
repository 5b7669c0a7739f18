/*
 * A one-line text prompt. The constructor sets the window caption and focuses the box, and the
 * starting text is taken from WorkTitle when the dialog is first shown. OK stays disabled while
 * the box is empty, and only OK writes the box back into WorkTitle. Cancel leaves WorkTitle as it
 * was.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace NippoEnvironment
{
    public class TextInputDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        Button ok_btn;
        Button cancel_btn;
        TextBox text_work_title;
        string workTitle;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ok_btn = new System.Windows.Forms.Button();
            this.cancel_btn = new System.Windows.Forms.Button();
            this.text_work_title = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // ok_btn
            // 
            this.ok_btn.Enabled = false;
            this.ok_btn.Location = new System.Drawing.Point(116, 59);
            this.ok_btn.Name = "ok_btn";
            this.ok_btn.Size = new System.Drawing.Size(75, 23);
            this.ok_btn.TabIndex = 1;
            this.ok_btn.Text = "OK";
            this.ok_btn.UseVisualStyleBackColor = true;
            this.ok_btn.Click += new System.EventHandler(this.ok_Clicked);
            // 
            // cancel_btn
            // 
            this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_btn.Location = new System.Drawing.Point(197, 59);
            this.cancel_btn.Name = "cancel_btn";
            this.cancel_btn.Size = new System.Drawing.Size(75, 23);
            this.cancel_btn.TabIndex = 2;
            this.cancel_btn.Text = "キャンセル";
            this.cancel_btn.UseVisualStyleBackColor = true;
            this.cancel_btn.Click += new System.EventHandler(this.cancel_Clicked);
            // 
            // text_work_title
            // 
            this.text_work_title.Location = new System.Drawing.Point(12, 24);
            this.text_work_title.Name = "work_title";
            this.text_work_title.Size = new System.Drawing.Size(259, 19);
            this.text_work_title.TabIndex = 3;
            this.text_work_title.TextChanged += new System.EventHandler(this.title_TextChanged);
            // 
            // TextInputDlg
            // 
            this.AcceptButton = this.ok_btn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_btn;
            this.ClientSize = new System.Drawing.Size(284, 100);
            this.Controls.Add(this.text_work_title);
            this.Controls.Add(this.cancel_btn);
            this.Controls.Add(this.ok_btn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TextInputDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テンプレート追加";
            this.Shown += new System.EventHandler(this.Dialog_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public TextInputDlg(string title)
        {
            InitializeComponent();
            this.Text = title;
            this.text_work_title.Select();
        }

        /// <summary>
        /// 入力テキストを取得・設定する
        /// </summary>
        public string WorkTitle { get => workTitle; set => workTitle = value; }

        private void ok_Clicked(object sender, EventArgs e)
        {
            WorkTitle = text_work_title.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancel_Clicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shown fires only on the first display, so WorkTitle must be assigned after construction
        /// and before showing. A later assignment does not reach the box.
        /// </summary>
        private void Dialog_Shown(object sender, EventArgs e)
        {
            text_work_title.Text = WorkTitle;
            text_work_title.SelectAll();
        }

        private void title_TextChanged(object sender, EventArgs e)
        {
            // Filling the box in Dialog_Shown also raises this event, so a non-empty WorkTitle
            // enables OK at once.
            ok_btn.Enabled = (text_work_title.Text != "");
        }
    }
}
