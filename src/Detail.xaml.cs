/*
 * Lists the lines of a bundled text file chosen by the query string, and opens the phone's SMS
 * composer filled with a tapped line.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace duanxinzhufu
{
    public partial class Detail : PhoneApplicationPage
    {
        public Detail()
        {
            InitializeComponent();
        }

        // 读取分类的祝福短信
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The indexer throws if the navigation URI carries no fenlei parameter.
            string fenlei = NavigationContext.QueryString["fenlei"];
            using (StreamReader reader = new StreamReader(Application.GetResourceStream(new Uri(fenlei + ".txt", UriKind.Relative)).Stream))
            {
                // Splitting on both CR and LF and dropping empty entries removes line endings and
                // blank lines, so "a\r\n\r\nb" gives two items; the result is kept in MainPage's
                // static field.
                MainPage.temparray = reader.ReadToEnd().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
            listBox1.DataContext = MainPage.temparray;
        }

        #region 发送短信
        private void zhufu_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The tapped TextBlock's own text becomes the message body.
            TextBlock textBlock = sender as TextBlock;
            SmsComposeTask sms = new SmsComposeTask();
            sms.Body = textBlock.Text;
            sms.Show();
        }
        #endregion
    }
}
