/*
 * Builds the start page: a list of eight greeting categories is bound to listBox1, and tapping one
 * navigates to Detail.xaml with a pinyin category key in the query string. A banner pivot is kept
 * cycling between its first two items by pivot1_SelectionChanged, and image1_Tap advances it.
 * Other taps open the recommendation and about pages, the store review screen or a prefilled
 * bug-report email, and show or hide the setting and back popups. The back key first closes those
 * popups, then asks for confirmation before clearing the back stack so that the app exits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;
using System.ComponentModel;


namespace duanxinzhufu
{
    public partial class MainPage : PhoneApplicationPage
    {
        public static string[] temparray;
        /// <summary>
        /// Static, so the value is shared by every instance of the page; it starts at 5 rather than
        /// 0 so that the first selection change is not treated as leaving index 0.
        /// </summary>
        public static int pivot1LastIndex = 5;
      public  MainPage()
        {
            InitializeComponent();
            InitializeItem();
        }
      private void InitializeItem()
      {
          // Each tag matches one of the keys translated in Fenlei_Tap, so every category here
          // reaches Detail.xaml with a pinyin key.
          List<Hubitem> items = new List<Hubitem>()
               {
                   new Hubitem() {ImageUri= "教师.png", Title = "教师", Message ="给你尊敬的老师发条短信吧！", tag="教师"},
                   new Hubitem() { ImageUri= "情人.png",Title="情人", Message="告诉你家Honey OR 基佬 情人节快乐！", tag="情人" },
                  new Hubitem() { ImageUri= "生日.png",Title="生日",Message="好友生日，不能忘记发短信哦.", tag="生日" },
                   new Hubitem() {  ImageUri= "圣诞.png",Title="圣诞",Message="圣诞快乐，不过没有放假！", tag="圣诞"},
                   new Hubitem() {  ImageUri= "新年.png",Title="新年",Message="新年来啦！发完短信讨红包去咯!", tag="新年"},
                   new Hubitem() {  ImageUri= "元旦.png",Title="元旦",Message="跟好友分享下放假三天的心情！", tag="元旦" },
                    new Hubitem() {  ImageUri= "元宵.png",Title="元宵",Message="过了元宵不算过年了哦！给亲朋好友来条短信吧！",  tag="元宵"},
                    new Hubitem() {  ImageUri= "中秋.png",Title="中秋",Message="合家团圆，少不了祝福的！",  tag="中秋" },
        
               };
          this.listBox1.DataContext = items;
      }
        


        

        // 分类页面
        private void Fenlei_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The category comes from the tapped panel's Tag; a tag not matched below is passed to
            // Detail.xaml unchanged.
            StackPanel stackPanel = sender as StackPanel;
            string fenlei = stackPanel.Tag.ToString();
            if (fenlei == "中秋") { fenlei = "zhongqiu"; }
            if (fenlei == "教师") { fenlei = "jiaoshi"; }
            if (fenlei == "情人") { fenlei = "qingren"; }
            if (fenlei == "生日") { fenlei = "shengri"; }
            if (fenlei == "圣诞") { fenlei = "shengdan"; }
            if (fenlei == "新年") { fenlei = "xinnian"; }
            if (fenlei == "元旦") { fenlei = "yuandan"; }
            if (fenlei == "元宵") { fenlei = "yuanxiao"; }
            this.NavigationService.Navigate(new Uri("/Detail.xaml?fenlei=" + fenlei, UriKind.Relative));
        }
        // 重新定位轮换图
        private void image1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Advances the banner by one item; pivot1_SelectionChanged then wraps index 2 back to
            // 0.
            pivot1.SelectedIndex = pivot1.SelectedIndex + 1;

            pivot1LastIndex = pivot1.SelectedIndex;
        }


        #region 轮换广告图
        private void pivot1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Keeps the banner on two items: a change made while the last index is 0 always lands
            // on 1, and reaching 2 wraps to 0. For example, with the last index at 1 and a swipe
            // to 2, the selection becomes 0 and the last index becomes 0, so the next change is
            // forced to 1.
            if (pivot1LastIndex == 0)
            {
                pivot1.SelectedIndex = 1;
            }
            if (pivot1.SelectedIndex == 2)
            {
                pivot1.SelectedIndex = 0;
            }
            pivot1LastIndex = pivot1.SelectedIndex;
        }











        #endregion



        // 逻辑
        #region 推荐
        private void tuijian_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/tuijian.xaml", UriKind.Relative));
        }
        private void pingfen_tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
            marketplaceReviewTask.Show();
        }
        private void email_tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            EmailComposeTask email = new EmailComposeTask();
            email.Subject = "Bug提交";
            email.Body = "我发现了以下Bug：\n 1、  \n\n\n\n\n\n\n";
            email.To = "feedback@mail.example";
            email.Show();
        }

        private void pivot2_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Selecting the fourth item works as a close action: it hides both popups and returns
            // the pivot to its first item.
            if (pivot2.SelectedIndex == 3)
            {
                setting.IsOpen = false;
                back.IsOpen = false;
                pivot2.SelectedIndex = 0;
            }
        }

        #endregion

        #region 功能介绍
        private void ClsoeYD_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            back.IsOpen = false;
            setting.IsOpen = false;
        }
        private void yindao_tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            back.IsOpen = true;
            setting.IsOpen = true;
        }
        #endregion

        #region 退出处理
        // 退出设置

        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            // While the popups are open, the back key only closes them, and the navigation is
            // cancelled.
            if (this.setting.IsOpen)
            {
                e.Cancel = true;
                this.setting.IsOpen = false;
                this.back.IsOpen = false;
            }

            else if (MessageBox.Show("您确定要退出“短信祝福”吗 ?", "退出", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // The event is not cancelled on this path, so once the back stack has been emptied
                // the back navigation leaves the app.
                Exit();
            }
            else
            {
                // Cancelling the back navigation keeps the user on this page.
                e.Cancel = true;
            }
        }

        private void Exit()
        {
            // Removes every earlier page, so no page is left to go back to.
            while (NavigationService.BackStack.Any())
            {
                NavigationService.RemoveBackEntry();
            }
            // Stops the page from taking input while it closes.
            IsHitTestVisible = IsEnabled = false;
        }
        #endregion

        private void About_tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/AboutUs.xaml", UriKind.Relative));
        }
    }

    #region 分类列表模型
    /// <summary>
    /// Display model for one category row; tag is the value that Fenlei_Tap reads back from the
    /// tapped panel.
    /// </summary>
    public class Hubitem
    {
        public string ImageUri { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public string tag { get; set; }
    }
    #endregion
}
