using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SmartKeyTool
{
    public partial class InfoReadForm : Form
    {
        public List<VersionInfo> ListVersionInfo = new List<VersionInfo>();

        /// <summary>
        /// Pairs the two lists by position, one row per entry of the longer list. If either list is
        /// null, the view stays empty.
        /// </summary>
        public InfoReadForm(List<byte> ListShortAddress, List<String> ListVersion)
        {
            InitializeComponent();
            ListVersionInfo.Clear();

            if (ListShortAddress != null && ListVersion != null)
            {
                int dev_cnt = ListShortAddress.Count;
                int ver_cnt = ListVersion.Count;
                int index = 0;
                int max_cnt = 0;
                // Mismatched counts are reported in the status bar but not rejected; the shorter
                // list is padded below.
                if(dev_cnt != ver_cnt)
                {
                     tsslStatus.Text = "Short Address count not equal to Version count: " + dev_cnt.ToString() + ", " + ver_cnt.ToString();
                }
                max_cnt = dev_cnt;
                if(max_cnt < ver_cnt)
                {
                    max_cnt = ver_cnt;
                }
                for (index = 0; index < max_cnt; index++)
                {
                    VersionInfo version_info = new VersionInfo();
                    if(index < dev_cnt)
                    {
                        version_info.ShortAdress = ListShortAddress[index];
                    }
                    else
                    {
                        // Padding address 0xFF appears as 255 in the Address column, because it is
                        // written in decimal.
                        version_info.ShortAdress = 0xFF;
                    }
                    if (index < ver_cnt)
                    {
                        version_info.Version = ListVersion[index];
                    }
                    else
                    {
                        version_info.Version = "N/A";
                    }
                    ListVersionInfo.Add(version_info);
                }
            }

            foreach (VersionInfo item in ListVersionInfo)
            {
                ListViewItem lvItem = new ListViewItem(new String[] { item.ShortAdress.ToString() });
                lvItem.SubItems.Add(item.Version);

                lvVersion.Items.Add(lvItem);
            }
        }
    }
}
