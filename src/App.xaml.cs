/*
 * Application class that builds the root phone frame and loads the calendar settings into
 * MyCalendarSettings when the app launches or is reactivated. It also breaks into an attached
 * debugger on navigation failures and unhandled exceptions. Pages read the shared settings through
 * App.Current, so they see whatever the last load produced.
 */
using System;
using System.Windows;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using ColorfulCalendar.Models.CalendarSettings;

namespace ColorfulCalendar
{
    public partial class App : Application
    {
        private bool phoneApplicationInitialized = false;

        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Shared settings object. It is replaced on every launch and activation, and settings
        /// pages modify it in place before they save.
        /// </summary>
        public CalendarSettingsObject MyCalendarSettings { get; set; }

        public App()
        {
            UnhandledException += new EventHandler<ApplicationUnhandledExceptionEventArgs>(Application_UnhandledException);

            InitializeComponent();
            InitializePhoneApplication();

            // Debug-only aids: they show the frame rate counter and keep the screen from locking
            // while a debugger is attached.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
                PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
            }
        }


        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            LoadSettings();
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            LoadSettings();
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        private void LoadSettings()
        {
            this.MyCalendarSettings = CalSettings.LoadCalendarSettings();
        }

        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                System.Diagnostics.Debugger.Break();
            }
        }

        private void InitializePhoneApplication()
        {
            // Guards against building a second frame if this runs more than once.
            if (phoneApplicationInitialized)
                return;

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            phoneApplicationInitialized = true;
        }

        private void CompleteInitializePhoneApplication(object sender, System.Windows.Navigation.NavigationEventArgs e)
        {
            // The frame becomes the visible root only after its first navigation completes. The
            // handler then detaches itself, so this runs once.
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
