using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class DateSelectFormTests
    {
        static readonly DateTime Day = new DateTime(2024, 5, 7);

        static NippoDBAccess MakeDb()
        {
            var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            // Day's report has two items, one with the detail 画面, plus a memo. The second report
            // falls in the previous month, so the month view of Day excludes it.
            var report = NippoDBAccessTests.Report(Day, false, NippoDBAccessTests.Work("設計", true, 8, 0, "画面"), NippoDBAccessTests.Work("会議", true, 1, 0));
            report.memos.Add("メモ");
            db.MakeNippoData(report);
            db.MakeNippoData(NippoDBAccessTests.Report(new DateTime(2024, 4, 3), false, NippoDBAccessTests.Work("調査", true, 8, 0)));
            return db;
        }

        static DateSelectForm Dialog(DateTime date)
        {
            var dialog = new DateSelectForm { CurrentConfig = new Config() };
            Select(dialog, date);
            return dialog;
        }

        static void Select(DateSelectForm dialog, DateTime date)
        {
            // The change handler is called right after the selection is set, so the list shows the
            // new date before the test reads it.
            FormDriver.Get<MonthCalendar>(dialog, "dateNippoDate").SelectionStart = date;
            FormDriver.Call(dialog, "DateNippoDateChanged", true);
        }

        static string[] Rows(DateSelectForm dialog)
        {
            // Each row becomes "date items", for example "2024/05/07 設計, 会議" under a yyyy/MM/dd
            // short-date culture.
            return FormDriver.Get<ListView>(dialog, "listNippoData").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void TheDateDialogListsTheMonthsReportsWithTheirItems()
        {
            using (new WorkingFolder())
            {
                MakeDb();
                using (var dialog = Dialog(Day))
                {
                    Assert.Equal(new[] { Day.ToShortDateString() + " 設計, 会議" }, Rows(dialog));
                    Assert.True(FormDriver.Get<Button>(dialog, "btn_openData").Enabled);
                    Assert.True(FormDriver.Get<Button>(dialog, "btn_delete").Enabled);
                    // A date that already has a report cannot get a new one.
                    Assert.False(FormDriver.Get<Button>(dialog, "btn_newData").Enabled);
                    FormDriver.Call(dialog, "OpenButtonClick", null, EventArgs.Empty);
                    Assert.Equal(LaunchMode.Open, dialog.EntryMode);
                    Assert.Equal(Day, dialog.SelectedDate);

                    using (FormDriver.Answer("MessageBoxForm", form => form.DialogResult = DialogResult.Yes))
                    {
                        FormDriver.Call(dialog, "btn_delete_Click", null, EventArgs.Empty);
                    }
                    Assert.Empty(Rows(dialog));
                    Assert.False(new NippoDBAccess(NippoData2.GetDefaultSaveFileName()).ExistNippoData(Day));
                }
            }
        }

        [Fact]
        public void NewCopiesTheNewestReportOnlyForALaterDate()
        {
            using (new WorkingFolder())
            {
                MakeDb();
                // Three days after the newest report, New copies it. Three days before it, New
                // starts blank.
                using (var dialog = Dialog(Day.AddDays(3)))
                {
                    Assert.False(FormDriver.Get<Button>(dialog, "btn_openData").Enabled);
                    FormDriver.Call(dialog, "NewButtonClick", null, EventArgs.Empty);
                    Assert.Equal(LaunchMode.CopyLast, dialog.EntryMode);
                }
                using (var dialog = Dialog(Day.AddDays(-3)))
                {
                    FormDriver.Call(dialog, "NewButtonClick", null, EventArgs.Empty);
                    Assert.Equal(LaunchMode.Blank, dialog.EntryMode);
                }
            }
        }

        static Type Program => typeof(DateSelectForm).Assembly.GetType("StickyNotes.Program");

        // Goes through the wizard's pages, typing into those that take text.
        static IDisposable Wizard(Func<string, string> answer)
        {
            return FormDriver.Answer("WizardDlg", page =>
            {
                var text = FormDriver.Get<TextBox>(page, "textForSingleText");
                if (text.Visible)
                {
                    text.Text = answer(FormDriver.Get<Label>(page, "labelConfName").Text);
                }
                FormDriver.Call(page, "btnNext_Click", null, EventArgs.Empty);
            });
        }

        [Fact]
        public void TheFirstStartRunsTheSetupWizardAndACancelledOneLeavesNoSettings()
        {
            using (new WorkingFolder())
            {
                using (FormDriver.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.Yes))
                using (FormDriver.Answer("WizardDlg", page => FormDriver.Call(page, "btnCancel_Click", null, EventArgs.Empty)))
                {
                    // A cancelled wizard still yields a non-null config, but no config.xml is
                    // written.
                    Assert.NotNull(FormDriver.Call(Program, "ConfigLoadProcess"));
                }
                Assert.False(File.Exists("config.xml"));

                Config config;
                // Every text page gets the same answer. The value is then checked in memory, in
                // the saved file, and after a fresh load.
                using (Wizard(page => "◆\r\n・"))
                {
                    config = (Config)FormDriver.Call(Program, "ConfigLoadProcess");
                }
                Assert.Equal("◆\r\n・", config.strHeadCharGyomuContent);
                Assert.Equal("◆\r\n・", Config.Load("config.xml").strHeadCharTimeReport);
                Assert.Equal("◆\r\n・", ((Config)FormDriver.Call(Program, "ConfigLoadProcess")).strHeadCharGyomuContent);

                using (var dialog = Dialog(Day))
                using (FormDriver.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.Yes))
                {
                    FormDriver.Call(dialog, "ConfigWizardButtonClick", null, EventArgs.Empty);
                    Assert.True(dialog.ConfigRequested);
                }
            }
        }

        [Fact]
        public void ClosingAWizardsFirstPageShowsItAgain()
        {
            using (new WorkingFolder())
            {
                foreach (Func<bool> start in new Func<bool>[] {
                    () => new NippoEnvironment.Wizard.ConfigWizard { envConfig = new Config() }.Start(),
                    () => new NippoEnvironment.Wizard.NewDataWizard { nippoData = new NippoData2() }.Start() })
                {
                    var shown = new List<string>();
                    using (FormDriver.Answer("WizardDlg", page =>
                    {
                        shown.Add(FormDriver.Get<Label>(page, "labelConfName").Text);
                        // The first page is cancelled and every later page goes on. Start must
                        // still succeed, and the first two pages shown must be the same page.
                        if (shown.Count == 1) page.DialogResult = DialogResult.Cancel;
                        else FormDriver.Call(page, "btnNext_Click", null, EventArgs.Empty);
                    }))
                    {
                        Assert.True(start());
                    }
                    Assert.Equal(shown[0], shown[1]);
                }
            }
        }

        [Fact]
        public void ABlankReportTakesWhatTheNewDataWizardAsks()
        {
            using (new WorkingFolder())
            {
                var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
                var blank = new NippoData2 { date = Day.ToShortDateString() };
                blank.ID = db.MakeNippoData(blank);
                // Each text page is answered with its own label, so every field ends up equal to
                // its label.
                using (Wizard(page => page))
                using (var form = new MainForm(LaunchMode.Blank, blank, NippoData2.NippoLoadResult.SUCCESS, null, Day, new Config(), new List<string>()))
                {
                    var current = FormDriver.Get<NippoData2>(form, "Current");
                    Assert.Equal(new[] { "宛先(To)", "宛先(CC)", "ヘッダー", "フッター", "署名" },
                        new[] { current.to_addr, current.cc_addr, current.header, current.footer, current.signature });
                    var help = FormDriver.Get<System.Threading.Thread>(form, "helpThread");
                    // No is given to the closing prompt. The help thread must then finish within
                    // 5000 ms of the form closing.
                    using (FormDriver.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.No))
                    {
                        form.Show();
                        form.Close();
                    }
                    Assert.True(help.Join(5000));
                }
            }
        }

        [Fact]
        public void TheWorkNameListIsReadAsShiftJis()
        {
            using (new WorkingFolder())
            {
                // The file mixes CRLF and LF and ends with a line break, which shows up as a
                // trailing empty name.
                File.WriteAllBytes("works.txt", Encoding.GetEncoding("Shift_JIS").GetBytes("設計\r\n会議\n"));
                var names = (List<string>)FormDriver.Call(Program, "GyomuListLoadProcess", "works.txt");
                Assert.Equal(new[] { "設計", "会議", "" }, names);
            }
        }

        [Fact]
        public void ACopiedReportKeepsTheFormButNotTheDaysContents()
        {
            var last = NippoDBAccessTests.Report(Day, false, NippoDBAccessTests.Work("設計", true, 8, 0));
            last.memos.Add("メモ");
            last.other = "連絡";
            last.signature = "山田";
            last.afternoon_off = last.fusen_mode_flag = true;
            // The copy keeps the signature but clears works, memos, other and the half-day and
            // sticky-note flags.
            var copy = (NippoData2)FormDriver.Call(Program, "MakeNewDataProcess", last, new DateTime(2024, 5, 11), 1);
            Assert.Equal("2024/05/11", copy.date);
            Assert.True(copy.holiday_flag);
            Assert.Empty(copy.works);
            Assert.Empty(copy.memos);
            Assert.Equal("", copy.other);
            Assert.Equal("山田", copy.signature);
            Assert.False(copy.afternoon_off || copy.fusen_mode_flag);
        }

        [Fact]
        public void SearchListsMatchingReportsAndClearingReturnsToTheMonth()
        {
            using (new WorkingFolder())
            {
                MakeDb();
                using (var dialog = Dialog(Day))
                {
                    Action<string> search = keyword =>
                    {
                        using (FormDriver.Answer("SearchDialog", form =>
                        {
                            var pickers = form.Controls.OfType<DateTimePicker>().ToArray();
                            // Both pickers span April to May, so both reports are in range. Only
                            // Day's report has 画面 in a detail.
                            pickers[0].Value = new DateTime(2024, 4, 1);
                            pickers[1].Value = new DateTime(2024, 5, 31);
                            form.Controls.OfType<TextBox>().Single().Text = keyword;
                            form.AcceptButton.PerformClick();
                        }))
                        {
                            FormDriver.Call(dialog, "btn_search_Click", null, EventArgs.Empty);
                        }
                    };
                    search("画面");
                    Assert.Equal(new[] { Day.ToShortDateString() + " 設計, 会議" }, Rows(dialog));
                    // A second click with no answered dialog returns to the month list, which
                    // holds only the May report.
                    FormDriver.Call(dialog, "btn_search_Click", null, EventArgs.Empty);
                    Assert.Single(Rows(dialog));
                    // An empty keyword over April to May lists both reports.
                    search("");
                    Assert.Equal(2, Rows(dialog).Length);
                }
            }
        }

        [Fact]
        public void ImportAddsNewAndOldFormatFilesAndNamesTheDatesThatExist()
        {
            using (new WorkingFolder())
            {
                var db = MakeDb();
                // exported.xml repeats Day, which already exists. copy.xml is the same report
                // moved to 05/20, and old.xml is an old-format report for 05/21.
                db.LoadNippoData(Day, out NippoData2 exported);
                NippoData2.Save(exported, "exported.xml");
                exported.date = "2024/05/20";
                NippoData2.Save(exported, "copy.xml");
                NippoData.Save(new NippoData { date = "2024/05/21", username = "旧", works = new[] { new WorkData("旧作業") } }, "old.xml");

                using (var dialog = Dialog(Day))
                {
                    string message = null;
                    using (FormDriver.Answer("MessageBoxForm", form => { message = FormDriver.Get<string>(form, "msgbox_text"); form.DialogResult = DialogResult.OK; }))
                    {
                        FormDriver.Call(dialog, "btn_importDataBackground", null, new DoWorkEventArgs(new[] { "exported.xml", "copy.xml", "old.xml" }));
                    }
                    // Only a file whose date already exists is named in the message.
                    Assert.StartsWith("exported.xml\n", message);
                    Assert.DoesNotContain("copy.xml", message);
                    // The completion handler refreshes the list. Dates are then rewritten as
                    // yyyy/MM/dd because ToShortDateString depends on the culture.
                    FormDriver.Call(dialog, "btn_importDataBackgroundWorkRunWorkerCompleted", null, new RunWorkerCompletedEventArgs(null, null, false));
                    Assert.Equal(new[] { "2024/05/07 設計, 会議", "2024/05/20 設計, 会議", "2024/05/21 旧作業" },
                        Rows(dialog).Select(r => DateTime.Parse(r.Split(' ')[0]).ToString("yyyy/MM/dd") + " " + r.Substring(r.IndexOf(' ') + 1)));
                    db.LoadNippoData(new DateTime(2024, 5, 20), out NippoData2 imported);
                    // An imported report keeps its memos.
                    Assert.Equal("メモ", imported.memos.Single());
                }
            }
        }
    }
}
