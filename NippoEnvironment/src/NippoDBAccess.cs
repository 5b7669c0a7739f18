/*
 * Stores and reads daily health reports in a SQLite file through one shared connection. Raw SQL
 * commands and LINQ to SQL DataContext queries both run on that same connection. The constructor
 * opens or creates the file, builds the schema for a new file and then runs the version upgrade,
 * so the database is ready before any other call. Each public method opens the connection, does
 * its work and closes it. Helpers called inside an open session get bOpen=false so they reuse that
 * session and leave it open. Work and memo rows point to their report through NIPPO_ID, dates are
 * stored as DateTime tick counts, and hours are stored as integers scaled by 100.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data.Linq;
using System.Drawing;
using System.Data;

/*****************************************************************
 * 
 * 健康日報設定 システム環境クラス(DBアクセス機能)
 * 
 * NippoDBAccess class
 * 
 ****************************************************************/
namespace NippoEnvironment
{
    /// <summary>
    /// Every method opens and closes the single connection field, so two calls running at once on
    /// one instance would close each other's session.
    /// </summary>
    public class NippoDBAccess
    {
        /// <summary>
        /// DB内検索結果
        /// </summary>
        public enum MakeDataResult
        {
            /// <summary>
            /// 成功
            /// </summary>
            SUCCESS = 0,
            /// <summary>
            /// DBアクセス失敗
            /// </summary>
            FAIL = 1,
            /// <summary>
            /// データあるので作れない
            /// </summary>
            CONFLICT = 2
        };
        /// <summary>
        /// 健康日報データベースコネクション
        /// </summary>
        public SQLiteConnection connection;

        /// <summary>
        /// コンストラクタ。健康日報データベースに接続する。健康日報DBがなければ
        /// 空のデータベースを作る
        /// </summary>
        /// <param name="strFilePath">健康日報データファイルのパス</param>
        public NippoDBAccess(string strFilePath)
        {
            // DBファイルの存在確認をする
            bool bExistFile = File.Exists(strFilePath);
            // 健康日報データベースに接続する
            string connectionSource = "Data Source=" + strFilePath + ";";
            // Opening a SQLite connection to a missing file creates an empty file, which is why
            // the existence check runs first. After this point the file always exists, and
            // bExistFile is the only record that the schema still has to be built.
            connection = new SQLiteConnection(connectionSource);
            // 初期化時有効にすべき設定をここで行う
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                // foreign_keys is a per-connection SQLite setting and is lost whenever the
                // connection closes. Running it here does not carry over to later sessions, so
                // each writing method issues it again after opening.
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                try
                {
                    sc.ExecuteNonQuery();
                }
                catch (System.Exception e)
                {
                    throw e;
                }
                // Disposing sc would also close the connection through the handler added by
                // ClosingConnection. Closing it here first just ends the session before the using
                // block ends.
                connection.Close();
            }
            // 健康日報データベースがファイルなければ作る
            if (!bExistFile)
            {
                try
                {
                    // The constructor only builds tables, the view and the first VERSION row for a
                    // file that did not exist before; it does not call MakeDB for an existing
                    // file.
                    MakeDB(strFilePath);
                }
                catch (System.Exception e)
                {
                    throw e;
                }
            }

            try
            {
                // Runs after MakeDB, so a new file already has its VERSION row. Update returns
                // false without changing anything when that table holds no row.
                Update();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// With bOpen, the connection is closed when command is disposed, so a statement that
        /// throws in the command's using block does not leave it open for the next call.
        /// </summary>
        private SQLiteCommand ClosingConnection(SQLiteCommand command, bool bOpen = true)
        {
            // When bOpen is false, the caller opened the connection and still needs it. No handler
            // is attached, so disposing this command leaves the session open and the caller must
            // close it.
            if (bOpen)
            {
                // The lambda closes the connection field of this instance, not the command's own
                // connection argument, so it ends whatever session the caller opened on that
                // field.
                command.Disposed += (sender, e) => connection.Close();
            }
            return command;
        }

        /// <summary>
        /// デストラクタ。
        /// Garbage Collectorが処理する
        /// </summary>
        ~NippoDBAccess()
        {
            // ここでやる事は無い
        }


        /// <summary>
        /// 健康日報データベースを作る
        /// </summary>
        /// <param name="strFilePath">健康日報データファイルのパス</param>
        /// <returns></returns>
        public bool MakeDB(string strFilePath, bool isopen=true)
        {
            // The DataContext wraps the same connection as sc, so the VERSION insert below runs in
            // the session that has just created the tables.
            var db = new DataContext(connection);
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();
                // テーブル作成用クエリを得て、それを実際に実行してテーブルを作る

                sc.CommandText = MakeTable.GetCreateQuery(typeof(DBNippoData), null, null);
                // The null arguments give NIPPO_DATA no outgoing reference. The two statements
                // after it pass NIPPO_ID and NIPPO_DATA (ID), tying each work and memo row to its
                // report.
                sc.ExecuteNonQuery();
                sc.CommandText = MakeTable.GetCreateQuery(typeof(DBWorkData),
                                                         "NIPPO_ID",
                                                         "NIPPO_DATA (ID)");
                sc.ExecuteNonQuery();
                sc.CommandText = MakeTable.GetCreateQuery(typeof(DBMemoData),
                                                         "NIPPO_ID",
                                                         "NIPPO_DATA (ID)");
                sc.ExecuteNonQuery();
                sc.CommandText = MakeTable.GetCreateQuery(typeof(DBVersionData), null, null);
                sc.ExecuteNonQuery();
                // VIEW
                sc.CommandText = DBWorkView.GetCreateQuery(typeof(DBWorkView), null, null);
                // The view is built after all four tables exist. FindWorkData, GetTotalOvertime
                // and GetTotalHoliday query it through DBWorkView.
                sc.ExecuteNonQuery();

                // バージョン情報を書き込む
                var dbVersiontable = db.GetTable<DBVersionData>();
                // A single VERSION row with ID 0 holds the schema version. GetVersionData reads
                // the first row returned, and Update rewrites every row of the table.
                DBVersionData DBVersion = new DBVersionData
                {
                    ID = 0,
                    MajorVersion = DBCurrentVersion.MAJOR_VERSION,
                    MinorVersion = DBCurrentVersion.MINOR_VERSION
                };
                dbVersiontable.InsertOnSubmit(DBVersion);
                // SubmitChanges sends the insert through the still-open shared connection, so the
                // row lands in the table created a few statements earlier.
                db.SubmitChanges();

                connection.Close();
            }

            // Any failing statement throws out of this method, so it either returns true or
            // throws. In both cases the command's disposal closes the connection.
            return true;
        }

