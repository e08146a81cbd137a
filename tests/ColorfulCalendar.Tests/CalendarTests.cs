/*
 * Checks the day-of-week and month-name text helpers of Calendar. Also checks that the default
 * settings name a background and a theme colour that are found in their lists, and that every
 * listed accent colour maps to a real colour.
 */
using System;
using System.Windows.Media;
using ColorfulCalendar.Models;
using ColorfulCalendar.Models.CalendarSettings;
using Xunit;

namespace ColorfulCalendar.Tests
{
    public class CalendarTests
    {
        [Fact]
        public void WeekNamesAreTheDailyPageLongFormAndTheShortForm()
        {
            string[] shortNames = { "日", "一", "二", "三", "四", "五", "六" };
            // DayOfWeek counts from Sunday as 0, so index 0 is 日 and index 6 is 六.
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal(shortNames[i], Calendar.GetDayOfWeekShortText((DayOfWeek)i));
                Assert.Equal("星期" + shortNames[i], Calendar.GetDayOfWeekLongText((DayOfWeek)i));
            }
        }

        [Fact]
        public void MonthTitleNamesMonthsOneToTwelveAndNothingElse()
        {
            Assert.Equal("January", Calendar.GetMonthEnglishName(1));
            Assert.Equal("September", Calendar.GetMonthEnglishName(9));
            Assert.Equal("December", Calendar.GetMonthEnglishName(12));
            // Out-of-range months give an empty title instead of throwing.
            Assert.Equal("", Calendar.GetMonthEnglishName(0));
            Assert.Equal("", Calendar.GetMonthEnglishName(13));
        }

        [Fact]
        public void DefaultSettingsNameAListedBackground()
        {
            var settings = CalendarSettingsObject.LoadDefaultCalendarSettings();

            // The default image path must be one of the listed images.
            Assert.Contains(settings.CalendarBackgroundImagePath, BackgroundImages.GetBackgroundImageList());
        }

        [Fact]
        public void DefaultThemeColourIsAListedAccentAndEveryAccentPaints()
        {
            string stored = CalendarSettingsObject.LoadDefaultCalendarSettings().MonthCalendarSettings.ActiveMonthDayTileBackColor;

            // The theme page's ListPicker throws when the stored colour is not among its items.
            Assert.Contains(stored, ColorExtensions.AccentColors());
            // The stored default must paint as teal, ARGB FF, 00, AB, A9.
            Assert.Equal(Color.FromArgb(0xFF, 0x00, 0xAB, 0xA9), ColorExtensions.ToAccentColor(stored));
            foreach (string name in ColorExtensions.AccentColors())
            {
                // A name left out of ToAccentColor's switch would fall through to Black and fail
                // here.
                Assert.NotEqual(Colors.Black, ColorExtensions.ToAccentColor(name));
            }
        }
    }
}
