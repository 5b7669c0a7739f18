namespace StickyNotes {
    partial class AddWorkDialog {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
			this.work_title = new System.Windows.Forms.ComboBox();
			this.ok_btn = new System.Windows.Forms.Button();
			this.cancel_btn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// work_title
			// 
			this.work_title.FormattingEnabled = true;
			this.work_title.Location = new System.Drawing.Point(15, 33);
			this.work_title.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.work_title.Name = "work_title";
			this.work_title.Size = new System.Drawing.Size(301, 26);
			this.work_title.TabIndex = 0;
			this.work_title.TextChanged += new System.EventHandler(this.work_title_TextChanged);
			// 
			// ok_btn
			// 
			this.ok_btn.Enabled = false;
			this.ok_btn.Location = new System.Drawing.Point(136, 75);
			this.ok_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ok_btn.Name = "ok_btn";
			this.ok_btn.Size = new System.Drawing.Size(87, 34);
			this.ok_btn.TabIndex = 1;
			this.ok_btn.Text = "OK";
			this.ok_btn.UseVisualStyleBackColor = true;
			this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
			// 
			// cancel_btn
			// 
			this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_btn.Location = new System.Drawing.Point(229, 75);
			this.cancel_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cancel_btn.Name = "cancel_btn";
			this.cancel_btn.Size = new System.Drawing.Size(87, 34);
			this.cancel_btn.TabIndex = 2;
			this.cancel_btn.Text = "キャンセル";
			this.cancel_btn.UseVisualStyleBackColor = true;
			this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
			// 
			// AddWorkDialog
			// 
			this.AcceptButton = this.ok_btn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel_btn;
			this.ClientSize = new System.Drawing.Size(331, 122);
			this.Controls.Add(this.cancel_btn);
			this.Controls.Add(this.ok_btn);
			this.Controls.Add(this.work_title);
			this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddWorkDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "業務追加";
			this.Shown += new System.EventHandler(this.AddWorkDialog_Shown);
			this.ResumeLayout(false);

        }

		#endregion

		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox work_title;
        private System.Windows.Forms.Button ok_btn;
        private System.Windows.Forms.Button cancel_btn;
    }
}
