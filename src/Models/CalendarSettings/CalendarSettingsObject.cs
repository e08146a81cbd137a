/*
 * Settings container holding the live tile flag, the background image path and the nested month
 * view settings, with a factory that fills in default values.
 */
namespace ColorfulCalendar.Models.CalendarSettings
{
    public class CalendarSettingsObject
    {
        public bool IsEnableLiveTile { get; set; }
        public string CalendarBackgroundImagePath { get; set; }

        public MonthCalendarSettingsObject MonthCalendarSettings { get; set; }

        public CalendarSettingsObject()
        {
            this.IsEnableLiveTile = false;
            this.CalendarBackgroundImagePath = "";
            // Creating the nested object here means MonthCalendarSettings is non-null right after
            // construction.
            this.MonthCalendarSettings = new MonthCalendarSettingsObject();
        }

        public static CalendarSettingsObject LoadDefaultCalendarSettings()
        {
            CalendarSettingsObject obj = new CalendarSettingsObject();

            obj.IsEnableLiveTile = false;
            // Defaults to the first path that BackgroundImages lists.
            obj.CalendarBackgroundImagePath = "Images/backgrounds/01.png";

            obj.MonthCalendarSettings.TodayTileBackColor = "Orange";
            obj.MonthCalendarSettings.ActiveMonthDayTileBackColor = "teal";
            obj.MonthCalendarSettings.InactiveMonthDayTileBackColor = "LightGray";

            return obj;
        }
    }
}
