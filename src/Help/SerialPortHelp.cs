/*
 * Finds serial ports through the FTDI D2XX driver and stores a chosen port name in the
 * executable's config file. Both enumeration methods count FTDI devices and open each one by
 * index, retrying once if the open fails. They read its COM port number, turn any non-zero number
 * into a "COM" name, and close the device. GetActiveComPort combines a saved port configuration
 * from Configure with that list. When neither gives a port, it falls back to the first system port
 * name. Errors in the native calls or config writes are swallowed and show up as null, false or an
 * unchanged setting.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace SmartKeyTool.Help
{
    public class SerialPortHelp
    {
        public const string SectionName = "appSettings";
        public const string Key = "ComName";
        public const string ComPre = "COM";

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_ListDevices(ref uint arg1, UIntPtr arg2, uint dwFlags);

        /// <summary>
        /// Return FT_LIST_NUMBER_ONLY  NumDevs* 
        /// Return FT_LIST_BY_INDEX|FT_LIST_ALL   {BufSize}
        ///deviceIndex:pvArg1,FT_LIST_BY_INDEX|FT_OPEN_BY_SERIAL_NUMBER
        ///deviceIndex:pvArg1,FT_LIST_BY_INDEX|FT_OPEN_BY_DESCRIPTION
        /// </summary>
        public const uint FT_LIST_NUMBER_ONLY = 0x80000000;
        public const uint FT_LIST_ALL = 0x20000000;
        public const uint FT_LIST_BY_INDEX = 0x40000000;
        public const uint FT_OPEN_BY_SERIAL_NUMBER = 1;
        public const uint FT_OPEN_BY_DESCRIPTION = 2;

        protected uint dwListDescFlags;

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Open(Int32 deviceIndex, ref UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_Close(UInt32 ftHandle);

        [DllImport("FTD2XX.dll")]
        private static extern FT_STATUS FT_GetComPortNumber(UInt32 fthandler, ref UInt32 portNumber);

        public static string ComName
        {
            get
            {
                // This reads the loaded appSettings and gives null when the key is absent.
                return ConfigurationManager.AppSettings[Key];
            }
            set
            {
                try
                {
                    // The key is removed and re-added so the write works whether or not it already
                    // existed. RefreshSection makes the next getter read the saved value instead
                    // of the cached one. Any failure, such as an unwritable config file, is
                    // swallowed and leaves the old value in place.
                    var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    config.AppSettings.Settings.Remove(Key);
                    config.AppSettings.Settings.Add(Key, value);
                    config.Save(ConfigurationSaveMode.Modified);
                    ConfigurationManager.RefreshSection(SectionName);
                }
                catch (Exception)
                {
                }
            }
        }
        
        /// <summary>
        /// The values run from 0 in this order and are compared against the raw integers the driver
        /// returns, so the order must not change.
        /// </summary>
        private enum FT_STATUS
        {
            FT_OK = 0,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
            FT_INSUFFICIENT_RESOURCES,
            FT_INVALID_PARAMETER,
            FT_INVALID_BAUD_RATE,
            FT_DEVICE_NOT_OPENED_FOR_ERASE,
            FT_DEVICE_NOT_OPENED_FOR_WRITE,
            FT_FAILED_TO_WRITE_DEVICE,
            FT_EEPROM_READ_FAILED,
            FT_EEPROM_WRITE_FAILED,
            FT_EEPROM_ERASE_FAILED,
            FT_EEPROM_NOT_PRESENT,
            FT_EEPROM_NOT_PROGRAMMED,
            FT_INVALID_ARGS,
            FT_OTHER_ERROR
        };


        public static string[] GetActiveComArray()
        {
            try
            {
                FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
                UInt32 ftdiDeviceCount = 0;
                UIntPtr ptrArg2 = UIntPtr.Zero;

                // Determine the number of FTDI devices connected to the machine
                ftStatus = FT_ListDevices(ref ftdiDeviceCount, ptrArg2, FT_LIST_NUMBER_ONLY);
                // Check status
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    // Returns null, not an empty array, when no device is found, which is the same
                    // result as a listing failure or an exception.
                    if (ftdiDeviceCount == 0) return null;
                    // There is one slot per device. A device that fails to open or reports port 0
                    // leaves its slot null, so three devices whose second one fails give "COM3",
                    // null, "COM5".
                    string[] ComArray = new string[((long)ftdiDeviceCount)];
                    for (int i = 0; i < ((long)ftdiDeviceCount); i++)
                    {
                        UInt32 fthandler = 0;
                        // A failed open is retried once before the device is skipped.
                        ftStatus = FT_Open(i, ref fthandler);
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            ftStatus = FT_Open(i, ref fthandler);
                        }
                        if (ftStatus == FT_STATUS.FT_OK)
                        {
                            UInt32 portNumber = 0;
                            ftStatus = FT_GetComPortNumber(fthandler, ref portNumber);
                            if (ftStatus == FT_STATUS.FT_OK)
                            {
                                if (portNumber != 0)
                                {
                                    ComArray[i] = ComPre + portNumber.ToString();
                                }
                            }

                            // A device is closed only when its open succeeded.
                            FT_Close(fthandler);
                        }
                    }
                    return ComArray;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 通过USB串口转换芯片FT232H获取USB串口。
        /// </summary>
        /// <param name="comNames"></param>
        /// <returns></returns>
        public static bool GetConnectionPort(ref List<string> comNames)
        {
            // Names are appended to the caller's list, which is not cleared first. The method
            // returns true even when listing fails or finds no device, and false only when an
            // exception is thrown, such as DllNotFoundException when the driver DLL cannot be
            // loaded.
            try
            {
                FT_STATUS ftStatus = FT_STATUS.FT_OTHER_ERROR;
                UInt32 ftdiDeviceCount = 0;
                UIntPtr ptrArg2 = UIntPtr.Zero;

                // Determine the number of FTDI devices connected to the machine
                ftStatus = FT_ListDevices(ref ftdiDeviceCount, ptrArg2, FT_LIST_NUMBER_ONLY);
                // Check status
                if (ftStatus == FT_STATUS.FT_OK)
                {
                    for (int i = 0; i < ((long)ftdiDeviceCount); i++)
                    {
                        UInt32 fthandler = 0;
                        ftStatus = FT_Open(i, ref fthandler);
                        if (ftStatus != FT_STATUS.FT_OK)
                        {
                            ftStatus = FT_Open(i, ref fthandler);
                        }
                        if (ftStatus == FT_STATUS.FT_OK)
                        {
                            UInt32 portNumber = 0;
                            ftStatus = FT_GetComPortNumber(fthandler, ref portNumber);
                            if (ftStatus == FT_STATUS.FT_OK)
                            {
                                if (portNumber != 0)
                                {
                                    comNames.Add(ComPre + portNumber);
                                }
                            }
                                
                            FT_Close(fthandler);
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 自动获取当前可用串口
        /// </summary>
        /// <returns></returns>
        public static SerialPort GetActiveComPort()
        {
            // Any saved port configuration supplies preCom, the name that is preferred below.
            Configure config = new Configure();
            SerialPort port = config.GetPortConfig();
            string preCom = string.Empty;
            string activePort = null;
            if (port != null)
            {
                preCom = port.PortName;
            }
            List<string> activeComArray = new List<string>();
            if (GetConnectionPort(ref activeComArray) && activeComArray.Count > 0)
            {
                // The saved name wins if it is in the list. Otherwise the last listed name is
                // used: with "COM3" and "COM5" listed and "COM7" saved, the result is COM5.
                foreach (var item in activeComArray)
                {
                    activePort = item;
                    if (string.Equals(preCom, item))
                    {
                        break;
                    }
                }
                // When FTDI ports exist but no saved config does, a port with the default settings
                // takes the active name.
                if (port == null)
                {
                    port = new SerialPort();
                    port.BaudRate = 256000;
                }
                // Only the name is replaced, so a saved port keeps its other settings.
                if (activePort != preCom)
                    port.PortName = activePort;
            }
            else if (port == null)
            {
                // Fallback: the first port name the system reports is used, with 256000 baud, no
                // parity, 8 data bits and one stop bit. If no names are reported, port stays null.
                String[] ss = SerialPort.GetPortNames();
                foreach (var item in ss)
                {
                    port = new SerialPort();
                    port.PortName = item;
                    port.Parity = System.IO.Ports.Parity.None;
                    port.BaudRate = 256000;
                    port.DataBits = 8;
                    port.StopBits = StopBits.One;
                    break;
                }
            }
            // This can return null when there is no saved configuration, no FTDI port and no
            // system port.
            return port;
        }

    }
}
