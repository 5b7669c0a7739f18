using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using NippoEnvironment;

namespace FeedReader
{
    /// <summary>
    /// フィード(RSS 2.0 / Atom)やRedmineのチケットを読み込み、選んだ項目をテキストに挿入するダイアログ
    /// </summary>
    public class FeedReaderDialog : Form
    {
        /// <summary>
        /// フィードの1項目
        /// </summary>
        public class FeedEntry
        {
            public string Title;
            public string Link;
        }

        bool redmine;
        ComboBox comboFeeds;
        ListView listEntries;

        /// <summary>
        /// Private, so dialogs are made only through ShowFor. urls may be empty.
        /// </summary>
        FeedReaderDialog(List<string> urls, bool redmine)
        {
            this.redmine = redmine;
            comboFeeds = new ComboBox();
            listEntries = new ListView();
            Button load = new Button();
            Button ok = new Button();
            Button cancel = new Button();
            SuspendLayout();

            comboFeeds.Location = new Point(12, 12);
            comboFeeds.Width = 400;
            comboFeeds.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboFeeds.DropDownStyle = ComboBoxStyle.DropDownList;
            comboFeeds.Items.AddRange(urls.ToArray());
            // With no URLs nothing is selected, and load_Click then returns right after clearing
            // the list.
            if (comboFeeds.Items.Count > 0)
            {
                comboFeeds.SelectedIndex = 0;
            }
            load.Text = "読み込み";
            load.Location = new Point(420, 11);
            load.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            load.Click += new EventHandler(load_Click);
            listEntries.Location = new Point(12, 42);
            listEntries.Size = new Size(483, 260);
            listEntries.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listEntries.View = View.Details;
            listEntries.CheckBoxes = true;
            listEntries.FullRowSelect = true;
            listEntries.Columns.Add("タイトル", 240);
            listEntries.Columns.Add("リンク", 220);
            ok.Text = "挿入";
            ok.Location = new Point(339, 310);
            ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Clicking a button that has a DialogResult closes the modal dialog, and ShowDialog
            // returns that result.
            ok.DialogResult = DialogResult.OK;
            cancel.Text = "キャンセル";
            cancel.Location = new Point(420, 310);
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { comboFeeds, load, listEntries, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(507, 344);
            StartPosition = FormStartPosition.CenterParent;
            Text = redmine ? "Redmineのチケット" : "フィードの読み込み";
            ResumeLayout(false);
        }

        /// <summary>
        /// ダイアログを表示して、選ばれた項目をテキストのキャレット位置に挿入する
        /// </summary>
        /// <param name="config">環境設定(フィードのURL、RedmineのURLとアクセスキー)</param>
        /// <param name="target">挿入先</param>
        /// <param name="redmine">Redmineのチケットを読み込むか</param>
        public static void ShowFor(Config config, NippoTextCtrl target, bool redmine)
        {
            List<string> urls = new List<string>();
            if (redmine)
            {
                // The trailing slash is trimmed before the suffix is added, so "issues/" and
                // "issues" both give "issues.atom?key=...". The key is percent-escaped, so a key
                // "a b" becomes "a%20b".
                urls.Add(config.strIssuesUrl.TrimEnd('/') + ".atom?key=" + Uri.EscapeDataString(config.strRedmineAccessKey));
            }
            else
            {
                // strFeeds holds one URL per line. Trim removes a trailing '\r' from CRLF text,
                // and blank lines are dropped.
                urls.AddRange(config.strFeeds.Split('\n').Select(url => url.Trim()).Where(url => url != ""));
            }
            using (FeedReaderDialog dialog = new FeedReaderDialog(urls, redmine))
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // SelectedText replaces any selection, or inserts at the caret when nothing is
                    // selected.
                    target.SelectedText = dialog.GetInsertText();
                }
            }
        }

        /// <summary>
        /// フィードを読み込む
        /// </summary>
        public static List<FeedEntry> LoadFeed(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return ParseFeed(client.DownloadString(url));
            }
        }

        /// <summary>
        /// RSS 2.0 または Atom の項目を取り出す
        /// </summary>
        public static List<FeedEntry> ParseFeed(string xml)
        {
            // Malformed XML throws here. load_Click catches it and shows the message.
            XDocument doc = XDocument.Parse(xml);
            XNamespace atom = "http://www.w3.org/2005/Atom";
            // Only a root feed element in the Atom namespace is read as Atom. Any other document
            // is searched for RSS item elements.
            if (doc.Root.Name == atom + "feed")
            {
                return doc.Root.Elements(atom + "entry").Select(entry => new FeedEntry
                {
                    Title = (string)entry.Element(atom + "title"),
                    Link = entry.Elements(atom + "link").Select(link => (string)link.Attribute("href")).FirstOrDefault()
                }).ToList();
            }
            // Only item elements with no namespace match, at any depth.
            return doc.Descendants("item").Select(item => new FeedEntry
            {
                Title = (string)item.Element("title"),
                Link = (string)item.Element("link")
            }).ToList();
        }

        /// <summary>
        /// 挿入する文字列(1項目につきタイトルとリンクの2行)
        /// </summary>
        public static string MakeInsertText(IEnumerable<FeedEntry> entries, bool redmine)
        {
            StringBuilder text = new StringBuilder();
            foreach (FeedEntry entry in entries)
            {
                string title = entry.Title;
                if (redmine && entry.Link != null)
                {
                    // A Redmine issue link ends with the issue number.
                    title = "#" + entry.Link.TrimEnd('/').Split('/').Last() + " " + title;
                }
                // A null Title or Link appends nothing and leaves an empty line. Lines end with
                // "\n" only.
                text.Append(title).Append("\n").Append(entry.Link).Append("\n");
            }
            return text.ToString();
        }

        string GetInsertText()
        {
            return MakeInsertText(listEntries.CheckedItems.Cast<ListViewItem>().Select(item => (FeedEntry)item.Tag), redmine);
        }

        void load_Click(object sender, EventArgs e)
        {
            // The list is cleared before loading, so a failed download or parse leaves it empty
            // rather than showing the previous feed.
            listEntries.Items.Clear();
            if (comboFeeds.SelectedItem == null)
            {
                return;
            }
            try
            {
                foreach (FeedEntry entry in LoadFeed((string)comboFeeds.SelectedItem))
                {
                    ListViewItem item = new ListViewItem(entry.Title);
                    item.SubItems.Add(entry.Link);
                    // The entry is kept in Tag, and GetInsertText reads it back from the checked
                    // items.
                    item.Tag = entry;
                    listEntries.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "フィードを読み込めませんでした\n" + ex.Message);
            }
        }
    }
}
