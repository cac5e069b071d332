/*
 * Extension method that maps a dimming curve type to the display names of its two curve options,
 * with linear always listed first.
 */
using System;
using System.Windows.Forms;

namespace SmartKeyTool.Dimming
{
    public static class NewDimmingCurveType
    {
        public static string[] GetDimmingCurveType(this DimmingCurveType type)
        {
            string[] result;
            switch (type)
            {
                case DimmingCurveType.LogrithimAndLinear:
                    result = new string[] { "linear", "logarithmic" };
                    break;
                case DimmingCurveType.GammaAndLinear:
                    result = new string[] { "linear", "gamma" };
                    break;
                // Any other DimmingCurveType value throws NotSupportedException instead of
                // returning an empty array.
                default:
                    throw new NotSupportedException();
            }
            return result;
        }
    }
}
