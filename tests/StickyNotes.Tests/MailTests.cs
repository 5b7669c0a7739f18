/*
 * Tests the mail generators on a fixed Config and a fixed day's report, comparing the title, the
 * body text and the mailto text they produce. MailConfig sets the templates, the section headers
 * and the head marks. Day builds a four-item report. Each test builds a generator from these two
 * and compares its output with exact strings or fragments.
 */
using System;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class MailTests
    {
        static Config MailConfig()
        {
            // Each head-char string holds two marks separated by "\n". For the contents section,
            // "■" marks a top-level item and "□" a child, and the child is indented by
            // iGyomuIndent (2 spaces).
            return new Config
            {
                strSubject = "日報 {yyyy/MM/dd} {name}",
                strBodyTitle = "{M月d日}の報告",
                strHeaderTimeReport = "【工数】",
                strHeaderGyomuContent = "【内容】",
                strHeaderNextSchedule = "【予定】",
                strHeadCharTimeReport = "○\n・",
                strHeadCharGyomuContent = "■\n□",
                strNormalTimeFormat = "{1}H",
                strOverTimeFormat = "({1}H)",
                bOutputOvertimeZero = false,
                iBaseIndent = 0,
                iGyomuIndent = 2,
                iSpaceNameToTime = 1,
                iSpaceHeadToTime = 0,
            };
        }

        // 設計(0, checked 6h+1h, text) > 画面(1, checked 2h) ; 会議(0, unchecked) ; 雑務(0, checked, no time, no text)
        static NippoData2 Day()
        {
            // According to the comment above, 会議 is unchecked and 雑務 has neither time nor text, so
            // these two cover the cases that are left out.
            var nippo = NippoDBAccessTests.Report(new DateTime(2024, 3, 4), false,
                NippoDBAccessTests.Work("設計", true, 6, 1, "仕様確認"),
                NippoDBAccessTests.Work("画面", true, 2, 0, "", 1),
                NippoDBAccessTests.Work("会議", false, 1, 0, "定例"),
                NippoDBAccessTests.Work("雑務", true, 0, 0));
            nippo.date = "2024/03/04";
            nippo.header = "お疲れ様です。";
            nippo.next_schedule = "レビュー";
            nippo.signature = "山田";
            // The To list ends with a semicolon, and the mailto test shows how it is split.
            nippo.to_addr = "boss@example.jp;lead@example.jp;";
            nippo.cc_addr = "team@example.jp";
            return nippo;
        }

        [Fact]
        public void TheReportMailHasTitleTimesContentsAndSchedule()
        {
            var mail = new MailGenerator(Day(), MailConfig());
            // The subject template fills {yyyy/MM/dd} from the report date and {name} with 山田, the
            // signature set in Day.
            Assert.Equal("日報 2024/03/04 山田", mail.GetTitle());
            string text = mail.GenerateMailText("", "");
            // The body opens with the header, then strBodyTitle with {M月d日} giving "3月4日の報告", then
            // the time section header.
            Assert.StartsWith("お疲れ様です。\n3月4日の報告\n【工数】\n", text);
            // The figure 8.0H is 設計's 6 plus its child 画面's 2, and (1.0H) is its overtime.
            // iSpaceNameToTime puts one space between the name and the time.
            Assert.Contains("○設計 8.0H(1.0H)\n", text);
            // 雑務 is checked, so it appears in the time section. Its zero overtime is left out
            // because bOutputOvertimeZero is false.
            Assert.Contains("○雑務 0.0H\n", text);
            Assert.DoesNotContain("会議", text);
            Assert.Contains("【内容】\n■設計\n  仕様確認\n  □画面\n", text);
            Assert.DoesNotContain("■雑務", text);
            Assert.Contains("【予定】\nレビュー\n", text);
            Assert.EndsWith("山田\n", text);
        }

        [Fact]
        public void TheItemMailCoversTheSelectedItemAndItsChildrenOnly()
        {
            var nippo = Day();
            // Index 0 selects 設計, so the mail covers it and its child 画面.
            var item = new WorkMailGenerator(nippo, MailConfig(), 0);
            Assert.Equal("設計", item.GetTitle());
            // The item mail has the header, the item's contents and the signature, but no body
            // title, time section or schedule.
            Assert.Equal("お疲れ様です。\n■設計\n  仕様確認\n  □画面\n\n山田\n", item.GenerateMailText("", ""));

            // With no item selected the mail is the whole report; an unchecked item, or one with no time and no text, is left out of the contents.
            string all = new WorkMailGenerator(nippo, MailConfig(), -1).GenerateMailText("", "");
            Assert.StartsWith("お疲れ様です。\n3月4日の報告\n【工数】\n○設計 8.0H(1.0H)\n", all);
            Assert.Contains("■設計\n  仕様確認\n  □画面\n\n【予定】\nレビュー\n", all);
            Assert.DoesNotContain("■雑務", all);
            Assert.DoesNotContain("定例", all);
            // Index 3 is 雑務, which has nothing to show, so only the header and the signature
            // remain.
            Assert.Equal("お疲れ様です。\n山田\n", new WorkMailGenerator(nippo, MailConfig(), 3).GenerateMailText("", ""));
        }

        [Fact]
        public void TheOvertimeMailNamesTheDateAndSender()
        {
            var mail = new OvertimeMailGenerator(Day(), MailConfig()) { strHead = "", strOutline = "残業します", strWorkInfo = "設計", strTimeInfo = "2H", strFooter = "", strSignature = "山田" };
            // The overtime title writes the date with a two-digit year, giving 24/03/04.
            Assert.Equal("残業申請（24/03/04） - 山田", mail.GetTitle());
            Assert.Equal("残業します\n\n[作業内容]\n  設計\n\n[残業時間]\n  2H\n\n山田\n", mail.GenerateMailText("", ""));
        }

        [Fact]
        public void TheMailtoTextEscapesTheBodyAndListsCcBeforeTheOtherRecipients()
        {
            var mail = new SimpleMailGenerator(MailConfig(), "件名", "A&B? 50%\n#1;\"x\",y", "");
            string url = mail.GetMailToText("boss@example.jp;lead@example.jp;", "team@example.jp");
            // The first To address stays in the path, cc comes next, and each further To address
            // follows as "&to=". In the body, &, ?, %, #, ;, " and , are escaped, and each newline
            // becomes %0D%0A, while spaces and the Japanese subject stay as they are.
            Assert.Equal("mailto:boss@example.jp;?cc=team@example.jp;&to=lead@example.jp;&subject=件名&body=A%26B%3F 50%25%0D%0A%231%3B%22x%22%2Cy%0D%0A", url);
            // With TitleAddr there is no body, and the "&" inside the address is left unescaped.
            Assert.Equal("mailto:a&b@example.jp?cc=&subject=件名", mail.GetMailToText("a&b@example.jp", "", MailGenerateBase.MailGenerateOption.TitleAddr));
        }
    }
}
