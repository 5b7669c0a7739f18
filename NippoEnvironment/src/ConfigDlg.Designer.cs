namespace NippoEnvironment
{
	partial class ConfigDlg
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDlg));
			this.cancel_btn = new System.Windows.Forms.Button();
			this.ok_btn = new System.Windows.Forms.Button();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.tabPage6 = new System.Windows.Forms.TabControl();
			this.EditConfig = new System.Windows.Forms.TabPage();
			this.btn_gyomu_refer = new System.Windows.Forms.Button();
			this.text_gyomu_file = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.text_head_chars = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.RestConfig = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chk_forenoon = new System.Windows.Forms.CheckBox();
			this.chk_afternoon = new System.Windows.Forms.CheckBox();
			this.btn_template_edit = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.btn_template_del = new System.Windows.Forms.Button();
			this.btn_template_add = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.text_template = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.list_template = new System.Windows.Forms.ListBox();
			this.OvertimeConfig = new System.Windows.Forms.TabPage();
			this.btn_addr_overtime_20h = new System.Windows.Forms.Button();
			this.btn_overtime_addr_10h = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.tabFeedConf = new System.Windows.Forms.TabPage();
			this.label23 = new System.Windows.Forms.Label();
			this.textIssuesUrl = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.textFeeds = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.text_redmineAccessKey = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.MailConfig = new System.Windows.Forms.TabPage();
			this.numSmtpPort = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.textCertPassword = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.textCertUserName = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.textSmtpServer = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.textFromAddr = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.textFromName = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.FormatConfig = new System.Windows.Forms.TabPage();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBodyTitle = new System.Windows.Forms.TextBox();
			this.label25 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelSubjectSample = new System.Windows.Forms.Label();
			this.label48 = new System.Windows.Forms.Label();
			this.textSubject = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.checkTotalTimeOutput = new System.Windows.Forms.CheckBox();
			this.textHeaderOther = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.textHeaderNextSchedule = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.textHeaderGyomuContent = new System.Windows.Forms.TextBox();
			this.label41 = new System.Windows.Forms.Label();
			this.textHeaderTimeReport = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textTailOther = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.textTailNextSchedule = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.textTailGyomuContent = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.textTailTimeReport = new System.Windows.Forms.TextBox();
			this.label27 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelGyomuTimeSample = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.textOverTimeFormat = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.textNormalTimeFormat = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.checkOutputOvertimeZero = new System.Windows.Forms.CheckBox();
			this.textTimeSpaceChar = new System.Windows.Forms.TextBox();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.textHeadCharTimeReport = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label33 = new System.Windows.Forms.Label();
			this.textHeadCharGyomuContent = new System.Windows.Forms.TextBox();
			this.label34 = new System.Windows.Forms.Label();
			this.num_tab_char = new NippoEnvironment.NippoNumericUpDown();
			this.num_gyomu_indent = new NippoEnvironment.NippoNumericUpDown();
			this.num_base_indent = new NippoEnvironment.NippoNumericUpDown();
			this.num_hour_template = new NippoEnvironment.NippoNumericUpDown();
			this.num_overtime_reset_day = new NippoEnvironment.NippoNumericUpDown();
			this.numCharCountHeadToTime = new NippoEnvironment.NippoNumericUpDown();
			this.numSpaceNameToTime = new NippoEnvironment.NippoNumericUpDown();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.tabPage6.SuspendLayout();
			this.EditConfig.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.RestConfig.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.OvertimeConfig.SuspendLayout();
			this.tabFeedConf.SuspendLayout();
			this.MailConfig.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).BeginInit();
			this.FormatConfig.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_tab_char)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_gyomu_indent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_base_indent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_hour_template)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_overtime_reset_day)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCharCountHeadToTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpaceNameToTime)).BeginInit();
			this.SuspendLayout();
			// 
			// cancel_btn
			// 
			this.cancel_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancel_btn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancel_btn.Location = new System.Drawing.Point(391, 302);
			this.cancel_btn.Name = "cancel_btn";
			this.cancel_btn.Size = new System.Drawing.Size(75, 23);
			this.cancel_btn.TabIndex = 8;
			this.cancel_btn.Text = "キャンセル";
			this.cancel_btn.UseVisualStyleBackColor = true;
			this.cancel_btn.Click += new System.EventHandler(this.cancel_btn_Click);
			// 
			// ok_btn
			// 
			this.ok_btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ok_btn.Location = new System.Drawing.Point(310, 302);
			this.ok_btn.Name = "ok_btn";
			this.ok_btn.Size = new System.Drawing.Size(75, 23);
			this.ok_btn.TabIndex = 7;
			this.ok_btn.Text = "OK";
			this.ok_btn.UseVisualStyleBackColor = true;
			this.ok_btn.Click += new System.EventHandler(this.ok_btn_Click);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.RestoreDirectory = true;
			this.openFileDialog1.Title = "業務一覧ファイル選択";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.EditConfig);
			this.tabPage6.Controls.Add(this.RestConfig);
			this.tabPage6.Controls.Add(this.OvertimeConfig);
			this.tabPage6.Controls.Add(this.tabFeedConf);
			this.tabPage6.Controls.Add(this.MailConfig);
			this.tabPage6.Controls.Add(this.FormatConfig);
			this.tabPage6.Location = new System.Drawing.Point(12, 12);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.SelectedIndex = 0;
			this.tabPage6.Size = new System.Drawing.Size(454, 284);
			this.tabPage6.TabIndex = 41;
			// 
			// EditConfig
			// 
			this.EditConfig.Controls.Add(this.btn_gyomu_refer);
			this.EditConfig.Controls.Add(this.text_gyomu_file);
			this.EditConfig.Controls.Add(this.label9);
			this.EditConfig.Controls.Add(this.groupBox2);
			this.EditConfig.Location = new System.Drawing.Point(4, 22);
			this.EditConfig.Name = "EditConfig";
			this.EditConfig.Padding = new System.Windows.Forms.Padding(3);
			this.EditConfig.Size = new System.Drawing.Size(446, 258);
			this.EditConfig.TabIndex = 0;
			this.EditConfig.Text = "編集";
			this.EditConfig.UseVisualStyleBackColor = true;
			// 
			// btn_gyomu_refer
			// 
			this.btn_gyomu_refer.Location = new System.Drawing.Point(321, 216);
			this.btn_gyomu_refer.Name = "btn_gyomu_refer";
			this.btn_gyomu_refer.Size = new System.Drawing.Size(52, 23);
			this.btn_gyomu_refer.TabIndex = 3;
			this.btn_gyomu_refer.Text = "参照";
			this.btn_gyomu_refer.UseVisualStyleBackColor = true;
			this.btn_gyomu_refer.Click += new System.EventHandler(this.btn_gyomu_refer_Click);
			// 
			// text_gyomu_file
			// 
			this.text_gyomu_file.Location = new System.Drawing.Point(101, 218);
			this.text_gyomu_file.Name = "text_gyomu_file";
			this.text_gyomu_file.Size = new System.Drawing.Size(214, 19);
			this.text_gyomu_file.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 221);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(82, 12);
			this.label9.TabIndex = 1;
			this.label9.Text = "業務リストのパス";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.text_head_chars);
			this.groupBox2.Controls.Add(this.num_tab_char);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.num_gyomu_indent);
			this.groupBox2.Controls.Add(this.num_base_indent);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(301, 209);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "編集設定";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 37);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(84, 12);
			this.label8.TabIndex = 1;
			this.label8.Text = "（改行で区切る）";
			// 
			// text_head_chars
			// 
			this.text_head_chars.AcceptsReturn = true;
			this.text_head_chars.Location = new System.Drawing.Point(154, 17);
			this.text_head_chars.Multiline = true;
			this.text_head_chars.Name = "text_head_chars";
			this.text_head_chars.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.text_head_chars.Size = new System.Drawing.Size(86, 99);
			this.text_head_chars.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 182);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 12);
			this.label4.TabIndex = 7;
			this.label4.Text = "タブ文字数";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 156);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(146, 12);
			this.label3.TabIndex = 5;
			this.label3.Text = "「○業務名」 の中のインデント";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 129);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(106, 12);
			this.label2.TabIndex = 3;
			this.label2.Text = "【～】の中のインデント";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "行頭文字のリスト";
			// 
			// RestConfig
			// 
			this.RestConfig.Controls.Add(this.groupBox1);
			this.RestConfig.Location = new System.Drawing.Point(4, 22);
			this.RestConfig.Name = "RestConfig";
			this.RestConfig.Padding = new System.Windows.Forms.Padding(3);
			this.RestConfig.Size = new System.Drawing.Size(446, 258);
			this.RestConfig.TabIndex = 1;
			this.RestConfig.Text = "半休・遅刻等";
			this.RestConfig.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chk_forenoon);
			this.groupBox1.Controls.Add(this.chk_afternoon);
			this.groupBox1.Controls.Add(this.btn_template_edit);
			this.groupBox1.Controls.Add(this.num_hour_template);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.btn_template_del);
			this.groupBox1.Controls.Add(this.btn_template_add);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.text_template);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.list_template);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(283, 230);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "半休・遅刻等テンプレート";
			// 
			// chk_forenoon
			// 
			this.chk_forenoon.AutoSize = true;
			this.chk_forenoon.Location = new System.Drawing.Point(180, 122);
			this.chk_forenoon.Name = "chk_forenoon";
			this.chk_forenoon.Size = new System.Drawing.Size(72, 16);
			this.chk_forenoon.TabIndex = 7;
			this.chk_forenoon.Text = "午前半休";
			this.chk_forenoon.UseVisualStyleBackColor = true;
			this.chk_forenoon.CheckedChanged += new System.EventHandler(this.chk_forenoon_CheckedChanged);
			// 
			// chk_afternoon
			// 
			this.chk_afternoon.AutoSize = true;
			this.chk_afternoon.Location = new System.Drawing.Point(180, 144);
			this.chk_afternoon.Name = "chk_afternoon";
			this.chk_afternoon.Size = new System.Drawing.Size(72, 16);
			this.chk_afternoon.TabIndex = 8;
			this.chk_afternoon.Text = "午後半休";
			this.chk_afternoon.UseVisualStyleBackColor = true;
			this.chk_afternoon.CheckedChanged += new System.EventHandler(this.chk_afternoon_CheckedChanged);
			// 
			// btn_template_edit
			// 
			this.btn_template_edit.Enabled = false;
			this.btn_template_edit.Location = new System.Drawing.Point(163, 47);
			this.btn_template_edit.Name = "btn_template_edit";
			this.btn_template_edit.Size = new System.Drawing.Size(48, 23);
			this.btn_template_edit.TabIndex = 3;
			this.btn_template_edit.Text = "編集";
			this.btn_template_edit.UseVisualStyleBackColor = true;
			this.btn_template_edit.Click += new System.EventHandler(this.btn_template_edit_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(59, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "テンプレート";
			// 
			// btn_template_del
			// 
			this.btn_template_del.Enabled = false;
			this.btn_template_del.Location = new System.Drawing.Point(163, 76);
			this.btn_template_del.Name = "btn_template_del";
			this.btn_template_del.Size = new System.Drawing.Size(48, 23);
			this.btn_template_del.TabIndex = 4;
			this.btn_template_del.Text = "削除";
			this.btn_template_del.UseVisualStyleBackColor = true;
			this.btn_template_del.Click += new System.EventHandler(this.btn_template_del_Click);
			// 
			// btn_template_add
			// 
			this.btn_template_add.Location = new System.Drawing.Point(163, 18);
			this.btn_template_add.Name = "btn_template_add";
			this.btn_template_add.Size = new System.Drawing.Size(48, 23);
			this.btn_template_add.TabIndex = 2;
			this.btn_template_add.Text = "追加";
			this.btn_template_add.UseVisualStyleBackColor = true;
			this.btn_template_add.Click += new System.EventHandler(this.btn_template_add_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 167);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 12);
			this.label7.TabIndex = 9;
			this.label7.Text = "テキスト";
			// 
			// text_template
			// 
			this.text_template.Enabled = false;
			this.text_template.Location = new System.Drawing.Point(71, 167);
			this.text_template.Multiline = true;
			this.text_template.Name = "text_template";
			this.text_template.Size = new System.Drawing.Size(199, 47);
			this.text_template.TabIndex = 10;
			this.text_template.TextChanged += new System.EventHandler(this.text_template_TextChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 126);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(29, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "時間";
			// 
			// list_template
			// 
			this.list_template.FormattingEnabled = true;
			this.list_template.ItemHeight = 12;
			this.list_template.Location = new System.Drawing.Point(71, 18);
			this.list_template.Name = "list_template";
			this.list_template.Size = new System.Drawing.Size(86, 100);
			this.list_template.TabIndex = 1;
			this.list_template.SelectedIndexChanged += new System.EventHandler(this.list_template_SelectedIndexChanged);
			// 
			// OvertimeConfig
			// 
			this.OvertimeConfig.Controls.Add(this.btn_addr_overtime_20h);
			this.OvertimeConfig.Controls.Add(this.btn_overtime_addr_10h);
			this.OvertimeConfig.Controls.Add(this.label10);
			this.OvertimeConfig.Controls.Add(this.num_overtime_reset_day);
			this.OvertimeConfig.Location = new System.Drawing.Point(4, 22);
			this.OvertimeConfig.Name = "OvertimeConfig";
			this.OvertimeConfig.Size = new System.Drawing.Size(446, 258);
			this.OvertimeConfig.TabIndex = 2;
			this.OvertimeConfig.Text = "残業申請";
			this.OvertimeConfig.UseVisualStyleBackColor = true;
			// 
			// btn_addr_overtime_20h
			// 
			this.btn_addr_overtime_20h.Location = new System.Drawing.Point(14, 70);
			this.btn_addr_overtime_20h.Name = "btn_addr_overtime_20h";
			this.btn_addr_overtime_20h.Size = new System.Drawing.Size(210, 23);
			this.btn_addr_overtime_20h.TabIndex = 3;
			this.btn_addr_overtime_20h.Text = "残業申請の宛先（20h～）";
			this.btn_addr_overtime_20h.UseVisualStyleBackColor = true;
			this.btn_addr_overtime_20h.Click += new System.EventHandler(this.btn_addr_overtime_20h_Click);
			// 
			// btn_overtime_addr_10h
			// 
			this.btn_overtime_addr_10h.Location = new System.Drawing.Point(14, 41);
			this.btn_overtime_addr_10h.Name = "btn_overtime_addr_10h";
			this.btn_overtime_addr_10h.Size = new System.Drawing.Size(210, 23);
			this.btn_overtime_addr_10h.TabIndex = 2;
			this.btn_overtime_addr_10h.Text = "残業申請の宛先（10h～20h）";
			this.btn_overtime_addr_10h.UseVisualStyleBackColor = true;
			this.btn_overtime_addr_10h.Click += new System.EventHandler(this.btn_overtime_addr_10h_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(149, 12);
			this.label10.TabIndex = 0;
			this.label10.Text = "累計残業時間をリセットする日";
			// 
			// tabFeedConf
			// 
			this.tabFeedConf.Controls.Add(this.label23);
			this.tabFeedConf.Controls.Add(this.textIssuesUrl);
			this.tabFeedConf.Controls.Add(this.label22);
			this.tabFeedConf.Controls.Add(this.label13);
			this.tabFeedConf.Controls.Add(this.textFeeds);
			this.tabFeedConf.Controls.Add(this.label12);
			this.tabFeedConf.Controls.Add(this.text_redmineAccessKey);
			this.tabFeedConf.Controls.Add(this.label11);
			this.tabFeedConf.Location = new System.Drawing.Point(4, 22);
			this.tabFeedConf.Name = "tabFeedConf";
			this.tabFeedConf.Size = new System.Drawing.Size(446, 258);
			this.tabFeedConf.TabIndex = 3;
			this.tabFeedConf.Text = "フィード設定";
			this.tabFeedConf.UseVisualStyleBackColor = true;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(202, 78);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(179, 12);
			this.label23.TabIndex = 5;
			this.label23.Text = "（http://～.co.jp/redmine/issues/）";
			// 
			// textIssuesUrl
			// 
			this.textIssuesUrl.Location = new System.Drawing.Point(146, 56);
			this.textIssuesUrl.Name = "textIssuesUrl";
			this.textIssuesUrl.Size = new System.Drawing.Size(272, 19);
			this.textIssuesUrl.TabIndex = 4;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(3, 63);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(94, 12);
			this.label22.TabIndex = 3;
			this.label22.Text = "チケット一覧のURL";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(3, 100);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(214, 12);
			this.label13.TabIndex = 6;
			this.label13.Text = "フィード一覧に表示するURL(1行に1件入力)";
			// 
			// textFeeds
			// 
			this.textFeeds.AcceptsReturn = true;
			this.textFeeds.Location = new System.Drawing.Point(48, 115);
			this.textFeeds.Multiline = true;
			this.textFeeds.Name = "textFeeds";
			this.textFeeds.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textFeeds.Size = new System.Drawing.Size(370, 71);
			this.textFeeds.TabIndex = 7;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(3, 36);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(419, 12);
			this.label12.TabIndex = 2;
			this.label12.Text = "（Redmineを開き、チケット画面から「他の形式にエクスポート」 URLのkey=の後ろを貼付）";
			// 
			// text_redmineAccessKey
			// 
			this.text_redmineAccessKey.Location = new System.Drawing.Point(204, 14);
			this.text_redmineAccessKey.Name = "text_redmineAccessKey";
			this.text_redmineAccessKey.Size = new System.Drawing.Size(214, 19);
			this.text_redmineAccessKey.TabIndex = 1;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(3, 21);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(195, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = "RedmineのRSSリーダー用のアクセスキー";
			// 
			// MailConfig
			// 
			this.MailConfig.Controls.Add(this.numSmtpPort);
			this.MailConfig.Controls.Add(this.label21);
			this.MailConfig.Controls.Add(this.textCertPassword);
			this.MailConfig.Controls.Add(this.label19);
			this.MailConfig.Controls.Add(this.textCertUserName);
			this.MailConfig.Controls.Add(this.label20);
			this.MailConfig.Controls.Add(this.label18);
			this.MailConfig.Controls.Add(this.textSmtpServer);
			this.MailConfig.Controls.Add(this.label17);
			this.MailConfig.Controls.Add(this.textFromAddr);
			this.MailConfig.Controls.Add(this.label16);
			this.MailConfig.Controls.Add(this.label15);
			this.MailConfig.Controls.Add(this.textFromName);
			this.MailConfig.Controls.Add(this.label14);
			this.MailConfig.Location = new System.Drawing.Point(4, 22);
			this.MailConfig.Name = "MailConfig";
			this.MailConfig.Padding = new System.Windows.Forms.Padding(3);
			this.MailConfig.Size = new System.Drawing.Size(446, 258);
			this.MailConfig.TabIndex = 4;
			this.MailConfig.Text = "メール";
			this.MailConfig.UseVisualStyleBackColor = true;
			// 
			// numSmtpPort
			// 
			this.numSmtpPort.Location = new System.Drawing.Point(129, 131);
			this.numSmtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.numSmtpPort.Name = "numSmtpPort";
			this.numSmtpPort.Size = new System.Drawing.Size(100, 19);
			this.numSmtpPort.TabIndex = 8;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(8, 162);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(53, 12);
			this.label21.TabIndex = 9;
			this.label21.Text = "認証情報";
			// 
			// textCertPassword
			// 
			this.textCertPassword.Location = new System.Drawing.Point(129, 212);
			this.textCertPassword.Name = "textCertPassword";
			this.textCertPassword.PasswordChar = '●';
			this.textCertPassword.Size = new System.Drawing.Size(296, 19);
			this.textCertPassword.TabIndex = 13;
			this.textCertPassword.UseSystemPasswordChar = true;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(35, 215);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(52, 12);
			this.label19.TabIndex = 12;
			this.label19.Text = "パスワード";
			// 
			// textCertUserName
			// 
			this.textCertUserName.Location = new System.Drawing.Point(129, 182);
			this.textCertUserName.Name = "textCertUserName";
			this.textCertUserName.Size = new System.Drawing.Size(296, 19);
			this.textCertUserName.TabIndex = 11;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(35, 185);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(47, 12);
			this.label20.TabIndex = 10;
			this.label20.Text = "ユーザ名";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 133);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(87, 12);
			this.label18.TabIndex = 7;
			this.label18.Text = "SMTPポート番号";
			// 
			// textSmtpServer
			// 
			this.textSmtpServer.Location = new System.Drawing.Point(129, 100);
			this.textSmtpServer.Name = "textSmtpServer";
			this.textSmtpServer.Size = new System.Drawing.Size(296, 19);
			this.textSmtpServer.TabIndex = 6;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 103);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(75, 12);
			this.label17.TabIndex = 5;
			this.label17.Text = "SMTPサーバー";
			// 
			// textFromAddr
			// 
			this.textFromAddr.Location = new System.Drawing.Point(129, 67);
			this.textFromAddr.Name = "textFromAddr";
			this.textFromAddr.Size = new System.Drawing.Size(296, 19);
			this.textFromAddr.TabIndex = 4;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(8, 70);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(105, 12);
			this.label16.TabIndex = 3;
			this.label16.Text = "送信者メールアドレス";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(8, 7);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(261, 12);
			this.label15.TabIndex = 0;
			this.label15.Text = "メールを直接送信する場合に必要な情報を入力します";
			// 
			// textFromName
			// 
			this.textFromName.Location = new System.Drawing.Point(129, 38);
			this.textFromName.Name = "textFromName";
			this.textFromName.Size = new System.Drawing.Size(296, 19);
			this.textFromName.TabIndex = 2;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 41);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(53, 12);
			this.label14.TabIndex = 1;
			this.label14.Text = "送信者名";
			// 
			// FormatConfig
			// 
			this.FormatConfig.Controls.Add(this.flowLayoutPanel1);
			this.FormatConfig.Location = new System.Drawing.Point(4, 22);
			this.FormatConfig.Name = "FormatConfig";
			this.FormatConfig.Padding = new System.Windows.Forms.Padding(3);
			this.FormatConfig.Size = new System.Drawing.Size(446, 258);
			this.FormatConfig.TabIndex = 5;
			this.FormatConfig.Text = "メールの書式";
			this.FormatConfig.UseVisualStyleBackColor = true;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoScroll = true;
			this.flowLayoutPanel1.Controls.Add(this.panel2);
			this.flowLayoutPanel1.Controls.Add(this.panel1);
			this.flowLayoutPanel1.Controls.Add(this.panel6);
			this.flowLayoutPanel1.Controls.Add(this.panel3);
			this.flowLayoutPanel1.Controls.Add(this.panel4);
			this.flowLayoutPanel1.Controls.Add(this.panel5);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(440, 252);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.textBodyTitle);
			this.panel2.Controls.Add(this.label25);
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(409, 62);
			this.panel2.TabIndex = 0;
			// 
			// textBodyTitle
			// 
			this.textBodyTitle.AcceptsReturn = true;
			this.textBodyTitle.Location = new System.Drawing.Point(104, 9);
			this.textBodyTitle.Multiline = true;
			this.textBodyTitle.Name = "textBodyTitle";
			this.textBodyTitle.Size = new System.Drawing.Size(245, 41);
			this.textBodyTitle.TabIndex = 1;
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(12, 12);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(86, 12);
			this.label25.TabIndex = 0;
			this.label25.Text = "本文上のタイトル";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.labelSubjectSample);
			this.panel1.Controls.Add(this.label48);
			this.panel1.Controls.Add(this.textSubject);
			this.panel1.Controls.Add(this.label24);
			this.panel1.Location = new System.Drawing.Point(3, 71);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(409, 55);
			this.panel1.TabIndex = 1;
			// 
			// labelSubjectSample
			// 
			this.labelSubjectSample.AutoSize = true;
			this.labelSubjectSample.Location = new System.Drawing.Point(151, 31);
			this.labelSubjectSample.Name = "labelSubjectSample";
			this.labelSubjectSample.Size = new System.Drawing.Size(43, 12);
			this.labelSubjectSample.TabIndex = 3;
			this.labelSubjectSample.Text = "サンプル";
			this.labelSubjectSample.Visible = false;
			// 
			// label48
			// 
			this.label48.AutoSize = true;
			this.label48.Location = new System.Drawing.Point(102, 31);
			this.label48.Name = "label48";
			this.label48.Size = new System.Drawing.Size(43, 12);
			this.label48.TabIndex = 2;
			this.label48.Text = "サンプル";
			this.label48.Visible = false;
			// 
			// textSubject
			// 
			this.textSubject.Location = new System.Drawing.Point(104, 9);
			this.textSubject.Name = "textSubject";
			this.textSubject.Size = new System.Drawing.Size(245, 19);
			this.textSubject.TabIndex = 1;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(12, 12);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(29, 12);
			this.label24.TabIndex = 0;
			this.label24.Text = "件名";
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.checkTotalTimeOutput);
			this.panel6.Controls.Add(this.textHeaderOther);
			this.panel6.Controls.Add(this.label39);
			this.panel6.Controls.Add(this.textHeaderNextSchedule);
			this.panel6.Controls.Add(this.label40);
			this.panel6.Controls.Add(this.textHeaderGyomuContent);
			this.panel6.Controls.Add(this.label41);
			this.panel6.Controls.Add(this.textHeaderTimeReport);
			this.panel6.Controls.Add(this.label42);
			this.panel6.Controls.Add(this.label43);
			this.panel6.Location = new System.Drawing.Point(3, 132);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(409, 130);
			this.panel6.TabIndex = 2;
			// 
			// checkTotalTimeOutput
			// 
			this.checkTotalTimeOutput.AutoSize = true;
			this.checkTotalTimeOutput.Location = new System.Drawing.Point(220, 34);
			this.checkTotalTimeOutput.Name = "checkTotalTimeOutput";
			this.checkTotalTimeOutput.Size = new System.Drawing.Size(129, 16);
			this.checkTotalTimeOutput.TabIndex = 3;
			this.checkTotalTimeOutput.Text = "勤務時間合計を出力";
			this.checkTotalTimeOutput.UseVisualStyleBackColor = true;
			// 
			// textHeaderOther
			// 
			this.textHeaderOther.Location = new System.Drawing.Point(172, 104);
			this.textHeaderOther.Name = "textHeaderOther";
			this.textHeaderOther.Size = new System.Drawing.Size(177, 19);
			this.textHeaderOther.TabIndex = 9;
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(68, 107);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(98, 12);
			this.label39.TabIndex = 8;
			this.label39.Text = "その他・気になること";
			// 
			// textHeaderNextSchedule
			// 
			this.textHeaderNextSchedule.Location = new System.Drawing.Point(172, 79);
			this.textHeaderNextSchedule.Name = "textHeaderNextSchedule";
			this.textHeaderNextSchedule.Size = new System.Drawing.Size(177, 19);
			this.textHeaderNextSchedule.TabIndex = 7;
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(68, 82);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(63, 12);
			this.label40.TabIndex = 6;
			this.label40.Text = "明日の予定";
			// 
			// textHeaderGyomuContent
			// 
			this.textHeaderGyomuContent.Location = new System.Drawing.Point(172, 54);
			this.textHeaderGyomuContent.Name = "textHeaderGyomuContent";
			this.textHeaderGyomuContent.Size = new System.Drawing.Size(177, 19);
			this.textHeaderGyomuContent.TabIndex = 5;
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(68, 57);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(53, 12);
			this.label41.TabIndex = 4;
			this.label41.Text = "業務内容";
			// 
			// textHeaderTimeReport
			// 
			this.textHeaderTimeReport.Location = new System.Drawing.Point(172, 9);
			this.textHeaderTimeReport.Name = "textHeaderTimeReport";
			this.textHeaderTimeReport.Size = new System.Drawing.Size(177, 19);
			this.textHeaderTimeReport.TabIndex = 2;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(68, 12);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(53, 12);
			this.label42.TabIndex = 1;
			this.label42.Text = "時間報告";
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 12);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(50, 12);
			this.label43.TabIndex = 0;
			this.label43.Text = "大見出し";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.textTailOther);
			this.panel3.Controls.Add(this.label30);
			this.panel3.Controls.Add(this.textTailNextSchedule);
			this.panel3.Controls.Add(this.label29);
			this.panel3.Controls.Add(this.textTailGyomuContent);
			this.panel3.Controls.Add(this.label28);
			this.panel3.Controls.Add(this.textTailTimeReport);
			this.panel3.Controls.Add(this.label27);
			this.panel3.Controls.Add(this.label26);
			this.panel3.Location = new System.Drawing.Point(3, 268);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(409, 115);
			this.panel3.TabIndex = 3;
			// 
			// textTailOther
			// 
			this.textTailOther.Location = new System.Drawing.Point(172, 84);
			this.textTailOther.Name = "textTailOther";
			this.textTailOther.Size = new System.Drawing.Size(177, 19);
			this.textTailOther.TabIndex = 8;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(68, 87);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(98, 12);
			this.label30.TabIndex = 7;
			this.label30.Text = "その他・気になること";
			// 
			// textTailNextSchedule
			// 
			this.textTailNextSchedule.Location = new System.Drawing.Point(172, 59);
			this.textTailNextSchedule.Name = "textTailNextSchedule";
			this.textTailNextSchedule.Size = new System.Drawing.Size(177, 19);
			this.textTailNextSchedule.TabIndex = 6;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(68, 62);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(63, 12);
			this.label29.TabIndex = 5;
			this.label29.Text = "明日の予定";
			// 
			// textTailGyomuContent
			// 
			this.textTailGyomuContent.Location = new System.Drawing.Point(172, 34);
			this.textTailGyomuContent.Name = "textTailGyomuContent";
			this.textTailGyomuContent.Size = new System.Drawing.Size(177, 19);
			this.textTailGyomuContent.TabIndex = 4;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(68, 37);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 12);
			this.label28.TabIndex = 3;
			this.label28.Text = "業務内容";
			// 
			// textTailTimeReport
			// 
			this.textTailTimeReport.Location = new System.Drawing.Point(172, 9);
			this.textTailTimeReport.Name = "textTailTimeReport";
			this.textTailTimeReport.Size = new System.Drawing.Size(177, 19);
			this.textTailTimeReport.TabIndex = 2;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(113, 12);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(53, 12);
			this.label27.TabIndex = 1;
			this.label27.Text = "時間報告";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(12, 12);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(84, 12);
			this.label26.TabIndex = 0;
			this.label26.Text = "大見出しの末尾";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.label46);
			this.panel4.Controls.Add(this.labelGyomuTimeSample);
			this.panel4.Controls.Add(this.label50);
			this.panel4.Controls.Add(this.textOverTimeFormat);
			this.panel4.Controls.Add(this.label44);
			this.panel4.Controls.Add(this.textNormalTimeFormat);
			this.panel4.Controls.Add(this.label38);
			this.panel4.Controls.Add(this.checkOutputOvertimeZero);
			this.panel4.Controls.Add(this.textTimeSpaceChar);
			this.panel4.Controls.Add(this.label37);
			this.panel4.Controls.Add(this.numCharCountHeadToTime);
			this.panel4.Controls.Add(this.label36);
			this.panel4.Controls.Add(this.numSpaceNameToTime);
			this.panel4.Controls.Add(this.label35);
			this.panel4.Controls.Add(this.label32);
			this.panel4.Controls.Add(this.textHeadCharTimeReport);
			this.panel4.Controls.Add(this.label31);
			this.panel4.Location = new System.Drawing.Point(3, 389);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(409, 229);
			this.panel4.TabIndex = 4;
			// 
			// labelGyomuTimeSample
			// 
			this.labelGyomuTimeSample.AutoSize = true;
			this.labelGyomuTimeSample.Location = new System.Drawing.Point(184, 205);
			this.labelGyomuTimeSample.Name = "labelGyomuTimeSample";
			this.labelGyomuTimeSample.Size = new System.Drawing.Size(43, 12);
			this.labelGyomuTimeSample.TabIndex = 15;
			this.labelGyomuTimeSample.Text = "サンプル";
			this.labelGyomuTimeSample.Visible = false;
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Location = new System.Drawing.Point(135, 205);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(43, 12);
			this.label50.TabIndex = 14;
			this.label50.Text = "サンプル";
			this.label50.Visible = false;
			// 
			// textOverTimeFormat
			// 
			this.textOverTimeFormat.Location = new System.Drawing.Point(172, 161);
			this.textOverTimeFormat.Name = "textOverTimeFormat";
			this.textOverTimeFormat.Size = new System.Drawing.Size(177, 19);
			this.textOverTimeFormat.TabIndex = 12;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(68, 165);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(87, 12);
			this.label44.TabIndex = 11;
			this.label44.Text = "残業時間の書式";
			// 
			// textNormalTimeFormat
			// 
			this.textNormalTimeFormat.Location = new System.Drawing.Point(172, 136);
			this.textNormalTimeFormat.Name = "textNormalTimeFormat";
			this.textNormalTimeFormat.Size = new System.Drawing.Size(177, 19);
			this.textNormalTimeFormat.TabIndex = 10;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(68, 140);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(87, 12);
			this.label38.TabIndex = 9;
			this.label38.Text = "業務時間の書式";
			// 
			// checkOutputOvertimeZero
			// 
			this.checkOutputOvertimeZero.AutoSize = true;
			this.checkOutputOvertimeZero.Location = new System.Drawing.Point(137, 186);
			this.checkOutputOvertimeZero.Name = "checkOutputOvertimeZero";
			this.checkOutputOvertimeZero.Size = new System.Drawing.Size(212, 16);
			this.checkOutputOvertimeZero.TabIndex = 13;
			this.checkOutputOvertimeZero.Text = "残業時間が0の場合も残業時間を表示";
			this.checkOutputOvertimeZero.UseVisualStyleBackColor = true;
			// 
			// textTimeSpaceChar
			// 
			this.textTimeSpaceChar.Location = new System.Drawing.Point(270, 111);
			this.textTimeSpaceChar.Name = "textTimeSpaceChar";
			this.textTimeSpaceChar.Size = new System.Drawing.Size(79, 19);
			this.textTimeSpaceChar.TabIndex = 8;
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(68, 114);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(183, 12);
			this.label37.TabIndex = 7;
			this.label37.Text = "業務名と業務時間の間を埋める文字";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(68, 89);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(184, 12);
			this.label36.TabIndex = 5;
			this.label36.Text = "行頭から業務時間までの最小文字数";
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(68, 64);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(196, 12);
			this.label35.TabIndex = 3;
			this.label35.Text = "業務名から業務時間までの最小文字数";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(68, 12);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(99, 12);
			this.label32.TabIndex = 1;
			this.label32.Text = "業務名の行頭文字";
			// 
			// textHeadCharTimeReport
			// 
			this.textHeadCharTimeReport.AcceptsReturn = true;
			this.textHeadCharTimeReport.Location = new System.Drawing.Point(172, 9);
			this.textHeadCharTimeReport.Multiline = true;
			this.textHeadCharTimeReport.Name = "textHeadCharTimeReport";
			this.textHeadCharTimeReport.Size = new System.Drawing.Size(177, 47);
			this.textHeadCharTimeReport.TabIndex = 2;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(12, 12);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(53, 12);
			this.label31.TabIndex = 0;
			this.label31.Text = "時間報告";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.label45);
			this.panel5.Controls.Add(this.label33);
			this.panel5.Controls.Add(this.textHeadCharGyomuContent);
			this.panel5.Controls.Add(this.label34);
			this.panel5.Location = new System.Drawing.Point(3, 624);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(409, 82);
			this.panel5.TabIndex = 5;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(68, 12);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(99, 12);
			this.label33.TabIndex = 1;
			this.label33.Text = "業務名の行頭文字";
			// 
			// textHeadCharGyomuContent
			// 
			this.textHeadCharGyomuContent.AcceptsReturn = true;
			this.textHeadCharGyomuContent.Location = new System.Drawing.Point(172, 9);
			this.textHeadCharGyomuContent.Multiline = true;
			this.textHeadCharGyomuContent.Name = "textHeadCharGyomuContent";
			this.textHeadCharGyomuContent.Size = new System.Drawing.Size(177, 55);
			this.textHeadCharGyomuContent.TabIndex = 2;
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.Location = new System.Drawing.Point(12, 12);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(53, 12);
			this.label34.TabIndex = 0;
			this.label34.Text = "業務内容";
			// 
			// num_tab_char
			// 
			this.num_tab_char.Location = new System.Drawing.Point(154, 175);
			this.num_tab_char.Name = "num_tab_char";
			this.num_tab_char.Size = new System.Drawing.Size(86, 19);
			this.num_tab_char.TabIndex = 8;
			// 
			// num_gyomu_indent
			// 
			this.num_gyomu_indent.Location = new System.Drawing.Point(154, 149);
			this.num_gyomu_indent.Name = "num_gyomu_indent";
			this.num_gyomu_indent.Size = new System.Drawing.Size(86, 19);
			this.num_gyomu_indent.TabIndex = 6;
			// 
			// num_base_indent
			// 
			this.num_base_indent.Location = new System.Drawing.Point(154, 122);
			this.num_base_indent.Name = "num_base_indent";
			this.num_base_indent.Size = new System.Drawing.Size(86, 19);
			this.num_base_indent.TabIndex = 4;
			// 
			// num_hour_template
			// 
			this.num_hour_template.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.num_hour_template.DecimalPlaces = 2;
			this.num_hour_template.Enabled = false;
			this.num_hour_template.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.num_hour_template.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
			this.num_hour_template.Location = new System.Drawing.Point(71, 122);
			this.num_hour_template.Name = "num_hour_template";
			this.num_hour_template.Size = new System.Drawing.Size(86, 19);
			this.num_hour_template.TabIndex = 6;
			this.num_hour_template.ValueChanged += new System.EventHandler(this.num_hour_template_ValueChanged);
			// 
			// num_overtime_reset_day
			// 
			this.num_overtime_reset_day.Location = new System.Drawing.Point(167, 10);
			this.num_overtime_reset_day.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.num_overtime_reset_day.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.num_overtime_reset_day.Name = "num_overtime_reset_day";
			this.num_overtime_reset_day.Size = new System.Drawing.Size(86, 19);
			this.num_overtime_reset_day.TabIndex = 1;
			this.num_overtime_reset_day.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// numCharCountHeadToTime
			// 
			this.numCharCountHeadToTime.Location = new System.Drawing.Point(270, 87);
			this.numCharCountHeadToTime.Name = "numCharCountHeadToTime";
			this.numCharCountHeadToTime.Size = new System.Drawing.Size(79, 19);
			this.numCharCountHeadToTime.TabIndex = 6;
			// 
			// numSpaceNameToTime
			// 
			this.numSpaceNameToTime.Location = new System.Drawing.Point(270, 62);
			this.numSpaceNameToTime.Name = "numSpaceNameToTime";
			this.numSpaceNameToTime.Size = new System.Drawing.Size(79, 19);
			this.numSpaceNameToTime.TabIndex = 4;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(12, 34);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(134, 24);
			this.label45.TabIndex = 3;
			this.label45.Text = "インデントごとの行頭文字を\r\n改行で区切って入力します";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(12, 32);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(134, 24);
			this.label46.TabIndex = 16;
			this.label46.Text = "インデントごとの行頭文字を\r\n改行で区切って入力します";
			// 
			// ConfigDlg
			// 
			this.AcceptButton = this.ok_btn;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancel_btn;
			this.ClientSize = new System.Drawing.Size(485, 337);
			this.Controls.Add(this.tabPage6);
			this.Controls.Add(this.cancel_btn);
			this.Controls.Add(this.ok_btn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigDlg";
			this.Text = "環境設定";
			this.Shown += new System.EventHandler(this.ConfigDlg_Shown);
			this.tabPage6.ResumeLayout(false);
			this.EditConfig.ResumeLayout(false);
			this.EditConfig.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.RestConfig.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.OvertimeConfig.ResumeLayout(false);
			this.OvertimeConfig.PerformLayout();
			this.tabFeedConf.ResumeLayout(false);
			this.tabFeedConf.PerformLayout();
			this.MailConfig.ResumeLayout(false);
			this.MailConfig.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).EndInit();
			this.FormatConfig.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_tab_char)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_gyomu_indent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_base_indent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_hour_template)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_overtime_reset_day)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCharCountHeadToTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSpaceNameToTime)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Button cancel_btn;
		private System.Windows.Forms.Button ok_btn;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.TabControl tabPage6;
		private System.Windows.Forms.TabPage EditConfig;
		private System.Windows.Forms.Button btn_gyomu_refer;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox text_head_chars;
		private NippoNumericUpDown num_tab_char;
		private System.Windows.Forms.Label label4;
		private NippoNumericUpDown num_gyomu_indent;
		private NippoNumericUpDown num_base_indent;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TabPage RestConfig;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btn_template_edit;
		private NippoNumericUpDown num_hour_template;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btn_template_del;
		private System.Windows.Forms.Button btn_template_add;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox text_template;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListBox list_template;
		private System.Windows.Forms.TabPage OvertimeConfig;
		private NippoNumericUpDown num_overtime_reset_day;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button btn_addr_overtime_20h;
		private System.Windows.Forms.Button btn_overtime_addr_10h;
		private System.Windows.Forms.CheckBox chk_forenoon;
		private System.Windows.Forms.CheckBox chk_afternoon;
		private System.Windows.Forms.TextBox text_gyomu_file;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TabPage tabFeedConf;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox text_redmineAccessKey;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox textFeeds;
		private System.Windows.Forms.TabPage MailConfig;
		private System.Windows.Forms.TextBox textSmtpServer;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textFromAddr;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox textFromName;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.NumericUpDown numSmtpPort;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox textCertPassword;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textCertUserName;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textIssuesUrl;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TabPage FormatConfig;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox textSubject;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox textBodyTitle;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label labelSubjectSample;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.CheckBox checkTotalTimeOutput;
		private System.Windows.Forms.TextBox textHeaderOther;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox textHeaderNextSchedule;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.TextBox textHeaderGyomuContent;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox textHeaderTimeReport;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TextBox textTailOther;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox textTailNextSchedule;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox textTailGyomuContent;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textTailTimeReport;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelGyomuTimeSample;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.TextBox textOverTimeFormat;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox textNormalTimeFormat;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox checkOutputOvertimeZero;
		private System.Windows.Forms.TextBox textTimeSpaceChar;
		private System.Windows.Forms.Label label37;
		private NippoNumericUpDown numCharCountHeadToTime;
		private System.Windows.Forms.Label label36;
		private NippoNumericUpDown numSpaceNameToTime;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textHeadCharTimeReport;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textHeadCharGyomuContent;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label45;
	}
}
