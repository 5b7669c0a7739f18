/*
 * Maps rows of the VERSION table through LINQ to SQL attributes, holding a major and a minor
 * version number keyed by ID, with both version columns declared as non-null INT.
 */
using System.Data.Linq.Mapping;

namespace NippoEnvironment
{
    /// <summary>
    /// バージョンDBへアクセスするためのエンティティ定義
    /// </summary>
    [Table(Name = "VERSION")]
    public class DBVersionData
    {
        private long _ID;
        /// <summary>
        /// Major and minor are stored as two separate integer columns, so a version such as 1.0 is
        /// held as 1 and 0.
        /// </summary>
        private int _MajorVersion;
        private int _MinorVersion;

        /// <summary>
        /// バージョンIDの取得・設定を行います
        /// </summary>
        [Column(Name = "ID", IsPrimaryKey = true,DbType="INT")]
        public long ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// メジャーバージョンを設定、取得します
        /// </summary>
        [Column(Name="MAJOR_VERSION",DbType="INT",CanBeNull=false)]
        public int MajorVersion
        {
            get { return this._MajorVersion; }
            set { this._MajorVersion = value; }
        }

        /// <summary>
        /// マイナーバージョンを設定、取得します
        /// </summary>
        [Column(Name = "MINOR_VERSION", DbType = "INT", CanBeNull = false)]
        public int MinorVersion
        {
            get { return this._MinorVersion; }
            set { this._MinorVersion = value; }
        }
    }
}
