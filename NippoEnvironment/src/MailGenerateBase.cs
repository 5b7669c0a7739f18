/*
 * Builds a daily-report mail from NippoData2 data and delivers it either over SMTP or by handing a
 * mailto URI to the system's mail program. MailGenerateBase holds the Config and both sending
 * paths, and calls the subclass's GetTitle and GenerateMailText each time it needs a subject or
 * body. WorkMailGenerator assembles the body as a list of MailLineInfo pieces (header, title, time
 * report, work content, schedule, other, footer, signature) and then joins their text. A selected
 * index of -1 means the whole report; otherwise only the selected work and its children are
 * written, indented relative to that work. Column alignment counts widths in Shift_JIS bytes, so a
 * full-width character takes two columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Mail;
using System.Net;
using System.Text.RegularExpressions;

namespace NippoEnvironment {

	public abstract class MailGenerateBase {
		//メール生成におけるメールに記載する情報
		public enum MailGenerateOption { Normal, TitleAddr };

		private Config m_config;

		public abstract string GetTitle();

		public abstract string GenerateMailText(string to_addr, string cc_addr);

		public Config m_envConfig {
			get { return m_config; }
			set { m_config = value; }
		}

		public MailGenerateBase(Config envConfig) {
			m_envConfig = envConfig;
		}

		/// <summary>
		/// Every parse or send failure shows a message box and returns false; true means
		/// SmtpClient.Send returned without throwing. important maps to MailPriority.High,
		/// otherwise Normal.
		/// </summary>
		public bool DirectSend(string from_name, string from_addr, string to_addr, string cc_addr, int smtp_port, string smtp_host, string user_name, string password, bool important) {
			MailMessage msg = new MailMessage();
			System.Text.Encoding iso_2022_jp = System.Text.Encoding.GetEncoding(50220);

			//送信者情報を入力
			try {
				// The display name is wrapped as an encoded-word before MailAddress sees it; an
				// invalid from_addr throws here, before any recipient is parsed.
				msg.From = new MailAddress(from_addr, EncodeMailHeader(from_name, iso_2022_jp));
			} catch (Exception) {
				MessageBox.Show("送信者情報が正しく入力されていません\n環境設定からメール設定を行ってください");
				return false;
			}
			// 宛先情報を入力
			string[] TOs = to_addr.Split(';');
			// Entries are ';'-separated and empty ones, such as the one after a trailing ';', are
			// skipped. Each entry may carry a display name ("Name <addr>"), which MailAddress
			// splits off and which is then re-encoded. One bad entry aborts the whole send.
			foreach (string AddrTo in TOs) {
				if (AddrTo == "")
					continue;
				try {
					MailAddress addr = new MailAddress(ToShiftJis(AddrTo));
					msg.To.Add(new MailAddress(addr.Address, EncodeMailHeader(addr.DisplayName, iso_2022_jp)));
				} catch (Exception) {
					MessageBox.Show("宛先が正しく入力されていません");
					return false;
				}
			}
			//CC宛先情報を入力
			string[] CCs = cc_addr.Split(';');
			// Same rules as the To list: empty entries skipped, display names re-encoded, one bad
			// entry aborts.
			foreach (string ccTos in CCs) {
				if (ccTos == "")
					continue;
				try {
					MailAddress addr = new MailAddress(ToShiftJis(ccTos));
					msg.CC.Add(new MailAddress(addr.Address, EncodeMailHeader(addr.DisplayName, iso_2022_jp)));
				} catch (Exception) {
					MessageBox.Show("CCに正しくない入力があります");
					return false;
				}
			}
			// 件名を入力
			msg.Subject = EncodeMailHeader(ToShiftJis(GetTitle()), iso_2022_jp);
			//重要度を設定
			if (important)
				msg.Priority = MailPriority.High;
			else
				msg.Priority = MailPriority.Normal;
			//本文を指定
			AlternateView av;
			// LF is turned into CRLF for mail line endings, and the body goes out as a 7-bit
			// text/plain view in the encoding held in iso_2022_jp.
			av = AlternateView.CreateAlternateViewFromString(GenerateMailText(to_addr, cc_addr).Replace("\n", "\r\n"), iso_2022_jp, "text/plain");
			av.TransferEncoding = System.Net.Mime.TransferEncoding.SevenBit;
			msg.AlternateViews.Add(av);
			msg.IsBodyHtml = true;

			//メール送信準備

			SmtpClient sc = new SmtpClient();
			sc.Host = smtp_host;
			sc.Port = smtp_port;
			sc.DeliveryMethod = SmtpDeliveryMethod.Network;
			sc.Credentials = new NetworkCredential(user_name, password);
			//メール送信
			try {
				// The finally block disposes both objects whether Send succeeds or the catch
				// returns false.
				sc.Send(msg);
			} catch (Exception ex) {
				MessageBox.Show("送信に失敗しました\n\n" + ex.Message);
				return false;
			} finally {
				msg.Dispose();
				sc.Dispose();
			}


			return true;
		}

		/// <summary>
		/// The 2000-byte limit is measured in Shift_JIS on the whole mailto URI, not only the body.
		/// If it is exceeded and the user agrees, the unescaped body goes to the clipboard and the
		/// URI is rebuilt without it; if the user declines, nothing is opened and false is
		/// returned.
		/// </summary>
		public bool OpenMailer(string to_addr, string cc_addr) {
			//メール送信
			string strMailto = GetMailToText(to_addr, cc_addr, MailGenerateOption.Normal);
			if (GetSjisCount(strMailto) > 2000) {
				if (MessageBox.Show("メッセージが2000バイトを超えているため、本文を自動生成できません。\n"
					+ "メッセージをクリップボードにコピーし、\n"
					+ "宛先・件名のみのメール画面を開きますか？\n\n"
					+ "現在のバイト数:" + GetSjisCount(strMailto),
					"", MessageBoxButtons.YesNo) == DialogResult.No)
					return false;

				Clipboard.SetDataObject(GenerateMailText(to_addr, cc_addr));

				strMailto = GetMailToText(to_addr, cc_addr, MailGenerateOption.TitleAddr);
			}
			try {
				// Starting a mailto: string lets the shell open the default mail program; any
				// failure returns false.
				System.Diagnostics.Process.Start(ToShiftJis(strMailto));
			} catch (Exception) {
				MessageBox.Show("メーラーを開けませんでした");
				return false;
			}
			return true;
		}

		/// <summary>
		/// The per-address layout is used only when no address contains '&amp;' and the OS is not
		/// Windows NT above version 6.0; for example NT 6.1 takes the plain layout. Only the body
		/// is passed through ReplaceChar.
		/// </summary>
		public string GetMailToText(string to_addr, string cc_addr, MailGenerateOption option = MailGenerateOption.Normal) {
			StringBuilder mailtoSb = new StringBuilder();
			//本文を指定
			string body = ReplaceChar(GenerateMailText(to_addr, cc_addr));

			OperatingSystem osInfo = System.Environment.OSVersion;

			bool bEnableOutlook = true;
			if (to_addr.Contains("&") || cc_addr.Contains("&") ||
				(osInfo.Platform == PlatformID.Win32NT && !(osInfo.Version.Major <= 5 || (osInfo.Version.Major == 6 && osInfo.Version.Minor == 0)))
				) {
				bEnableOutlook = false;
			}
			if (bEnableOutlook == true) {
				string[] TOs = to_addr.Split(';');
				string[] CCs = cc_addr.Split(';');

				int nToCount = TOs.Length;
				int nCcCount = CCs.Length;

				// Only one trailing empty entry is dropped; an empty entry in the middle is kept.
				if ((nToCount > 0 && TOs[nToCount - 1] == ""))
					nToCount--;
				if (nCcCount > 0 && CCs[nCcCount - 1] == "")
					nCcCount--;

				// Example: to "a@x;b@y;" and cc "c@z" give
				// "mailto:a@x;?cc=c@z;&to=b@y;&subject=..." with the first To in the path and the
				// rest as to= parameters after the CCs.
				mailtoSb.Append("mailto:");
				if (nToCount > 0)
					mailtoSb.Append(TOs[0] + ";");
				mailtoSb.Append("?");
				// mailのパラメーター指定
				// CC , TO, 件名, 本文　の順で入れること
				for (int i = 0; i < nCcCount; i++) {
					mailtoSb.Append("cc=" + CCs[i] + ";&");
				}
				for (int i = 1; i < nToCount; i++) {
					mailtoSb.Append("to=" + TOs[i] + ";&");
				}
				mailtoSb.Append("subject=" + GetTitle());
				if (option == MailGenerateOption.Normal)
					mailtoSb.Append("&body=" + body);
			} else {
				mailtoSb.Append("mailto:");
				mailtoSb.Append(to_addr);
				mailtoSb.Append("?cc=" + cc_addr);
				mailtoSb.Append("&subject=" + GetTitle());
				if (option == MailGenerateOption.Normal)
					mailtoSb.Append("&body=" + body);
			}
			return mailtoSb.ToString();
		}

		/// <summary>
		/// '%' is replaced before the others so the '%' signs those replacements add are not
		/// escaped again: "50%?" becomes "50%25%3F". A full-width space becomes two ASCII spaces,
		/// keeping the same Shift_JIS width.
		/// </summary>
		protected string ReplaceChar(string str) {
			string strReplaced = str.Replace("　", "  ");
			strReplaced = strReplaced.Replace("%", "%25");
			strReplaced = strReplaced.Replace("\n", "%0D%0A");
			strReplaced = strReplaced.Replace("?", "%3F");
			strReplaced = strReplaced.Replace("&", "%26");
			strReplaced = strReplaced.Replace(",", "%2C");
			strReplaced = strReplaced.Replace("\"", "%22");
			strReplaced = strReplaced.Replace(";", "%3B");
			//mailto:でエラーが出るらしいので置換
			strReplaced = strReplaced.Replace("#", "%23");

			return strReplaced;
		}

		protected string ReplaceComments(string str) {
			return str;
		}

		/// <summary>
		/// Splits on LF, prefixes each non-empty line with iIndent spaces and ends lines with LF;
		/// empty lines get no indent. Empty input returns "", "ab" with indent 2 returns "  ab\n",
		/// and "a\n" returns "a\n\n" because the trailing empty piece still gets its own LF.
		/// </summary>
		public static string MakeOutStr(string str, int iIndent = 0) {
			string[] sep = { "\n" };
			string[] strList = str.Split(sep, StringSplitOptions.None);
			System.Text.StringBuilder ret = new System.Text.StringBuilder();
			for (int i = 0; i < strList.Length; i++) {
				if (strList[i] != "") {
					for (int j = 0; j < iIndent; j++) {
						ret.Append(" ");
					}
				}
				ret.Append(strList[i]);
				if (i + 1 < strList.Length || ret.Length > 0)
					ret.Append("\n");
			}
			return ret.ToString();
		}

		protected string OutStr(string str, int iIndent = 0) {
			return MakeOutStr(str, iIndent);
		}

		public static string CommentOutAllLines(string strInput) {
			return strInput;
		}

		/// <summary>
		/// Used as display width: "ab" counts 2, a full-width character counts 2.
		/// </summary>
		public static int GetSjisCount(string str) {
			return Encoding.GetEncoding("Shift_JIS").GetByteCount(str);
		}

		/// <summary>
		/// Round-trips the text through Shift_JIS, so characters with no Shift_JIS mapping come
		/// back as the encoding's fallback character.
		/// </summary>
		public static string ToShiftJis(string unicodeStrings) {

			Encoding unicode = Encoding.Unicode;

			byte[] unicodeBytes = unicode.GetBytes(unicodeStrings);

			Encoding sjis = Encoding.GetEncoding("shift_jis");

			byte[] shiftJisBytes = Encoding.Convert(unicode, sjis, unicodeBytes);

			char[] cs = new char[sjis.GetCharCount(shiftJisBytes, 0, shiftJisBytes.Length)];

			sjis.GetChars(shiftJisBytes, 0, shiftJisBytes.Length, cs, 0);

			return new string(cs);
		}

		/// <summary>
		/// Produces a header encoded-word "=?charset?B?base64?=" using the encoding's BodyName as
		/// charset; an empty string stays empty so blank display names remain blank.
		/// </summary>
		public static string EncodeMailHeader(string str, Encoding enc) {
			if (str == "")
				return "";

			string base64Str = System.Convert.ToBase64String(enc.GetBytes(str));
			base64Str = string.Format("=?{0}?B?{1}?=", enc.BodyName, base64Str);
			return base64Str;
		}
	}


	public class WorkMailGenerator : MailGenerateBase {
		private NippoData2 m_nippo;
		private int m_selectedIndex;
		private int m_selectedIndent;
		//選択している業務ナンバー -1は全業務
		//メール生成開始位置で、選択している業務から参照する
		private int SelectedIndex {
			get { return m_selectedIndex; }
			set { m_selectedIndex = value; }
		}

		//選択している業務のインデント数
		private int SelectedIndent {
			get { return m_selectedIndent; }
			set { m_selectedIndent = value; }
		}

		/// <summary>
		/// With index -1 the baseline indent is 0; otherwise the selected work's indent_count is
		/// subtracted from every work's level, so the selected work prints at level 0.
		/// </summary>
		public WorkMailGenerator(NippoData2 nippo, Config envConfig, int iSelectedIndex) : base(envConfig) {
			m_nippo = nippo;
			SelectedIndex = iSelectedIndex;
			SelectedIndent = (iSelectedIndex == -1) ? 0 : nippo.works[SelectedIndex].indent_count;
		}

		public string EscapeString(string inputStr) {
			// The pattern matches only brace pairs with no braces inside, and each match is
			// replaced by ReplaceTag's result.
			string outStr = Regex.Replace(inputStr, @"\{[^\{\}]*\}", ReplaceTag);
			return outStr;
		}

		public override string GetTitle() {
			// Subject is the selected work's name, or the configured subject for the whole report,
			// both tag-expanded.
			return (SelectedIndex != -1) ? EscapeString(m_nippo.works[SelectedIndex].GetWorkName()) : EscapeString(m_envConfig.strSubject);
		}

		private string FormatTime(decimal time, string format) {
			// Each single-digit placeholder {d} becomes the time with d decimals: 7.5 with "{1}h"
			// gives "7.5h", with "{2}" gives "7.50"; "{10}" is not matched.
			string formatted = Regex.Replace(format, @"\{[0-9]\}", (Match match) => {
				DateTime nippoDate = DateTime.Parse(m_nippo.date);

				string matchstr = match.ToString().Substring(1);
				matchstr = matchstr.Substring(0, matchstr.Length - 1);

				int nDigit = int.Parse(matchstr);

				return time.ToString("F" + nDigit);
			});
			return formatted;
		}
		private string FormatTimes(decimal baseTime, string baseFormat, decimal overTime, string overFormat) {
			string result = FormatTime(baseTime, baseFormat);
			// Overtime text is appended only when it is positive or bOutputOvertimeZero is set;
			// base 8 and over 0 with the flag off give just the base text.
			if (overTime > 0 || m_envConfig.bOutputOvertimeZero) {
				result += FormatTime(overTime, overFormat);
			}
			return result;
		}

		//業務欄の中で、時間テキストと位置を合わせるためのスペース数を取得する
		private int GetTimeColumn(bool includeChildren = false) {
			// Width of each checked work (top-level only unless includeChildren) is its name's
			// Shift_JIS width plus iGyomuIndent per indent level plus its head marker's width.
			// Example: widest 8 + marker 2, base indent 2, gap 4 gives 16, raised to
			// iSpaceHeadToTime if that is larger.
			int mostIndented = 0;
			//業務欄
			for (int i = 0; i < m_nippo.works.Count; ++i) {
				WorkData work = m_nippo.works[i];
				if (work.check) {
					if (includeChildren || work.indent_count <= 0) {
						int len = GetSjisCount(work.work) + m_envConfig.iGyomuIndent * work.indent_count;
						//インデント文字がついてる業務も考えて調整する
						len += GetSjisCount(m_envConfig.GetHeadCharTimeReport(work.indent_count));

						if (len > mostIndented) {
							mostIndented = len;
						}
					}
				}
			}
			mostIndented += m_envConfig.iBaseIndent;
			mostIndented += m_envConfig.iSpaceNameToTime;
			return Math.Max(mostIndented, m_envConfig.iSpaceHeadToTime);
		}

		private MailLineInfo MakeHeaderLine() {
			return new MailLineInfo((OutStr(m_nippo.header, 0)),
				NippoData2.NippoDataItems.HEADER, -1);
		}

		private MailLineInfo MakeFooterLine() {
			return new MailLineInfo((OutStr(m_nippo.footer, 0)),
				NippoData2.NippoDataItems.FOOTER, -1);
		}

		private MailLineInfo MakeTitleLine() {
			DateTime nippoDate = DateTime.Parse(m_nippo.date);
			string strTitle = OutStr(EscapeString(m_envConfig.strBodyTitle), 0);
			return new MailLineInfo(strTitle, NippoData2.NippoDataItems.DATE, -1);
		}

		//  定時報告を生成する
		private List<MailLineInfo> MakeTimeReport() {
			// Child works get no line of their own here; MakeTimeReportText adds their times into
			// the top-level line.
			List<MailLineInfo> work = new List<MailLineInfo>();
			//ヘッダー の埋め込み
			work.Add(MakeTimeReportHeader());

			for (int i = 0; i < m_nippo.works.Count; i++) {
				MailLineInfo line = MakeTimeReportLine(i);
				if (line != null)
					work.Add(line);
			}

			work.Add(new MailLineInfo(OutStr(m_envConfig.strTailTimeReport, 0), NippoData2.NippoDataItems.NOTHING, -1));

			AppendBlankLine(work);

			return work;
		}
		//    業務内容を生成する
		//    業務内容欄のGyomuNaiyoの書式
		//    業務内容欄のInfoNaiyoの書式

		private List<MailLineInfo> MakeGyomuContent() {
			List<MailLineInfo> work = new List<MailLineInfo>();

			{
				bool firstRow = false;
				int minIndent = 0;

				int index = ((SelectedIndex == -1) ? 0 : SelectedIndex);
				// The range treats the selected work's children as the entries directly after it,
				// so count is one past its last child.
				int count = ((SelectedIndex == -1) ? m_nippo.works.Count : (SelectedIndex + m_nippo.GetChildWorks(SelectedIndex).Count + 1));

				for (; index < count; ++index) {
					MailLineInfo line = MakeGyomuContentLine(index);
					if (line != null) {
						// A blank piece goes before a line whose indent is not deeper than the
						// previous output line. Indents 0,1,1,0 give A, B, blank, C, blank, D: a
						// child directly under its parent is not separated.
						if (firstRow && m_nippo.works[index].indent_count <= minIndent)
							work.Add(new MailLineInfo("\n", NippoData2.NippoDataItems.NOTHING, -1));
						work.Add(line);
						firstRow = true;
						minIndent = m_nippo.works[index].indent_count;
					}
				}
			}

			work.Add(new MailLineInfo(OutStr(m_envConfig.strTailGyomuContent, 0), NippoData2.NippoDataItems.NOTHING, -1));

			AppendBlankLine(work);

			return work;
		}
		//    今後の予定を生成する

		private List<MailLineInfo> MakeNextSchedule() {
			List<MailLineInfo> work = new List<MailLineInfo>();

			//ヘッダーの挿入
			work.Add(new MailLineInfo(OutStr(m_envConfig.strHeaderNextSchedule, 0), NippoData2.NippoDataItems.NOTHING, -1));

			work.Add(new MailLineInfo(OutStr(ReplaceComments(m_nippo.next_schedule), m_envConfig.iBaseIndent),
				NippoData2.NippoDataItems.NEXT_SCHEDULE, -1));

			work.Add(new MailLineInfo(OutStr(m_envConfig.strTailNextSchedule, 0), NippoData2.NippoDataItems.NOTHING, -1));

			AppendBlankLine(work);

			return work;
		}
		//    他の課題、問題点
		private List<MailLineInfo> MakeOther() {
			List<MailLineInfo> work = new List<MailLineInfo>();

			work.Add(new MailLineInfo(OutStr(m_envConfig.strHeaderOther, 0), NippoData2.NippoDataItems.NOTHING, -1));

			work.Add(new MailLineInfo(OutStr(ReplaceComments(m_nippo.other), m_envConfig.iBaseIndent),
				NippoData2.NippoDataItems.OTHER, -1));

			work.Add(new MailLineInfo(OutStr(m_envConfig.strTailOther, 0), NippoData2.NippoDataItems.NOTHING, -1));

			AppendBlankLine(work);

			return work;
		}
		//    定時報告のヘッダを取得する
		private MailLineInfo MakeTimeReportHeader() {
			string header = m_envConfig.strHeaderTimeReport;

			if (m_envConfig.bTotalTimeOutput) {
				//【定時報告】の後に入れるスペースを何文字にすればいいのかを取得する
				int charCountRemainHead = (GetSjisCount(m_envConfig.strHeaderTimeReport) + m_envConfig.iSpaceNameToTime);
				int charCountMostTrailSpace = Math.Max(GetTimeColumn(false), charCountRemainHead);
				// Pad width is max(time column, header width + iSpaceNameToTime) minus the header
				// width, never below zero.
				int charCountSpaceStr = Math.Max(0, charCountMostTrailSpace - GetSjisCount(m_envConfig.strHeaderTimeReport));
				int charCountOfTimeSpaceChar = GetSjisCount(m_envConfig.strTimeSpaceChar);
				// An empty pad string counts as width 1 so the loop still ends.
				if (charCountOfTimeSpaceChar == 0)
					charCountOfTimeSpaceChar = 1;

				// The loop steps by the pad string's byte width, so an odd remainder rounds up: 7
				// columns with a 2-byte pad string give 4 copies.
				for (int i = 0; i < charCountSpaceStr; i += charCountOfTimeSpaceChar) {
					header += m_envConfig.strTimeSpaceChar;
				}

				header += FormatTimes(m_nippo.GetBaseTimeTotal(), m_envConfig.strNormalTimeFormat, m_nippo.GetOverTimeTotal(),
					m_envConfig.strOverTimeFormat);
			}

			return new MailLineInfo(OutStr(header, 0), NippoData2.NippoDataItems.NOTHING, -1);
		}
		//    定時報告の行
		private string MakeTimeReportText(int index, bool bIndividual = false) {
			WorkData workdata = m_nippo.works[index];

			decimal base_time = workdata.time_base;
			decimal over_time = workdata.time_over;
			//子業務の時間も個別に足しこむ
			if (!bIndividual) {
				List<WorkData> child = m_nippo.GetChildWorks(index);
				foreach (WorkData childwork in child) {
					if (childwork.check == true) {
						base_time += childwork.time_base;
						over_time += childwork.time_over;
					}
				}
			}
			//業務の表示
			{
				string result = "";
				//業務名の左に表示する文字列生成
				{
					// The head marker is inserted after leading half- or full-width spaces so it
					// sits next to the name text.
					int heads = workdata.work.Length - workdata.work.TrimStart(' ', '　').Length;
					result += workdata.work.Substring(0, heads) + m_envConfig.GetHeadCharTimeReport(workdata.indent_count - SelectedIndent) + workdata.work.Substring(heads);
				}
				//「：」の左に表示する文字列生成
				{
					//業務欄の最長文字数との差分を空白で埋めていく
					int charCountSpaceStr = GetTimeColumn(bIndividual) - GetSjisCount(result) - m_envConfig.iBaseIndent - m_envConfig.iGyomuIndent * (workdata.indent_count - SelectedIndent);
					int charCountOfTimeSpaceChar = GetSjisCount(m_envConfig.strTimeSpaceChar);
					if (charCountOfTimeSpaceChar == 0)	// ゼロで割ることはできないので
						charCountOfTimeSpaceChar = 1;

					int i = 0;
					while (i < charCountSpaceStr) {
						result += m_envConfig.strTimeSpaceChar;
						i += charCountOfTimeSpaceChar;
					}
				}

				result += this.FormatTimes(base_time, m_envConfig.strNormalTimeFormat, over_time,
					m_envConfig.strOverTimeFormat);

				return OutStr(result, m_envConfig.iBaseIndent + m_envConfig.iGyomuIndent * (workdata.indent_count - SelectedIndent));
			}
		}

		/// <summary>
		/// Returns null for an out-of-range index, an unchecked work, or any indented work, whose
		/// times are already summed into its parent's line.
		/// </summary>
		private MailLineInfo MakeTimeReportLine(int index) {
			if (index >= 0 && index < m_nippo.works.Count) {
				WorkData workdata = m_nippo.works[index];
				if (!workdata.check || workdata.indent_count > 0)
					return null;
				// A work with an empty name outputs its detail text as a note line instead of a
				// time line.
				if (workdata.work != "") {
					return new MailLineInfo((this.MakeTimeReportText(index)), NippoData2.NippoDataItems.WORKS_TITLE,
						index);
				} else
					//何も入力されていない場合は定時報告の【特記事項】という扱いで出力する。
					return new MailLineInfo(OutStr(ReplaceComments(workdata.detail), m_envConfig.iBaseIndent),
						NippoData2.NippoDataItems.WORKS_DETAIL, index);
			}

			return null;
		}
		//業務内容の行を生成する
		private MailLineInfo MakeGyomuContentLine(int i) {
			// Items with no time and no text, the children included, are left out of the mail.
			bool bHasNoWork = true;
			if (m_nippo.works[i].check) {
				if (m_nippo.works[i].time_base + m_nippo.works[i].time_over != 0
						|| ReplaceComments(m_nippo.works[i].detail) != "") {
					bHasNoWork = false;
				}
			}

			List<WorkData> child = m_nippo.GetChildWorks(i);
			foreach (WorkData childwork in child) {
				if (childwork.check) {
					if (childwork.time_base + childwork.time_over != 0 || ReplaceComments(childwork.detail) != "") {
						bHasNoWork = false;
					}
				}
			}
			if (bHasNoWork) {
				return null;
			}

			//業務内容欄の 所定のインデント数が設定されている各行	業務名：が記載されている行（仮：GyomuNaiyoの書式とする）
			if (i >= 0 && i < m_nippo.works.Count) {
				WorkData workdata = m_nippo.works[i];
				string tmp = "";
				string strTmpNaiyo = "";

				int heads = workdata.work.Length - workdata.work.TrimStart(' ', '　').Length;
				tmp = tmp + workdata.work.Substring(0, heads) + m_envConfig.GetHeadCharGyomuContent(workdata.indent_count - SelectedIndent) + workdata.work.Substring(heads);
				strTmpNaiyo += this.OutStr(tmp, m_envConfig.iBaseIndent +
					m_envConfig.iGyomuIndent * (workdata.indent_count - SelectedIndent));

				//業務名のあとに、改行した状態で業務内容をくっつける
				strTmpNaiyo += this.OutStr(ReplaceComments(m_nippo.works[i].detail),
					m_envConfig.iBaseIndent + m_envConfig.iGyomuIndent +
						m_envConfig.iGyomuIndent * (workdata.indent_count - SelectedIndent));

				return new MailLineInfo(strTmpNaiyo, NippoData2.NippoDataItems.WORKS_DETAIL, i);
			}
			return null;
		}

		/// <summary>
		/// Appends one blank piece only if some piece has text, so a section that produced only
		/// empty strings adds nothing. Breaking right after Add matters: a List enumerator throws
		/// once the list changes.
		/// </summary>
		private void AppendBlankLine(List<MailLineInfo> lines) {
			foreach (MailLineInfo nline in lines) {
				if (nline.linestr != "") {
					lines.Add(new MailLineInfo("\n", NippoData2.NippoDataItems.NOTHING, -1));
					break;
				}
			}
		}

		/// <summary>
		/// Each piece carries its source item type and work index (-1 when not tied to a work). The
		/// title, time report, schedule and other sections appear only for the whole report.
		/// </summary>
		public List<MailLineInfo> GenerateMailTextArray() {
			List<MailLineInfo> work = new List<MailLineInfo>();

			work.Add(MakeHeaderLine());
			// The whole report (no work selected) carries the title, time report, schedule and other sections.
			if (SelectedIndex == -1) {
				work.Add(MakeTitleLine());
				work.AddRange(MakeTimeReport());
			}

			work.AddRange(MakeGyomuContent());

			if (SelectedIndex == -1) {
				work.AddRange(MakeNextSchedule());
				work.AddRange(MakeOther());
			}
			work.Add(MakeFooterLine());

			work.Add(new MailLineInfo(OutStr(m_nippo.signature, 0), NippoData2.NippoDataItems.SIGNETURE, -1));
			return work;
		}

		/// <summary>
		/// The address arguments are not used here; the text depends only on the report data and
		/// the config.
		/// </summary>
		public override string GenerateMailText(string to_addr, string cc_addr) {
			List<MailLineInfo> list = GenerateMailTextArray();

			StringBuilder stb = new StringBuilder();
			foreach (MailLineInfo nline in list) {
				stb.Append(nline.linestr);
			}
			return stb.ToString();
		}

		public string GetToAddr() {
			return m_nippo.to_addr;
		}

		public string GetCCAddr() {
			return m_nippo.cc_addr;
		}

		private string ReplaceTag(Match match) {
			string result = "";

			// The date is parsed outside the try, so a date string DateTime.Parse rejects makes
			// every tag throw, {name} included.
			DateTime nippoDate = DateTime.Parse(m_nippo.date);

			string matchstr = match.ToString().Substring(1);
			matchstr = matchstr.Substring(0, matchstr.Length - 1);

			switch (matchstr) {
				case "name":
					result = m_nippo.username;
					break;
				case "":
					result = "";
					break;
				// Any other tag is used as a DateTime format string on the report date, so
				// "{MM/dd}" gives month and day; a format DateTime.ToString rejects gives "".
				default:
					try {
						result = nippoDate.ToString(matchstr);
					} catch (Exception) {
						result = "";
					}
					break;
			}
			return result;
		}
	}

	/// <summary>
	/// One piece of generated body text, which may span several LF-ended lines, with the data item
	/// and work index it came from.
	/// </summary>
	public class MailLineInfo {
		public string linestr;
		public NippoData2.NippoDataItems datatype;

		public int index;

		public MailLineInfo(string str, NippoData2.NippoDataItems type = NippoData2.NippoDataItems.NOTHING, int index = -1) {
			this.linestr = str;
			this.datatype = type;
			this.index = index;
		}
	}

}
