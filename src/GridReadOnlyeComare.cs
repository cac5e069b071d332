/*
 * Orders DataGridView rows by the integer in each row's dmxAddressCBText cell, ascending, through
 * the non-generic IComparer that DataGridView.Sort accepts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartKeyTool
{
    class GridReadOnlyeComare : IComparer
    {
        public int Compare(object x, object y)
        {
            DataGridViewRow row1 = x as DataGridViewRow;
            DataGridViewRow row2 = y as DataGridViewRow;
            // A null cell converts to 0 and sorts first; a string such as "12" converts to 12.
            int address1 = Convert.ToInt32(row1.Cells["dmxAddressCBText"].Value);
            int address2 = Convert.ToInt32(row2.Cells["dmxAddressCBText"].Value);

            if (address1 > address2)
            {
                return 1;
            }
            if (address1 < address2)
            {
                return -1;
            }

            return 0;
        }
    }
}
