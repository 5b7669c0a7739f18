namespace StickyNotes
{
    public partial class RestConfigDialog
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
            label1 = new System.Windows.Forms.Label();
            combo_templates = new System.Windows.Forms.ComboBox();
            rest_text = new System.Windows.Forms.TextBox();
            label2 = new System.Windows.Forms.Label();
            cancel_btn = new System.Windows.Forms.Button();
            ok_btn = new System.Windows.Forms.Button();
            rest_time = new NippoEnvironment.NippoNumericUpDown();
            chk_afternoon = new System.Windows.Forms.CheckBox();
            chk_forenoon = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)rest_time).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(14, 14);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(80, 18);
            label1.TabIndex = 0;
            label1.Text = "テンプレート";
            // 
            // combo_templates
            // 
            combo_templates.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            combo_templates.FormattingEnabled = true;
            combo_templates.Location = new System.Drawing.Point(100, 11);
            combo_templates.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            combo_templates.Name = "combo_templates";
            combo_templates.Size = new System.Drawing.Size(152, 26);
            combo_templates.TabIndex = 1;
            combo_templates.SelectedIndexChanged += combo_templates_SelectedIndexChanged;
            // 
            // rest_text
            // 
            rest_text.Location = new System.Drawing.Point(12, 106);
            rest_text.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            rest_text.Multiline = true;
            rest_text.Name = "rest_text";
            rest_text.ReadOnly = true;
            rest_text.Size = new System.Drawing.Size(301, 92);
            rest_text.TabIndex = 6;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(14, 48);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 18);
            label2.TabIndex = 2;
            label2.Text = "時間";
            // 
            // cancel_btn
            // 
            cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancel_btn.Location = new System.Drawing.Point(232, 209);
            cancel_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cancel_btn.Name = "cancel_btn";
            cancel_btn.Size = new System.Drawing.Size(87, 30);
            cancel_btn.TabIndex = 8;
            cancel_btn.Text = "キャンセル";
            cancel_btn.UseVisualStyleBackColor = true;
            cancel_btn.Click += cancel_btn_Click;
            // 
            // ok_btn
            // 
            ok_btn.Enabled = false;
            ok_btn.Location = new System.Drawing.Point(139, 209);
            ok_btn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ok_btn.Name = "ok_btn";
            ok_btn.Size = new System.Drawing.Size(87, 30);
            ok_btn.TabIndex = 7;
            ok_btn.Text = "OK";
            ok_btn.UseVisualStyleBackColor = true;
            ok_btn.Click += ok_btn_Click;
            // 
            // rest_time
            // 
            rest_time.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            rest_time.DecimalPlaces = 2;
            rest_time.Enabled = false;
            rest_time.ImeMode = System.Windows.Forms.ImeMode.Off;
            rest_time.Increment = new decimal(new int[] { 25, 0, 0, 131072 });
            rest_time.Location = new System.Drawing.Point(100, 45);
            rest_time.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            rest_time.Name = "rest_time";
            rest_time.Size = new System.Drawing.Size(71, 25);
            rest_time.TabIndex = 3;
            rest_time.ValueChanged += rest_time_ValueChanged;
            // 
            // chk_afternoon
            // 
            chk_afternoon.AutoSize = true;
            chk_afternoon.Enabled = false;
            chk_afternoon.Location = new System.Drawing.Point(177, 77);
            chk_afternoon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chk_afternoon.Name = "chk_afternoon";
            chk_afternoon.Size = new System.Drawing.Size(75, 22);
            chk_afternoon.TabIndex = 5;
            chk_afternoon.Text = "午後半休";
            chk_afternoon.UseVisualStyleBackColor = true;
            // 
            // chk_forenoon
            // 
            chk_forenoon.AutoSize = true;
            chk_forenoon.Enabled = false;
            chk_forenoon.Location = new System.Drawing.Point(177, 47);
            chk_forenoon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chk_forenoon.Name = "chk_forenoon";
            chk_forenoon.Size = new System.Drawing.Size(75, 22);
            chk_forenoon.TabIndex = 4;
            chk_forenoon.Text = "午前半休";
            chk_forenoon.UseVisualStyleBackColor = true;
            // 
            // RestConfigDialog
            // 
            AcceptButton = ok_btn;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancel_btn;
            ClientSize = new System.Drawing.Size(331, 252);
            Controls.Add(chk_forenoon);
            Controls.Add(chk_afternoon);
            Controls.Add(rest_time);
            Controls.Add(cancel_btn);
            Controls.Add(ok_btn);
            Controls.Add(label2);
            Controls.Add(rest_text);
            Controls.Add(combo_templates);
            Controls.Add(label1);
            Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RestConfigDialog";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "半休・遅刻等設定";
            Shown += OnFormShown;
            ((System.ComponentModel.ISupportInitialize)rest_time).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox combo_templates;
        private System.Windows.Forms.TextBox rest_text;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cancel_btn;
        private System.Windows.Forms.Button ok_btn;
        private NippoEnvironment.NippoNumericUpDown rest_time;
        private System.Windows.Forms.CheckBox chk_afternoon;
        private System.Windows.Forms.CheckBox chk_forenoon;
    }
}
