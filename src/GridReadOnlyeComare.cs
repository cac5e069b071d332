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
            // Each argument must be a DataGridViewRow with a "dmxAddressCBText" cell, otherwise
            // the cell access throws.
            DataGridViewRow r1 = x as DataGridViewRow;
            DataGridViewRow r2 = y as DataGridViewRow;
            int i_result_tmp = Convert.ToInt32(r1.Cells["dmxAddressCBText"].Value);
            int i_other_tmp = Convert.ToInt32(r2.Cells["dmxAddressCBText"].Value);

            if (i_result_tmp > i_other_tmp)
            {
                return 1;
            }
            if (i_result_tmp < i_other_tmp)
            {
                return -1;
            }

            return 0;
        }
    }
}
