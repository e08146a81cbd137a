/*
 * String constants used as IsolatedStorageSettings keys by CalSettings for both saving and
 * loading, so changing a value leaves whatever was stored under the old name unread.
 */
namespace ColorfulCalendar.Models.CalendarSettings
{
    /// <summary>
    /// 表示日历设置的属性名称
    /// </summary>
    public class CalendarSettingKeys
    {
        public const string IsEnableLiveTile = "IsEnableLiveTile";
        public const string CalendarBackgroundImagePath = "CalendarBackgroundImagePath";
        public const string MonthCalendarTodayTileBackColor = "MonthCalendarTodayTileBackColor";
        public const string MonthCalendarActiveMonthDayTileBackColor = "MonthCalendarActiveMonthDayTileBackColor";
        public const string MonthCalendarInactiveMonthDayTileBackColor = "MonthCalendarInactiveMonthDayTileBackColor";
    }
}
