using System;
using System.IO.IsolatedStorage;

namespace ColorfulCalendar.Models.CalendarSettings
{
    /// <summary>
    /// Reads and writes settings in IsolatedStorageSettings.ApplicationSettings under the names in
    /// CalendarSettingKeys.
    /// </summary>
    public class CalSettings
    {
        /// <summary>
        /// 保存CalendarSettingObject到独立存储中
        /// </summary>
        public static bool SaveCalendarSettings()
        {
            // Always saves the app-wide instance and returns false when there is none.
            var settingObject = (App.Current as App).MyCalendarSettings;
            if (settingObject == null)
            {
                return false;
            }

            // Any exception, such as a null MonthCalendarSettings, is caught and reported only as
            // false.
            try
            {
                var pss = IsolatedStorageSettings.ApplicationSettings;
                pss[CalendarSettingKeys.IsEnableLiveTile] = settingObject.IsEnableLiveTile;
                pss[CalendarSettingKeys.CalendarBackgroundImagePath] = settingObject.CalendarBackgroundImagePath;

                pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor] = settingObject.MonthCalendarSettings.TodayTileBackColor;
                pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor] = settingObject.MonthCalendarSettings.ActiveMonthDayTileBackColor;
                pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor] = settingObject.MonthCalendarSettings.InactiveMonthDayTileBackColor;
                

                // Without Save the assigned values stay in memory for this run and are not written
                // to storage.
                pss.Save();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// An empty store yields the defaults. Otherwise a fresh object is filled from the stored
        /// values that are not null.
        /// </summary>
        public static CalendarSettingsObject LoadCalendarSettings()
        {
            var settingObject = new CalendarSettingsObject();
            var pss = IsolatedStorageSettings.ApplicationSettings;
            if (pss == null || pss.Count == 0)
            {
                settingObject = CalendarSettingsObject.LoadDefaultCalendarSettings();
            }
            else
            {
                // With a non-empty store, a field whose stored value is null keeps what new
                // CalendarSettingsObject gives it, not the default.
                if (pss[CalendarSettingKeys.IsEnableLiveTile] != null)
                {
                    // The cast requires a bool, which is what SaveCalendarSettings writes.
                    settingObject.IsEnableLiveTile = (bool)pss[CalendarSettingKeys.IsEnableLiveTile];
                }
                if (pss[CalendarSettingKeys.CalendarBackgroundImagePath] != null)
                {
                    settingObject.CalendarBackgroundImagePath = pss[CalendarSettingKeys.CalendarBackgroundImagePath].ToString();
                }
                if (pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor] != null)
                {
                    // A fresh CalendarSettingsObject must already have a non-null
                    // MonthCalendarSettings for these assignments.
                    settingObject.MonthCalendarSettings.TodayTileBackColor = pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor].ToString();
                }
                if (pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor] != null)
                {
                    settingObject.MonthCalendarSettings.ActiveMonthDayTileBackColor = pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor].ToString();
                }
                if (pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor] != null)
                {
                    settingObject.MonthCalendarSettings.InactiveMonthDayTileBackColor = pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor].ToString();
                }
            }

            return settingObject;
        }
    }
}
