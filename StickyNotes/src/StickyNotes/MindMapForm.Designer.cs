namespace StickyNotes
{
    partial class MindMapForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.button_print = new System.Windows.Forms.Button();
            this.comboBoxWork = new System.Windows.Forms.ComboBox();
            this.workDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timer_save = new System.Windows.Forms.Timer(this.components);
            this.button_newMindMap = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.workDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.button_print);
            this.flowLayoutPanel1.Controls.Add(this.comboBoxWork);
            this.flowLayoutPanel1.Controls.Add(this.button_newMindMap);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Font = new System.Drawing.Font("Yu Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(630, 35);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // button_print
            // 
            this.button_print.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_print.Location = new System.Drawing.Point(3, 3);
            this.button_print.Name = "button_print";
            this.button_print.Size = new System.Drawing.Size(124, 28);
            this.button_print.TabIndex = 0;
            this.button_print.Text = "画像として保存";
            this.button_print.UseVisualStyleBackColor = true;
            this.button_print.Click += new System.EventHandler(this.button_print_Click);
            // 
            // comboBoxWork
            // 
            this.comboBoxWork.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.workDataBindingSource, "ID", true));
            this.comboBoxWork.DataSource = this.workDataBindingSource;
            this.comboBoxWork.DisplayMember = "WorkName";
            this.comboBoxWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWork.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxWork.FormattingEnabled = true;
            this.comboBoxWork.Location = new System.Drawing.Point(133, 3);
            this.comboBoxWork.Name = "comboBoxWork";
            this.comboBoxWork.Size = new System.Drawing.Size(247, 28);
            this.comboBoxWork.TabIndex = 1;
            this.comboBoxWork.ValueMember = "ID";
            this.comboBoxWork.SelectedIndexChanged += new System.EventHandler(this.comboBoxWork_SelectedIndexChanged);
            // 
            // workDataBindingSource
            // 
            this.workDataBindingSource.DataSource = typeof(NippoEnvironment.WorkData);
            // 
            // timer_save
            // 
            this.timer_save.Interval = 5000;
            this.timer_save.Tick += new System.EventHandler(this.timer_save_Tick);
            // 
            // button_newMindMap
            // 
            this.button_newMindMap.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_newMindMap.Location = new System.Drawing.Point(386, 3);
            this.button_newMindMap.Name = "button_newMindMap";
            this.button_newMindMap.Size = new System.Drawing.Size(79, 28);
            this.button_newMindMap.TabIndex = 2;
            this.button_newMindMap.Text = "新規作成";
            this.button_newMindMap.UseVisualStyleBackColor = true;
            this.button_newMindMap.Click += new System.EventHandler(this.button_newMindMap_Click);
            // 
            // MindMapForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(630, 472);
            this.Controls.Add(this.flowLayoutPanel1);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.Name = "MindMapForm";
            this.Text = "マインドマップ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MindMapForm_FormClosingConfirm);
            this.Load += new System.EventHandler(this.MindMapForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.workDataBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button button_print;
        private System.Windows.Forms.Timer timer_save;
        private System.Windows.Forms.ComboBox comboBoxWork;
        private System.Windows.Forms.BindingSource workDataBindingSource;
        private System.Windows.Forms.Button button_newMindMap;
    }
}
