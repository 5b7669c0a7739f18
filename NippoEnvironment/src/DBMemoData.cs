/*
 * Maps rows of the MEMO_DATA table to objects through LINQ to SQL attributes, with each public
 * property tied to one column and each private field only backing its property. Each row links to
 * a daily report through NippoID and stores a page number and text content, and all three of those
 * columns are declared non-null.
 */
using System.Data.Linq.Mapping;

namespace NippoEnvironment
{
    /// <summary>
    /// メモデータDBへアクセスするためのエンティティ定義
    /// </summary>
    [Table(Name="MEMO_DATA")]
    public class DBMemoData
    {
        /// <summary>
        /// ID is the primary key, and its column is declared INT even though the property is a
        /// long.
        /// </summary>
        private long _ID;
        private long _NippoID;
        private int _Page;
        private string _Content;

        /// <summary>
        /// メモIDの取得・設定を行います
        /// </summary>
        [Column(Name = "ID", IsPrimaryKey = true, DbType = "INT")]
        public long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// 日報IDの取得・設定を行います
        /// </summary>
        [Column(Name = "NIPPO_ID", DbType = "INT", CanBeNull = false)]
        public long NippoID
        {
            get { return this._NippoID; }
            set { this._NippoID = value; }
        }

        /// <summary>
        /// ページ番号の取得・設定を行います
        /// </summary>
        [Column(Name = "PAGE", DbType = "INT", CanBeNull = false)]
        public int Page
        {
            get { return this._Page; }
            set { this._Page = value; }
        }

        /// <summary>
        /// 内容の取得・設定を行います
        /// </summary>
        [Column(Name = "CONTENT", DbType = "TEXT", CanBeNull = false)]
        public string Content
        {
            get { return this._Content; }
            set { this._Content = value; }
        }


    }
}
