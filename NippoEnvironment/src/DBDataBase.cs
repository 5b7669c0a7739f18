/*
 * Maps the NIPPO_DATA and WORK_DATA tables onto classes through LINQ to SQL TableAttribute and
 * ColumnAttribute, and turns those attributes into SQL text. MakeTable.GetCreateQuery reads a
 * mapped type by reflection. It builds a CREATE TABLE IF NOT EXISTS statement from the table name
 * and from each property's column name, DbType, nullability and primary-key flag, and can tie one
 * column to another table with cascade delete. DBWorkData.GetUpdateQuery1_0 returns ALTER TABLE
 * statements that add its indent and mind-map columns to an existing WORK_DATA table.
 * DBCurrentVersion holds a major and a minor number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;
using System.Reflection;
using System.Data.Linq;

namespace NippoEnvironment
{
    /// <summary>
    /// The major and minor numbers are writable static fields rather than constants, so any code
    /// can change them at run time.
    /// </summary>
    public static class DBCurrentVersion
    {
        public static int MAJOR_VERSION = 1;
        public static int MINOR_VERSION = 1;
    }

    public static class MakeTable
    {
        /// <summary>
        /// Builds the statement by reflection: the table name comes from the type's TableAttribute,
        /// and each public property adds one column definition taken from its ColumnAttribute. The
        /// foreign-key arguments are optional and only take effect together.
        /// </summary>
        public static String GetCreateQuery(Type type, String strForeignKey, String strReference)
        {
            var tableName = (Attribute.GetCustomAttribute(type, typeof(TableAttribute)) as TableAttribute).Name;

            var query = new StringBuilder("CREATE TABLE IF NOT EXISTS ");
            query.Append(tableName).Append("(");
            // Columns appear in the statement in the order GetProperties returns the properties.
            var pis = type.GetProperties();
            // Select is deferred, so the attributes are looked up again each time cas is
            // enumerated: once by the loop and again by the Any and Where calls below.
            var cas = pis.Select(e => Attribute.GetCustomAttribute(e, typeof(ColumnAttribute)) as ColumnAttribute);  // AttributeがなければnullがReturn
            foreach (var ca in cas)
            {
                var name = ca.Name;
                var dbType = ca.DbType;
                // Name and DbType are written verbatim, so DbType must already be valid SQL type
                // text, e.g. "ID BIGINT".
                query.AppendFormat("{0} {1}", name, dbType);
                // A column with CanBeNull = false, such as USERNAME, becomes "USERNAME TEXT NOT
                // NULL"; a nullable column gets no nullability clause at all.
                if (!ca.CanBeNull)        // NULL許容時の設定
                {
                    query.Append(" NOT NULL");
                }

                // Both arguments must be non-null, and only the column whose name equals
                // strForeignKey exactly gets the reference. For example, strForeignKey "NIPPO_ID"
                // with strReference "NIPPO_DATA" turns WORK_DATA's column into "NIPPO_ID INT NOT
                // NULL REFERENCES NIPPO_DATA ON DELETE CASCADE". strReference is inserted as
                // given, so it may also carry a column list.
                if (((strForeignKey != null) && (strReference != null)) && (strForeignKey == name))
                {
                    query.AppendFormat(" REFERENCES {0} ON DELETE CASCADE", strReference);    // カスケード削除は の設定
                }
                query.Append(",");
            }
            // Every column definition ends with a comma, so the one after the last column is
            // dropped here, before the key clause or the closing parenthesis.
            query.Remove(query.Length-1, 1);


            // 主キーのカラム分をReturn
            if (cas.Any(e=>e.IsPrimaryKey))
            {
                // All columns flagged IsPrimaryKey go into a single table-level constraint, so two
                // flagged columns A and B give the composite ", PRIMARY KEY(A,B)". For DBNippoData
                // the clause is ", PRIMARY KEY(ID)".
                query.Append(", PRIMARY KEY(");
                foreach (var ca in cas.Where(e=>e.IsPrimaryKey))
                {
                    query.Append(ca.Name).Append(",");
                }
                // Drops the comma after the last key column.
                query.Remove(query.Length-1, 1);
                query.Append(")");
            }
            
            query.Append(")");
            query.Append(";");

            // For DBNippoData with both foreign-key arguments null and properties in declaration
            // order, the result begins "CREATE TABLE IF NOT EXISTS NIPPO_DATA(ID BIGINT,USERNAME
            // TEXT NOT NULL," and ends "FUSEN_MODE_FLAG INT NOT NULL, PRIMARY KEY(ID));".
            return query.ToString();
        }
    }


    /// <summary>
    /// One row of NIPPO_DATA. Each property carries its column name, SQL type and nullability, and
    /// GetCreateQuery reads these to build the table. ID is the only primary key, every other
    /// column is NOT NULL, and the date and the flags are stored as plain integers.
    /// </summary>
    [Table(Name = "NIPPO_DATA")]
    public class DBNippoData
    {
        private Int64 _id;
        [Column(Name = "ID",
              IsPrimaryKey = true,
              DbType = "BIGINT")]
        public Int64 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private String _username;
        [Column(Name = "USERNAME",
            CanBeNull = false,
            DbType = "TEXT")]
        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        /// <summary>
        /// NippoDate is a 64-bit integer column, so any date conversion happens outside this class.
        /// </summary>
        private Int64 _nippodate;
        [Column(Name = "NIPPODATE",
            CanBeNull = false,
            DbType = "BIGINT")]
        public Int64 NippoDate
        {
            get { return _nippodate; }
            set { _nippodate = value; }
        }

        private Int32 _amrest;
        [Column(Name = "AM_REST",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 AmRest
        {
            get { return _amrest; }
            set { _amrest = value; }
        }

        private Int32 _pmrest;
        [Column(Name = "PM_REST",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 PmRest
        {
            get { return _pmrest; }
            set { _pmrest = value; }
        }


        private string _header;
        [Column(Name = "HEADER",
            CanBeNull = false,
            DbType = "TEXT")]
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        private String _footer;
        [Column(Name = "FOOTER",
            CanBeNull = false,
            DbType = "TEXT")]
        public string Footer
        {
            get { return _footer; }
            set { _footer = value; }
        }

        private string _next_schedule;
        [Column(Name = "NEXT_SCHEDULE",
            CanBeNull = false,
            DbType = "TEXT")]
        public string NextSchedule
        {
            get { return _next_schedule; }
            set { _next_schedule = value; }
        }

        private string _other;
        [Column(Name = "OTHER",
            CanBeNull = false,
            DbType = "TEXT")]
        public string Other
        {
            get { return _other; }
            set { _other = value; }
        }

        private string _to_addr;
        [Column(Name = "TO_ADDR",
            CanBeNull = false,
            DbType = "TEXT")]
        public string ToAddr
        {
            get { return _to_addr; }
            set { _to_addr = value; }
        }

        private string _ccaddr;
        [Column(Name = "CC_ADDR",
            CanBeNull = false,
            DbType = "TEXT")]
        public string CCAddr
        {
            get { return _ccaddr; }
            set { _ccaddr = value; }
        }

        private string _signature;
        [Column(Name = "SIGNATURE",
            CanBeNull = false,
            DbType = "TEXT")]
        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        /// <summary>
        /// The flag columns are plain INT values, not booleans, so any nonzero meaning is up to the
        /// code that reads them.
        /// </summary>
        private Int32 _holiday_flag;
        [Column(Name = "HOLIDAY_FLAG",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 HolidayFlag
        {
            get { return _holiday_flag; }
            set { _holiday_flag = value; }
        }

        private Int32 _fusen_mode_flag;
        [Column(Name = "FUSEN_MODE_FLAG",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenModeFlag
        {
            get { return _fusen_mode_flag; }
            set { _fusen_mode_flag = value; }
        }
    }

    /// <summary>
    /// One row of WORK_DATA, mapped the same way as DBNippoData for GetCreateQuery. ID and NippoID
    /// are Int64 properties whose columns are declared INT. The FUSEN and MINDMAP columns hold
    /// integer flags, positions and sizes, all NOT NULL.
    /// </summary>
    [Table(Name = "WORK_DATA")]
    public class DBWorkData
    {
        private Int64 _id;
        [Column(Name = "ID",
             IsPrimaryKey = true,
             DbType = "INT")]
        public Int64 ID
        {
            get { return _id; }
            set { _id = value; }
        }

        private Int64 _nippoid;
        [Column(Name = "NIPPO_ID",
            CanBeNull = false,
            DbType = "INT")]
        public Int64 NippoID
        {
            get { return _nippoid; }
            set { _nippoid = value; }
        }


        private String _gyomuname;
        [Column(Name = "GYOMUNAME",
            CanBeNull = false,
            DbType = "TEXT")]
        public String GyomuName
        {
            get { return _gyomuname; }
            set { _gyomuname = value; }
        }

        private Int32 _outputflag;
        [Column(Name = "OUTPUT_FLAG",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 OutputFlag
        {
            get { return _outputflag; }
            set { _outputflag = value; }
        }



        private String _gyomudetail;
        [Column(Name = "GYOMUDETAIL",
            CanBeNull = false,
            DbType = "TEXT")]
        public String GyomuDetail
        {
            get { return _gyomudetail; }
            set { _gyomudetail = value; }
        }


        private Int32 _base;
        [Column(Name = "TIME_BASE",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 TimeBase
        {
            get { return _base; }
            set { _base = value; }
        }

        private Int32 _over;
        [Column(Name = "TIME_OVER",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 TimeOver
        {
            get { return _over; }
            set { _over = value; }
        }


        private Int32 _f_f;
        [Column(Name = "FUSEN_FLAG",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenFlag
        {
            get { return _f_f; }
            set { _f_f = value; }
        }

        private Int32 _f_x;
        [Column(Name = "FUSEN_POS_X",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenPosX
        {
            get { return _f_x; }
            set { _f_x = value; }
        }

        private Int32 _f_y;
        [Column(Name = "FUSEN_POS_Y",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenPosY
        {
            get { return _f_y; }
            set { _f_y = value; }
        }

        private Int32 _f_w;
        [Column(Name = "FUSEN_WIDTH",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenWidth
        {
            get { return _f_w; }
            set { _f_w = value; }
        }

        private Int32 _f_h;
        [Column(Name = "FUSEN_HEIGHT",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenHeight
        {
            get { return _f_h; }
            set { _f_h = value; }
        }

        private Int32 _f_c;
        [Column(Name = "FUSEN_COLOR",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 FusenColor
        {
            get { return _f_c; }
            set { _f_c = value; }
        }

        private Int32 _indentCount;
        [Column(Name = "INDENT_COUNT",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 IndentCount
        {
            get { return _indentCount; }
            set { _indentCount = value; }
        }

        private Int32 _m_showChildren;
        [Column(Name = "MINDMAP_SHOW_CHILDREN",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapShowChildren
        {
            get { return _m_showChildren; }
            set { _m_showChildren = value; }
        }

        private Int32 _m_showContent;
        [Column(Name = "MINDMAP_SHOW_CONTENT",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapShowContent
        {
            get { return _m_showContent; }
            set { _m_showContent = value; }
        }

        private Int32 _m_x;
        [Column(Name = "MINDMAP_POS_X",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapPosX
        {
            get { return _m_x; }
            set { _m_x = value; }
        }

        private Int32 _m_y;
        [Column(Name = "MINDMAP_POS_Y",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapPosY
        {
            get { return _m_y; }
            set { _m_y = value; }
        }

        private Int32 _m_w;
        [Column(Name = "MINDMAP_WIDTH",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapWidth
        {
            get { return _m_w; }
            set { _m_w = value; }
        }

        private Int32 _m_h;
        [Column(Name = "MINDMAP_HEIGHT",
            CanBeNull = false,
            DbType = "INT")]
        public Int32 MindMapHeight
        {
            get { return _m_h; }
            set { _m_h = value; }
        }


        /// <summary>
        /// Returns the task name for display. Only the exact empty string is replaced; a null
        /// GyomuName is not equal to "" and is returned as null.
        /// </summary>
        public String GetWorkName()
        {
            // 空白の場合は半休、遅刻などであるので、半休・遅刻等を返す。
            if (GyomuName == "") return "[半休・遅刻等]";

            return GyomuName;
        }

        /// <summary>
        /// Each statement adds one of the last seven columns declared above, with the same name and
        /// type. DEFAULT 0 gives rows already in the table a value for the NOT NULL column, which
        /// the plain definitions from GetCreateQuery would not supply. A new list is built on every
        /// call, so a caller may change it freely.
        /// </summary>
        public static List<String> GetUpdateQuery1_0()
        {
            return new List<String>
            {
                "ALTER TABLE WORK_DATA ADD COLUMN INDENT_COUNT INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_SHOW_CHILDREN INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_SHOW_CONTENT INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_POS_X INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_POS_Y INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_WIDTH INT NOT NULL DEFAULT 0;",
                "ALTER TABLE WORK_DATA ADD COLUMN MINDMAP_HEIGHT INT NOT NULL DEFAULT 0;"
            };
        }


    }
}