        /// <summary>
        /// バージョンアップチェック
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            // GetVersionData opens and closes the connection itself, so it has to run before this
            // method opens its own session.
            DBVersionData DBVersion = GetVersionData();
            if (DBVersion == null)
            {
                // With no VERSION row there is nothing to compare, so no upgrade runs and the
                // caller gets false.
                return false;
            }

            var db = new DataContext(connection);
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();

                // バージョン1.0から出てくるために
                if ((DBVersion.MajorVersion == 1) && (DBVersion.MinorVersion == 0))
                {
                    // Only a database stored as 1.0 gets the upgrade statements. They run in list
                    // order: the work-table statements first, then the view statements, all on
                    // this one session.
                    List<string> updates = DBWorkData.GetUpdateQuery1_0();
                    foreach (string update in updates)
                    {
                        sc.CommandText = update;
                        sc.ExecuteNonQuery();
                    }

                    List<string> updateViews = DBWorkView.GetUpdateQuery1_0();
                    foreach (string update in updateViews)
                    {
                        sc.CommandText = update;
                        sc.ExecuteNonQuery();
                    }
                }

                // データベースのバージョン情報を最新のものに更新する
                string updateVersion = "update VERSION set MAJOR_VERSION=?, MINOR_VERSION=?";
                // After any upgrade, the stored version is set to the current constants whatever
                // it was, so the 1.0 branch does not run again on that file unless those constants
                // are themselves 1.0. The statement has no WHERE clause, so every VERSION row is
                // changed.
                sc.CommandText = updateVersion;
                // The ? placeholders are positional, so parameters bind in the order they are
                // added. The names only label them, and reordering these Add calls would swap the
                // two values.
                sc.Parameters.Add("MAJOR_VERSION", DbType.Int32);
                sc.Parameters.Add("MINOR_VERSION", DbType.Int32);
                sc.Parameters[0].Value = DBCurrentVersion.MAJOR_VERSION;
                sc.Parameters[1].Value = DBCurrentVersion.MINOR_VERSION;
                sc.Prepare();
                sc.ExecuteNonQuery();

                db.SubmitChanges();

                connection.Close();
            }

