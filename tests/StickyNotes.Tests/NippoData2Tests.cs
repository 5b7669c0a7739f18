/*
 * Unit tests for NippoData2's outline editing (moving, indenting, checking, deleting and adding
 * items) on a five-item tree. They also test XML save and load for reports, including two older
 * report formats, and for settings, layout and monthly data. The lambdas passed to each operation
 * stand in for the screen updates the operations report back, and some of them record or assert
 * what they receive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class NippoData2Tests
    {
        // A(0) B(1) C(2) D(1) E(0)
        static NippoData2 Outline()
        {
            // Index and indent of each item: A 0/0, B 1/1, C 2/2, D 3/1, E 4/0.
            return NippoDBAccessTests.Report(new DateTime(2024, 3, 4), false,
                NippoDBAccessTests.Work("A", false, 0, 0), NippoDBAccessTests.Work("B", false, 0, 0, "", 1),
                NippoDBAccessTests.Work("C", false, 0, 0, "", 2), NippoDBAccessTests.Work("D", false, 0, 0, "", 1),
                NippoDBAccessTests.Work("E", false, 0, 0));
        }

        static string Shape(NippoData2 nippo)
        {
            // Joins each item's name and indent, for example "A0 B1 C2 D1 E0".
            return string.Join(" ", nippo.works.Select(w => w.work + w.indent_count));
        }

        [Fact]
        public void MovesTakeTheSubtreeAndStayAmongSiblings()
        {
            var nippo = Outline();
            // A last child (C under B, D under A) has no sibling below to pass.
            Assert.Equal(-1, nippo.WorkMoveDown(2, (from, till) => { }));
            Assert.Equal(-1, nippo.WorkMoveDown(3, (from, till) => { }));
            Assert.Equal("A0 B1 C2 D1 E0", Shape(nippo));
            var moves = new List<string>();
            // B moves down past its sibling D and takes its child C with it, giving "A0 D1 B1 C2
            // E0". The result is B's new index, 2, and the callback fires twice.
            Assert.Equal(2, nippo.WorkMoveDown(1, (from, till) => moves.Add(from + ">" + till)));
            Assert.Equal("A0 D1 B1 C2 E0", Shape(nippo));
            Assert.Equal(2, moves.Count);
            // Moving B back up past D returns B's new index 1 and restores the outline.
            Assert.Equal(1, nippo.WorkMoveUp(2, (from, till) => { }));
            Assert.Equal("A0 B1 C2 D1 E0", Shape(nippo));
            // B is A's first child, so there is no sibling above it to pass.
            Assert.Equal(-1, nippo.WorkMoveUp(1, (from, till) => { }));
            // E passes the whole four-item subtree of A and lands at index 0.
            Assert.Equal(0, nippo.WorkMoveUp(4, (from, till) => { }));
            Assert.Equal("E0 A0 B1 C2 D1", Shape(nippo));
        }

        [Fact]
        public void IndentingMovesTheSubtreeAndKeepsTheTreeValid()
        {
            var nippo = Outline();
            // E is already at indent 0, so it cannot go further left. The call returns false and
            // leaves the outline as it was.
            Assert.False(nippo.WorkIndentLeft(4, (i, indent) => { }, (i, check) => { }, (from, till) => { }));
            Assert.Equal("A0 B1 C2 D1 E0", Shape(nippo));
            // Indenting D right makes it a child of B at indent 2.
            nippo.WorkIndentRight(3, (i, indent) => { }, (i, check) => { });
            Assert.Equal("A0 B1 C2 D2 E0", Shape(nippo));
            // Moving B left takes B to 0 and its subtree with it: C goes from 2 to 1, and D, which
            // was made B's child above, goes from 2 to 1.
            nippo.WorkIndentLeft(1, (i, indent) => { }, (i, check) => { }, (from, till) => { });
            Assert.Equal("A0 B0 C1 D1 E0", Shape(nippo));
        }

        [Fact]
        public void CheckingAChildChecksItsAncestorsAndUncheckingAParentUnchecksItsChildren()
        {
            var nippo = Outline();
            var reported = new List<int>();
            // Checking C also checks B and A. The callback reports the item first and then each
            // ancestor upward: 2, 1, 0.
            nippo.WorkSetCheck(2, true, (i, check) => reported.Add(i));
            Assert.Equal(new[] { true, true, true, false, false }, nippo.works.Select(w => w.check));
            Assert.Equal(new[] { 2, 1, 0 }, reported);
            nippo.works[3].check = true;
            // D was checked by hand, and unchecking A clears it along with A's other descendants.
            nippo.WorkSetCheck(0, false, (i, check) => { });
            Assert.All(nippo.works, w => Assert.False(w.check));
        }

        [Fact]
        public void DeletePromotesTheChildrenAndAddTakesTheIndentOfItsPlace()
        {
            var nippo = Outline();
            // Deleting B moves its child C up from indent 2 to 1.
            nippo.WorkDelete(1, i => { }, (i, indent) => { });
            Assert.Equal("A0 C1 D1 E0", Shape(nippo));
            // Adding after index 0 puts X at index 1 with indent 1, the indent of C, which held
            // that place.
            nippo.WorkAddItem(0, new WorkData("X"), false, (i, w) => Assert.Equal(1, i));
            Assert.Equal("A0 X1 C1 D1 E0", Shape(nippo));
            // Index -1 with true appends at the end (index 5), and Y keeps its own indent 3.
            nippo.WorkAddItem(-1, new WorkData("Y") { indent_count = 3 }, true, (i, w) => Assert.Equal(5, i));
            Assert.Equal("Y3", nippo.works.Last().work + nippo.works.Last().indent_count);
        }

        [Fact]
        public void ReportsAreSavedAndLoadedIncludingTheOldFormat()
        {
            using (var folder = new WorkingFolder())
            {
                var nippo = Outline();
                nippo.works[1].fusen_color = Color.Red;
                // Round trip in the current format: the result is SUCCESS, shape and indents are
                // kept, and so is a non-default colour.
                NippoData2.Save(nippo, "now.xml");
                var loaded = NippoData2.Load("now.xml", out NippoData2.NippoLoadResult result);
                Assert.Equal(NippoData2.NippoLoadResult.SUCCESS, result);
                Assert.Equal(Shape(nippo), Shape(loaded));
                Assert.Equal(Color.Red.ToArgb(), loaded.works[1].fusen_color.ToArgb());

                nippo.version = "2.0";
                nippo.forenoon_off = true;
                NippoData2.Save(nippo, "v20.xml");
                loaded = NippoData2.Load("v20.xml", out result);
                // A file marked version "2.0" loads as OLD. Its forenoon_off flag comes back as an
                // extra unnamed item at the end with 3.5 base hours, and every indent is reset to
                // 0.
                Assert.Equal(NippoData2.NippoLoadResult.OLD, result);
                WorkData leave = loaded.works.Last();
                Assert.Equal("", leave.work);
                Assert.Equal(3.5m, leave.time_base);
                Assert.All(loaded.works, w => Assert.Equal(0, w.indent_count));

                var old = new NippoData { date = "2010/04/01", username = "旧", works = new[] { new WorkData("旧作業") { indent_count = 2, fusen_color = Color.Red } } };
                // A report saved with the older NippoData class also loads as OLD. Its indent 2 is
                // dropped to 0, its colour is kept, and its footer becomes an empty string.
                NippoData.Save(old, "old.xml");
                loaded = NippoData2.Load("old.xml", out result);
                Assert.Equal(NippoData2.NippoLoadResult.OLD, result);
                Assert.Equal("旧作業0", Shape(loaded));
                Assert.Equal(Color.Red.ToArgb(), loaded.works[0].fusen_color.ToArgb());
                Assert.Equal("", loaded.footer);

                nippo.version = "9.9";
                NippoData2.Save(nippo, "new.xml");
                // A version the loader does not know gives null with FAIL, as does a well-formed
                // XML file that is not a report at all.
                Assert.Null(NippoData2.Load("new.xml", out result));
                Assert.Equal(NippoData2.NippoLoadResult.FAIL, result);
                File.WriteAllText("bad.xml", "<x/>");
                Assert.Null(NippoData2.Load("bad.xml", out result));
                Assert.Equal(NippoData2.NippoLoadResult.FAIL, result);
            }
        }

        [Fact]
        public void SettingsLayoutAndMonthlyDataRoundTrip()
        {
            using (new WorkingFolder())
            {
                var config = new Config { strFromName = "山田", strTimeSpaceChar = " ", strTailOther = "\n\n" };
                config.setCertPassword("p@ss");
                // The stored password bytes are not the plain UTF-8 text, yet getCertPassword
                // gives the text back after saving and loading.
                Assert.NotEqual("p@ss", System.Text.Encoding.UTF8.GetString(config.byteCertPassword));
                Config.Save(config, "config.xml");
                Config loaded = Config.Load("config.xml");
                Assert.Equal("山田", loaded.strFromName);
                Assert.Equal("\n\n", loaded.strTailOther);
                Assert.Equal("p@ss", loaded.getCertPassword());
                // A value of a single space and a value of two line breaks both survive the XML
                // round trip unchanged.
                Assert.Equal(" ", loaded.strTimeSpaceChar);
                Assert.Null(Config.Load("missing.xml"));
                config.restList.Add(new RestTemplate { title = "午前休", rest_time = 3.5m, rest_forenoon = true });
                // Clone compares equal to the original, including the added rest template, so
                // Config's equality covers that list.
                Assert.Equal(config, config.Clone());

                // The settings dialog keeps the feed list as it is over every OK.
                config.strFeeds = "http://localhost/a.xml\nhttp://localhost/b.xml";
                // Two passes through the settings dialog check that pressing OK more than once
                // does not change the newline-separated feed list.
                for (int i = 0; i < 2; i++)
                {
                    using (var dialog = new ConfigDlg(config))
                    {
                        FormDriver.Click(dialog, "ConfigDlg_Shown");
                        FormDriver.Click(dialog, "ok_btn_Click");
                        config = dialog.ConfData;
                    }
                }
                Assert.Equal("http://localhost/a.xml\nhttp://localhost/b.xml", config.strFeeds);

                var layout = new LayoutConfig { layoutMode = Orientation.Vertical, windowSize = new Size(800, 600), mainSpalitterDistance = 120, listColumnWidth = new List<int> { 100, 50 }, IsMaximize = true };
                LayoutConfig.Save(layout, "layout.xml");
                // Layout equality covers the mode, size, splitter distance, column widths and
                // maximised flag, both after a round trip and for a clone.
                Assert.Equal(layout, LayoutConfig.Load("layout.xml"));
                Assert.Equal(layout, layout.Clone());

                var geppo = new GeppoData { memberName = "山田", gyomuDayCount = 20 };
                geppo.geppoData["2024/03"] = new Dictionary<string, WorkData> { { "設計", new WorkData("設計") { time_base = 10 } } };
                GeppoData.Save(geppo, "geppo.xml");
                GeppoData back = GeppoData.Load("geppo.xml");
                Assert.Equal(10m, back.geppoData["2024/03"]["設計"].time_base);
                // A file of another type (the layout file) loads as null, not as a half-filled
                // object.
                Assert.Null(GeppoData.Load("layout.xml"));
            }
        }
    }
}
