/*
 * Provides a box for the tests in one of two modes, each inside a fresh temporary folder. In the
 * first mode, smartkey-box.sh is started with the given settings and later stopped. In the second
 * mode, socat makes a pseudo-terminal pair, and the test reads and writes its far end through
 * BoxEnd. In both modes, Connect opens a SerialPort at PortName and wraps it in
 * MacToolBoxProtocolImplement. Dispose disconnects if connected, ends whichever box was started
 * and then deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool.Tests
{
    /// <summary>
    /// The stand-in Smart Key box of stubs/, started in a folder of its own, and the program's
    /// port to it, connected as MainForm connects it.
    /// </summary>
    internal sealed class StandInBox : IDisposable
    {
        /// <summary>
        /// SMARTKEY_STUBS wins if set; otherwise the folder four levels above the test binary's
        /// base directory is used.
        /// </summary>
        public static readonly string Stubs = Environment.GetEnvironmentVariable("SMARTKEY_STUBS")
            ?? Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs"));

        private readonly Process socat;
        private MacToolBoxProtocolImplement macProtocolFrameImplement;

        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so every instance gets its own
        /// folder.
        /// </summary>
        public string Dir { get; } = Path.Combine(Path.GetTempPath(), "smartkey-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// the box with its settings (key=value)
        /// </summary>
        public StandInBox(params string[] settings)
        {
            // Settings { "version=" } give the arguments start, Dir and "version=", with each
            // setting quoted so bash sees it as one word.
            Script("start " + Dir + string.Concat(settings.Select(setting => " \"" + setting + "\"")));
        }

        /// <summary>
        /// only the pseudo-terminal pair: the test itself answers at the box's end
        /// </summary>
        public StandInBox(bool pairOnly)
        {
            // The folder must exist before socat can create its links inside it.
            Directory.CreateDirectory(Dir);
            // raw and echo=0 pass bytes unchanged and send nothing back, and each link= makes a
            // symlink to one end of the pair.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + PortName + " pty,raw,echo=0,link=" + Path.Combine(Dir, "box"));
            // This waits at most 100 × 50 ms = 5 s for the box link; if the link never appears,
            // opening the stream below throws.
            for (int i = 0; i < 100 && !File.Exists(Path.Combine(Dir, "box")); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            // A buffer size of 1 leaves the stream unbuffered, so reads and writes reach the
            // terminal at once.
            BoxEnd = new FileStream(Path.Combine(Dir, "box"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public string PortName
        {
            get { return Path.Combine(Dir, "COM9"); }
        }

        public FileStream BoxEnd { get; }

        public MacToolBoxProtocolImplement Connect()
        {
            macProtocolFrameImplement = new MacToolBoxProtocolImplement(null);
            // An empty handler is set so status reports from the frame layer are simply ignored.
            macProtocolFrameImplement.macProtocolPhyLayerStatusHandle = (handle, status) => { };
            SerialPort port = new SerialPort(PortName);
            port.BaudRate = 256000;
            macProtocolFrameImplement.Connect(port);
            return macProtocolFrameImplement;
        }

        public byte[] ReadBoxEnd(int count)
        {
            byte[] bytes = new byte[count];
            // Read can return fewer bytes than asked, so the loop keeps reading until count bytes
            // have arrived.
            for (int offset = 0; offset < count;)
            {
                offset += BoxEnd.Read(bytes, offset, count - offset);
            }
            return bytes;
        }

        public void WriteBoxEnd(byte[] bytes)
        {
            BoxEnd.Write(bytes, 0, bytes.Length);
            BoxEnd.Flush();
        }

        public void Dispose()
        {
            // The check skips Disconnect when Connect was never called or the link is already
            // closed.
            if (macProtocolFrameImplement != null && macProtocolFrameImplement.CheckConnect(null))
            {
                macProtocolFrameImplement.Disconnect(null);
            }
            // Only the pair-only constructor sets socat, so this chooses the teardown matching how
            // the box was started.
            if (socat != null)
            {
                BoxEnd.Dispose();
                socat.Kill();
                // Waiting for exit lets the terminal ends and links go away before the folder is
                // deleted.
                socat.WaitForExit();
            }
            else
            {
                Script("stop " + Dir);
            }
            // The recursive delete also removes any files the box wrote, such as the received
            // firmware image.
            Directory.Delete(Dir, true);
        }

        private static void Script(string arguments)
        {
            using (Process process = Process.Start(new ProcessStartInfo("bash", Path.Combine(Stubs, "smartkey-box.sh") + " " + arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                // A nonzero exit becomes an exception that names the script arguments.
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("smartkey-box.sh " + arguments + " failed");
                }
            }
        }
    }
}
