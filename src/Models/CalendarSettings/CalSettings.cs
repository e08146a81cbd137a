/*
 * Writes the app-wide settings object to IsolatedStorageSettings and rebuilds it from there, one
 * entry per field under the key names in CalendarSettingKeys. Saving copies five fields from
 * App.MyCalendarSettings and commits the store. Loading starts from CalendarSettingsObject's
 * defaults and overlays each stored value that is present, so save and load must stay in step on
 * keys and value types.
 */
using System;
using System.IO.IsolatedStorage;

namespace ColorfulCalendar.Models.CalendarSettings
{
    public class CalSettings
    {
        /// <summary>
        /// 保存CalendarSettingObject到独立存储中
        /// </summary>
        public static bool SaveCalendarSettings()
        {
            // Reads the live object from the App instead of taking a parameter, so callers change
            // App.MyCalendarSettings first and then call this, as the background picker does.
            var settingObject = (App.Current as App).MyCalendarSettings;
            if (settingObject == null)
            {
                return false;
            }

            // Any exception ends in false, including a null MonthCalendarSettings. Entries
            // assigned before the failure stay in the in-memory store but are not committed by
            // this call.
            try
            {
                var pss = IsolatedStorageSettings.ApplicationSettings;
                pss[CalendarSettingKeys.IsEnableLiveTile] = settingObject.IsEnableLiveTile;
                pss[CalendarSettingKeys.CalendarBackgroundImagePath] = settingObject.CalendarBackgroundImagePath;

                pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor] = settingObject.MonthCalendarSettings.TodayTileBackColor;
                pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor] = settingObject.MonthCalendarSettings.ActiveMonthDayTileBackColor;
                pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor] = settingObject.MonthCalendarSettings.InactiveMonthDayTileBackColor;
                

                // The indexer assignments above only change the in-memory dictionary; Save writes
                // it to isolated storage.
                pss.Save();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// An empty store yields the defaults. Otherwise the defaults are overwritten by the stored
        /// values that are present and not null.
        /// </summary>
        public static CalendarSettingsObject LoadCalendarSettings()
        {
            var settingObject = CalendarSettingsObject.LoadDefaultCalendarSettings();
            var pss = IsolatedStorageSettings.ApplicationSettings;
            if (pss == null || pss.Count == 0)
            {
                settingObject = CalendarSettingsObject.LoadDefaultCalendarSettings();
            }
            else
            {
                // With a non-empty store, a field whose key is absent or whose stored value is null
                // keeps the default; the indexer throws for an absent key, so Contains comes first.
                if (pss.Contains(CalendarSettingKeys.IsEnableLiveTile) && pss[CalendarSettingKeys.IsEnableLiveTile] != null)
                {
                    // The cast needs the stored value to be a boxed bool, as Save writes it. Any
                    // other type throws InvalidCastException, which this method does not catch.
                    settingObject.IsEnableLiveTile = (bool)pss[CalendarSettingKeys.IsEnableLiveTile];
                }
                if (pss.Contains(CalendarSettingKeys.CalendarBackgroundImagePath) && pss[CalendarSettingKeys.CalendarBackgroundImagePath] != null)
                {
                    // String fields are read with ToString, so any stored type is accepted as
                    // text.
                    settingObject.CalendarBackgroundImagePath = pss[CalendarSettingKeys.CalendarBackgroundImagePath].ToString();
                }
                if (pss.Contains(CalendarSettingKeys.MonthCalendarTodayTileBackColor) && pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor] != null)
                {
                    // The defaults object must already have a non-null MonthCalendarSettings for
                    // these assignments.
                    settingObject.MonthCalendarSettings.TodayTileBackColor = pss[CalendarSettingKeys.MonthCalendarTodayTileBackColor].ToString();
                }
                if (pss.Contains(CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor) && pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor] != null)
                {
                    settingObject.MonthCalendarSettings.ActiveMonthDayTileBackColor = pss[CalendarSettingKeys.MonthCalendarActiveMonthDayTileBackColor].ToString();
                }
                if (pss.Contains(CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor) && pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor] != null)
                {
                    settingObject.MonthCalendarSettings.InactiveMonthDayTileBackColor = pss[CalendarSettingKeys.MonthCalendarInactiveMonthDayTileBackColor].ToString();
                }
            }

            return settingObject;
        }
    }
}
