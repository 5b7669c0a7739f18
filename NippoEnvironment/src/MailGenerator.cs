/*
 * Builds the subject and body text of three kinds of mail on top of MailGenerateBase, whose
 * m_envConfig settings and OutStr, GetSjisCount and ReplaceComments helpers every generator uses.
 * MailGenerator turns one daily report (NippoData2) into a list of MailLineInfo lines, in order:
 * header, title, a time-allocation section, a work-detail section, next schedule, other, footer
 * and signature. GenerateMailText then joins those lines into a single body. OvertimeMailGenerator
 * copies the report date and user name when it is constructed, and its caller fills its text
 * properties before GenerateMailText. SimpleMailGenerator passes a given title, content and
 * signature straight through.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace NippoEnvironment
{

    // メールの生成処理
    public class MailGenerator : MailGenerateBase
    {
        // 生成対象の日報データ
        private NippoData2 nippo;

        // コンストラクタ
        public MailGenerator(NippoData2 nippo, NippoEnvironment.Config envConfig) : base(envConfig)
        {
            // メールを生成する対象の日報を保存
            this.nippo = nippo;
        }

        // メール件名の作成エスケープ部分置き換え
        public string EscapeString(string inputStr)
        {
            // 【詳細】このメソッドではパラメータ{}のエスケープ処理を行う
            //         処理は２つのステップで実施
            //         ・Step1 : カッコ付で任意のワード変換部分を取り出す
            //         ・Step2 : Step1で取り出したパラメータを日付/ユーザー名に変換する
            // -------------- Step1 ---------------
            // 正規表現でパラメータ{}を取り出す。
            string strReplaced =
                                Regex.Replace(inputStr, @"\{[^\{\}]*\}", new MatchEvaluator(ReplaceTag));


            // --------------- Step2 ---------------
            return strReplaced;

        }

        // メール件名取得
        public override string GetTitle()
        {
            // The configured subject goes through the same brace-tag expansion as the body title,
            // so {name} and date-format tags work in both.
            return (EscapeString(m_envConfig.strSubject));
        }

        /// <summary>
        /// Replaces each single-digit tag {n} with nTime formatted to n decimal places. For
        /// example, nTime 7.5 with "{1}h" gives "7.5h", and with "{2}h" gives "7.50h". Tags of two
        /// or more digits do not match and are left as written.
        /// </summary>
        private string ConvertTimeString(decimal nTime, string str)
        {
            string strFinal = Regex.Replace(str, @"\{[0-9]\}", delegate (Match match)
            {
                DateTime tagdate = DateTime.Parse(nippo.date);
                // Strips the surrounding braces: "{2}" becomes "2".
                string digits = match.ToString().Substring(1);
                digits = digits.Substring(0, digits.Length - 1);
                int n = Int32.Parse(digits);

                return nTime.ToString("F" + n);
            });

            return strFinal;
        }

        // 時間テキスト生成
        private string ConvertTimeString(decimal nTimeBase, string strFormatBase, decimal nTimeOver, string strFormatOver)
        {
            // The base-time text is always emitted. The overtime text is appended only when there
            // is overtime or the config asks for zero overtime to be shown. With base 8, overtime
            // 0 and the flag off, only the base part appears.
            string strBase = ConvertTimeString(nTimeBase, strFormatBase);
            if (nTimeOver > 0 || this.m_envConfig.bOutputOvertimeZero == true)
            {
                strBase += ConvertTimeString(nTimeOver, strFormatOver);
            }
            return strBase;
        }

        // 作業記述欄の最大文字列のスペース数計算
        private int FindMaxStrlen()
        {
            // 作業記述欄の最大文字列を求める
            int iMaxStrlen = 0;
            // Only checked top-level works (indent_count <= 0) set the alignment width, because
            // only they get rows in the time-allocation section.
            for (int iLoop = 0; iLoop < nippo.works.Count; iLoop++)
            {
                WorkData work = nippo.works[iLoop];
                if (work.check == true && work.indent_count <= 0)
                {
                    // 全角を考慮した文字数を取得する
                    int iStrLen = GetSjisCount(work.work) + (m_envConfig.iGyomuIndent * work.indent_count);
                    // The head marker placed before each time row counts toward the width,
                    // matching the string that GetWorkTimeEntry actually pads.
                    iStrLen += GetSjisCount(m_envConfig.GetHeadCharTimeReport(work.indent_count));
                    if (iMaxStrlen < iStrLen)
                    {
                        iMaxStrlen = iStrLen;
                    }
                }
            }
            // Adds the base indent, which GetWorkTimeEntry subtracts again before padding.
            // Example: longest work 10 columns, marker 2, base indent 2 and name-to-time spacing 4
            // give 18. If iSpaceHeadToTime is 20, then 20 is returned.
            iMaxStrlen += m_envConfig.iBaseIndent;

            // 項目名と内容の間にスペースを挿入する分の文字数を最大文字列数に足す
            iMaxStrlen += m_envConfig.iSpaceNameToTime;

            // 作業記述欄の最大文字列のスペース数 と 環境設定の内容へのスペース数の設定値 で
            // 大きい数を採用
            return Math.Max(iMaxStrlen, m_envConfig.iSpaceHeadToTime);
        }

        private MailLineInfo GenerateMailHeaderLine()
        {
            // The header is emitted through OutStr with no indent argument and is tagged HEADER.
            return (new MailLineInfo(OutStr(this.nippo.header), NippoData2.NippoDataItems.HEADER));
        }

        private MailLineInfo GenerateMailFooterLine()
        {
            // The footer is emitted the same way as the header and is tagged FOOTER.
            return (new MailLineInfo(OutStr(this.nippo.footer), NippoData2.NippoDataItems.FOOTER));
        }

        // 日報タイトル作成
        private MailLineInfo GenerateMailTitleLine()
        {
            // Parsing here throws if nippo.date is not a valid date, before any title text is
            // built.
            DateTime date = DateTime.Parse(nippo.date);

            // Expands tags such as {name} or date formats in the configured body title, using
            // ReplaceTag.
            string outstr = OutStr(EscapeString(m_envConfig.strBodyTitle));

            MailLineInfo mli = new MailLineInfo(outstr, NippoData2.NippoDataItems.DATE);
            return mli;
        }

        // 作業時間割配欄作成セット
        List<MailLineInfo> GenerateMailTimeReportEntryArray()
        {
            // Row order: the totals line first, then one row per eligible work, then the
            // configured tail. A trailing blank line follows if anything was non-empty.
            List<MailLineInfo> mliList = new List<MailLineInfo>();

            // 作業時間の基本時間
            mliList.Add(GenerateGyomuTimeEntryLine());

            // すべてのエントリーを作成する
            for (int i = 0; i < nippo.works.Count; i++)
            {
                // Returns null for children, unchecked works and out-of-range indexes, so those
                // are simply skipped.
                MailLineInfo mliEnt = this.GetWorkTimeEntry(i);
                if (mliEnt != null)
                {
                    mliList.Add(mliEnt);
                }
            }

            // 末尾部分を作成する
            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strTailTimeReport, 0), NippoData2.NippoDataItems.NOTHING));

            // 項目の間に改行を挿入
            AddBreakLine(mliList);

            return mliList;
        }

        // 作業内容欄作成
        List<MailLineInfo> GenerateMailDetailEntryArray()
        {
            // Same layout as the time section: configured header, one block per work with details,
            // configured tail, then an optional blank line.
            List<MailLineInfo> mliList = new List<MailLineInfo>();

            // ヘッダ部分を作成する
            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strHeaderGyomuContent, 0), NippoData2.NippoDataItems.NOTHING));

            // すべてのエントリーを作成する
            bool bFlag = false;
            // nIndentCount holds the indent of the last work that was actually emitted. Skipped
            // works do not change it.
            int nIndentCount = 0;
            for (int i = 0; i < nippo.works.Count; i++)
            {
                MailLineInfo mliEnt = GetWorkDetailEntry(i);
                if (mliEnt != null)
                {
                    if (bFlag == true)
                    {
                        // エントリの間を改行する
                        if (nippo.works[i].indent_count <= nIndentCount)
                        {
                            // A separating blank line is added unless the new entry is deeper than
                            // the previous one. Indents 0,1,1,0 give no blank before the first
                            // child, but a blank before the second child and before the next
                            // top-level work.
                            mliList.Add(new MailLineInfo("\n", NippoData2.NippoDataItems.NOTHING));
                        }
                    }
                    mliList.Add(mliEnt);
                    bFlag = true;
                    nIndentCount = nippo.works[i].indent_count;
                }
            }

            // 末尾部分を作成する
            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strTailGyomuContent, 0), NippoData2.NippoDataItems.NOTHING));

            // 項目の間に改行を挿入
            AddBreakLine(mliList);

            return mliList;
        }

        // 次の予定欄の作成
        List<MailLineInfo> GenerateMailNextScheduleArray()
        {
            List<MailLineInfo> mliList = new List<MailLineInfo>();

            // ヘッダ部分を作成する
            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strHeaderNextSchedule, 0), NippoData2.NippoDataItems.NOTHING));

            // The free-text next-schedule field passes through ReplaceComments before output at
            // the base indent.
            mliList.Add(new MailLineInfo(OutStr(ReplaceComments(nippo.next_schedule), this.m_envConfig.iBaseIndent), NippoData2.NippoDataItems.NEXT_SCHEDULE));

            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strTailNextSchedule, 0), NippoData2.NippoDataItems.NOTHING));

            //新行の追加
            AddBreakLine(mliList);

            return mliList;
        }

        // その他欄の作成
        List<MailLineInfo> GenerateMailOtherArray()
        {
            List<MailLineInfo> mliList = new List<MailLineInfo>();

            // ヘッダ部分を作成する
            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strHeaderOther, 0), NippoData2.NippoDataItems.NOTHING));

            // すべてのエントリーを作成する
            mliList.Add(new MailLineInfo(OutStr(ReplaceComments(nippo.other), this.m_envConfig.iBaseIndent), NippoData2.NippoDataItems.OTHER));

            mliList.Add(new MailLineInfo(OutStr(m_envConfig.strTailOther, 0), NippoData2.NippoDataItems.NOTHING));

            //新行の追加
            AddBreakLine(mliList);

            return mliList;
        }

        /// <summary>
        /// Builds the first time-section line: the configured heading, plus the day's base and
        /// overtime totals when totals output is enabled.
        /// </summary>
        MailLineInfo GenerateGyomuTimeEntryLine()
        {
            string outstr = m_envConfig.strHeaderTimeReport;
            if (m_envConfig.bTotalTimeOutput)
            {
                // 作業内容 + 項目名と内容の間に入れるスペース分の文字列数
                int iHeadStrLen = GetSjisCount(m_envConfig.strHeaderTimeReport) + m_envConfig.iSpaceNameToTime;
                // The totals are aligned to the same column as the work rows, unless the heading
                // plus its minimum spacing is wider.
                int iMaxStrlen = Math.Max(this.FindMaxStrlen(), iHeadStrLen);
                // 差分(スペース分)
                int iSaBun = iMaxStrlen - GetSjisCount(m_envConfig.strHeaderTimeReport);
                int nSpaceLen = GetSjisCount(m_envConfig.strTimeSpaceChar);
                // A spacing string of zero width would make the loop never advance, so its width
                // is treated as 1.
                if (nSpaceLen == 0) { nSpaceLen = 1; } // 文字なしは認めない
                // Padding is added in whole copies of the spacing string, so when the gap is not a
                // multiple of its width it can overshoot. A gap of 5 with a 2-column filler
                // appends 3 copies, which is 6 columns.
                for (int nLoop = 0; nLoop < iSaBun; nLoop += nSpaceLen)
                {
                    outstr += m_envConfig.strTimeSpaceChar;
                }
                outstr += ConvertTimeString(nippo.GetBaseTimeTotal(),
                    m_envConfig.strNormalTimeFormat, nippo.GetOverTimeTotal(), m_envConfig.strOverTimeFormat);
            }
            return (new MailLineInfo(OutStr(outstr), NippoData2.NippoDataItems.NOTHING));
        }

        // 作業時間割欄の行を作成する
        MailLineInfo GetWorkTimeEntry(int nWorkDataIndex)
        {
            // 下記条件の場合は何も追加しない
            // 　作業データが正当なデータでない
            if (nWorkDataIndex < 0 || nWorkDataIndex >= nippo.works.Count)
            {
                // Only in-range indexes are read from nippo.works.
                return null;
            }
            WorkData work = nippo.works[nWorkDataIndex];
            // Children do not get their own row. Their time is folded into the parent below.
            if (work.check == false || work.indent_count > 0)
            {
                return null;
            }

            if (work.work != "")
            {
                // The parent's own time is the starting point. Each checked child from
                // GetChildWorks adds its base and overtime, and unchecked children are ignored.
                decimal nTimeBase = work.time_base;
                decimal nTimeOver = work.time_over;

                // 子の親に入っている時間情報を集計する
                // --START--
                List<WorkData> child = nippo.GetChildWorks(nWorkDataIndex);
                foreach (WorkData workChild in child)
                {
                    if (workChild.check == true)
                    {
                        nTimeBase += workChild.time_base;
                        nTimeOver += workChild.time_over;
                    }
                }
                // --E N D--
                {
                    string writestr = "";

                    // スペースタブ以外の最初の文字位置が分かるようにするまでのスペース数を求める
                    int space_count = work.work.Length - work.work.TrimStart(new char[] { ' ', '　' }).Length;
                    // 子供作業の時間種別文字列（【】など）を前に追加
                    writestr += work.work.Substring(0, space_count) + m_envConfig.GetHeadCharTimeReport(work.indent_count) + work.work.Substring(space_count);
                    {
                        // 最大文字列数と作業記述欄の文字列数の差分のスペースを挿入する

                        int iSaBun = FindMaxStrlen() - GetSjisCount(writestr) - m_envConfig.iBaseIndent;
                        int nSpaceLen = GetSjisCount(m_envConfig.strTimeSpaceChar);
                        if (nSpaceLen == 0) { nSpaceLen = 1; } // 文字なしは認めない
                        for (int nLoop = 0; nLoop < iSaBun; nLoop += nSpaceLen)
                        {
                            writestr += m_envConfig.strTimeSpaceChar;
                        }


                        // 時間を挿入
                        writestr += ConvertTimeString(nTimeBase,
                                    m_envConfig.strNormalTimeFormat,
                                    nTimeOver,
                                    m_envConfig.strOverTimeFormat);

                        return (new MailLineInfo(OutStr(writestr, m_envConfig.iBaseIndent), NippoData2.NippoDataItems.WORKS_TITLE, nWorkDataIndex));
                    }
                }

            }
            else
            {
                // A checked top-level work with empty work text contributes only its detail text,
                // tagged WORKS_DETAIL instead of WORKS_TITLE.
                return (new MailLineInfo(OutStr(ReplaceComments(work.detail), this.m_envConfig.iBaseIndent), NippoData2.NippoDataItems.WORKS_DETAIL, nWorkDataIndex));
            }


        }

        /// <summary>
        /// Returns one MailLineInfo holding both the work title and its detail text, or null when
        /// the work should not appear in the detail section.
        /// </summary>
        MailLineInfo GetWorkDetailEntry(int nWorkDataIndex)
        {

            // 作業詳細の記述がなければ何も表示しない
            {
                // The work is hidden unless it, or at least one checked child, has non-zero time
                // or detail text that is non-empty after ReplaceComments.
                bool noDetail = true;

                // 作業詳細が無記入の場合は何も表示しない
                {
                    if (nippo.works[nWorkDataIndex].check == true)
                    {
                        if (nippo.works[nWorkDataIndex].time_base + nippo.works[nWorkDataIndex].time_over != 0
                            || ReplaceComments(nippo.works[nWorkDataIndex].detail) != "")
                        {
                            noDetail = false;
                        }
                    }
                }

                // 子供作業の作業詳細を（全部に値がなければ表示しない）
                // --START--
                List<WorkData> child = nippo.GetChildWorks(nWorkDataIndex);
                foreach (WorkData workChild in child)
                {
                    if (workChild.check == true)
                    {
                        if (workChild.time_base + workChild.time_over != 0
                            || ReplaceComments(workChild.detail) != "")
                        {
                            noDetail = false;
                        }
                    }
                }
                // --E N D--

                if (noDetail == true)
                {
                    return null;
                }
            }

            // 下記条件の場合は何も追加しない
            // 　作業データが正当なデータでない
            if (nWorkDataIndex >= 0 && nWorkDataIndex < nippo.works.Count)
            {
                // チェック入っていなかったり、内容がおかしければ何もしない
                WorkData workData = nippo.works[nWorkDataIndex];

                // Even when children have content, an unchecked work or one with empty work text
                // produces nothing here.
                if (workData.check == false)
                {
                    return null;
                }
                if (workData.work == "")
                {
                    return null;
                }

                string outstr = "";
                // インデントされた行の内容欄の作成（時間について）
                string writestr = "";

                // スペースタブ以外の最初の文字位置が分かるようにするまでのスペース数を求める
                int space_count = workData.work.Length - workData.work.TrimStart(new char[] { ' ', '　' }).Length;
                // 子供作業の時間種別文字列（【】など）を前に追加
                writestr += workData.work.Substring(0, space_count) + m_envConfig.GetHeadCharGyomuContent(workData.indent_count) + workData.work.Substring(space_count);

                // The title is indented one iGyomuIndent step per nesting level on top of the base
                // indent.
                outstr += OutStr(writestr, m_envConfig.iBaseIndent + (m_envConfig.iGyomuIndent * workData.indent_count));

                // 詳細部の作成
                outstr += OutStr(ReplaceComments(nippo.works[nWorkDataIndex].detail),
                    m_envConfig.iBaseIndent + m_envConfig.iGyomuIndent + (m_envConfig.iGyomuIndent * workData.indent_count));

                return (new MailLineInfo(outstr, NippoData2.NippoDataItems.WORKS_DETAIL, nWorkDataIndex));
            }

            return null;
        }

        // 項目間に改行を挿入する
        void AddBreakLine(List<MailLineInfo> mlList)
        {
            // The loop stops right after the Add. Carrying on enumerating a List changed inside
            // foreach would throw InvalidOperationException.
            foreach (MailLineInfo mlItem in mlList)
            {
                if (mlItem.linestr != "")
                {
                    // 行の文字列に何か入っていたら項目間の改行を入れる
                    mlList.Add(new MailLineInfo("\n", NippoData2.NippoDataItems.NOTHING));
                    break;
                }
            }
        }
        
        // 行情報付きのメールテキストを作成
        public List<MailLineInfo> GenerateMailTextArray()
        {
            // Each line keeps its section kind, and work lines also keep their work index,
            // alongside the text.
            List<MailLineInfo> mailTextArray = new List<MailLineInfo>();
            mailTextArray.Add(GenerateMailHeaderLine());
            mailTextArray.Add(this.GenerateMailTitleLine());

            mailTextArray.AddRange(GenerateMailTimeReportEntryArray());

            mailTextArray.AddRange(GenerateMailDetailEntryArray());

            mailTextArray.AddRange(GenerateMailNextScheduleArray());

            mailTextArray.AddRange(GenerateMailOtherArray());
            mailTextArray.Add(GenerateMailFooterLine());

            // The signature goes last, after the footer, without any indent argument.
            mailTextArray.Add(new MailLineInfo(OutStr(nippo.signature), NippoData2.NippoDataItems.SIGNETURE));

            return mailTextArray;
        }

        // メールテキストを生成する
        public override string GenerateMailText(string to_addr, string cc_addr)
        {
            //メール本文の生成
            List<MailLineInfo> mliList = this.GenerateMailTextArray();
            // Lines are joined with no separator, so every line break must already be inside the
            // line strings.
            StringBuilder sbLines = new StringBuilder();

            foreach (MailLineInfo mliTmp in mliList)
            {
                // Appends each line's text in list order, which is the section order set by
                // GenerateMailTextArray.
                sbLines.Append(mliTmp.linestr);
            }
            return (sbLines.ToString());
        }

        // メール送信先取得
        public string GetToAddr()
        {
            // Returns the To address stored on the report; the mail body never uses it.
            return nippo.to_addr;
        }
        // メール送信先取得
        public string GetCCAddr()
        {
            // Returns the CC address stored on the report, in the same way as GetToAddr.
            return nippo.cc_addr;
        }

        // エスケープ文字の文字置き換え処理
        string ReplaceTag(Match match)
        {
            // パラメータの中身を置き換えられる文字列に変換する（ex. {name} → 氏名）する。
            string retstr = "";
            // The report date is parsed on every tag. This is outside the try below, so an
            // unparsable date propagates.
            DateTime tagdate = DateTime.Parse(nippo.date);
            // Drops the braces: "{yyyy/MM/dd}" becomes "yyyy/MM/dd".
            string str = match.ToString().Substring(1);
            str = str.Substring(0, str.Length - 1);

            switch (str)
            {
                // --------------------------------------------
                // 特別文字列変換（default文字列変換の前に独自の文字列変換が必要な物はここに記述）
                // --------------------------------------------
                case "name": // {name} は内部文字列username とする
                    // "name" is checked before any date formatting, so it always gives the user
                    // name.
                    retstr = nippo.username;
                    break;
                case ""://何も書かれていない場合も文字なし。毎回Sampleデータ表示しない為の措置。
                    // An empty tag "{}" expands to nothing.
                    retstr = "";
                    break;

                // --------------------------------------------
                // Default 文字列変換
                // --------------------------------------------
                default:
                    // 文字列変換系
                    try
                    {
                        // Any other tag is used as a DateTime format string. With date 2024-04-01,
                        // "yyyy/MM/dd" gives "2024/04/01", and a format that makes ToString throw
                        // yields an empty string.
                        retstr = tagdate.ToString(str);
                    }
                    catch (Exception)
                    {
                        retstr = "";
                    }
                    break;
            }
            return retstr;

        }

    }



    // 残業メールの生成処理
    public class OvertimeMailGenerator : MailGenerateBase
    {
        /// <summary>
        /// The caller fills these text parts after construction and before GenerateMailText, which
        /// reads them.
        /// </summary>
        public string strHead { get; set; }
        public string strOutline { get; set; }
        public string strWorkInfo { get; set; }
        public string strTimeInfo { get; set; }
        public string strFooter { get; set; }
        public string strSignature { get; set; }

        /// <summary>
        /// The report date and user name are copied at construction, so later changes to the report
        /// do not affect this mail.
        /// </summary>
        private string dateOfNippo = "";
        private string nameOfSender = "";

        public OvertimeMailGenerator(NippoData2 nippo, NippoEnvironment.Config envConfig) : base(envConfig)
        {
            // Only the date and user name are copied; the report object itself is not kept.
            this.dateOfNippo = nippo.date;
            this.nameOfSender = nippo.username;
        }

        // メール件名取得
        public override string GetTitle()
        {
            // メール件名作成
            DateTime datetime = DateTime.Parse(this.dateOfNippo);
            // The subject is the fixed overtime-request text with the date in yy/MM/dd form, for
            // example "(24/04/01)", followed by the sender name.
            return ("残業申請（" + datetime.ToString("yy/MM/dd") + "） - " + nameOfSender);
        }

        // メールテキストを生成する
        public override string GenerateMailText(string to_addr, string cc_addr)
        {
            // 残業時間情報生成
            int nIndentSpace = m_envConfig.iBaseIndent + m_envConfig.iGyomuIndent;
            StringBuilder sbLines = new StringBuilder();

            // Only an exactly empty head is omitted; every other part is always written.
            if (strHead != "")
            {
                // The head and outline parts get a newline appended before OutStr is called.
                sbLines.Append(OutStr(strHead + "\n"));
            }
            // The outline always follows, with no indent argument, like the head.
            sbLines.Append(OutStr(strOutline + "\n"));
            // Section labels are written at the base indent, and their contents one iGyomuIndent
            // step deeper.
            sbLines.Append(OutStr("[作業内容]", m_envConfig.iBaseIndent));
            sbLines.Append(OutStr(strWorkInfo + "\n", nIndentSpace));
            sbLines.Append(OutStr("[残業時間]", m_envConfig.iBaseIndent));
            sbLines.Append(OutStr(strTimeInfo + "\n", nIndentSpace));
            // The footer and signature are written with no indent argument.
            sbLines.Append(OutStr(strFooter));
            sbLines.Append(OutStr(strSignature));

            return (sbLines.ToString());
        }
    }


    // シンプルメールの生成処理
    public class SimpleMailGenerator : MailGenerateBase
    {
        /// <summary>
        /// These are set by the constructor and can be replaced before GetTitle or GenerateMailText
        /// is called.
        /// </summary>
        public string Title { get; set; }
        public string Content { get; set; }
        public string Signature { get; set; }

        public SimpleMailGenerator(NippoEnvironment.Config envConfig,
            string title,
            string content,
            string signature) : base(envConfig)
        {
            // The constructor only stores the three values; nothing is formatted until the text is
            // generated.
            this.Title = title;
            this.Content = content;
            this.Signature = signature;
        }

        // メール件名取得
        public override string GetTitle()
        {
            // The title is returned as given, without the brace-tag expansion that MailGenerator
            // applies.
            return (this.Title);
        }

        // メールテキストを生成する
        public override string GenerateMailText(string to_addr, string cc_addr)
        {
            // メールテキストの生成
            return (OutStr(Content) + OutStr(Signature));
        }
    }

}
