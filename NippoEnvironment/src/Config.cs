/*
 * Holds the application's settings (report layout, absence templates, overtime recipients, Redmine
 * access and mail sending) as public fields, and persists them as XML. Load parses the file into
 * an XmlDocument that resolves nothing and has whitespace kept, then deserializes it, returning
 * null on any failure. Save overwrites the file. Clone and Equals cover the same field set, so a
 * copy can be edited and then compared with the original to see whether anything changed.
 * RestTemplate holds one absence template; lists of templates are deep-copied and compared element
 * by element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Security.Cryptography;

namespace NippoEnvironment
{
    /// <summary>
    /// The DataContract and DataMember attributes do not steer Save and Load, because XmlSerializer
    /// ignores them and writes every public field. A field absent from an older file keeps the
    /// initializer value given here, because deserialization starts from the parameterless
    /// constructor.
    /// </summary>
    [DataContract]
    public class Config
    {
        ///////////////////////////////////
        // データメンバー
        ///////////////////////////////////

        [DataMember]
        public string version = CurrentVersion.value.ToString();    // バージョン(同一設定書式であれば変更する必要無し)

        // 勤怠管理表
        [DataMember]
        public List<string> headCharList;   // 日報作成ごとの階層ごとヘッダー文字リスト
        [DataMember]
        public int iBaseIndent = 2;         // 勤怠管理表の階層基本インデント文字数(尚、列ヘッダーはiBaseIndent+1、
        // 個別勤務項目：時間はiBaseIndent、その他はiBaseIndent+1分だけインデントされる)
        [DataMember]
        public List<RestTemplate> restList; // 休暇/半休/遅刻/早退の勤務テンプレートリスト
        [DataMember]
        public string strGyomuPath;         // 勤務保存先パス
        [DataMember]
        public int iOvertimeResetDay = 1;   // 残業時間リセット日


        // Redmine
        [DataMember]
        public string strRedmineAccessKey = ""; // Redmineアクセスキー
        [DataMember]
        public string strFeeds = "";            // FeedのURL
        [DataMember]
        public string strIssuesUrl = "";        // NextScheduleに挿入するRedmineのURLフォーマット

        // 10時間ルール
        [DataMember]
        public string strOvertimeToAddr10h;     // 10時間超え残業時のto宛先
        [DataMember]
        public string strOvertimeCCAddr10h;     // 10時間超え残業時のcc宛先

        // 20時間ルール
        [DataMember]
        public string strOvertimeToAddr20h;     // 20時間超え残業時のto宛先
        [DataMember]
        public string strOvertimeCCAddr20h;     // 20時間超え残業時のcc宛先

        // メール設定
        [DataMember]
        public string strFromName = "";         // 送信者名
        [DataMember]
        public string strFromAddr = "";         // 送信者アドレス
        [DataMember]
        public string strSmtpServer = "";       // SMTPサーバー
        [DataMember]
        public int iPortNo;                     // サーバーポート番号
        [DataMember]
        public string strCertUserName = "";     // 認証ユーザー名(SMTP)
        /// <summary>
        /// Holds only the bytes returned by TripleDesHelper.Encrypt. Set it through setCertPassword
        /// and read it through getCertPassword rather than assigning text. XmlSerializer writes the
        /// array as base64.
        /// </summary>
        [DataMember]
        public byte[] byteCertPassword;         // 認証パスワード(SMTP)

        [DataMember]
        public string strBodyTitle = "";        // メール本文先頭の定型文
        [DataMember]
        public string strSubject = "";          // メールの件名(2つの引数を渡す事が可能。{0}、{1}に対応するのはdate、usernameです)

        // メール本文設定
        [DataMember]
        public string strHeaderTimeReport = ""; // 工数報告置換え文字列
        [DataMember]
        public bool bTotalTimeOutput=false;     // 工数報告の後に階層合計を出力する
        [DataMember]
        public string strHeaderGyomuContent = "";   // 業務内容置換え文字列
        [DataMember]
        public string strHeaderNextSchedule = "";   // 次の日報提出までの予定置換え文字列
        [DataMember]
        public string strHeaderOther = "";          // その他連絡事項置換え文字列

        [DataMember]
        public string strTailTimeReport = "";   // 工数項目後ろ文字列(定型文TimeReportで使用。メーラー向け)
        [DataMember]
        public string strTailGyomuContent = "";   // 業務内容項目後ろ文字列(定型文TimeReportで使用。メーラー向け)
        [DataMember]
        public string strTailNextSchedule = ""; // 次の日報提出までの予定後ろ文字列(定型文TimeReportで使用。メーラー向け)
        [DataMember]
        public string strTailOther = "";        // その他連絡事項後ろ文字列(定型文TimeReportで使用。メーラー向け)

        /// <summary>
        /// May hold several lines, one header per hierarchy level; GetHeadCharTimeReport picks the
        /// line for a level, and levels past the last line reuse that last line.
        /// </summary>
        [DataMember]
        public string strHeadCharTimeReport = "○";         // 工数項目用ヘッダー文字列(定型文TimeReportで使用。メーラー向け)
        [DataMember]
        public int iSpaceNameToTime = 5;        // メールの工数報告で、業務項目名と時間の間に挿入する文字数
        [DataMember]
        public int iSpaceHeadToTime = 20;       // メールの工数報告で、ヘッダー文字と「特定役務」の間に挿入する文字数
        [DataMember]
        public string strTimeSpaceChar = " ";   // 階層に配置する時間と業務項目名の間を何で埋めるか
        [DataMember]
        public string strNormalTimeFormat = "{2}H";   // 工数項目用時間書式(定型文TimeReportで使用。{0}-年、{1}-月、{2}-時間、{3}-分　で置き換える。例:{2}H:{3}分=2H)
        [DataMember]
        public string strOverTimeFormat = " ({2}H)";    // 残業時間書式 ...ヘッドと時間を空ける為の最初のスペース無し
        [DataMember]
        public bool bOutputOvertimeZero = true;    // 残業時間0時間の時、Overtime時間を出力する

        /// <summary>
        /// Multi-line per level in the same way as strHeadCharTimeReport, and read through
        /// GetHeadCharGyomuContent.
        /// </summary>
        [DataMember]
        public string strHeadCharGyomuContent = "○";       // 業務内容項目用ヘッダー文字列(定型文TimeReportで使用。メーラー向け)
        [DataMember]
        public int iGyomuIndent = 2;            // 勤怠管理表の階層ごとインデント文字数(左端から)(TimeReportで使用)
        [DataMember]
        public int iTabChars = 4;               // 勤務内容の上限残業時間配置計算に利用するタブ文字数

        /// <summary>
        /// Both lists start empty rather than null, because Equals reads their Count and Clone
        /// enumerates them.
        /// </summary>
        public Config()
        {
            headCharList = new List<string>();
            restList = new List<RestTemplate>();
        }

        /// <summary>
        /// Compares the two lists element by element in order, then every other field. version is
        /// left out, as it is in Clone, so two configs that differ only in version compare equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            Config other = (Config)obj;
            bool bSameHeadChars = true;
            // Lists of different lengths cannot match, so the per-element loop only runs when the
            // counts agree, and it stops at the first mismatch.
            if (headCharList.Count != other.headCharList.Count)
            {
                bSameHeadChars = false;
            }
            else
            {
                for (int i = 0; i < other.headCharList.Count; i++)
                {
                    if (headCharList[i].Equals(other.headCharList[i]) == false)
                    {
                        bSameHeadChars = false;
                        break;
                    }
                }
            }
            bool bSameRestList = true;
            if (restList.Count != other.restList.Count)
            {
                bSameRestList = false;
            }
            else
            {
                for (int i = 0; i < other.restList.Count; i++)
                {
                    // RestTemplate.Equals matches templates by their five fields, so two
                    // separately built but identical templates count as the same.
                    if (restList[i].Equals(other.restList[i]) == false)
                    {
                        bSameRestList = false;
                        break;
                    }
                }
            }
            // A new setting must be added both here and in Clone. Otherwise two configs that
            // differ only in it compare equal, and a clone carries its default value instead of
            // the copied one.
            return
                bSameHeadChars && bSameRestList
                && iBaseIndent == other.iBaseIndent
                && iGyomuIndent == other.iGyomuIndent
                && iTabChars == other.iTabChars
                && strGyomuPath == other.strGyomuPath
                && iOvertimeResetDay == other.iOvertimeResetDay
                && strOvertimeToAddr10h == other.strOvertimeToAddr10h
                && strOvertimeCCAddr10h == other.strOvertimeCCAddr10h
                && strOvertimeToAddr20h == other.strOvertimeToAddr20h
                && strOvertimeCCAddr20h == other.strOvertimeCCAddr20h
                && strRedmineAccessKey == other.strRedmineAccessKey
                && strFeeds == other.strFeeds
                && strIssuesUrl == other.strIssuesUrl
                && strFromName == other.strFromName
                && strFromAddr == other.strFromAddr
                && strSmtpServer == other.strSmtpServer
                && iPortNo == other.iPortNo
                && strCertUserName == other.strCertUserName
                && byteCertPassword == other.byteCertPassword
                && strBodyTitle == other.strBodyTitle
                && strSubject == other.strSubject
                && strHeaderTimeReport == other.strHeaderTimeReport
                && bTotalTimeOutput == other.bTotalTimeOutput
                && strHeaderGyomuContent == other.strHeaderGyomuContent
                && strHeaderNextSchedule == other.strHeaderNextSchedule
                && strHeaderOther == other.strHeaderOther
                && strTailTimeReport == other.strTailTimeReport
                && strTailGyomuContent == other.strTailGyomuContent
                && strTailNextSchedule == other.strTailNextSchedule
                && strTailOther == other.strTailOther
                && strHeadCharTimeReport == other.strHeadCharTimeReport
                && iSpaceNameToTime == other.iSpaceNameToTime
                && iSpaceHeadToTime == other.iSpaceHeadToTime
                && strTimeSpaceChar == other.strTimeSpaceChar
                && strNormalTimeFormat == other.strNormalTimeFormat
                && strOverTimeFormat == other.strOverTimeFormat
                && bOutputOvertimeZero == other.bOutputOvertimeZero
                && strHeadCharGyomuContent == other.strHeadCharGyomuContent;
        }

        /// <summary>
        /// 設定の保存
        /// </summary>
        /// <param name="savedata"></param>
        public static void Save(Config savedata, string filepath)
        {
            // FileMode.Create replaces an existing file from the start. Exceptions from opening or
            // serializing propagate to the caller, and the using block closes the stream in either
            // case.
            XmlSerializer serializer = new XmlSerializer(typeof(Config));

            using (FileStream fs = new FileStream(filepath, FileMode.Create))
            {
                serializer.Serialize(fs, savedata);
            }
        }

        /// <summary>
        /// 設定の読み込み
        /// </summary>
        /// <param name="filepath"></param>
        /// <returns>Config</returns>
        public static Config Load(string filepath)
        {
            // Returns null rather than throwing when the file is missing, cannot be opened, is not
            // XML or does not fit Config, so callers must check for null before use.
            XmlSerializer serializer = new XmlSerializer(typeof(Config));
            Config data = null;
            FileStream fs = null;

            try
            {
                fs = new FileStream(filepath, FileMode.Open);
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs or entities named in the file are not fetched
                // while loading.
                xmldoc.XmlResolver = null;
                // Without this, whitespace-only text would be dropped while parsing. A setting
                // such as strTimeSpaceChar, whose default is a single space, would then come back
                // as an empty string.
                xmldoc.PreserveWhitespace = true;
                xmldoc.Load(fs);
                // The serializer reads from the already parsed tree through a node reader over the
                // root element, instead of from the raw stream.
                XmlNodeReader xnr = new XmlNodeReader(xmldoc.DocumentElement);
                data = (Config)serializer.Deserialize(xnr);
                fs.Close();
            }
            catch (Exception)
            {
                // The stream is closed here as well, so a failed parse does not leave the file
                // open.
                if (fs != null) fs.Close();
                return null;
            }

            return data;
        }

        /// <summary>
        /// 自身のコピーを返す
        /// </summary>
        /// <returns></returns>
        public Config Clone()
        {
            // Builds a fresh Config and fills both lists anew. Strings are shared since they are
            // immutable, and each RestTemplate is cloned, so editing the copy's templates leaves
            // the original unchanged. version is not copied, so the clone carries CurrentVersion.
            Config config = new Config();
            config.headCharList = new List<string>();
            foreach (string str in this.headCharList)
            {
                config.headCharList.Add(str);
            }
            config.iBaseIndent = this.iBaseIndent;
            config.iGyomuIndent = this.iGyomuIndent;
            config.iTabChars = this.iTabChars;
            config.strGyomuPath = this.strGyomuPath;
            config.restList = new List<RestTemplate>();
            foreach (RestTemplate t in this.restList)
            {
                config.restList.Add(t.Clone());
            }
            config.iOvertimeResetDay = this.iOvertimeResetDay;
            config.strOvertimeToAddr10h = this.strOvertimeToAddr10h;
            config.strOvertimeCCAddr10h = this.strOvertimeCCAddr10h;
            config.strOvertimeToAddr20h = this.strOvertimeToAddr20h;
            config.strOvertimeCCAddr20h = this.strOvertimeCCAddr20h;
            config.strRedmineAccessKey = this.strRedmineAccessKey;
            config.strFeeds = this.strFeeds;
            config.strIssuesUrl = this.strIssuesUrl;
            config.strFromName = this.strFromName;
            config.strFromAddr = this.strFromAddr;
            config.strSmtpServer = this.strSmtpServer;
            config.iPortNo = this.iPortNo;
            config.strCertUserName = this.strCertUserName;
            config.byteCertPassword = this.byteCertPassword;
            config.strBodyTitle = this.strBodyTitle;
            config.strSubject = this.strSubject;
            config.strHeaderTimeReport = this.strHeaderTimeReport;
            config.bTotalTimeOutput = this.bTotalTimeOutput;
            config.strHeaderGyomuContent = this.strHeaderGyomuContent;
            config.strHeaderNextSchedule = this.strHeaderNextSchedule;
            config.strHeaderOther = this.strHeaderOther;
            config.strTailTimeReport = this.strTailTimeReport;
            config.strTailGyomuContent = this.strTailGyomuContent;
            config.strTailNextSchedule = this.strTailNextSchedule;
            config.strTailOther = this.strTailOther;
            config.strHeadCharTimeReport = this.strHeadCharTimeReport;
            config.iSpaceNameToTime = this.iSpaceNameToTime;
            config.iSpaceHeadToTime = this.iSpaceHeadToTime;
            config.strTimeSpaceChar = this.strTimeSpaceChar;
            config.strNormalTimeFormat = this.strNormalTimeFormat;
            config.strOverTimeFormat = this.strOverTimeFormat;
            config.bOutputOvertimeZero = this.bOutputOvertimeZero;
            config.strHeadCharGyomuContent = this.strHeadCharGyomuContent;
            return config;
        }

        /// <summary>
        /// The stored form is always what TripleDesHelper.Encrypt returns. getCertPassword reverses
        /// it with TripleDesHelper.Decrypt, so a value set here can be read back as text.
        /// </summary>
        public void setCertPassword(string str)
        {
            byteCertPassword = TripleDesHelper.Encrypt(str);
        }
        public string getCertPassword()
        {
            return TripleDesHelper.Decrypt(byteCertPassword);
        }

        /// <summary>
        /// ヘッダ出力文字を階層毎指定から取得する。(indentが階層指定の個数以上であればリストの一番末尾を返す)
        /// </summary>
        /// <param name="indent">階層</param>
        /// <returns>ヘッダ出力文字</returns>
        public string GetHeadCharTimeReport(int indent)
        {
            // Splits on "\n" keeping empty entries and strips "\r". For "○\r\n・", level 0 gives
            // "○", level 1 gives "・" and level 3 also gives "・". A trailing newline, as in
            // "○\r\n", adds an empty last entry, so every level from 1 up gets "".
            string[] splitString = strHeadCharTimeReport.Split(new string[] { "\n" }, StringSplitOptions.None);
            if (indent < splitString.Length) return splitString[indent].Replace("\r", "");
            return splitString[splitString.Length - 1].Replace("\r", "");
        }
        /// <summary>
        /// ヘッダ出力文字を階層毎指定から取得する。(indentが階層指定の個数以上であればリストの一番末尾を返す)
        /// </summary>
        /// <param name="indent">階層</param>
        /// <returns>ヘッダ出力文字</returns>
        public string GetHeadCharGyomuContent(int indent)
        {
            // Same selection rule as GetHeadCharTimeReport, applied to strHeadCharGyomuContent:
            // the line at the given level, else the last line.
            string[] splitString = strHeadCharGyomuContent.Split(new string[] { "\n" }, StringSplitOptions.None);
            if (indent < splitString.Length) return splitString[indent].Replace("\r", "");
            return splitString[splitString.Length - 1].Replace("\r", "");
        }
    }
    /// <summary>
    /// One entry of Config.restList. It holds a title, a template text, a time as a decimal and two
    /// half-day flags, all of them copied by Clone and compared by Equals.
    /// </summary>
    [DataContract]
    public class RestTemplate
    {
        [DataMember]
        public string title;
        [DataMember]
        public string templateText;
        [DataMember]
        public decimal rest_time = 0;
        [DataMember]
        public bool rest_forenoon=false;
        [DataMember]
        public bool rest_afternoon=false;
        /// <summary>
        /// All five fields are value types or immutable strings, so the copy shares nothing that
        /// can be changed through the original.
        /// </summary>
        public RestTemplate Clone()
        {
            RestTemplate rt = new RestTemplate();
            rt.rest_time = rest_time;
            rt.templateText = templateText;
            rt.title = title;
            rt.rest_forenoon=rest_forenoon;
            rt.rest_afternoon=rest_afternoon;
            return rt;
        }
        public override bool Equals(Object obj)
        {
            RestTemplate rt = (RestTemplate)obj;
            return title == rt.title && templateText == rt.templateText && rest_time == rt.rest_time
                && rest_forenoon == rt.rest_forenoon && rest_afternoon == rt.rest_afternoon;
        }
    }
}
