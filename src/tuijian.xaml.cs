/*
 * Shows a fixed list of three recommended apps and opens the store detail page of the app whose
 * row is tapped. Each tuijianitem carries display text and an image name, and its tag holds the
 * store content identifier that tuijian_Tap reads from the tapped panel's Tag.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace duanxinzhufu
{
    public partial class tuijian : PhoneApplicationPage
    {
        public tuijian()
        {
            InitializeComponent();

            List<tuijianitem> Items = new List<tuijianitem>()
            {
                
                new tuijianitem(){time="2012-11-8  08:00:00  ", introdunce="给力课表动态磁贴自动更新，学霸必备软件...", source="tuijian.jpg",name="课表大亨（动态更新）",tag="00000000-0000-0000-0000-000000000001"},

                new tuijianitem(){time="2012-11-10  10:00:00  ", introdunce="最热门的手机端聊天软件，手机必备应用...", source="QQ.jpg",name="腾讯QQ",tag="00000000-0000-0000-0000-000000000002"},
                        new tuijianitem(){time="2012-11-9  09:00:00  ", introdunce="最好用的手机端语音聊天软件，把妹就用它...", source="微信.jpg",name="腾讯微信",tag="00000000-0000-0000-0000-000000000003"},
            };

            listBox1.DataContext = Items;
        }

        #region 应用推荐单击事件
        private void tuijian_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            
            StackPanel stackPanel = sender as StackPanel;
            MarketplaceDetailTask marketplaceTask = new MarketplaceDetailTask();
            // The panel's Tag must hold a store content identifier; the detail task uses it to
            // open that application's store page.
            marketplaceTask.ContentIdentifier = stackPanel.Tag.ToString();
            marketplaceTask.ContentType = MarketplaceContentType.Applications;
            marketplaceTask.Show();
        }
        #endregion


    }

    #region 推荐列表模型
    /// <summary>
    /// time is plain display text and is never parsed as a date; tag holds the store identifier
    /// used when the row is tapped.
    /// </summary>
    public class tuijianitem
    {
        public string source { get; set; }
        public string name { get; set; }
        public string tag { get; set; }
        public string time { get; set; }
        public string introdunce { get; set; }

    }

    #endregion


}
