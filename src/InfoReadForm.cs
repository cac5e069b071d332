/*
 * Builds a read-only table of device short addresses and version strings from two parallel lists
 * given to the constructor. Row i pairs the i-th address with the i-th version. When the lists
 * differ in length, the shorter one is padded and the mismatch is shown in the status bar.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SmartKeyTool
{
    public partial class InfoReadForm : Form
    {
        /// <summary>
        /// Holds one VersionInfo per displayed row, in list order, after construction.
        /// </summary>
        public List<VersionInfo> ListVersionInfo = new List<VersionInfo>();

        public InfoReadForm(List<byte> ListShortAddress, List<String> ListVersion)
        {
            InitializeComponent();
            ListVersionInfo.Clear();

            // If either list is null, no rows are built and the view stays empty.
            if (ListShortAddress != null && ListVersion != null)
            {
                int deviceCount = ListShortAddress.Count;
                int versionCount = ListVersion.Count;
                int index = 0;
                int rowCount = 0;
                // Example: 3 addresses and 2 versions gives the status text ending "3, 2", and
                // then 3 rows are built.
                if(deviceCount != versionCount)
                {
                     tsslStatus.Text = "Short Address count not equal to Version count: " + deviceCount.ToString() + ", " + versionCount.ToString();
                }
                // The row count is the larger of the two counts, so no entry from either list is
                // dropped.
                rowCount = deviceCount;
                if(rowCount < versionCount)
                {
                    rowCount = versionCount;
                }
                for (index = 0; index < rowCount; index++)
                {
                    VersionInfo versionInfo = new VersionInfo();
                    if(index < deviceCount)
                    {
                        versionInfo.ShortAdress = ListShortAddress[index];
                    }
                    else
                    {
                        // Rows without an address get 0xFF, which byte.ToString() displays as
                        // "255".
                        versionInfo.ShortAdress = 0xFF;
                    }
                    if (index < versionCount)
                    {
                        versionInfo.Version = ListVersion[index];
                    }
                    else
                    {
                        versionInfo.Version = "N/A";
                    }
                    ListVersionInfo.Add(versionInfo);
                }
            }

            foreach (VersionInfo item in ListVersionInfo)
            {
                // The address is shown in decimal, not hex, because byte.ToString() is called
                // without a format.
                ListViewItem lvItem = new ListViewItem(new String[] { item.ShortAdress.ToString() });
                lvItem.SubItems.Add(item.Version);

                lvVersion.Items.Add(lvItem);
            }
        }
    }
}
