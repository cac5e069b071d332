// Stand-in for the Smart Key adapter box: a firmware image as a download brings it, in numbered
// frames, to the box itself, a DALI gear, the one-wire driver or an RDM device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SmartKeyBox
{
    public class FirmwareImage
    {
        private readonly int[] commands;
        private int size = -1;
        private readonly SortedDictionary<int, byte[]> frames = new SortedDictionary<int, byte[]>();

        /// <summary>
        /// the download's commands: the image size, which starts a new download; a frame; the end
        /// </summary>
        public FirmwareImage(int sizeCommand, int frameCommand, int endCommand)
        {
            commands = new[] { sizeCommand, frameCommand, endCommand };
        }

        /// <summary>
        /// One step of the download: the size (4 bytes, high byte first), a frame (its number,
        /// 2 bytes, high byte first, then its content) or the end, which writes an image that
        /// arrived whole, its frames in frame order, to path. False for any other command.
        /// </summary>
        public bool Take(int command, byte[] data, string path)
        {
            switch (Array.IndexOf(commands, command))
            {
                case 0:
                    size = data[0] << 24 | data[1] << 16 | data[2] << 8 | data[3];
                    frames.Clear();
                    return true;
                case 1:
                    frames[data[0] << 8 | data[1]] = data.Skip(2).ToArray();
                    return true;
                case 2:
                    byte[] image = frames.Values.SelectMany(frame => frame).ToArray();
                    if (image.Length == size)
                    {
                        File.WriteAllBytes(path, image);
                    }
                    return true;
            }
            return false;
        }
    }
}