            return true;
        }

        /// <summary>
        /// データベースのバージョン情報を取得
        /// </summary>
        /// <returns></returns>
        public DBVersionData GetVersionData()
        {
            // Stays null when VERSION is empty, which Update treats as nothing to upgrade.
            DBVersionData DBVersion = null;
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var dbTable = db.GetTable<DBVersionData>();

                var result = from row in dbTable select row;

                // Any() and the foreach each run the query. Only the first row returned is kept;
                // with the single row MakeDB writes, that is the ID 0 row.
                if (result.Any())
                {
                    foreach (var row in result)
                    {
                        DBVersion = row;
                        break;
                    }
                }

                connection.Close();
            }
            return DBVersion;

        }

        /// <summary>
        /// 新しい健康日報のIDを取得
        /// </summary>
        /// <returns></returns>
        public long GetNewNippoId()
        {
            var db = new DataContext(connection);
            long nNewNippoId = 0;

            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var dbTable = db.GetTable<DBNippoData>();
                // An empty table yields 1. Otherwise the result is one more than the largest ID,
                // so IDs 1, 2 and 5 give 6, and gaps left by deleted reports are not filled again.
                var ids = from row in dbTable select row.ID;

                // レコードが無い場合は1を返す
                if (ids.Count() == 0)
                {
                    nNewNippoId = 1;
                }
                else
                {
                    nNewNippoId = ids.Max() + 1;
                }

                connection.Close();
            }

            return nNewNippoId;
        }

        /// <summary>
        /// 新しい業務のIDを取得
        /// </summary>
        /// <returns></returns>
        public long GetNewWorkId(Boolean bOpen=true)
        {
            var db = new DataContext(connection);
            long nNewWorkId = 0;

            SQLiteConnection conSQLite = connection;
            // bOpen false means the caller owns the connection: it is not opened here, not closed
            // when sc is disposed and not closed at the end. The caller's next statements
            // therefore still run in the same session.
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                var dbTable = db.GetTable<DBWorkData>();
                // Same rule as GetNewNippoId: 1 for an empty WORK_DATA, otherwise the largest ID
                // plus 1. The count runs across all reports, not per report.
                var ids = from row in dbTable select row.ID;

                // レコードが無い場合は1を返す
                if (ids.Count() == 0)
                {
                    nNewWorkId = 1;
                }
                else
                {
                    nNewWorkId = ids.Max() + 1;
                }

                if (bOpen)
                {
                    connection.Close();
                }
            }

            return nNewWorkId;
        }

        /// <summary>
        /// 新しいメモのIDを取得
        /// </summary>
        /// <returns></returns>
        public long GetNewMemoId(Boolean bOpen=true)
        {
            var db = new DataContext(connection);
            long nNewMemoId = 0;

            SQLiteConnection conSQLite = connection;
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                var dbTable = db.GetTable<DBMemoData>();
                // Memo IDs likewise come from the whole MEMO_DATA table. The Page column, not this
                // ID, sets the order in which memos are read back.
                var ids = from row in dbTable select row.ID;

                // レコードが無い場合は1を返す
                if (ids.Count() == 0)
                {
                    nNewMemoId = 1;
                }
                else
                {
                    nNewMemoId = ids.Max() + 1;
                }

                if (bOpen)
                {
                    connection.Close();
                }
            }

            return nNewMemoId;
        }

        /// <summary>
        /// 指定した日付の健康日報データを書きこむ
        /// 既に健康日報が別にあったら何もしない
        /// </summary>
        /// <param name="nippoData">健康日報データ</param>
        /// <returns></returns>
        public long MakeNippoData(NippoData2 nippoData)
        {
            var db = new DataContext(connection);

            // A report already stored with the same tick value returns -2 and nothing is written.
            // DateTime.Parse gives midnight for a date-only string, so saving the same day twice
            // is caught. A string that includes a time of day matches only that exact instant.
            if (ExistNippoData(DateTime.Parse(nippoData.date)) == true)
            {
                return -2;
            }

            // 入力された健康日報
            DateTime nippoDate = DateTime.Parse(nippoData.date);
            // GetNewNippoId opens and closes the connection on its own, so it runs before this
            // method opens its session. Bool flags become 1 or 0, and the date is stored as its
            // Ticks count.
            DBNippoData dbNippo = new DBNippoData
            {
                ID = GetNewNippoId(),
                UserName = nippoData.username,
                NippoDate = nippoDate.Ticks,
                AmRest = (nippoData.forenoon_off == true) ? 1 : 0,
                PmRest = (nippoData.afternoon_off == true) ? 1 : 0,
                Header = nippoData.header,
                Footer = nippoData.footer,
                NextSchedule = nippoData.next_schedule,
                Other = nippoData.other,
                ToAddr = nippoData.to_addr,
                CCAddr = nippoData.cc_addr,
                Signature = nippoData.signature,
                HolidayFlag = (nippoData.holiday_flag == true) ? 1 : 0,
                FusenModeFlag = (nippoData.fusen_mode_flag == true) ? 1 : 0
            };

            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();

                // 健康日報データを書き込む
                var NippoTable = db.GetTable<DBNippoData>();
                NippoTable.InsertOnSubmit(dbNippo);
                // The report row is committed here, before any work or memo row that refers to it
                // through NIPPO_ID is inserted.
                db.SubmitChanges();

                connection.Close();
            }

            // 個々の業務データを書く
            foreach (WorkData work in nippoData.works)
            {
                // Each work row is written in its own open and close session, since bOpen defaults
                // to true. Rows are written in list order, so work IDs rise in the order of
                // nippoData.works.
                MakeWorkData(dbNippo.ID, work);
            }

            // メモを書く
            for (int ii = 0; ii < nippoData.memos.Count; ii++)
            {
                // The list index becomes the page number starting at 0, and GetMemoData sorts by
                // it. Three memos are stored as pages 0, 1 and 2 and come back in the same order.
                MakeMemoData(dbNippo.ID, ii, nippoData.memos[ii]);
            }

            // Each insert is submitted separately. An exception from a later work or memo insert
            // therefore leaves the report and any rows already written in the file.
            return dbNippo.ID;
        }

        /// <summary>
        /// 健康日報の業務を書く
        /// </summary>
        /// <returns></returns>
        public long MakeWorkData(long nippoId, WorkData workData, bool bOpen = true)
        {
            // Hours are stored as integers scaled by 100, and decimal.ToInt32 truncates toward
            // zero: a time_base of 1.25 becomes 125, and 1.255 (125.5) also becomes 125.
            // GetWorkData divides by 100 to get 1.25 back. Each rectangle is split into four int
            // columns, and the colour is stored as its ARGB int.
            var db = new DataContext(connection);
            // 業務データ
            DBWorkData workInfo = new DBWorkData
            {
                ID = GetNewWorkId(false),
                NippoID = nippoId,
                GyomuName = workData.work,
                OutputFlag = (workData.check == true) ? 1 : 0,
                GyomuDetail = workData.detail,
                TimeBase = decimal.ToInt32(workData.time_base * 100),
                TimeOver = decimal.ToInt32(workData.time_over * 100),
                FusenFlag = (workData.disp_fusen == true) ? 1 : 0,
                FusenPosX = workData.fusen_position.X,
                FusenPosY = workData.fusen_position.Y,
                FusenWidth = workData.fusen_position.Width,
                FusenHeight = workData.fusen_position.Height,
                FusenColor = workData.fusen_color.ToArgb(),
                IndentCount = workData.indent_count,
                MindMapShowChildren = (workData.mindmap_show_children == true) ? 1 : 0,
                MindMapShowContent = (workData.mindmap_show_content == true) ? 1 : 0,
                MindMapPosX = workData.mindmap_position.X,
                MindMapPosY = workData.mindmap_position.Y,
                MindMapWidth = workData.mindmap_position.Width,
                MindMapHeight = workData.mindmap_position.Height
            };

            SQLiteConnection conSQLite = connection;
            // UpdateNippoData passes false after it has opened the connection and deleted the old
            // rows. In that case the caller's session is reused for this insert and left open.
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                // 健康日報データを書き込む
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();

                var WorkTable = db.GetTable<DBWorkData>();
                WorkTable.InsertOnSubmit(workInfo);
                db.SubmitChanges();

                if (bOpen)
                {
                    connection.Close();
                }
            }

            // workInfo.ID was set before the insert, so the returned value is the one GetNewWorkId
            // produced.
            return workInfo.ID;
        }

        /// <summary>
        /// メール内容を書く
        /// </summary>
        /// <returns></returns>
        public long MakeMemoData(long nippoId, int page, string memoData, bool bOpen = true)
        {
            // Unlike MakeWorkData, the ID query receives this method's bOpen. With true,
            // GetNewMemoId opens and closes the connection before this method opens it again.
            var db = new DataContext(connection);
            // メモデータ
            DBMemoData memoInfo = new DBMemoData
            {
                ID = GetNewMemoId(bOpen),
                NippoID = nippoId,
                Page = page,
                Content = memoData
            };

            SQLiteConnection conSQLite = connection;
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();
                // 健康日報データを書き込む
                var WorkTable = db.GetTable<DBMemoData>();
                WorkTable.InsertOnSubmit(memoInfo);
                db.SubmitChanges();

                if (bOpen)
                {
                    connection.Close();
                }
            }

            return memoInfo.ID;
        }


        /// <summary>
        /// 指定した健康日報ID のデータを更新する
        /// </summary>
        /// <param name="nippoId">健康日報ID</param>
        /// <param name="nippoData">健康日報データ</param>
        /// <returns></returns>
        public bool UpdateNippoData(long nippoId, NippoData2 nippoData)
        {
            // テキストをDateTimeに変換
            DateTime date = DateTime.Parse(nippoData.date);

            // 健康日報の更新
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                // Rewrites every column of the report row chosen by ID. The ? markers are
                // positional, so the Add calls below must follow the column order of this
                // statement, with ID last for the WHERE.
                string updateNippoData = "update NIPPO_DATA set USERNAME=?, NIPPODATE=?, AM_REST=?, PM_REST=?, HEADER=?, FOOTER=?, NEXT_SCHEDULE=?, OTHER=?, TO_ADDR=?, CC_ADDR=?, SIGNATURE=?, HOLIDAY_FLAG=?, FUSEN_MODE_FLAG=? where ID=?";
                sc.CommandText = updateNippoData;
                sc.Parameters.Add("USERNAME", DbType.String);
                sc.Parameters.Add("NIPPODATE", DbType.Int64);
                sc.Parameters.Add("AM_REST", DbType.Int32);
                sc.Parameters.Add("PM_REST", DbType.Int32);
                sc.Parameters.Add("HEADER", DbType.String);
                sc.Parameters.Add("FOOTER", DbType.String);
                sc.Parameters.Add("NEXT_SCHEDULE", DbType.String);
                sc.Parameters.Add("OTHER", DbType.String);
                sc.Parameters.Add("TO_ADDR", DbType.String);
                sc.Parameters.Add("CC_ADDR", DbType.String);
                sc.Parameters.Add("SIGNATURE", DbType.String);
                sc.Parameters.Add("HOLIDAY_FLAG", DbType.Int32);
                sc.Parameters.Add("FUSEN_MODE_FLAG", DbType.Int32);
                sc.Parameters.Add("ID", DbType.Int64);
                sc.Parameters[0].Value = nippoData.username;
                // The date is parsed from text and stored as Ticks, giving the same midnight value
                // MakeNippoData would store for a date-only string. No check is made here for
                // another report already holding that date.
                sc.Parameters[1].Value = date.Ticks;
                // The bool flags go straight into Int32 parameters. LoadNippoData and
                // FindNippoData read any non-zero stored value back as true.
                sc.Parameters[2].Value = nippoData.forenoon_off;
                sc.Parameters[3].Value = nippoData.afternoon_off;
                sc.Parameters[4].Value = nippoData.header;
                sc.Parameters[5].Value = nippoData.footer;
                sc.Parameters[6].Value = nippoData.next_schedule;
                sc.Parameters[7].Value = nippoData.other;
                sc.Parameters[8].Value = nippoData.to_addr;
                sc.Parameters[9].Value = nippoData.cc_addr;
                sc.Parameters[10].Value = nippoData.signature;
                sc.Parameters[11].Value = nippoData.holiday_flag;
                sc.Parameters[12].Value = nippoData.fusen_mode_flag;
                sc.Parameters[13].Value = nippoId;
                sc.Prepare();
                // The number of changed rows is not checked. An unknown nippoId updates nothing,
                // and the method still goes on to replace work and memo rows for that ID.
                sc.ExecuteNonQuery();

                connection.Close();
            }

            // 古い健康日報業務データを削除
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                // Work rows are replaced, not updated: every old row for this report is deleted,
                // then the new list is inserted with fresh IDs. Work IDs therefore change on every
                // save.
                string deleteWorkData = "delete from WORK_DATA where NIPPO_ID=?";
                sc.CommandText = deleteWorkData;
                sc.Parameters.Add("NIPPO_ID", DbType.Int64);
                sc.Parameters[0].Value = nippoId;
                sc.Prepare();
                sc.ExecuteNonQuery();

                // 新しい健康日報データを書く
                foreach (WorkData work in nippoData.works)
                {
                    // Passing false makes MakeWorkData reuse the session opened for the delete and
                    // leave it open. The delete and every insert run on one connection until the
                    // Close below.
                    MakeWorkData(nippoId, work, false);
                }

                connection.Close();
            }


            // 古い健康日報メール内容データを削除
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                // Memos follow the same delete-then-insert pattern, with list indexes becoming
                // page numbers from 0.
                string deleteMemoData = "delete from MEMO_DATA where NIPPO_ID=?";
                sc.CommandText = deleteMemoData;
                sc.Parameters.Add("NIPPO_ID", DbType.Int64);
                sc.Parameters[0].Value = nippoId;
                sc.Prepare();
                sc.ExecuteNonQuery();

                // 新しい健康日報メール内容データを書く
                for (int ii = 0; ii < nippoData.memos.Count; ii++)
                {
                    // GetNewMemoId also receives false through MakeMemoData, so neither the ID
                    // query nor the insert closes this session in the middle of the loop.
                    MakeMemoData(nippoId, ii, nippoData.memos[ii], false);
                }

                connection.Close();
            }

            // Returns true whenever no statement throws, including when nippoId matched no report.
            return true;
        }

        /// <summary>
        /// 指定した日付の健康日報データがあるかどうか
        /// </summary>
        /// <param name="date">データ時（日付）</param>
        /// <returns></returns>
        public bool ExistNippoData(DateTime date)
        {
            // The match is on the exact tick value, so a date whose time of day differs from the
            // stored one reports false.
            bool bRes = false;
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var NippoTable = db.GetTable<DBNippoData>();
                var id = from row in NippoTable where row.NippoDate == date.Ticks select row;
                bRes = id.Any();

                connection.Close();
            }
            return bRes;
        }


        /// <summary>
        /// 指定した日付の健康日報データを取得する
        /// </summary>
        /// <param name="date">データ時（日付）</param>
        /// <param name="nippoData">健康日報データ</param>
        /// <returns></returns>
        public long LoadNippoData(DateTime date, out NippoData2 nippoData)
        {
            // A return of -1 with nippoData null means no report has that tick value; otherwise
            // the report ID is returned.
            long nippoId = -1;
            nippoData = null;

            // 健康日報の取得
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var NippoTable = db.GetTable<DBNippoData>();
                var candidates = from row in NippoTable where row.NippoDate == date.Ticks select row;
                if (candidates.Any())
                {
                    foreach (DBNippoData candidate in candidates)
                    {
                        // The text date is rebuilt from the argument, not from the stored ticks.
                        // ToShortDateString makes its format follow the current culture.
                        nippoData = new NippoData2
                        {
                            ID = candidate.ID,
                            username = candidate.UserName,
                            date = date.ToShortDateString(),
                            forenoon_off = (candidate.AmRest == 0) ? false : true,
                            afternoon_off = (candidate.PmRest == 0) ? false : true,
                            header = candidate.Header,
                            footer = candidate.Footer,
                            next_schedule = candidate.NextSchedule,
                            other = candidate.Other,
                            to_addr = candidate.ToAddr,
                            cc_addr = candidate.CCAddr,
                            signature = candidate.Signature,
                            holiday_flag = (candidate.HolidayFlag == 0) ? false : true,
                            fusen_mode_flag = (candidate.FusenModeFlag == 0) ? false : true
                        };

                        // 戻り値用データ
                        nippoId = candidate.ID;

                        // 個々の業務データを読む
                        nippoData.works = GetWorkData(candidate.ID, false);

                        // 個々のメモデータを読む
                        nippoData.memos = GetMemoData(candidate.ID, false);

                        // Only the first matching report is loaded. The nested reads pass false so
                        // they run inside this session without closing it under the outer query.
                        break;
                    }
                }
                else
                {
                    nippoData = null;
                    nippoId = -1;
                }

                connection.Close();
            }
            return nippoId;
        }



        /// <summary>
        /// 指定した健康日報IDの健康日報データがあるかどうか
        /// </summary>
        /// <param name="nippoId">日報ID</param>
        /// <returns></returns>
        public bool ExistNippoData(long nippoId)
        {
            bool bRes = false;
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var NippoTable = db.GetTable<DBNippoData>();
                // Any() only asks whether a row exists, so no report data is loaded.
                var id = from row in NippoTable where row.ID == nippoId select row;
                bRes = id.Any();

                connection.Close();
            }
            return bRes;
        }

        /// <summary>
        /// 指定した健康日報IDの健康日報データを取得する
        /// </summary>
        /// <param name="nippoId">健康日報ID</param>
        /// <param name="nippoData">健康日報データ</param>
        /// <returns></returns>
        public long LoadNippoData(long nippoId, out NippoData2 nippoData)
        {
            nippoData = null;
            long id = -1;
            // 健康日報の取得
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var NippoTable = db.GetTable<DBNippoData>();
                var nippoCandidates = from DBNippoData row in NippoTable where row.ID == nippoId select row;
                if (nippoCandidates.Any())
                {
                    foreach (DBNippoData nippoCandidate in nippoCandidates)
                    {
                        DateTime dateTime = new DateTime();
                        // A default DateTime is tick 0, so adding the stored ticks rebuilds the
                        // saved date and time. The Kind is not stored and comes back as
                        // Unspecified.
                        dateTime = dateTime.AddTicks(nippoCandidate.NippoDate);

                        nippoData = new NippoData2
                        {
                            ID = nippoCandidate.ID,
                            username = nippoCandidate.UserName,
                            date = dateTime.ToShortDateString(),
                            forenoon_off = (nippoCandidate.AmRest == 0) ? false : true,
                            afternoon_off = (nippoCandidate.PmRest == 0) ? false : true,
                            header = nippoCandidate.Header,
                            footer = nippoCandidate.Footer,
                            next_schedule = nippoCandidate.NextSchedule,
                            other = nippoCandidate.Other,
                            to_addr = nippoCandidate.ToAddr,
                            cc_addr = nippoCandidate.CCAddr,
                            signature = nippoCandidate.Signature,
                            holiday_flag = (nippoCandidate.HolidayFlag == 0) ? false : true,
                            fusen_mode_flag = (nippoCandidate.FusenModeFlag == 0) ? false : true
                        };

                        // The loop has no break, so if several rows matched this ID, the values
                        // from the last one would be returned.
                        id = nippoCandidate.ID;

                        // 個々の業務データを読む
                        nippoData.works = GetWorkData(nippoCandidate.ID, false);

                        // 個々のメール内容データを読む
                        nippoData.memos = GetMemoData(nippoCandidate.ID, false);
                    }
                }
                else
                {
                    nippoData = null;
                    id = -1;
                }

                connection.Close();
            }
            return id;
        }

        /// <summary>
        /// 健康日報の業務を読む
        /// </summary>
        /// <returns></returns>
        private List<WorkData> GetWorkData(long nippoId, bool bOpen = true)
        {
            List<WorkData> listWork = new List<WorkData>();
            SQLiteConnection conSQLite = connection;
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                var db = new DataContext(connection);
                var WorkTable = db.GetTable<DBWorkData>();
                var candidates = from row in WorkTable where row.NippoID == nippoId select row;
                // No ORDER BY is applied, so rows come back in whatever order the query returns
                // them, unlike GetMemoData, which sorts by page.
                foreach (DBWorkData candidate in candidates)
                {
                    // Scaled hour columns are divided by 100 as decimals, so 125 becomes 1.25 and
                    // 1 becomes 0.01. Any non-zero flag column reads as true.
                    WorkData work = new WorkData
                    {
                        ID = candidate.ID,
                        work = candidate.GyomuName,
                        check = (candidate.OutputFlag == 0) ? false : true,
                        detail = candidate.GyomuDetail,
                        time_base = (decimal)candidate.TimeBase / 100,
                        time_over = (decimal)candidate.TimeOver / 100,
                        disp_fusen = (candidate.FusenFlag == 0) ? false : true,
                        fusen_position = new Rectangle(
                                candidate.FusenPosX,
                                candidate.FusenPosY,
                                candidate.FusenWidth,
                                candidate.FusenHeight),
                        fusen_color = System.Drawing.Color.FromArgb(candidate.FusenColor),
                        indent_count = candidate.IndentCount,
                        mindmap_show_children = (candidate.MindMapShowChildren == 0) ? false : true,
                        mindmap_show_content = (candidate.MindMapShowContent == 0) ? false : true,
                        mindmap_position = new Rectangle(
                                candidate.MindMapPosX,
                                candidate.MindMapPosY,
                                candidate.MindMapWidth,
                                candidate.MindMapHeight)
                    };
                    listWork.Add(work);
                }
                if (bOpen)
                {
                    connection.Close();
                }
            }
            return listWork;
        }
        /// <summary>
        /// 健康日報のメール内容を読む
        /// </summary>
        /// <returns></returns>
        private List<string> GetMemoData(long nippoId, bool bOpen = true)
        {
            List<string> listMemo = new List<string>();
            SQLiteConnection conSQLite = connection;
            if (bOpen)
            {
                conSQLite = connection.OpenAndReturn();
            }
            using (SQLiteCommand sc = ClosingConnection(new SQLiteCommand(conSQLite), bOpen))
            {
                var db = new DataContext(connection);
                var MemoTable = db.GetTable<DBMemoData>();
                // Sorting by Page restores the list order written by MakeNippoData and
                // UpdateNippoData. Only the content strings are returned, so any gaps between page
                // numbers disappear.
                var candidates = from DBMemoData row in MemoTable where row.NippoID == nippoId orderby row.Page select row;
                foreach (DBMemoData candidate in candidates)
                {
                    listMemo.Add(candidate.Content);
                }
                if (bOpen)
                {
                    connection.Close();
                }
            }
            return listMemo;
        }

        /// <summary>
        /// 単語の検索 × 日付
        /// </summary>
        /// <param name="strSearch">検索文字列</param>
        /// <param name="dateFrom">検索開始日付</param>
        /// <param name="dateTill">検索終了日付</param>
        /// <returns></returns>
        public List<NippoData2> FindNippoData(string strSearch, DateTime dateFrom, DateTime dateTill)
        {
            // テキスト検索しない場合は、まとめて全部返す
            List<NippoData2> listNippo = new List<NippoData2>();
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var nippoTable = db.GetTable<DBNippoData>();
                var workTable = db.GetTable<DBWorkData>();
                var memoTable = db.GetTable<DBMemoData>();
                IOrderedQueryable<DBNippoData> nippoRows = null;
                IQueryable<long> workDataRow = null;
                long tickFrom = dateFrom.Ticks;
                long tickTill = dateTill.Ticks;

                // null selects the date-only search. An empty string is not null and takes the
                // text branch.
                if (strSearch != null)
                {
                    // Both the search text and the columns are upper-cased, so matching ignores
                    // case. Grouping by NippoID turns the matching work rows into a set of
                    // distinct report IDs. A report is kept when its date lies in the range, with
                    // both ends included, and its ID is in that set. A report that matches in two
                    // work rows therefore appears once.
                    string searchUpper = strSearch.ToUpper();

                    // 検索条件により日報データの業務データを検索して
                    // 結果を確保する
                    workDataRow = from row in workTable
                                  where (
                                          (row.GyomuName.ToUpper().Contains(searchUpper)) ||
                                          (row.GyomuDetail.ToUpper().Contains(searchUpper))
                                        )
                                  group row by row.NippoID into grouping
                                  select grouping.Key;

                    // 日報のデータから見て、業務データがソートされてるかとか、日付で探せと
                    // 言われてるかでデータを明らかにする
                    nippoRows = from row in nippoTable
                                  where ((row.NippoDate >= tickFrom &&
                                            row.NippoDate <= tickTill) &&
                                         (workDataRow.Contains(row.ID)))
                                  orderby row.NippoDate
                                  select row;
                }
                else
                {
                    // 日付しか検索条件がない場合は日付で探す
                    nippoRows = from row in nippoTable
                                  where (
                                         (row.NippoDate >= tickFrom) &&
                                         (row.NippoDate <= tickTill)
                                        )
                                  orderby row.NippoDate
                                  select row;
                }

                // Any() runs the query once and the foreach runs it again. Each report's works and
                // memos are read with bOpen false inside this session while the rows are being
                // enumerated.
                if (nippoRows.Any())
                {
                    foreach (DBNippoData nippoCandidate in nippoRows)
                    {
                        // 健康日報データの取得
                        DateTime dateAct = new DateTime();
                        // The stored ticks are added to tick 0 to rebuild the saved date and time.
                        dateAct = dateAct.AddTicks(nippoCandidate.NippoDate);
                        NippoData2 nippoData = new NippoData2
                        {
                            ID = nippoCandidate.ID,
                            username = nippoCandidate.UserName,
                            date = dateAct.ToShortDateString(),
                            forenoon_off = (nippoCandidate.AmRest == 0) ? false : true,
                            afternoon_off = (nippoCandidate.PmRest == 0) ? false : true,
                            header = nippoCandidate.Header,
                            footer = nippoCandidate.Footer,
                            next_schedule = nippoCandidate.NextSchedule,
                            other = nippoCandidate.Other,
                            to_addr = nippoCandidate.ToAddr,
                            cc_addr = nippoCandidate.CCAddr,
                            signature = nippoCandidate.Signature,
                            holiday_flag = (nippoCandidate.HolidayFlag == 0) ? false : true,
                            fusen_mode_flag = (nippoCandidate.FusenModeFlag == 0) ? false : true
                        };

                        // 健康日報業務データの取得
                        nippoData.works = GetWorkData(nippoCandidate.ID, false);

                        // 健康日報メール内容データの取得
                        nippoData.memos = GetMemoData(nippoCandidate.ID, false);

                        // Results keep the ascending NippoDate order from the query.
                        listNippo.Add(nippoData);
                    }
                }
                connection.Close();
            }

            return listNippo;
        }

        /// <summary>
        /// 年月からDBにある日付と日付を探索する
        /// </summary>
        /// <param name="year">該当する年</param>
        /// <param name="month">該当する月</param>
        /// <returns></returns>
        public List<NippoData2> FindNippoData(int year, int month)
        {
            // dateTill is midnight of the last day. A report saved from a date-only string sits at
            // midnight, so a report on the last day still falls inside: for a 30-day month the
            // range runs from day 1 to day 30, both at 00:00.
            DateTime dateFrom = new DateTime(year, month, 1);
            DateTime dateTill = new DateTime(year, month, DateTime.DaysInMonth(year, month));
            // Passing null as the text selects the date-only branch.
            return FindNippoData(null, dateFrom, dateTill);
        }

        /// <summary>
        /// 業務データを検索して返す
        /// </summary>
        /// <param name="strSearch">検索文字列</param>
        /// <param name="dateFrom">開始日付</param>
        /// <param name="dateTill">終了日付</param>
        /// <returns></returns>
        public List<DBWorkView> FindWorkData(string strSearch, DateTime dateFrom, DateTime dateTill)
        {
            // Searches the view rather than the tables, so each result row carries work fields
            // together with the report's NippoDate.
            long tickFrom = dateFrom.Ticks;
            long tickTill = dateTill.Ticks;

            List<DBWorkView> listWork = new List<DBWorkView>();
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var nippoView = db.GetTable<DBWorkView>();
                IOrderedQueryable<DBWorkView> candidates = null;

                if (strSearch != null)
                {
                    // Rows whose GyomuName matches the LIKE pattern '' (an empty name) are
                    // dropped. The search text must appear, ignoring case, in the name or the
                    // detail, and the date range includes both ends.
                    var searchQuery = from row in nippoView
                                    where (
                                            (!System.Data.Linq.SqlClient.SqlMethods.Like(row.GyomuName, "")) &&
                                            (
                                                (row.GyomuName.ToUpper().Contains(strSearch.ToUpper())) ||
                                                (row.GyomuDetail.ToUpper().Contains(strSearch.ToUpper()))
                                            ) &&
                                            row.NippoDate >= tickFrom &&
                                            row.NippoDate <= tickTill
                                          )
                                    orderby row.NippoDate
                                    select row;
                    candidates = searchQuery;
                }
                else
                {
                    // 日付だけ条件にある場合は業務だけを出力する
                    var domainOnly = from row in nippoView
                                     where (
                                             (!System.Data.Linq.SqlClient.SqlMethods.Like(row.GyomuName, "")) &&
                                             (
                                               (row.NippoDate >= tickFrom) &&
                                               (row.NippoDate <= tickTill)
                                             )
                                           )
                                     orderby row.NippoDate
                                     select row;
                    // Without text, every work entry with a non-empty name in the date range is
                    // returned, oldest report first.
                    candidates = domainOnly;
                }

                // An empty result leaves the empty list created above, so the caller receives a
                // list, not null.
                if (candidates.Any())
                {
                    listWork = candidates.ToList();
                }

                connection.Close();
            }

            return listWork;
        }


        /// <summary>
        /// 残業時間を返す（常に0）
        /// </summary>
        /// <param name="year">該当する年</param>
        /// <param name="month">該当する月</param>
        /// <param name="daytill">該当する日</param>
        /// <returns>総残業時間</returns>
        public decimal GetOvertime(int year, int month, int daytill)
        {
            // Returns 0 whatever the arguments. GetTotalOvertime is the method that adds up stored
            // overtime.
            return 0.0M;
        }


        /// <summary>
        /// 引数の日時より以前のレコードで最新のもの （業務使いまわし機能の時に使用する）
        /// </summary>
        /// <param name="today">今日の日付</param>
        /// <returns>以前のレコードのID</returns>
        public long GetLastData(DateTime today)
        {
            long tickToday = today.Ticks;
            long useId = -1;

            // 健康日報の取得
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var NippoTable = db.GetTable<DBNippoData>();

                // Only reports strictly earlier than the given ticks qualify. With today at
                // midnight, a report on today itself is skipped.
                var result = from row in NippoTable where row.NippoDate < tickToday select row;
                
                if (result.Any())
                {
                    // The latest date below today is found first, then the first row with that
                    // date supplies the ID. If reports exist on several earlier days, the one on
                    // the closest earlier day is returned; -1 is returned when nothing is earlier.
                    long maxDate = result.Max(item => item.NippoDate);
                    var maxRows = result.Where(item => (item.NippoDate == maxDate)).ToList();
                    useId = maxRows.First().ID;
                }
                else
                {
                    useId = -1;
                }

                connection.Close();
            }
            return useId;
        }

        /// <summary>
        /// 指定した日付の健康日報データを削除する
        /// </summary>
        /// <param name="date">データ時（日付）</param>
        /// <returns></returns>
        public bool DeleteNippoData(DateTime date)
        {
            bool bRes = false;
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                sc.CommandText = "PRAGMA foreign_keys = ON;";
                sc.ExecuteNonQuery();

                string deleteNippoData = "delete from NIPPO_DATA where NIPPODATE=?";
                sc.CommandText = deleteNippoData;
                sc.Parameters.Add("NIPPODATE", DbType.Int64);
                sc.Parameters[0].Value = date.Ticks;
                sc.Prepare();
                // Returns true when at least one row had that exact tick value. A date with a
                // different time of day deletes nothing and returns false.
                bRes = sc.ExecuteNonQuery() > 0;

                connection.Close();
            }
            return bRes;
        }

        /// <summary>
        /// 休日以外の出力対象業務の総残業時間を出す
        /// </summary>
        /// <param name="dateFrom">集計開始日付</param>
        /// <param name="today">集計終了日付（この日は含まない）</param>
        /// <returns>総残業時間</returns>
        public decimal GetTotalOvertime(DateTime dateFrom, DateTime today)
        {
            long tickFrom = dateFrom.Ticks;
            long tickToday = today.Ticks;
            decimal total = 0;

            // 業務データの集計
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                var workView = db.GetTable<DBWorkView>();

                // The range is half-open: dateFrom is included and today is not. Only work rows
                // with OutputFlag set, on reports whose HolidayFlag is 0, are counted.
                var result = from row in workView 
                             where (row.NippoDate <  tickToday &&
                                    row.NippoDate >= tickFrom &&
                                    row.OutputFlag > 0 &&
                                    row.HolidayFlag == 0
                                    )
                             select row;

                if (result.Any())
                {
                    // 残業時間は100倍したint型で入っているので、decimalの時間に戻して足す
                    int iOverTime = result.Sum(item => item.TimeOver);
                    // Example: overtime entries of 150 and 75 sum to 225 and give 2.25 hours. The
                    // Any() check above keeps Sum from running over an empty set.
                    total = (decimal)iOverTime / 100;
                }
                else
                {
                    total = 0;
                }

                connection.Close();
            }

            return total;
        }

        /// <summary>
        /// 「休日業務」を出す
        /// </summary>
        /// <param name="dateFrom">集計開始日付</param>
        /// <param name="today">集計終了日付（この日は含まない）</param>
        /// <returns>休日の基本時間と残業時間の合計</returns>
        public decimal GetTotalHoliday(DateTime dateFrom, DateTime today)
        {
            long tickFrom = dateFrom.Ticks;
            long tickToday = today.Ticks;
            decimal total = 0;

            // 業務データの集計
            using (var sc = ClosingConnection(new SQLiteCommand(connection.OpenAndReturn())))
            {
                var db = new DataContext(connection);
                // Uses the same half-open range as GetTotalOvertime, but counts only holiday
                // reports, and both base and overtime hours are included.
                var workView = db.GetTable<DBWorkView>();

                // 休日業務時間探索
                var result = from row in workView
                             where (row.NippoDate < tickToday &&
                                    row.NippoDate >= tickFrom &&
                                    row.OutputFlag > 0 && 
                                    row.HolidayFlag > 0
                                    )
                             select row;

                if (result.Any())
                {
                    // 時間は100倍したint型で入っているので、decimalの時間に戻して足す
                    int iOverTime = result.Sum(item => item.TimeOver);
                    int iBaseTime = result.Sum(item => item.TimeBase);
                    // Example: base 800 and overtime 100 add to 900, giving 9.00 hours. The two
                    // sums are separate queries over the same filter, and their int total is
                    // divided by 100 as a decimal.
                    total = (decimal)(iOverTime + iBaseTime) / 100;
                }
                else
                {
                    total = 0;
                }



                connection.Close();
            }

            return total;
        }
    }
}
