using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace StickyNotes
{
    /// <summary>
    /// ヘルプ(HTML)を表示する画面
    /// </summary>
    public class HtmlViewerForm : Form
    {
        WebBrowser browser;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="htmlPath">表示するHTMLファイルのパス</param>
        public HtmlViewerForm(string htmlPath)
        {
            browser = new WebBrowser();
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
            ClientSize = new Size(640, 480);
            Text = "ヘルプ";
            OpenPage(htmlPath);
        }

        /// <summary>
        /// 別のページを開く
        /// </summary>
        /// <param name="htmlPath">表示するHTMLファイルのパス</param>
        public void OpenPage(string htmlPath)
        {
            // This runs on the help thread, where an exception would end the process: a page that
            // cannot be opened leaves the window blank.
            try
            {
                browser.Navigate(new Uri(Path.GetFullPath(htmlPath.Replace('\\', Path.DirectorySeparatorChar))));
            }
            catch (Exception)
            {
            }
        }
    }
}
