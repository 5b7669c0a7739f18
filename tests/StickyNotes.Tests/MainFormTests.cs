/*
 * Tests the main report editor by calling its private event handlers through FormDriver, in the
 * way its controls would. Each test runs in a fresh WorkingFolder, so the report database and
 * layout.xml start empty. Open stores a three-item report A(0, "a"), B(1), C(0), loads it back and
 * shows a MainForm for it. The tests then compare the list's visible shape and the form's Current
 * report, and look at what was saved. Dialogs and message boxes that open modally during a handler
 * are answered by FormDriver timers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class MainFormTests
    {
        static readonly DateTime Day = new DateTime(2024, 5, 7);

        // Stores a report A(0, "a") B(1) C(0) and opens it in the editor as Main does.
        static MainForm Open()
        {
            // The default save file name is resolved against the working directory, so each
            // WorkingFolder gets its own database.
            var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            db.MakeNippoData(NippoDBAccessTests.Report(Day, false,
                NippoDBAccessTests.Work("A", true, 4, 0, "a"), NippoDBAccessTests.Work("B", true, 2, 0, "", 1), NippoDBAccessTests.Work("C", false, 1, 0)));
            // The form is given the stored copy, so it starts from what was saved rather than from
            // the built object.
            db.LoadNippoData(Day, out NippoData2 saved);
            var form = new MainForm(LaunchMode.Open, saved, NippoData2.NippoLoadResult.SUCCESS, null, Day, new Config(), new List<string> { "候補" });
            form.Show();
            // DoEvents lets the shown form process its pending messages before the handlers are
            // called.
            Application.DoEvents();
            return form;
        }

        static NippoData2 Current(MainForm form) => FormDriver.Get<NippoData2>(form, "Current");
        static ListView List(MainForm form) => FormDriver.Get<ListView>(form, "listview_work");
        /// <summary>
        /// Each item is written as its text followed by its indent, for example "A0 B1 C0" for the
        /// report built by Open.
        /// </summary>
        static string Shape(MainForm form) => string.Join(" ", List(form).Items.Cast<ListViewItem>().Select(i => i.Text + i.IndentCount));

        static void Select(MainForm form, int index)
        {
            List(form).Items[index].Selected = true;
            // DoEvents lets the selection-change handling run before the next step reads the form.
            Application.DoEvents();
        }

        static void AddItem(MainForm form, string name)
        {
            using (FormDriver.Name(name))
            {
                FormDriver.Call(form, "btn_work_add_Click", null, EventArgs.Empty);
            }
        }


        [Fact]
        public void ItemsAreAddedRenamedAndDeletedKeepingTheirText()
        {
            using (new WorkingFolder())
            using (var form = Open())
            {
                Select(form, 0);
                AddItem(form, "D");
                // With A selected, D is inserted right after A as a child at indent 1, ahead of B.
                // A's text "a" is left unchanged.
                Assert.Equal("A0 D1 B1 C0", Shape(form));
                Assert.Equal("a", Current(form).works[0].detail);

                string refused = null;
                // An empty name disables OK, and the existing name "A" is refused with a message.
                // The dialog is then cancelled, so the list still holds four items.
                using (FormDriver.Answer("AddWorkDialog", dialog =>
                {
                    var name = FormDriver.Get<ComboBox>(dialog, "work_title");
                    name.Text = "";
                    Assert.False(FormDriver.Get<Button>(dialog, "ok_btn").Enabled);
                    name.Text = "A";
                    refused = FormDriver.Answered(() => FormDriver.Click(dialog, "ok_btn_Click"));
                    FormDriver.Click(dialog, "cancel_btn_Click");
                }))
                {
                    FormDriver.Click(form, "btn_work_add_Click");
                }
                Assert.Equal("この項目はすでに登録されています", refused);
                Assert.Equal(4, Current(form).works.Count);

                Select(form, 0);
                using (FormDriver.Name("A2"))
                {
                    FormDriver.Click(form, "btn_work_edit_Click");
                }
                Assert.Equal("A2", Current(form).works[0].work);
                FormDriver.Click(form, "btn_work_del_Click");
                // After A2 is deleted, its children D and B move up to indent 0.
                Assert.Equal("D0 B0 C0", Shape(form));
                // The report's works list matches the list view, item for item, in name and
                // indent.
                Assert.Equal("D0 B0 C0", string.Join(" ", Current(form).works.Select(w => w.work + w.indent_count)));
            }
        }

        [Fact]
        public void ThePickerAddsItemsOfEarlierReportsUncheckedUnderTheNameItBuilds()
        {
            using (new WorkingFolder())
            {
                // The earlier report is dated ten days before Day, which is 2024/04/27. That is
                // where "(04/27)" in the added name comes from.
                new NippoDBAccess(NippoData2.GetDefaultSaveFileName()).MakeNippoData(NippoDBAccessTests.Report(Day.AddDays(-10), false, NippoDBAccessTests.Work("調査", true, 3, 0, "ログ確認")));
                using (var form = Open())
                {
                    using (FormDriver.Answer("WorkPickerDialog", dialog =>
                    {
                        // The search text "ログ" matches the earlier item's text "ログ確認", so exactly
                        // one row is expected.
                        dialog.Controls.OfType<TextBox>().Single().Text = "ログ";
                        FormDriver.Click(dialog, "search_Click");
                        ListView rows = dialog.Controls.OfType<ListView>().Single();
                        rows.Items.Cast<ListViewItem>().Single().Checked = true;
                        dialog.Controls.OfType<CheckBox>().Single().Checked = true;
                        FormDriver.Click(dialog, "ok_Click");
                    }))
                    {
                        FormDriver.Click(form, "btn_work_refer_Click");
                    }
                    WorkData added = Current(form).works.Last();
                    Assert.Equal("調査(04/27)", added.work);
                    Assert.Equal("ログ確認", added.detail);
                    // The picked item keeps its earlier text but is added unchecked, even though
                    // it was checked in the earlier report.
                    Assert.False(added.check);
                }
            }
        }

        [Fact]
        public void MovesIndentsAndDropsFollowTheTreeRules()
        {
            using (new WorkingFolder())
            using (var form = Open())
            {
                // B is A's only child, so it can't move up or down within A's block. It can go one
                // level left but not further right.
                Select(form, 1);
                Assert.False(FormDriver.Get<Button>(form, "btn_move_up").Enabled);
                Assert.False(FormDriver.Get<Button>(form, "btn_move_down").Enabled);
                Assert.True(FormDriver.Get<Button>(form, "btn_indent_left").Enabled);
                Assert.False(FormDriver.Get<Button>(form, "btn_indent_right").Enabled);
                Select(form, 2);
                Assert.True(FormDriver.Get<Button>(form, "btn_move_up").Enabled);
                // Moving C above A gives "C0 A0 B1", because A moves together with its child B.
                FormDriver.Click(form, "btn_move_up_Click");
                Assert.Equal("C0 A0 B1", Shape(form));
                Select(form, 1);
                FormDriver.Click(form, "btn_indent_right_Click");
                // Indenting A makes it a child of C, and B follows one level deeper.
                Assert.Equal("C0 A1 B2", Shape(form));
                Assert.True(Current(form).works[0].check);
                FormDriver.Click(form, "btn_indent_left_Click");
                Assert.Equal("C0 A0 B1", Shape(form));

                // B (a child of A) may not be dropped above its parent; C may go after A's block.
                ListView list = List(form);
                // over builds a drag event at a point near the top or bottom edge of item index.
                // It drags item 2 (B) when index is 0, and item 0 (C) otherwise.
                Func<int, bool, DragEventArgs> over = (index, lower) =>
                {
                    var rect = list.GetItemRect(index);
                    var point = list.PointToScreen(new System.Drawing.Point(rect.Left + 5, lower ? rect.Bottom - 2 : rect.Top + 2));
                    return new DragEventArgs(new DataObject(list.Items[index == 0 ? 2 : 0]), 0, point.X, point.Y, DragDropEffects.Move, DragDropEffects.Move);
                };
                // With the list at "C0 A0 B1", this drags B above C, which would put it before its
                // parent, so no insertion mark is shown (-1).
                var drag = over(0, false);
                FormDriver.Call(form, "listview_work_DragOver", list, drag);
                Assert.Equal(-1, list.InsertionMark.Index);
                // Dragging C to the lower part of B marks index 2, and dropping it there moves C
                // after A's block.
                drag = over(2, true);
                FormDriver.Call(form, "listview_work_DragOver", list, drag);
                Assert.Equal(2, list.InsertionMark.Index);
                FormDriver.Call(form, "listview_work_DragDrop", list, drag);
                Assert.Equal("A0 B1 C0", Shape(form));
            }
        }

        [Fact]
        public void TextIsKeptPerItemAndTheArrowKeysMoveBetweenItems()
        {
            using (new WorkingFolder())
            using (var form = Open())
            {
                var text = FormDriver.Get<NippoTextCtrl>(form, "text_work_detail");
                Select(form, 2);
                // Typed text belongs to C and is written back when the selection moves away.
                text.Text = "c";
                FormDriver.Click(form, "text_work_detail_WorkChangeUp");
                Assert.Equal(1, List(form).SelectedIndices[0]);
                // Moving up from C selects B, whose text is empty, and moving up again shows A's
                // "a".
                Assert.Equal("", text.Text);
                FormDriver.Click(form, "text_work_detail_WorkChangeUp");
                Assert.Equal("a", text.Text);
                FormDriver.Click(form, "text_work_detail_WorkChangeDown");
                FormDriver.Click(form, "text_work_detail_WorkChangeDown");
                Assert.Equal("c", text.Text);
                // Each item's text stays stored in the report after the arrow-key moves.
                Assert.Equal(new[] { "a", "", "c" }, Current(form).works.Select(w => w.detail));
            }
        }

        [Fact]
        public void OptionsAddressesAndSaveAreKeptAndClosingAsksAboutUnsavedChanges()
        {
            using (new WorkingFolder())
            {
                using (var form = Open())
                {
                    FormDriver.Get<NippoTextCtrl>(form, "text_header").Text = "ヘッダ";
                    FormDriver.Get<NippoTextCtrl>(form, "text_footer").Text = "フッタ";
                    FormDriver.Get<NippoTextCtrl>(form, "text_signature").Text = "署名";
                    using (FormDriver.Answer("AddrDialog", dialog =>
                    {
                        FormDriver.Get<NippoTextCtrl>(dialog, "text_to_addr").Text = "boss@example.jp";
                        FormDriver.Get<NippoTextCtrl>(dialog, "text_cc_addr").Text = "team@example.jp";
                        FormDriver.Click(dialog, "ok_Click");
                    }))
                    {
                        FormDriver.Click(form, "addr_btn_Click");
                    }

                    // Closing with unsaved changes asks whether to save. Cancel keeps the form
                    // open, and ExitTarget stays End.
                    Assert.Equal("保存しますか", FormDriver.Answered(form.Close, DialogResult.Cancel));
                    Assert.True(form.Visible);
                    Assert.Equal(AppCloseState.End, form.ExitTarget);
                    FormDriver.Click(form, "btn_save_Click");
                    // Once saved, closing asks nothing, so Answered returns null.
                    Assert.Null(FormDriver.Answered(form.Close));
                }
                NippoData2 stored = NippoDBAccessTests.Stored(Day);
                Assert.Equal(new[] { "ヘッダ", "フッタ", "署名", "boss@example.jp", "team@example.jp" },
                    new[] { stored.header, stored.footer, stored.signature, stored.to_addr, stored.cc_addr });

                using (var form = Open())
                {
                    FormDriver.Get<NippoTextCtrl>(form, "text_header").Text = "捨てる";
                    // Answering No closes the form without saving, so the stored header is still
                    // "ヘッダ".
                    FormDriver.Answered(form.Close, DialogResult.No);
                    Assert.False(form.Visible);
                }
                stored = NippoDBAccessTests.Stored(Day);
                Assert.Equal("ヘッダ", stored.header);
            }
        }

        [Fact]
        public void MailAsksToSaveFirstAndTellsWhenNoMailerOpens()
        {
            using (new WorkingFolder())
            using (var form = Open())
            {
                Select(form, 0);
                // With nothing changed, the mail button reports that no mailer could be opened.
                Assert.Equal("メーラーを開けませんでした", FormDriver.Answered(() => FormDriver.Click(form, "btn_mail_Click")));
                // An unsaved change is offered for saving first; declining opens no mailer.
                FormDriver.Get<NippoTextCtrl>(form, "text_header").Text = "変更";
                // After a change, the mail button first asks to save. Answering No opens no
                // mailer, so no second message appears.
                Assert.Equal("メーラーを開く前に保存します。よろしいですか", FormDriver.Answered(() => FormDriver.Click(form, "btn_mail_Click"), DialogResult.No));
            }
        }

        [Fact]
        public void StickyNoteAndMindMapModesSaveAndNameTheNextWindow()
        {
            using (new WorkingFolder())
            {
                using (var form = Open())
                {
                    FormDriver.Get<NippoTextCtrl>(form, "text_header").Text = "保存される";
                    // F5 with an unsaved change is answered Yes. The form saves, hides and sets
                    // ExitTarget to Fusen, and SavedReport carries the new header.
                    FormDriver.Answered(() => FormDriver.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.F5)), DialogResult.Yes);
                    Assert.Equal(AppCloseState.Fusen, form.ExitTarget);
                    Assert.False(form.Visible);
                    Assert.Equal("保存される", form.SavedReport.header);
                }
                using (var form = Open())
                {
                    FormDriver.Answered(() => FormDriver.Click(form, "btn_mindMap_Click"), DialogResult.Yes);
                    Assert.Equal(AppCloseState.MindMap, form.ExitTarget);
                }
                // Reading back the stored report shows that the F5 path did write the header.
                NippoData2 stored = NippoDBAccessTests.Stored(Day);
                Assert.Equal("保存される", stored.header);
            }
        }

        [Fact]
        public void TheLayoutIsSwitchedSavedOnCloseAndRestored()
        {
            using (new WorkingFolder())
            {
                using (var form = Open())
                {
                    // F2 switches the layout to vertical. Closing the form writes the layout and
                    // the new window size to layout.xml.
                    FormDriver.Call(form, "MainForm_KeyDown", form, new KeyEventArgs(Keys.F2));
                    form.Size = new System.Drawing.Size(900, 700);
                    form.Close();
                }
                LayoutConfig layout = LayoutConfig.Load("layout.xml");
                Assert.Equal(Orientation.Vertical, layout.layoutMode);
                Assert.Equal(new System.Drawing.Size(900, 700), layout.windowSize);
                using (var form = Open())
                {
                    // Reopening restores the saved orientation and splitter distance.
                    Assert.Equal(Orientation.Vertical, FormDriver.Get<SplitContainer>(form, "splitContainer_top_bottom").Orientation);
                    Assert.Equal(layout.mainSpalitterDistance, FormDriver.Get<SplitContainer>(form, "splitContainer_top_bottom").SplitterDistance);
                }
            }
        }

        [Fact]
        public void HelpOpensItsWindowOnItsOwnThread()
        {
            using (var folder = new WorkingFolder())
            {
                // The help page is made under html/index.html in the working folder.
                Directory.CreateDirectory("html");
                File.WriteAllText(Path.Combine("html", "index.html"), "<html><body>help</body></html>");
                using (var form = Open())
                {
                    FormDriver.Click(form, "help_btn_Click");
                    var thread = FormDriver.Get<System.Threading.Thread>(form, "helpThread");
                    // The help window is created on another thread, so the test polls up to 100
                    // times at 50 ms, about 5 seconds, until helpForm is set.
                    for (int i = 0; i < 100 && FormDriver.Get<HtmlViewerForm>(form, "helpForm") == null; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                    }
                    Assert.NotNull(FormDriver.Get<HtmlViewerForm>(form, "helpForm"));
                    System.Threading.Thread.Sleep(500);
                    // After half a second the help thread is still alive, which shows the window
                    // runs on that thread.
                    Assert.True(thread.IsAlive);
                    form.Close();
                    // Closing the main form must end the help thread within 5 seconds.
                    Assert.True(thread.Join(5000));
                }
            }
        }
    }
}
