// Stand-in for the Smart Key adapter box: a firmware image as a download brings it, in numbered
// frames, to the box itself, a DALI gear, the one-wire driver or an RDM device.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartKeyBox
{
    public class FirmwareImage
    {
        private int size = -1;
        private readonly SortedDictionary<int, byte[]> frames = new SortedDictionary<int, byte[]>();

        /// <summary>
        /// a new download: no size and no frames yet
        /// </summary>
        public void Clear()
        {
            size = -1;
            frames.Clear();
        }

        /// <summary>
        /// the image size, 4 bytes, high byte first
        /// </summary>
        public void SetSize(byte[] data)
        {
            size = data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
        }

        /// <summary>
        /// one frame: its number (2 bytes, high byte first), then its content
        /// </summary>
        public void AddFrame(byte[] data)
        {
            frames[data[0] << 8 | data[1]] = data.Skip(2).ToArray();
        }

        /// <summary>
        /// An image that arrived whole, its frames in frame order, is written to path.
        /// </summary>
        public void Save(string path)
        {
            byte[] image = frames.Values.SelectMany(frame => frame).ToArray();
            if (image.Length == size)
            {
                File.WriteAllBytes(path, image);
            }
        }
    }
}
