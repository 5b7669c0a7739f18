/*
 * Tests drive TrayForm in sticky-note mode through FormDriver, checking the stored report after
 * each step. Notes live in the private fusenMap, keyed by item name. Open stores item A as a note
 * at fixed bounds and item B without a note. The save timer is triggered by calling its handler,
 * and the menus of the notes and of the tray are clicked the same way.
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
    public class TrayFormTests
    {
        static readonly DateTime Day = new DateTime(2024, 5, 7);

        // A report with A (shown as a note) and B, opened in sticky-note mode as Main does.
        static TrayForm Open()
        {
            // This is the default save file, so every test calls Open only inside a WorkingFolder.
            var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
            var report = NippoDBAccessTests.Report(Day, false, NippoDBAccessTests.Work("A", true, 4, 0, "a"), NippoDBAccessTests.Work("B", true, 2, 0));
            // Only A is marked to be shown, so a note window for A alone opens at start, at the
            // stored bounds.
            report.works[0].disp_fusen = true;
            report.works[0].fusen_position = new Rectangle(100, 100, 250, 200);
            db.MakeNippoData(report);
            db.LoadNippoData(Day, out NippoData2 saved);
            var tray = new TrayForm(saved, null, new Config(), new List<string> { "C" });
            tray.Show();
            Application.DoEvents();
            return tray;
        }

        static NippoData2 Stored() => NippoDBAccessTests.Stored(Day);

        /// <summary>
        /// The note map is a private field named by a string and keyed by item name, so renaming an
        /// item changes its key too.
        /// </summary>
        static Dictionary<string, FusenWindow> Notes(TrayForm tray) => FormDriver.Get<Dictionary<string, FusenWindow>>(tray, "fusenMap");


        /// <summary>
        /// The name prompt is answered before the tray's show-note menu runs, so the name picks
        /// which item's note opens.
        /// </summary>
        static void ShowNote(TrayForm tray, string name)
        {
            using (FormDriver.Name(name))
            {
                FormDriver.Click(tray, "menuitemShowFusen_Click");
            }
        }

        [Fact]
        public void NotesAreShownAddedAndBroughtForward()
        {
            using (new WorkingFolder())
            using (var tray = Open())
            {
                Assert.Equal(new[] { "A" }, Notes(tray).Keys);
                Assert.Equal(new Rectangle(100, 100, 250, 200), Notes(tray)["A"].Bounds);
                ShowNote(tray, "B");
                // A name not in the report adds a new item at the end, unchecked, along with its
                // note.
                ShowNote(tray, "新規");
                Assert.Equal(new[] { "A", "B", "新規" }, Notes(tray).Keys);
                Assert.False(tray.Data.works.Last().check);
                // Re-showing a hidden note makes it visible again and does not open a second note,
                // so the count stays 3.
                Notes(tray)["B"].Visible = false;
                ShowNote(tray, "B");
                Assert.True(Notes(tray)["B"].Visible);
                Assert.Equal(3, Notes(tray).Count);
                // Each shown note has already marked its item as shown in the database, without
                // the save timer running.
                Assert.Equal(new[] { true, true, true }, Stored().works.Select(w => w.disp_fusen));
            }
        }

        [Fact]
        public void TextColourAndPlaceOfANoteAreSavedToItsItem()
        {
            using (new WorkingFolder())
            using (var tray = Open())
            {
                FusenWindow note = Notes(tray)["A"];
                FormDriver.Get<NippoTextCtrl>(note, "nctrl").Text = "書いた";
                note.Bounds = new Rectangle(300, 200, 260, 220);
                // The button is already pink when the colour dialog is accepted, and pink is the
                // colour stored for the item.
                FormDriver.Get<Button>(note, "btn_color").BackColor = Color.Pink;
                using (FormDriver.Answer("DialogForm", dialog => dialog.DialogResult = DialogResult.OK))
                {
                    FormDriver.Click(note, "colorBtnEvHandler");
                }
                // One save tick stores the note's text, bounds and colour on its item.
                FormDriver.Click(tray, "timerSave_Tick");
                WorkData stored = Stored().works[0];
                Assert.Equal("書いた", stored.detail);
                Assert.Equal(new Rectangle(300, 200, 260, 220), stored.fusen_position);
                Assert.Equal(Color.Pink.ToArgb(), stored.fusen_color.ToArgb());
            }
        }

        [Fact]
        public void ANoteIsRenamedDeletedHiddenMinimisedAndKeptOnTop()
        {
            using (new WorkingFolder())
            using (var tray = Open())
            {
                ShowNote(tray, "B");
                using (FormDriver.Name("A2"))
                {
                    // Renaming re-keys the note under the new name and stores the name at once.
                    FormDriver.Click(Notes(tray)["A"], "ChangeGyomuName_Click");
                }
                Assert.Equal("A2", Notes(tray)["A2"].WorkName);
                Assert.Equal("A2", Stored().works[0].work);

                FusenWindow b = Notes(tray)["B"];
                FormDriver.Click(b, "menuitemTopMost_Click");
                Assert.True(b.TopMost);
                // Minimising hides the note but keeps it in the map.
                FormDriver.Click(b, "menuitemMinimize_Click");
                Assert.False(b.Visible);
                // Deleting B after confirming removes the item from the stored report.
                Assert.Equal("項目を削除しますか", FormDriver.Answered(() => FormDriver.Click(b, "DeleteGyomuEvHandler"), DialogResult.Yes));
                Assert.Equal(new[] { "A2" }, Stored().works.Select(w => w.work));

                // The close button removes the note from the map and stores the item as not shown.
                FormDriver.Click(Notes(tray)["A2"], "closeBtnEvHandler");
                Assert.Empty(Notes(tray));
                Assert.False(Stored().works[0].disp_fusen);
            }
        }

        [Fact]
        public void ANotesMailAndFeedMenusReachTheirJobs()
        {
            using (new WorkingFolder())
            using (var tray = Open())
            {
                FusenWindow note = Notes(tray)["A"];
                Assert.Equal("メーラーを開けませんでした", FormDriver.Answered(() => FormDriver.Click(note, "menuitem_SendMail_Click"), DialogResult.OK));
                bool shown = false;
                using (FormDriver.Answer("FeedReaderDialog", dialog => { shown = true; dialog.CancelButton.PerformClick(); }))
                {
                    FormDriver.Click(note, "FeedClick");
                }
                Assert.True(shown);
            }
        }

        [Fact]
        public void BackToTheEditorClearsTheModeAndExitEndsTheLoop()
        {
            using (new WorkingFolder())
            {
                using (var tray = Open())
                {
                    // Going back to the editor sets the mode to Normal, clears the stored
                    // note-mode flag and hides the tray. The notes are disposed with it, but their
                    // items stay marked as shown.
                    FormDriver.Click(Notes(tray)["A"], "menuitem_StartNippoMode_Click");
                    Assert.Equal(AppCloseState.Normal, tray.Mode);
                    Assert.False(Stored().fusen_mode_flag);
                    Assert.False(tray.Visible);
                    // The notes go with the tray window, still marked as shown for the next time.
                    Assert.True(Notes(tray)["A"].IsDisposed);
                    Assert.True(Stored().works[0].disp_fusen);
                }
                using (var tray = Open())
                {
                    // Confirming exit sets the mode to End and leaves the stored note-mode flag
                    // set.
                    Assert.Equal("mindbook を終了しますか", FormDriver.Answered(() => FormDriver.Click(tray, "menuitemExit_Click"), DialogResult.Yes));
                    Assert.Equal(AppCloseState.End, tray.Mode);
                    Assert.True(Stored().fusen_mode_flag);
                }
            }
        }
    }
}
