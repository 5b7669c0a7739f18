/*
 * Describes the WORK_VIEW view, which joins NIPPO_DATA with WORK_DATA, as a LINQ to SQL entity,
 * and builds the SQL that creates that view from its own column attributes. GetCreateQuery reads
 * the Table and Column attributes by reflection, so adding a property with a Column attribute here
 * adds a column to the view the next time it is created. GetWorkData turns one view row into a
 * WorkData object, converting stored integers into decimals, flags, rectangles and colors.
 * GetUpdateQuery1_0 returns statements that drop and rebuild the view so an existing database
 * picks up the current column list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Reflection;
using System.Drawing;

namespace NippoEnvironment
{
    /// <summary>
    /// NIPPO_DATAテーブルとWORK_DATAテーブルを結合したビューへアクセスするための
    /// エンティティ定義
    /// </summary>
    [Table(Name = "WORK_VIEW")]
    public class DBWorkView
    {

        /// <summary>
        /// The 22 backing fields each match one Column-attributed property below, and ID holds the
        /// work row's ID rather than the report's.
        /// </summary>
        private long _ID;
        private long _NippoID;
        /// <summary>
        /// NippoDate is a 64-bit BIGINT column, unlike the INT columns around it.
        /// </summary>
        private long _NippoDate;
        private int _HolidayFlag;
        private string _GyomuName;
        private int _OutputFlag;
        private string _GyomuDetail;
        /// <summary>
        /// TimeBase and TimeOver are stored as integers scaled by 100, and GetWorkData divides them
        /// by 100, so a stored 750 becomes 7.50.
        /// </summary>
        private int _TimeBase;
        private int _TimeOver;
        private int _FusenFlag;
        private int _FusenPosX;
        private int _FusenPosY;
        private int _FusenWidth;
        private int _FusenHeight;
        /// <summary>
        /// FusenColor holds a packed ARGB integer that GetWorkData turns into a Color.
        /// </summary>
        private int _FusenColor;
        private int _IndentCount;
        private int _MindMapShowChildren;
        private int _MindMapShowContent;
        private int _MindMapPosX;
        private int _MindMapPosY;
        private int _MindMapWidth;
        private int _MindMapHeight;


        /// <summary>
        /// 勤務データのIDを取得・設定します
        /// </summary>
        [Column(Name = "ID", IsPrimaryKey = true, DbType = "INT")]
        public long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// 日報のIDを取得・設定します
        /// </summary>
        [Column(Name = "NIPPO_ID", DbType = "INT", CanBeNull = false)]
        public long NippoID
        {
            get { return this._NippoID; }
            set { this._NippoID = value; }
        }

        /// <summary>
        /// 日報の日付を取得・設定します
        /// </summary>
        [Column(Name = "NIPPODATE", DbType = "BIGINT", CanBeNull = false)]
        public long NippoDate
        {
            get { return this._NippoDate; }
            set { this._NippoDate = value; }
        }

        /// <summary>
        /// 休日フラグを設定・取得します
        /// </summary>
        [Column(Name = "HOLIDAY_FLAG", DbType = "INT", CanBeNull = false)]
        public int HolidayFlag
        {
            get { return this._HolidayFlag; }
            set { this._HolidayFlag = value; }
        }

        /// <summary>
        /// 業務名を設定・取得します
        /// </summary>
        [Column(Name = "GYOMUNAME", DbType = "TEXT", CanBeNull = false)]
        public string GyomuName
        {
            get { return this._GyomuName; }
            set { this._GyomuName = value; }
        }

        /// <summary>
        /// 出力フラグを設定・取得します
        /// </summary>
        [Column(Name = "OUTPUT_FLAG", DbType = "INT", CanBeNull = false)]
        public int OutputFlag
        {
            get { return this._OutputFlag; }
            set { this._OutputFlag = value; }
        }

        /// <summary>
        /// 業務詳細を取得・設定します
        /// </summary>
        [Column(Name = "GYOMUDETAIL", DbType = "TEXT", CanBeNull = false)]
        public string GyomuDetail
        {
            get { return this._GyomuDetail; }
            set { this._GyomuDetail = value; }
        }

        /// <summary>
        /// 業務時間を取得・設定します
        /// </summary>
        [Column(Name = "TIME_BASE", DbType = "INT", CanBeNull = false)]
        public int TimeBase
        {
            get { return this._TimeBase; }
            set { this._TimeBase = value; }
        }

        /// <summary>
        /// 超過時間を取得・設定します
        /// </summary>
        [Column(Name = "TIME_OVER", DbType = "INT", CanBeNull = false)]
        public int TimeOver
        {
            get { return this._TimeOver; }
            set { this._TimeOver = value; }
        }

        /// <summary>
        /// 付箋フラグを取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_FLAG", DbType = "INT", CanBeNull = false)]
        public int FusenFlag
        {
            get { return this._FusenFlag; }
            set { this._FusenFlag = value; }
        }

        /// <summary>
        /// 付箋の座標Xを取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_POS_X", DbType = "INT", CanBeNull = false)]
        public int FusenPosX
        {
            get { return this._FusenPosX; }
            set { this._FusenPosX = value; }
        }

        /// <summary>
        /// 付箋の座標Yを取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_POS_Y", DbType = "INT", CanBeNull = false)]
        public int FusenPosY
        {
            get { return this._FusenPosY; }
            set { this._FusenPosY = value; }
        }

        /// <summary>
        /// 付箋の幅を取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_WIDTH", DbType = "INT", CanBeNull = false)]
        public int FusenWidth
        {
            get { return this._FusenWidth; }
            set { this._FusenWidth = value; }
        }

        /// <summary>
        /// 付箋の高さを取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_HEIGHT", DbType = "INT", CanBeNull = false)]
        public int FusenHeight
        {
            get { return this._FusenHeight; }
            set { this._FusenHeight = value; }
        }

        /// <summary>
        /// 付箋の色を取得・設定します
        /// </summary>
        [Column(Name = "FUSEN_COLOR", DbType = "INT", CanBeNull = false)]
        public int FusenColor
        {
            get { return this._FusenColor; }
            set { this._FusenColor = value; }
        }

        /// <summary>
        /// インデントカウントを取得・設定します
        /// </summary>
        [Column(Name = "INDENT_COUNT", DbType = "INT", CanBeNull = false)]
        public int IndentCount
        {
            get { return this._IndentCount; }
            set { this._IndentCount = value; }
        }

        /// <summary>
        /// マインドマップの子ノード表示フラグを取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_SHOW_CHILDREN", DbType = "INT", CanBeNull = false)]
        public int MindMapShowChildren
        {
            get { return this._MindMapShowChildren; }
            set { this._MindMapShowChildren = value; }
        }

        /// <summary>
        /// マインドマップの内容表示フラグを取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_SHOW_CONTENT", DbType = "INT", CanBeNull = false)]
        public int MindMapShowContent
        {
            get { return this._MindMapShowContent; }
            set { this._MindMapShowContent = value; }
        }

        /// <summary>
        /// マインドマップの位置Xを取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_POS_X", DbType = "INT", CanBeNull = false)]
        public int MindMapPosX
        {
            get { return this._MindMapPosX; }
            set { this._MindMapPosX = value; }
        }

        /// <summary>
        /// マインドマップの位置Yを取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_POS_Y", DbType = "INT", CanBeNull = false)]
        public int MindMapPosY
        {
            get { return this._MindMapPosY; }
            set { this._MindMapPosY = value; }
        }

        /// <summary>
        /// マインドマップの幅を取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_WIDTH", DbType = "INT", CanBeNull = false)]
        public int MindMapWidth
        {
            get { return this._MindMapWidth; }
            set { this._MindMapWidth = value; }
        }

        /// <summary>
        /// マインドマップの高さを取得・設定します
        /// </summary>
        [Column(Name = "MINDMAP_HEIGHT", DbType = "INT", CanBeNull = false)]
        public int MindMapHeight
        {
            get { return this._MindMapHeight; }
            set { this._MindMapHeight = value; }
        }

        /// <summary>
        /// Builds a CREATE VIEW IF NOT EXISTS statement whose SELECT list holds the Column name of
        /// every public property of type, joining NIPPO_DATA to WORK_DATA on the report ID. For
        /// DBWorkView the result is CREATE VIEW IF NOT EXISTS WORK_VIEW AS SELECT
        /// WORK_DATA.ID,NIPPO_ID,NIPPODATE,...,MINDMAP_HEIGHT FROM NIPPO_DATA JOIN WORK_DATA ON
        /// NIPPO_DATA.ID = WORK_DATA.NIPPO_ID; with the 22 columns in the order reflection returns
        /// the properties. Because of IF NOT EXISTS, a view that already exists is left unchanged.
        /// </summary>
        public static string GetCreateQuery(Type type, String strForeignKey, String strReference)
        {
            // The view name comes from the type's Table attribute, so type must carry one.
            String strTableName = (Attribute.GetCustomAttribute(type, typeof(TableAttribute)) as TableAttribute).Name;
            StringBuilder sb = new StringBuilder("CREATE VIEW IF NOT EXISTS ");
            sb.Append(strTableName).Append(" AS SELECT ");
            PropertyInfo[] pi = type.GetProperties();
            // Every public property is expected to carry a Column attribute, since the loop reads
            // each entry's Name.
            var cols = from n in pi select Attribute.GetCustomAttribute(n, typeof(ColumnAttribute)) as ColumnAttribute;
            foreach (var n in cols) {
                String strName = n.Name;
                String strDbType = n.DbType;
                // IDはWORK_DATAのものを使用する
                if (strName == "ID") {
                    // Both joined tables have an ID column, so the bare name would be ambiguous,
                    // and qualifying it keeps the view's ID as the work row's key.
                    strName = "WORK_DATA.ID";
                }
                sb.AppendFormat("{0}", strName);
                sb.Append(",");
            }
            // Drops the comma left after the last column, so ...,MINDMAP_HEIGHT, becomes
            // ...,MINDMAP_HEIGHT.
            sb.Remove(sb.Length - 1, 1);
            // Every work row is paired with its report row, and the inner join leaves out any work
            // row whose NIPPO_ID matches no report.
            sb.Append(" FROM NIPPO_DATA JOIN WORK_DATA ON ")
              .Append(" NIPPO_DATA.ID = WORK_DATA.NIPPO_ID");
            sb.Append(";");
            return sb.ToString();
        }


        /// <summary>
        /// 勤務データオブジェクトへの変換
        /// </summary>
        /// <returns></returns>
        public WorkData GetWorkData()
        {
            // Copies only the work-level fields, so NippoID, NippoDate and HolidayFlag are not
            // carried into WorkData. Any flag above zero becomes true, which means 0 and negative
            // values read as false. Times are divided by 100 as decimals, so a TimeBase of 825
            // gives 8.25, and FusenColor is unpacked as ARGB, so -1 gives opaque white.
            return new WorkData
            {
                ID = this.ID,
                work = this.GyomuName,
                check = this.OutputFlag > 0,
                detail = this.GyomuDetail,
                time_base = this.TimeBase / 100.0M,
                time_over = this.TimeOver / 100.0M,
                disp_fusen = this.FusenFlag > 0,
                fusen_position = new Rectangle(this.FusenPosX, this.FusenPosY, FusenWidth, FusenHeight),
                fusen_color = Color.FromArgb(this.FusenColor),
                indent_count = this.IndentCount,
                mindmap_show_children = this.MindMapShowChildren > 0,
                mindmap_show_content = this.MindMapShowContent > 0,
                mindmap_position = new Rectangle(this.MindMapPosX, this.MindMapPosY, this.MindMapWidth, this.MindMapHeight)
            };
        }

        /// <summary>
        /// Returns the statements that rebuild the view for an existing database, in order. The
        /// drop has to run first because the create statement uses IF NOT EXISTS and would
        /// otherwise keep the old column list.
        /// </summary>
        public static List<String> GetUpdateQuery1_0()
        {
            return new List<string>() { "DROP VIEW WORK_VIEW;", GetCreateQuery(typeof(DBWorkView), null, null) };
        }
    }
}
