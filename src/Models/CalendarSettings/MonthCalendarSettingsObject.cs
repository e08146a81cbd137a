namespace ColorfulCalendar.Models.CalendarSettings
{
    /// <summary>
    /// 表示月历的设置
    /// </summary>
    public class MonthCalendarSettingsObject
    {
        /// <summary>
        /// These strings are passed to ColorReflector.GetColor by DayTile to paint tile
        /// backgrounds.
        /// </summary>
        public string TodayTileBackColor { get; set; }
        public string ActiveMonthDayTileBackColor { get; set; }
        public string InactiveMonthDayTileBackColor { get; set; }
    }
}
