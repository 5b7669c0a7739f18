/*
 * Tests the feed reader dialog against a small local HTTP server that answers one request and
 * reports the path it was asked for. Serve starts that server, and PickAll drives the dialog: it
 * loads the feed, checks every listed entry, then accepts. Each test opens the dialog modally
 * while a FormDriver.Answer timer is active, so the dialog is answered as soon as it becomes
 * visible. The assertions then check the requested path and the text written into the
 * NippoTextCtrl.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FeedReader;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class FeedReaderTests
    {
        const string Rss = "<?xml version=\"1.0\"?><rss version=\"2.0\"><channel><title>t</title>" +
            "<item><title>リリース 1.2</title><link>http://example.jp/r/12</link></item>" +
            "<item><title>障害報告</title><link>http://example.jp/r/13</link></item></channel></rss>";
        const string Atom = "<?xml version=\"1.0\"?><feed xmlns=\"http://www.w3.org/2005/Atom\"><title>issues</title>" +
            "<entry><title>Bug #42 (New): ログが出ない</title><link href=\"http://example.jp/redmine/issues/42\"/></entry></feed>";

        /// <summary>
        /// Serves body once at a local address and returns that address and the path asked for.
        /// </summary>
        static string Serve(string body, Action<string> asked)
        {
            // Binding to port 0 lets the operating system pick a free port. The probe is stopped
            // straight away so that HttpListener can take the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The thread answers exactly one request. IsBackground lets the test process end even
            // if no request ever arrives.
            new Thread(() =>
            {
                var context = listener.GetContext();
                // RawUrl is the path plus any query, such as "/feed.xml" or
                // "/redmine/issues.atom?key=k1", so the tests compare paths rather than full URLs.
                asked(context.Request.RawUrl);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port + "/";
        }

        static void PickAll(Form dialog)
        {
            // The order matters: loading fills the ListView, so the items exist to be checked
            // before the accept button is pressed.
            dialog.Controls.OfType<Button>().First(b => b.Text == "読み込み").PerformClick();
            foreach (ListViewItem item in dialog.Controls.OfType<ListView>().Single().Items)
            {
                item.Checked = true;
            }
            dialog.AcceptButton.PerformClick();
        }

        [Fact]
        public void TheTextMenuInsertsTheChosenFeedEntriesAtTheCaret()
        {
            string asked = null;
            var text = new NippoTextCtrl { Text = "前\n後" };
            // strFeeds starts and ends with a line break, so an empty line comes before the feed
            // URL. The assertion on asked shows that the URL is still requested.
            text.envConfig = new Config { strFeeds = "\r\n" + Serve(Rss, url => asked = url) + "feed.xml\r\n" };
            text.OnSelectFeed += (sender, e) => FeedReaderDialog.ShowFor(text.envConfig, text, false);
            // Index 2 falls right after "前\n", so the entries land between the two lines.
            text.SelectionStart = 2;
            using (FormDriver.Answer("FeedReaderDialog", PickAll))
            {
                var menu = text.ContextMenuStrip;
                // The menu click goes through the control's private handler with the menu's second
                // item. The request to the server shows that this path raised OnSelectFeed.
                FormDriver.Call(text, "editContextMenu_ItemClicked", menu, new ToolStripItemClickedEventArgs(menu.Items[1]));
            }
            Assert.Equal("/feed.xml", asked);
            // Each chosen entry is inserted as a title line followed by a link line, in feed
            // order, and ends with a line break before "後".
            Assert.Equal("前\nリリース 1.2\nhttp://example.jp/r/12\n障害報告\nhttp://example.jp/r/13\n後", text.Text);
        }

        [Fact]
        public void RedmineIssuesComeFromTheAtomFeedWithTheAccessKey()
        {
            string asked = null;
            var text = new NippoTextCtrl();
            // The issues URL ends in "redmine/issues/". The expected path
            // "/redmine/issues.atom?key=k1" shows the trailing slash is replaced by ".atom" and
            // the access key is added as a query.
            var config = new Config { strRedmineAccessKey = "k1", strIssuesUrl = Serve(Atom, url => asked = url) + "redmine/issues/" };
            using (FormDriver.Answer("FeedReaderDialog", PickAll))
            {
                // Passing true takes the issues URL from the config instead of the feed list in
                // strFeeds.
                FeedReaderDialog.ShowFor(config, text, true);
            }
            Assert.Equal("/redmine/issues.atom?key=k1", asked);
            Assert.Equal("#42 Bug #42 (New): ログが出ない\nhttp://example.jp/redmine/issues/42\n", text.Text);
        }

        [Fact]
        public void AFeedThatCannotBeLoadedIsReported()
        {
            var text = new NippoTextCtrl();
            string message = null;
            // Two answer timers are nested. The first captures the error message box text and
            // closes it with OK; the second drives the feed dialog.
            using (FormDriver.Answer("MessageBoxForm", box => { message = FormDriver.Get<string>(box, "msgbox_text"); box.DialogResult = DialogResult.OK; }))
            using (FormDriver.Answer("FeedReaderDialog", dialog =>
            {
                dialog.Controls.OfType<Button>().First(b => b.Text == "読み込み").PerformClick();
                // After the failed load the dialog is cancelled, so the text stays empty.
                dialog.CancelButton.PerformClick();
            }))
            {
                FeedReaderDialog.ShowFor(new Config { strFeeds = Serve("not xml", url => { }) }, text, false);
            }
            Assert.StartsWith("フィードを読み込めませんでした", message);
            Assert.Equal("", text.Text);
        }
    }
}
