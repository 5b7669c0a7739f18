/*
 * One page of a setup wizard: the caller sets the page properties, shows the page modally, and
 * reads DialogResult plus StringResult or NumberResult. On Load the properties are copied into the
 * controls, and only the input control that matches DlgType is shown. Next closes with OK, Back
 * with Cancel, and a confirmed quit with Abort, which the caller treats as forward, back and stop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NippoEnvironment.Wizard {
    // --WizardDlg--
    public partial class WizardDlg: Form {

        /// <summary>
        /// PASSWORD, TEXT_SINGLE and TEXT_MULTI share one text box, NUMBER uses the numeric box,
        /// and NOINPUT shows neither.
        /// </summary>
        public enum InputType { NOINPUT, TEXT_SINGLE, TEXT_MULTI, PASSWORD, NUMBER };

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelConfName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textForSingleText = new System.Windows.Forms.TextBox();
            this.btnRefer = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown1 ) ).BeginInit();
            this.SuspendLayout();
            // 
            // btnPrev
            // 
            this.btnPrev.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnPrev.Location = new System.Drawing.Point( 207, 227 );
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size( 75, 23 );
            this.btnPrev.TabIndex = 0;
            this.btnPrev.Text = "戻る";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new System.EventHandler( this.btnPrev_Click );
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point( 288, 227 );
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size( 75, 23 );
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler( this.btnNext_Click );
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point( 384, 227 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // labelConfName
            // 
            this.labelConfName.AutoSize = true;
            this.labelConfName.Font = new System.Drawing.Font( "MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 128 ) ) );
            this.labelConfName.Location = new System.Drawing.Point( 13, 13 );
            this.labelConfName.Name = "labelConfName";
            this.labelConfName.Size = new System.Drawing.Size( 49, 13 );
            this.labelConfName.TabIndex = 3;
            this.labelConfName.Text = "設定名";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point( 13, 40 );
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size( 29, 12 );
            this.labelDescription.TabIndex = 4;
            this.labelDescription.Text = "説明";
            // 
            // textForSingleText
            // 
            this.textForSingleText.Location = new System.Drawing.Point( 15, 126 );
            this.textForSingleText.Name = "textForSingleText";
            this.textForSingleText.Size = new System.Drawing.Size( 381, 19 );
            this.textForSingleText.TabIndex = 5;
            // 
            // btnRefer
            // 
            this.btnRefer.Location = new System.Drawing.Point( 402, 124 );
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size( 57, 23 );
            this.btnRefer.TabIndex = 6;
            this.btnRefer.Text = "参照";
            this.btnRefer.UseVisualStyleBackColor = true;
            this.btnRefer.Visible = false;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point( 15, 126 );
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size( 120, 19 );
            this.numericUpDown1.TabIndex = 7;
            // 
            // WizardDlg
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnPrev;
            this.ClientSize = new System.Drawing.Size( 471, 262 );
            this.ControlBox = false;
            this.Controls.Add( this.numericUpDown1 );
            this.Controls.Add( this.btnRefer );
            this.Controls.Add( this.textForSingleText );
            this.Controls.Add( this.labelDescription );
            this.Controls.Add( this.labelConfName );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnNext );
            this.Controls.Add( this.btnPrev );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "日報作成ツール";
            this.Load += new System.EventHandler( this.WizardDlg_Load );
            ( (System.ComponentModel.ISupportInitialize)( this.numericUpDown1 ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Button btnPrev;
        private Button btnNext;
        private Button btnCancel;
        private Label labelConfName;
        private Label labelDescription;
        private TextBox textForSingleText;
        private Button btnRefer;
        private NumericUpDown numericUpDown1;

        /// <summary>
        /// Holds every input control whose visibility Load switches; a new input control must be
        /// added here to be hidden on other page types.
        /// </summary>
        private Control[] inputUiList;
        /// <summary>
        /// Read after the dialog has closed.
        /// </summary>
        public string StringResult {
            get { return textForSingleText.Text; }
        }
        public int NumberResult {
            // The decimal value is truncated to int.
            get { return (int)numericUpDown1.Value; }
        }

        /// <summary>
        /// These page properties are read only in Load, so they must be set before the dialog is
        /// shown.
        /// </summary>
        string m_InitialText;
        public string InitialText {
            get { return m_InitialText; }
            set { m_InitialText = value; }
        }

        int m_InitialValue;
        public int InitialValue {
            get { return m_InitialValue; }
            set { m_InitialValue = value; }
        }
        InputType m_DlgType;
        public InputType DlgType {
            get { return m_DlgType; }
            set { m_DlgType = value; }
        }
        bool m_FirstPage;
        public bool FirstPage {
            get { return m_FirstPage; }
            set { m_FirstPage = value; }
        }
        bool m_LastPage;
        public bool LastPage {
            get { return m_LastPage; }
            set { m_LastPage = value; }
        }
        string m_ConfName;
        public string ConfName {
            get { return m_ConfName; }
            set { m_ConfName = value; }
        }
        string m_Description;
        public string Description {
            get { return m_Description; }
            set { m_Description = value; }
        }

        public WizardDlg() {
            InitializeComponent();
            inputUiList = new Control[]{
                textForSingleText,
                numericUpDown1
            };
            this.Text = "mindbook";
        }

        private void WizardDlg_Load( object sender, EventArgs e ) {
            labelConfName.Text = ConfName;
            labelDescription.Text = Description;
            Control curControl = getTargetInputUi();
            foreach( Control ctrl in inputUiList ) {
                ctrl.Visible = ctrl == curControl;
            }
            textForSingleText.Text = InitialText;
            // InitialValue must lie within the NumericUpDown's range, which the designer leaves at
            // the default 0 to 100; other values make this assignment throw.
            numericUpDown1.Value = InitialValue;
            textForSingleText.UseSystemPasswordChar = DlgType == InputType.PASSWORD;
            // Multi-line mode also accepts Return, so Enter adds a line instead of pressing the
            // AcceptButton, Next.
            textForSingleText.Multiline = DlgType == InputType.TEXT_MULTI;
            textForSingleText.AcceptsReturn = DlgType == InputType.TEXT_MULTI;
            textForSingleText.Height = DlgType == InputType.TEXT_MULTI ? 60 : 25;
            // The first page cannot go back, and on the last page the forward button reads as
            // completion.
            btnPrev.Enabled = !FirstPage;
            btnNext.Text = LastPage ? "完了" : "次へ";
            // Focus goes to the shown input control, or to Next on pages without input.
            if( null != curControl) {
                ActiveControl = curControl;
            }
            else {
                ActiveControl = btnNext;
            }
        }
        /// <summary>
        /// Maps DlgType to the control to show; null means the page has no input.
        /// </summary>
        private Control getTargetInputUi() {
            switch( DlgType ) {
                case InputType.NOINPUT:
                    return null;
                case InputType.NUMBER:
                    return numericUpDown1;
                case InputType.PASSWORD:
                case InputType.TEXT_SINGLE:
                case InputType.TEXT_MULTI:
                    return textForSingleText;
            }
            return null;
        }
        /// <summary>
        /// Quitting requires Yes in the confirmation; on No the dialog stays open.
        /// </summary>
        private void confirmAbort() {
            string title = "mindbook";
            if( MessageBox.Show( "設定を中断しますか", title, System.Windows.Forms.MessageBoxButtons.YesNo ) == System.Windows.Forms.DialogResult.Yes ) {
                DialogResult = System.Windows.Forms.DialogResult.Abort;
                Close();
            }
        }
        private void btnCancel_Click( object sender, EventArgs e ) {
            confirmAbort();
        }
        private void btnNext_Click( object sender, EventArgs e ) {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Also reached by Escape, since btnPrev is the CancelButton.
        /// </summary>
        private void btnPrev_Click( object sender, EventArgs e ) {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
