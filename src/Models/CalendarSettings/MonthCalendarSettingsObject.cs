namespace ColorfulCalendar.Models.CalendarSettings
{
    /// <summary>
    /// 表示月历的设置
    /// </summary>
    public class MonthCalendarSettingsObject
    {
        /// <summary>
        /// DayTile paints tile backgrounds with these names: the today and inactive-month colours
        /// are Colors property names, passed to ColorReflector.GetColor; the active-month colour is
        /// a phone accent name from ColorExtensions.AccentColors, turned into its colour by
        /// ColorExtensions.ToAccentColor.
        /// </summary>
        public string TodayTileBackColor { get; set; }
        public string ActiveMonthDayTileBackColor { get; set; }
        public string InactiveMonthDayTileBackColor { get; set; }
    }
}
