namespace StickyNotes
{
    public partial class OvertimeMailForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            text_to_addr = new System.Windows.Forms.TextBox();
            text_cc_addr = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            text_subject = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chk_output_holiday = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            text_workDetail = new NippoEnvironment.NippoTextCtrl();
            label5 = new System.Windows.Forms.Label();
            num_hour = new NippoEnvironment.NippoNumericUpDown();
            text_timeinfo = new System.Windows.Forms.TextBox();
            label9 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            text_reason = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            btn_close = new System.Windows.Forms.Button();
            btn_mail = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)num_hour).BeginInit();
            SuspendLayout();
            // 
            // text_to_addr
            // 
            text_to_addr.Location = new System.Drawing.Point(54, 13);
            text_to_addr.Name = "text_to_addr";
            text_to_addr.ReadOnly = true;
            text_to_addr.Size = new System.Drawing.Size(412, 19);
            text_to_addr.TabIndex = 1;
            // 
            // text_cc_addr
            // 
            text_cc_addr.Location = new System.Drawing.Point(54, 41);
            text_cc_addr.Name = "text_cc_addr";
            text_cc_addr.ReadOnly = true;
            text_cc_addr.Size = new System.Drawing.Size(412, 19);
            text_cc_addr.TabIndex = 3;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(19, 16);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(20, 12);
            label2.TabIndex = 0;
            label2.Text = "TO";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(19, 48);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(21, 12);
            label3.TabIndex = 2;
            label3.Text = "CC";
            // 
            // text_subject
            // 
            text_subject.Location = new System.Drawing.Point(54, 70);
            text_subject.Name = "text_subject";
            text_subject.ReadOnly = true;
            text_subject.Size = new System.Drawing.Size(412, 19);
            text_subject.TabIndex = 5;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chk_output_holiday);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(text_workDetail);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(num_hour);
            groupBox1.Controls.Add(text_timeinfo);
            groupBox1.Controls.Add(label9);
            groupBox1.Controls.Add(label8);
            groupBox1.Controls.Add(label6);
            groupBox1.Controls.Add(text_reason);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new System.Drawing.Point(21, 108);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(445, 276);
            groupBox1.TabIndex = 6;
            groupBox1.TabStop = false;
            groupBox1.Text = "本文";
            // 
            // chk_output_holiday
            // 
            chk_output_holiday.AutoSize = true;
            chk_output_holiday.Location = new System.Drawing.Point(302, 179);
            chk_output_holiday.Name = "chk_output_holiday";
            chk_output_holiday.Size = new System.Drawing.Size(136, 16);
            chk_output_holiday.TabIndex = 9;
            chk_output_holiday.Text = "休日出勤分を表示する";
            chk_output_holiday.UseVisualStyleBackColor = true;
            chk_output_holiday.CheckedChanged += chk_output_holiday_CheckedChanged;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(197, 45);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(194, 12);
            label1.TabIndex = 4;
            label1.Text = "※ 日報の業務時間には反映されません";
            // 
            // text_workDetail
            // 
            text_workDetail.AcceptsTab = true;
            text_workDetail.AllowRtf = false;
            text_workDetail.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            text_workDetail.AutoWordSelection = true;
            text_workDetail.CommentMode = false;
            text_workDetail.envConfig = new NippoEnvironment.Config();
            text_workDetail.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text_workDetail.Location = new System.Drawing.Point(6, 104);
            text_workDetail.Name = "text_workDetail";
            text_workDetail.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            text_workDetail.Size = new System.Drawing.Size(433, 65);
            text_workDetail.TabIndex = 7;
            text_workDetail.Text = "";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(66, 45);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(89, 12);
            label5.TabIndex = 3;
            label5.Text = "時間残業します。";
            // 
            // num_hour
            // 
            num_hour.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            num_hour.DecimalPlaces = 2;
            num_hour.ImeMode = System.Windows.Forms.ImeMode.Off;
            num_hour.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            num_hour.Location = new System.Drawing.Point(6, 43);
            num_hour.Name = "num_hour";
            num_hour.Size = new System.Drawing.Size(54, 19);
            num_hour.TabIndex = 2;
            num_hour.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            num_hour.ValueChanged += num_hour_ValueChanged;
            // 
            // text_timeinfo
            // 
            text_timeinfo.AcceptsReturn = true;
            text_timeinfo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            text_timeinfo.Location = new System.Drawing.Point(6, 198);
            text_timeinfo.Multiline = true;
            text_timeinfo.Name = "text_timeinfo";
            text_timeinfo.ReadOnly = true;
            text_timeinfo.Size = new System.Drawing.Size(433, 72);
            text_timeinfo.TabIndex = 10;
            text_timeinfo.Text = "X0/X0～X0/X0残業累計  XX.XXH\r\n本日の残業            XX.XXH\r\n-----------------------------\r\n合計                  XX.XXH";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(6, 183);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(61, 12);
            label9.TabIndex = 8;
            label9.Text = "[残業時間]";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(4, 89);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(61, 12);
            label8.TabIndex = 6;
            label8.Text = "[作業内容]";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(4, 68);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(106, 12);
            label6.TabIndex = 5;
            label6.Text = "承認をお願いします。";
            // 
            // text_reason
            // 
            text_reason.Location = new System.Drawing.Point(6, 18);
            text_reason.Name = "text_reason";
            text_reason.Size = new System.Drawing.Size(385, 19);
            text_reason.TabIndex = 0;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(397, 21);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(42, 12);
            label4.TabIndex = 1;
            label4.Text = "のため、";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(19, 73);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(29, 12);
            label7.TabIndex = 4;
            label7.Text = "件名";
            // 
            // btn_close
            // 
            btn_close.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btn_close.Location = new System.Drawing.Point(323, 390);
            btn_close.Name = "btn_close";
            btn_close.Size = new System.Drawing.Size(143, 31);
            btn_close.TabIndex = 8;
            btn_close.Text = "閉じる";
            btn_close.UseVisualStyleBackColor = true;
            btn_close.Click += btn_close_Click;
            // 
            // btn_mail
            // 
            btn_mail.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            btn_mail.Location = new System.Drawing.Point(174, 390);
            btn_mail.Name = "btn_mail";
            btn_mail.Size = new System.Drawing.Size(143, 31);
            btn_mail.TabIndex = 7;
            btn_mail.Text = "メーラーを開く";
            btn_mail.UseVisualStyleBackColor = true;
            btn_mail.Click += btn_mail_Click;
            // 
            // OvertimeMailForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(488, 433);
            Controls.Add(btn_mail);
            Controls.Add(btn_close);
            Controls.Add(label7);
            Controls.Add(groupBox1);
            Controls.Add(text_subject);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(text_cc_addr);
            Controls.Add(text_to_addr);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "OvertimeMailForm";
            ShowInTaskbar = false;
            Text = "残業申請";
            Load += OvertimeMailForm_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)num_hour).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox text_to_addr;
        private System.Windows.Forms.TextBox text_cc_addr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox text_subject;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private NippoEnvironment.NippoTextCtrl text_workDetail;
        private System.Windows.Forms.Label label5;
        private NippoEnvironment.NippoNumericUpDown num_hour;
        private System.Windows.Forms.TextBox text_timeinfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox text_reason;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.Button btn_mail;
        private System.Windows.Forms.CheckBox chk_output_holiday;
    }
}
