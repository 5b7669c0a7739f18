/*
 * Tests drive the mind map window through FormDriver, which reads the form's private fields, calls
 * its event handlers by name and answers its prompts and dialogs. After each step they check both
 * the in-memory report and the copy stored in the database. Every test starts from the same
 * four-item report built and reloaded by Open, and disposes the form at the end. Shown lists the
 * open item windows, and Shape flattens a report into name-plus-indent words, so one assertion
 * checks both order and depth.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class MindMapFormTests
    {
        /// <summary>
        /// One fixed day is used to create the report and to read it back, so Stored always reads
        /// the record this form saves to.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 5, 7);

        // A report A(0) B(1) C(2) D(0), opened in the mind map as Main does.
        static MindMapForm Open()
        {
            // This is the default save file, not a temp path, so every test calls Open only inside
            // its own WorkingFolder.
            var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            db.MakeNippoData(NippoDBAccessTests.Report(Day, false, NippoDBAccessTests.Work("A", true, 4, 0, "a"),
                NippoDBAccessTests.Work("B", true, 2, 0, "", 1), NippoDBAccessTests.Work("C", true, 1, 0, "", 2), NippoDBAccessTests.Work("D", false, 0, 0)));
            // The form is given the report as reloaded from the database, not the object built
            // above, so it starts from what was actually stored.
            db.LoadNippoData(Day, out NippoData2 saved);
            var map = new MindMapForm(saved, null, new Config(), new List<string>());
            map.Show();
            // Pumping pending messages once lets the item windows appear before any assertion
            // looks for them.
            Application.DoEvents();
            return map;
        }

        /// <summary>
        /// The field is named by a string, so renaming it in the form breaks these helpers only
        /// when the tests run, not when they compile.
        /// </summary>
        static List<MindMapItemForm> Windows(MindMapForm map) => FormDriver.Get<List<MindMapItemForm>>(map, "MindMapList");
        /// <summary>
        /// Single throws on zero or two matches, so each lookup also checks that window names are
        /// unique.
        /// </summary>
        static MindMapItemForm Window(MindMapForm map, string name) => Windows(map).Single(w => w.CurrentWork.work == name);
        static string Shown(MindMapForm map) => string.Join(" ", Windows(map).Select(w => w.CurrentWork.work));
        /// <summary>
        /// For the report built in Open this gives "A0 B1 C2 D0".
        /// </summary>
        static string Shape(NippoData2 data) => string.Join(" ", data.works.Select(w => w.work + w.indent_count));

        static NippoData2 Stored() => NippoDBAccessTests.Stored(Day);

        [Fact]
        public void AMapShowsItsRootAndDescendantsAndNewMapsAreAddedAndSelected()
        {
            using (new WorkingFolder())
            using (var map = Open())
            {
                // Only the first root's subtree is open: A with B and C under it. D, the other
                // indent-0 item, is not shown until it is picked in the combo box.
                Assert.Equal("A B C", Shown(map));
                var combo = FormDriver.Get<ComboBox>(map, "comboBoxWork");
                combo.SelectedIndex = 1;
                Assert.Equal("D", Shown(map));
                using (FormDriver.Name("E"))
                {
                    // The prompt is answered "E", and the new map is stored at the end as a new
                    // root with indent 0.
                    FormDriver.Click(map, "button_newMindMap_Click");
                }
                Assert.Equal("E", ((WorkData)combo.SelectedItem).work);
                Assert.Equal("E", Shown(map));
                Assert.Equal("A0 B1 C2 D0 E0", Shape(Stored()));
            }
        }

        [Fact]
        public void ChildrenAreAddedAfterTheSubtreeAndTheirWindowsAndTextsFoldAway()
        {
            using (new WorkingFolder())
            using (var map = Open())
            {
                using (FormDriver.Name("B2"))
                {
                    FormDriver.Click(Window(map, "A"), "btn_addFusen_Click");
                }
                // The child of A goes after A's whole subtree (after C), one level deeper than A,
                // not directly below A.
                Assert.Equal("A0 B1 C2 B21 D0", Shape(map.Data));
                Assert.Equal("A B C B2", Shown(map));

                // Expanding acts as a toggle: the first click folds A's descendants away, and the
                // second click below shows them again.
                FormDriver.Click(Window(map, "A"), "buttonExpand_Click");
                Assert.Equal("A", Shown(map));
                // Unchecking A unchecks its folded-away children too.
                FormDriver.Click(Window(map, "A"), "menuitemOutNippo_Click");
                // Take(4) covers A, B, C and B2, the folded children included; D is left out.
                Assert.All(map.Data.works.Take(4), w => Assert.False(w.check));
                FormDriver.Click(Window(map, "A"), "buttonExpand_Click");
                Assert.Equal("A B C B2", Shown(map));

                MindMapItemForm a = Window(map, "A");
                // The content button toggles the text box and also writes its state into the
                // item's mindmap_show_content flag.
                FormDriver.Click(a, "buttonShowContent_Click");
                Assert.False(FormDriver.Get<NippoTextCtrl>(a, "nippoTextCtrl").Visible);
                Assert.False(a.CurrentWork.mindmap_show_content);
                FormDriver.Click(a, "buttonShowContent_Click");
                Assert.True(FormDriver.Get<NippoTextCtrl>(a, "nippoTextCtrl").Visible);
            }
        }

        [Fact]
        public void TextAndPlaceAreSavedAndClosingAsksBeforeQuitting()
        {
            using (new WorkingFolder())
            using (var map = Open())
            {
                MindMapItemForm b = Window(map, "B");
                FormDriver.Get<NippoTextCtrl>(b, "nippoTextCtrl").Text = "メモ";
                b.Bounds = new Rectangle(320, 40, 240, 150);
                // Calling the timer handler directly saves right away, without waiting for the
                // timer to fire.
                FormDriver.Click(map, "timer_save_Tick");
                WorkData stored = Stored().works[1];
                Assert.Equal("メモ", stored.detail);
                Assert.Equal(new Rectangle(320, 40, 240, 150), stored.mindmap_position);

                // Answered returns the prompt's text. Answering No cancels the close, so the
                // window stays visible.
                Assert.Equal("日報作成ツールを終了しますか", FormDriver.Answered(map.Close, DialogResult.No));
                Assert.True(map.Visible);
                FormDriver.Answered(map.Close, DialogResult.Yes);
                Assert.False(map.Visible);
                // Answering Yes hides the window and records End as the close state.
                Assert.Equal(AppCloseState.End, map.CloseState);
            }
        }

        [Fact]
        public void TheItemMenuColoursRenamesMailsAndDeletes()
        {
            using (new WorkingFolder())
            using (var map = Open())
            {
                using (FormDriver.Answer("DialogForm", dialog => dialog.DialogResult = DialogResult.OK))
                {
                    // The colour dialog is accepted as it opens, and the test expects the item's
                    // colour to be black after that.
                    FormDriver.Click(Window(map, "B"), "menuitem_ColorChange_Click");
                }
                Assert.Equal(Color.Black.ToArgb(), map.Data.works[1].fusen_color.ToArgb());

                using (FormDriver.Name("B9"))
                {
                    FormDriver.Click(Window(map, "B"), "menuitem_ChangeGyomuName_Click");
                }
                Assert.Equal("B9", Stored().works[1].work);

                // No mailer can be opened here, so the menu shows an error message, which is
                // answered OK.
                Assert.Equal("メーラーを開けませんでした", FormDriver.Answered(() => FormDriver.Click(Window(map, "B9"), "menuitem_SendMail_Click"), DialogResult.OK));
                bool shown = false;
                // The feed reader dialog is caught as it opens and cancelled; the flag shows that
                // the menu reached it.
                using (FormDriver.Answer("FeedReaderDialog", dialog => { shown = true; dialog.CancelButton.PerformClick(); }))
                {
                    FormDriver.Click(Window(map, "B9"), "nippoTextCtrl_OnSelectFeed");
                }
                Assert.True(shown);

                // Deleting B9 promotes its child C from indent 2 to 1 and closes B9's window,
                // leaving "A C".
                Assert.Equal("項目を削除しますか", FormDriver.Answered(() => FormDriver.Click(Window(map, "B9"), "menuitem_GyomuDelete_Click"), DialogResult.Yes));
                Assert.Equal("A0 C1 D0", Shape(Stored()));
                Assert.Equal("A C", Shown(map));
            }
        }
    }
}
