/*
 * Creates the app's navigation frame at construction and waits until its first navigation finishes
 * before making it the visible root.
 */
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;

namespace duanxinzhufu
{
    public partial class App : Application
    {
        public PhoneApplicationFrame RootFrame { get; private set; }

        public App()
        {
            InitializeComponent();

            RootFrame = new PhoneApplicationFrame();
            RootFrame.Navigated += CompleteInitializePhoneApplication;
        }

        // 首次导航完成后显示页面
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            RootVisual = RootFrame;
            // Unsubscribing makes this run once, so later navigations leave RootVisual alone.
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }
    }
}
