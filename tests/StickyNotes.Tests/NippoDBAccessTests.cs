/*
 * Tests NippoDBAccess directly against a database file whose name is unique to each test class
 * instance. Dispose deletes that file afterwards, and xUnit makes a new instance for every test,
 * so each test starts with an empty database. The class also holds the static builders Report,
 * Work and Stored, which the other test classes use to build and reread reports.
 */
using System;
using System.IO;
using System.Linq;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class NippoDBAccessTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format has no dashes, so it fits in a file name, and it keeps runs from
        /// sharing a database.
        /// </summary>
        readonly string dbPath = Path.Combine(Path.GetTempPath(), "nippo_" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            // Running finalizers first lets any connection objects that were never closed let go
            // of the file. If the file is still locked, it is left behind rather than failing the
            // test.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { File.Delete(dbPath); } catch (IOException) { }
        }

        internal static NippoData2 Report(DateTime date, bool holiday, params WorkData[] works)
        {
            // The date is kept as a short date string, and the tests compare against the same
            // format (see the FindNippoData check below).
            var nippo = new NippoData2 { date = date.ToShortDateString(), username = "山田", holiday_flag = holiday };
            nippo.works.AddRange(works);
            return nippo;
        }

        /// <summary>
        /// The report stored for day in the working folder's database.
        /// </summary>
        internal static NippoData2 Stored(DateTime day)
        {
            new NippoDBAccess(NippoData2.GetDefaultSaveFileName()).LoadNippoData(day, out NippoData2 stored);
            return stored;
        }

        /// <summary>
        /// Hours are decimals so that values such as 1.5 and 0.5 compare exactly after a round
        /// trip.
        /// </summary>
        internal static WorkData Work(string name, bool check, decimal timeBase, decimal timeOver, string detail = "", int indent = 0)
        {
            return new WorkData(name) { check = check, time_base = timeBase, time_over = timeOver, detail = detail, indent_count = indent };
        }

        [Fact]
        public void ReportsAreStoredFoundTotalledAndDeleted()
        {
            var db = new NippoDBAccess(dbPath);
            DateTime day1 = new DateTime(2024, 3, 4), day2 = new DateTime(2024, 3, 9), day3 = new DateTime(2024, 3, 11);
            var first = Report(day1, false, Work("設計", true, 6, 1.5m, "画面設計"), Work("会議", false, 2, 3));
            first.memos.Add("メモ1");
            // A new report gets a positive id. A second report for the same day is refused with
            // -2, and nothing is added.
            long id = db.MakeNippoData(first);
            Assert.True(id > 0);
            Assert.Equal(-2, db.MakeNippoData(Report(day1, false)));
            db.MakeNippoData(Report(day2, true, Work("障害対応", true, 4, 2)));

            Assert.Equal(id, db.LoadNippoData(day1, out NippoData2 loaded));
            Assert.Equal(new[] { "設計", "会議" }, loaded.works.Select(w => w.work));
            Assert.Equal(1.5m, loaded.works[0].time_over);
            Assert.Equal("メモ1", loaded.memos.Single());
            Assert.Equal(id, db.LoadNippoData(id, out NippoData2 byId));
            Assert.Equal("山田", byId.username);

            // The item list is replaced as a whole, and after the update only the new single item
            // is stored for the day.
            loaded.works = new System.Collections.Generic.List<WorkData> { Work("レビュー", true, 8, 0.5m, "コードレビュー") };
            loaded.fusen_mode_flag = true;
            loaded.afternoon_off = true;
            Assert.True(db.UpdateNippoData(id, loaded));
            db.LoadNippoData(day1, out NippoData2 updated);
            Assert.Equal("レビュー", updated.works.Single().work);
            Assert.True(updated.fusen_mode_flag && updated.afternoon_off && !updated.forenoon_off && !updated.holiday_flag);

            // The month search finds both March reports; April has none.
            Assert.Equal(2, db.FindNippoData(2024, 3).Count);
            Assert.Empty(db.FindNippoData(2024, 4));
            Assert.Equal(day2.ToShortDateString(), db.FindNippoData("障害", day1, day3).Single().date);
            Assert.Equal(2, db.FindNippoData(null, day1, day3).Count);
            Assert.Equal(new[] { "レビュー", "障害対応" }, db.FindWorkData(null, day1, day3).Select(w => w.GyomuName));
            Assert.Equal("コードレビュー", db.FindWorkData("コード", day1, day3).Single().GetWorkData().detail);

            // The holiday report's 4 base and 2 overtime hours count together as 6 holiday hours,
            // not as overtime. That leaves 0.5 overtime from the updated first-day report, and 0
            // when the range holds only that day but the report was saved there with 0.5...
            // checked as 0 for day1 alone.
            Assert.Equal(0.5m, db.GetTotalOvertime(day1, day3));
            Assert.Equal(6m, db.GetTotalHoliday(day1, day3));
            Assert.Equal(0m, db.GetTotalOvertime(day1, day1));
            // For day2 the result is the id of the report before it, from day1. Nothing comes
            // before day1, so that call gives -1.
            Assert.Equal(id, db.GetLastData(day2));
            Assert.Equal(-1, db.GetLastData(day1));

            db.DeleteNippoData(day1);
            Assert.False(db.ExistNippoData(day1));
            Assert.Equal(-1, db.LoadNippoData(id, out NippoData2 gone));
            // Counts the item and memo rows still linked to the deleted report's id. Zero shows
            // that deleting a day also removes its child rows.
            using (var cmd = new System.Data.SQLite.SQLiteCommand("select (select count(*) from WORK_DATA where NIPPO_ID=@id) + (select count(*) from MEMO_DATA where NIPPO_ID=@id)", db.connection.OpenAndReturn()))
            {
                cmd.Parameters.AddWithValue("@id", id);
                Assert.Equal(0L, (long)cmd.ExecuteScalar());
            }
            // OpenAndReturn above opened the access object's own connection, so it is closed here
            // before Dispose deletes the file.
            db.connection.Close();
        }

        [Fact]
        public void AStatementThatThrowsLeavesTheConnectionClosedForTheNextCall()
        {
            // A second connection renames the memo table, so loading by id fails partway through.
            // After the name is put back, a later load must still succeed on the same access
            // object.
            var db = new NippoDBAccess(dbPath);
            DateTime day = new DateTime(2024, 3, 4);
            long id = db.MakeNippoData(Report(day, false, Work("設計", true, 8, 0)));
            using (var other = new System.Data.SQLite.SQLiteConnection("Data Source=" + dbPath + ";").OpenAndReturn())
            using (var cmd = new System.Data.SQLite.SQLiteCommand("alter table MEMO_DATA rename to MEMO_KEEP", other))
            {
                cmd.ExecuteNonQuery();
                Assert.ThrowsAny<Exception>(() => db.LoadNippoData(id, out NippoData2 broken));
                cmd.CommandText = "alter table MEMO_KEEP rename to MEMO_DATA";
                cmd.ExecuteNonQuery();
            }
            Assert.Equal(id, db.LoadNippoData(day, out NippoData2 loaded));
        }
    }
}
