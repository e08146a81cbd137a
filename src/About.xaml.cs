/*
 * Code-behind for a page whose app bar back button returns to the previous page in the navigation
 * history.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace ColorfulCalendar
{
    public partial class About : PhoneApplicationPage
    {
        // 构造函数
        public About()
        {
            InitializeComponent();
        }

        private void AppBtnBack_Click(object sender, EventArgs e)
        {
            this.NavigationService.GoBack();
        }

    }
}
