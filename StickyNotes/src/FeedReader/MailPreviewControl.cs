/*
 * Shows a generated mail as read-only rich text, paints in red the lines that match a chosen data
 * item, and scrolls them into view when needed. A MailGenerator must be assigned through Generator
 * before RenderMailText runs, because each render asks it for the full line list and rebuilds the
 * text from scratch. Links in the text open only on Ctrl+click; a plain click shows a short hint
 * tooltip instead. ClearPreview empties the box and leaves the generator as it is.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.ComponentModel;
using System.Drawing;
using NippoEnvironment;
using System;

namespace FeedReader {
    public class MailPreviewControl : UserControl {
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.ToolTip toolTip;

        MailGenerator _mailGen;
        /// <summary>
        /// Read by every RenderMailText call, so it has to be set first.
        /// </summary>
        public MailGenerator Generator {
            get {
                return _mailGen;
            }
            set {
                _mailGen = value;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.textPreview = new System.Windows.Forms.RichTextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // textPreview
            // 
            this.textPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPreview.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textPreview.Location = new System.Drawing.Point(0, 0);
            this.textPreview.Margin = new System.Windows.Forms.Padding(0);
            this.textPreview.Name = "textPreview";
            this.textPreview.ReadOnly = true;
            this.textPreview.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.textPreview.Size = new System.Drawing.Size(304, 294);
            this.textPreview.TabIndex = 1;
            this.textPreview.Text = "";
            this.textPreview.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.textPreview_LinkClicked);
            // 
            // PreviewCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textPreview);
            this.Name = "PreviewCtrl";
            this.Size = new System.Drawing.Size(304, 294);
            this.ResumeLayout(false);

        }
        #endregion

        RichTextBox textPreview;

        public MailPreviewControl() {
            InitializeComponent();
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            textPreview.LanguageOption = RichTextBoxLanguageOptions.UIFonts;
        }

        /// <summary>
        /// Appends each line at the end of the box and sets the colour before insertion, so the
        /// colour applies to the inserted text only. A line is marked when its datatype equals
        /// type. For WORKS_DETAIL and WORKS_TITLE the line must also carry index idx, so idx -1
        /// marks none of them, and NOTHING marks nothing. If several lines match, the last one sets
        /// markPos.
        /// </summary>
        public void RenderMailText(NippoData2.NippoDataItems type, int idx) {
            // The reader's zoom is held here and put back after the rebuild, so renders keep it.
            float zoom = textPreview.ZoomFactor;
            textPreview.ZoomFactor = 1.0f;
            int markPos = 0;
            int markLen = 0;

            List<MailLineInfo> lines = Generator.GenerateMailTextArray();
            textPreview.Text = "";
            foreach (MailLineInfo line in lines) {
                // Collapsing the selection at the end makes the SelectedText assignment below act
                // as an append.
                textPreview.SelectionStart = System.Math.Max(textPreview.TextLength, 0);
                textPreview.SelectionLength = 0;

                bool isIndexed = (type == NippoData2.NippoDataItems.WORKS_DETAIL) || (type == NippoData2.NippoDataItems.WORKS_TITLE);
                if (type != NippoData2.NippoDataItems.NOTHING &&
                    type == line.datatype && (
                    !isIndexed || (isIndexed && idx != -1 && idx == line.index)
                    )) {
                    markPos = textPreview.TextLength;
                    markLen = line.linestr.Length;

                    //・対象キャレットを赤く
                    textPreview.SelectionColor = Color.Red;
                } else {
                    textPreview.SelectionColor = Color.Black;
                }

                // Empty lines add no text, so a marked empty line leaves markLen at 0.
                if (line.linestr.Length > 0) {
                    textPreview.SelectedText = line.linestr;
                }
            }
            textPreview.ZoomFactor = zoom;

            //・表示中なら移動の必要無し
            int firstVisibleCharIdx = textPreview.GetCharIndexFromPosition(new Point(0, 0));
            // The character indices at the top-left and bottom-right corners bound the visible
            // range.
            int lastVisibleCharIdx = textPreview.GetCharIndexFromPosition(new Point(textPreview.Width, textPreview.Height));

            //・少しスクロールすればまるごと見れる時は移動先表示
            if (firstVisibleCharIdx <= markPos && markPos <= lastVisibleCharIdx ||
                firstVisibleCharIdx <= (markPos + markLen) && (markPos + markLen) <= lastVisibleCharIdx
                ) {
                return;
            }

            // Also returns when the mark covers a view edge. With a long mark at 100..500 and a
            // view of 120..300, neither end of the mark is visible, yet 120 lies inside it.
            if (markPos <= firstVisibleCharIdx && firstVisibleCharIdx <= (markPos + markLen) ||
                markPos <= lastVisibleCharIdx && lastVisibleCharIdx <= (markPos + markLen)
                ) {
                return;
            }

            // Otherwise the start of the mark is scrolled into view. With no match, markPos is
            // still 0, so this goes to the top.
            textPreview.Select(markPos, 0);
            textPreview.ScrollToCaret();
        }

        public void ClearPreview() {
            textPreview.Clear();
        }

        private void textPreview_LinkClicked(object sender, LinkClickedEventArgs e) {
            // Ctrl+click hands the link text to Process.Start; any other click only explains that.
            if ((ModifierKeys & Keys.Control) != 0) {
                Process.Start(e.LinkText);
            } else {
                Point p = Control.MousePosition;
                // The tooltip is shown on Parent, so the screen mouse position is converted to
                // Parent's client coordinates.
                Point pt = Parent.PointToClient(p);

                toolTip.Show("Ctrlキーを押しながらクリックするとリンクを開きます", Parent, pt, 1000);   // 1秒で自動で閉じる
            }
        }


    }
}
