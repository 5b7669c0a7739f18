using System;
using System.Drawing;
using System.Windows.Forms;
using NippoEnvironment;
using FeedReader;

namespace StickyNotes
{
    /// <summary>
    /// 日報メールのプレビュー画面
    /// </summary>
    public class MailForm : Form
    {
        /// <summary>
        /// メール送信要求のイベントデータ
        /// </summary>
        public class MailSendEventArgs : EventArgs
        {
            /// <summary>
            /// 重要度「高」で送る
            /// </summary>
            public bool Important;
            /// <summary>
            /// 送信できたか（送信した側が設定する）
            /// </summary>
            public bool Sent;
        }

        public delegate void MailSendHandler(object sender, MailSendEventArgs e);

        /// <summary>
        /// 送信ボタンが押された時のイベント
        /// </summary>
        public event MailSendHandler MailSend;

        MailPreviewControl preview;
        Panel panelSend;
        CheckBox chkImportant;
        Button btnSend;

        /// <summary>
        /// 送信できる画面か（false: プレビューのみ）
        /// </summary>
        public bool saveMode
        {
            // Hiding the panel removes the send button and the importance box, leaving a
            // preview-only window.
            get { return panelSend.Visible; }
            set { panelSend.Visible = value; }
        }

        public MailForm()
        {
            preview = new MailPreviewControl();
            panelSend = new Panel();
            chkImportant = new CheckBox();
            btnSend = new Button();
            SuspendLayout();

            chkImportant.Text = "重要";
            chkImportant.Location = new Point(8, 8);
            chkImportant.AutoSize = true;
            btnSend.Text = "送信";
            btnSend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSend.Location = new Point(226, 4);
            btnSend.Click += new EventHandler(btnSend_Click);
            panelSend.Dock = DockStyle.Bottom;
            panelSend.Height = 32;
            panelSend.Controls.Add(chkImportant);
            panelSend.Controls.Add(btnSend);
            preview.Dock = DockStyle.Fill;

            Controls.Add(preview);
            // The preview is added before the panel so the panel is docked first and takes the
            // bottom 32 pixels, leaving the rest to the Fill preview; swapping the order lets the
            // preview cover the panel.
            Controls.Add(panelSend);
            ClientSize = new Size(304, 420);
            Text = "プレビュー";
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        /// <summary>
        /// 表示するメールの生成元を設定する
        /// </summary>
        public void SetMailSource(MailGenerator generator)
        {
            preview.Generator = generator;
        }

        /// <summary>
        /// メール文を作り直して、指定した項目の行を強調表示する
        /// </summary>
        public void Reload(NippoData2.NippoDataItems type, int index)
        {
            preview.RenderMailText(type, index);
        }

        void btnSend_Click(object sender, EventArgs e)
        {
            // A new args object is made on every click, so Sent always starts false and a result
            // from an earlier send cannot carry over.
            MailSendEventArgs args = new MailSendEventArgs();
            args.Important = chkImportant.Checked;
            if (MailSend != null)
            {
                MailSend(this, args);
            }
            // Only a handler sets Sent, so with no subscriber, or a failed send, no message is
            // shown.
            if (args.Sent)
            {
                MessageBox.Show(this, "メールを送信しました");
            }
        }
    }
}
