using System;
using System.Linq;
using System.Windows.Forms;
using NippoEnvironment;
using Xunit;

namespace StickyNotes.Tests
{
    public class DateSelectFormTests
    {
        [Fact]
        public void TheDateDialogListsTheMonthsReportsWithTheirItems()
        {
            using (new WorkingFolder())
            {
                var db = new NippoDBAccess(NippoData2.GetDefaultSaveFileName());
                DateTime day = new DateTime(2024, 5, 7);
                db.MakeNippoData(NippoDBAccessTests.Report(day, false, NippoDBAccessTests.Work("設計", true, 8, 0), NippoDBAccessTests.Work("会議", true, 1, 0)));
                db.MakeNippoData(NippoDBAccessTests.Report(new DateTime(2024, 6, 3), false));

                using (var dialog = new DateSelectForm { CurrentConfig = new Config() })
                {
                    FormDriver.Get<MonthCalendar>(dialog, "dateNippoDate").SelectionStart = day;
                    FormDriver.Call(dialog, "DateNippoDateChanged", true);

                    ListView list = FormDriver.Get<ListView>(dialog, "listNippoData");
                    Assert.Equal(day.ToShortDateString(), list.Items.Cast<ListViewItem>().Single().Text);
                    Assert.Equal("設計, 会議", list.Items[0].SubItems[1].Text);
                    Assert.True(FormDriver.Get<Button>(dialog, "btn_openData").Enabled);
                    Assert.False(FormDriver.Get<Button>(dialog, "btn_newData").Enabled);
                }
            }
        }
    }
}
