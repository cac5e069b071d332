/*
 * Appends one line to a text file, writing each byte as two-digit uppercase hex followed by a
 * space, and creates the file if it does not exist.
 */
using System.IO;
using System.Text;

namespace SmartKeyTool.Help
{
    /// <summary>
    /// helper for trace 
    /// </summary>
    internal class Trace
    {
        public static void WriteHex(string path, byte[] hexArray)
        {
            StringBuilder strBuilder = new StringBuilder();

            foreach (byte hexValue in hexArray)
            {
                strBuilder.Append(hexValue.ToString("X2"));
                strBuilder.Append(" ");
            }

            // An empty array writes only this newline.
            strBuilder.Append("\n");
            File.AppendAllText(path, strBuilder.ToString());
        }
    }
}
