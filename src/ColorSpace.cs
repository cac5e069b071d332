namespace SmartKeyTool
{
    /// <summary>
    /// Chromaticity to RGB for the CIE 1931 diagram: the CIE RGB primaries (700, 546.1 and
    /// 435.8 nm) with the equal-energy white point E, and the spectral locus from 380 to 780 nm in
    /// 5 nm steps.
    /// </summary>
    public class ColorSpace
    {
        private const double X_RED = 0.7355, Y_RED = 0.2645;
        private const double X_GREEN = 0.2658, Y_GREEN = 0.7243;
        private const double X_BLUE = 0.1669, Y_BLUE = 0.0085;

        /// <summary>
        /// white point E
        /// </summary>
        public double xW_E = 1.0 / 3;
        public double yW_E = 1.0 / 3;

        /// <summary>
        /// CIE 1931 2 degree spectral chromaticities x, y for 380 + 5k nm, k = 0..80
        /// </summary>
        public double[,] spectral_chromaticity = new double[81, 2]
        {
            { 0.1741, 0.0050 }, { 0.1740, 0.0050 }, { 0.1738, 0.0049 }, { 0.1736, 0.0049 },
            { 0.1733, 0.0048 }, { 0.1730, 0.0048 }, { 0.1726, 0.0048 }, { 0.1721, 0.0048 },
            { 0.1714, 0.0051 }, { 0.1703, 0.0058 }, { 0.1689, 0.0069 }, { 0.1669, 0.0086 },
            { 0.1644, 0.0109 }, { 0.1611, 0.0138 }, { 0.1566, 0.0177 }, { 0.1510, 0.0227 },
            { 0.1440, 0.0297 }, { 0.1355, 0.0399 }, { 0.1241, 0.0578 }, { 0.1096, 0.0868 },
            { 0.0913, 0.1327 }, { 0.0687, 0.2007 }, { 0.0454, 0.2950 }, { 0.0235, 0.4127 },
            { 0.0082, 0.5384 }, { 0.0039, 0.6548 }, { 0.0139, 0.7502 }, { 0.0389, 0.8120 },
            { 0.0743, 0.8338 }, { 0.1142, 0.8262 }, { 0.1547, 0.8059 }, { 0.1929, 0.7816 },
            { 0.2296, 0.7543 }, { 0.2658, 0.7243 }, { 0.3016, 0.6923 }, { 0.3373, 0.6589 },
            { 0.3731, 0.6245 }, { 0.4087, 0.5896 }, { 0.4441, 0.5547 }, { 0.4788, 0.5202 },
            { 0.5125, 0.4866 }, { 0.5448, 0.4544 }, { 0.5752, 0.4242 }, { 0.6029, 0.3965 },
            { 0.6270, 0.3725 }, { 0.6482, 0.3514 }, { 0.6658, 0.3340 }, { 0.6801, 0.3197 },
            { 0.6915, 0.3083 }, { 0.7006, 0.2993 }, { 0.7079, 0.2920 }, { 0.7140, 0.2859 },
            { 0.7190, 0.2809 }, { 0.7230, 0.2770 }, { 0.7260, 0.2740 }, { 0.7283, 0.2717 },
            { 0.7300, 0.2700 }, { 0.7311, 0.2689 }, { 0.7320, 0.2680 }, { 0.7327, 0.2673 },
            { 0.7334, 0.2666 }, { 0.7340, 0.2660 }, { 0.7344, 0.2656 }, { 0.7346, 0.2654 },
            { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 },
            { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 },
            { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 },
            { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 }, { 0.7347, 0.2653 },
            { 0.7347, 0.2653 },
        };

        /// <summary>
        /// Chromaticity x, y, z to linear RGB of the colour system; the white point gives R = G = B.
        /// </summary>
        public void xyz_to_rgb(double xc, double yc, double zc, ref double r, ref double g, ref double b)
        {
            double zRed = 1 - X_RED - Y_RED, zGreen = 1 - X_GREEN - Y_GREEN, zBlue = 1 - X_BLUE - Y_BLUE;
            double zW = 1 - xW_E - yW_E;

            // Rows of the inverse of the primaries' matrix (up to the determinant, which the white
            // point scaling cancels).
            double rx = Y_GREEN * zBlue - Y_BLUE * zGreen, ry = X_BLUE * zGreen - X_GREEN * zBlue, rz = X_GREEN * Y_BLUE - X_BLUE * Y_GREEN;
            double gx = Y_BLUE * zRed - Y_RED * zBlue, gy = X_RED * zBlue - X_BLUE * zRed, gz = X_BLUE * Y_RED - X_RED * Y_BLUE;
            double bx = Y_RED * zGreen - Y_GREEN * zRed, by = X_GREEN * zRed - X_RED * zGreen, bz = X_RED * Y_GREEN - X_GREEN * Y_RED;

            double rw = (rx * xW_E + ry * yW_E + rz * zW) / yW_E;
            double gw = (gx * xW_E + gy * yW_E + gz * zW) / yW_E;
            double bw = (bx * xW_E + by * yW_E + bz * zW) / yW_E;

            r = (rx * xc + ry * yc + rz * zc) / rw;
            g = (gx * xc + gy * yc + gz * zc) / gw;
            b = (bx * xc + by * yc + bz * zc) / bw;
        }

        /// <summary>
        /// Brings a colour outside the gamut inside by adding white; returns 1 when it did.
        /// </summary>
        public int constrain_rgb(ref double r, ref double g, ref double b)
        {
            double w = -System.Math.Min(0, System.Math.Min(r, System.Math.Min(g, b)));
            if (w > 0)
            {
                r += w;
                g += w;
                b += w;
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Scales the colour so that its largest component is 1.
        /// </summary>
        public void norm_rgb(ref double r, ref double g, ref double b)
        {
            double greatest = System.Math.Max(r, System.Math.Max(g, b));
            if (greatest > 0)
            {
                r /= greatest;
                g /= greatest;
                b /= greatest;
            }
        }
    }
}
