/*
 * Reads and writes the tool's settings in an XML file, Configure.dat, beside the executable:
 * serial port parameters, communication protocol, minimum SmartKey version, upgrade mode and tool
 * name. Each getter and saver goes through OpenXML. OpenXML builds a default file when the file is
 * missing or unreadable and returns a freshly loaded document. Savers edit that document and write
 * it back to Path, which OpenXML (through ConfigFilePath) has just set. Serial port settings are
 * cached in a static SerialPort shared by all instances, and saving a port config clears the cache
 * so the next GetPortConfig reads the file again. SetConfigFile seeds the active file from the
 * copy in the application's base directory.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;
using System.Xml;
using System.IO.Ports;
using System.Threading;
using System.Security.Principal;
using SmartKeyTool.ProtocolHandle;

namespace SmartKeyTool.Help
{
	public class Configure
	{
        /// <summary>
        /// Stored in the protocol element's Type attribute as dali, dmx and onewire respectively.
        /// </summary>
        public enum CommunicationProtocol
        {
            DaliProtocol,
            DMXProtocol,
			OneWireProtocol
		}

		#region 属性
      
        /// <summary>
        /// Target of each Save call. It is assigned as a side effect whenever ConfigFilePath is
        /// read, so savers depend on OpenXML having run earlier in the same call.
        /// </summary>
        private string Path { get; set; }
		private string FileName
		{
			get
			{
                return "Configure.dat";
			}
		}

        #endregion

        #region ini文件读写

        public CommunicationProtocol Protocol;
        /// <summary>
        /// Static, so one cached port is shared by every Configure instance; null means the next
        /// GetPortConfig reads the file.
        /// </summary>
        private static SerialPort _serialPort;

        /// <summary>
        /// Writes a new document to ConfigFilePath with a Root holding portconfig (COM1, parity 0,
        /// 256000 baud, 8 data bits, 1 stop bit) and protocol Type onewire. Reading ConfigFilePath
        /// also sets Path, so OpenXML can load the file right after.
        /// </summary>
        private void CreatDefaultXml()
        {
            XmlDocument xmlDoc = new XmlDocument();
            var xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(xmlDeclaration);
            var root = xmlDoc.CreateElement("Root");
            xmlDoc.AppendChild(root);

            var comElement = xmlDoc.CreateElement("portconfig");
            comElement.SetAttribute("portname", "COM1");
            comElement.SetAttribute("parity", "0");
            comElement.SetAttribute("baudrate", "256000");
            comElement.SetAttribute("databits", "8");
            comElement.SetAttribute("stopbits", "1");
            root.AppendChild(comElement);   

            var protocolElement = xmlDoc.CreateElement("protocol");
            protocolElement.SetAttribute("Type", "onewire");
            root.AppendChild(protocolElement);

            var upgradeModeElement = xmlDoc.CreateElement("upgradeMode");
            upgradeModeElement.SetAttribute("UnicastOnly", "false");

            var toolName = xmlDoc.CreateElement("toolName");
            toolName.SetAttribute("name", "VELNEMEX-Key");

            xmlDoc.Save(ConfigFilePath);
        }

        /// <summary>
        /// Adds an Allow rule giving the Everyone account full control of the file; OpenXML calls
        /// it on every open and ignores any failure.
        /// </summary>
        private void AddAccessRult(string filePath)
        {
            FileSecurity fileSecurity = File.GetAccessControl(filePath);
            FileSystemAccessRule fileSystemAccessRule = new FileSystemAccessRule(@"Everyone", FileSystemRights.FullControl, AccessControlType.Allow);
            fileSecurity.AddAccessRule(fileSystemAccessRule);
            File.SetAccessControl(filePath, fileSecurity);
        }

        /// <summary>
        /// Returns a freshly loaded document on each call, so nothing read earlier is kept between
        /// calls. A missing file is first created with defaults. A file that fails to parse is
        /// deleted and replaced by the defaults, which drops any settings it held.
        /// </summary>
        private XmlDocument OpenXML()
        {
			Path = ConfigFilePath;
			if (string.IsNullOrWhiteSpace(Path))
			{
				Path = Application.StartupPath;
				Path.TrimEnd('/');
				Path = Path + "/" + FileName;
			}

			if (!File.Exists(Path))
			{
				CreatDefaultXml();
            }
            try
            {
                AddAccessRult(Path);
            }
            catch(Exception)
            {

            }
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.Load(Path);
            }
            catch(Exception)
            {
                if (File.Exists(Path))
                    File.Delete(Path);
                CreatDefaultXml();
                xmlDoc.Load(Path);
            }
            return  xmlDoc;

        }

        /// <summary>
        /// A missing attribute makes the indexer return null, so reading Value throws; the getters
        /// below catch this and fall back to their defaults.
        /// </summary>
        private string GetNodeAttributeValue(XmlNode node, string attKey)
        {
            var attributes = node.Attributes;
            if(attributes == null)
            {
                throw new Exception(attKey + "attribute is null");
            }
            return attributes[attKey].Value;
        }

        /// <summary>
        /// Only changes an attribute that already exists; a missing one throws to the caller
        /// instead of being created.
        /// </summary>
        private void SetNodeAttributeValue(XmlNode node, string attKey, string value)
        {
            var attributes = node.Attributes;
            if (attributes == null)
            {
                throw new Exception(attKey + "attribute is null");
            }
            attributes[attKey].Value = value;
        }

        /// <summary>
        /// Matching is exact and case-sensitive: dali gives DaliProtocol, dmx gives DMXProtocol,
        /// and any other value, such as onewire from the default file, gives OneWireProtocol. A
        /// missing protocol node or Type attribute gives DaliProtocol.
        /// </summary>
        public CommunicationProtocol GetCommunicationProtocol()
        {
            XmlDocument xmlDoc = OpenXML();
            var protocolNode = xmlDoc.SelectSingleNode("Root/protocol");
            if (protocolNode != null)
            {
                try
                {
                    var protocol = GetNodeAttributeValue(protocolNode, "Type");
                    if (protocol == null)
                    {
                        return CommunicationProtocol.DaliProtocol;
                    }
                    if (protocol.Equals("dali"))
                    {
                        return CommunicationProtocol.DaliProtocol;
                    }
                    if (protocol.Equals("dmx"))
                    {
                        return CommunicationProtocol.DMXProtocol;
                    }

                    return CommunicationProtocol.OneWireProtocol;
                }
                catch(Exception)
                {
                    return CommunicationProtocol.DaliProtocol;
                }
            }
            else
            {
                return CommunicationProtocol.DaliProtocol;
            }
        }

        /// <summary>
        /// Maps the enum to the same strings GetCommunicationProtocol reads. Adds a protocol
        /// element under Root when none exists, then saves to the Path that OpenXML set.
        /// </summary>
        public void SaveCommunicationProtocol(CommunicationProtocol protocol)
        {
            string type = "dali";
            if (CommunicationProtocol.DMXProtocol == protocol)
            {
                type = "dmx";
            }
			else if (CommunicationProtocol.OneWireProtocol == protocol)
			{
				 type = "onewire";
			}
            XmlDocument xmlDoc = OpenXML();
            var protocolNode = xmlDoc.SelectSingleNode("Root/protocol");
            if (protocolNode == null)
            {
				var root = xmlDoc.SelectSingleNode("Root");

				protocolNode = xmlDoc.CreateElement("protocol");
				XmlAttribute att = xmlDoc.CreateAttribute("Type");
				att.InnerText = type;
				protocolNode.Attributes.Append(att);
                root.AppendChild(protocolNode);
            }
            else
            {
                SetNodeAttributeValue(protocolNode, "Type", type);
            }
            xmlDoc.Save(Path);
		}

        /// <summary>
        /// Stays 2.03 when Root/smartkey or its version attribute is missing or the file cannot be
        /// opened, since every step sits inside the try.
        /// </summary>
        public String GetSmartKeyMinVersion()
        {
            string version = "2.03";

            try
            {
                XmlDocument xmlDoc = OpenXML();
                var versionNode = xmlDoc.SelectSingleNode("Root/smartkey");
                if (versionNode != null)
                {
                    version = GetNodeAttributeValue(versionNode, "version");
                }
            }
            catch (Exception )
            {

            }

            return version;

        }

        /// <summary>
        /// 创建默认串口对象
        /// </summary>
        private SerialPort CreatDefaultCom()
        {
            // Caches the defaults in the shared field, so later GetPortConfig calls return them
            // without reading the file; the values match the default file's portconfig.
            _serialPort = new SerialPort();

			_serialPort.PortName = "COM1";
			_serialPort.Parity = Parity.None;
			_serialPort.BaudRate = 256000;
			_serialPort.DataBits = 8;
			_serialPort.StopBits = StopBits.One;

            return _serialPort;
        }

        /// <summary>
        /// 取串口配置文件，保存于配置文件
        /// </summary>
        public System.IO.Ports.SerialPort GetPortConfig()
        {
            // Only the first call after the cache is cleared touches the file; later calls return
            // the same SerialPort object until a save resets it.
            if (_serialPort == null)
            {
				try
				{
					XmlDocument xmlDoc = OpenXML();

					var root = xmlDoc.SelectSingleNode("Root/portconfig");
					if (root != null)						
					{
						_serialPort = new SerialPort();
						_serialPort.PortName = GetNodeAttributeValue(root, "portname");
						// Stored numbers are cast straight to the .NET enums, e.g. parity 0 gives
						// Parity.None and stopbits 1 gives StopBits.One.
						_serialPort.Parity = (Parity)Convert.ToInt32(GetNodeAttributeValue(root, "parity"));
						_serialPort.BaudRate = Convert.ToInt32(GetNodeAttributeValue(root, "baudrate"));
						_serialPort.DataBits = Convert.ToInt32(GetNodeAttributeValue(root, "databits"));
						_serialPort.StopBits = (StopBits)Convert.ToInt32(GetNodeAttributeValue(root, "stopbits"));

						return _serialPort;
					}
					else
					{
						// With no portconfig node, defaults are cached without being written to
						// the file.
						return this.CreatDefaultCom();
					}
				}
				catch (System.Exception )
				{
					// A malformed value returns null and empties the cache, so the next call tries
					// the file again.
					_serialPort = null;
					return null;
				}
            }
            else
            {
                return _serialPort;
            }
        }

        /// <summary>
        /// 保存串口
        /// </summary>
        public void SavePortConfig(string portName)
        {
            // Takes every setting except the name from the port config, read again if a save has
            // cleared the cache.
            GetPortConfig();
            SavePortConfig(portName, (int)_serialPort.Parity, _serialPort.BaudRate, _serialPort.DataBits, Convert.ToInt32(_serialPort.StopBits));
        }

        /// <summary>
        /// Edits only the in-memory document, so the caller must save it. Updates an existing
        /// portconfig element, or builds a new one under Root with the same five attributes. Each
        /// number is written with ToString, e.g. a baud rate of 256000 becomes "256000".
        /// </summary>
        public void SavePortConfig(XmlDocument xmlDoc, string portName, int parity, int baudRate, int dataBits, int stopBits)
        {
			var root = xmlDoc.SelectSingleNode("Root/portconfig");
			if (root != null)
			{
                SetNodeAttributeValue(root, "portname", portName);
                SetNodeAttributeValue(root, "parity", parity.ToString());
                SetNodeAttributeValue(root, "baudrate", baudRate.ToString());
                SetNodeAttributeValue(root, "databits", dataBits.ToString());
                SetNodeAttributeValue(root, "stopbits", stopBits.ToString());
			}
            else
            {
                var nodeComfig = xmlDoc.CreateElement("portconfig");
                var comRootNode = xmlDoc.SelectSingleNode("Root");

                nodeComfig.SetAttribute("portname", portName);
                nodeComfig.SetAttribute("parity", parity.ToString());
                nodeComfig.SetAttribute("baudrate", baudRate.ToString());
                nodeComfig.SetAttribute("databits", dataBits.ToString());
                nodeComfig.SetAttribute("stopbits", stopBits.ToString());

                comRootNode.AppendChild(nodeComfig);
            }
        }

        /// <summary>
        /// A null name leaves the file untouched. After saving to Path, the cached port is cleared
        /// so the next GetPortConfig rebuilds it from the new values.
        /// </summary>
        public void SavePortConfig(string portName ,int parity,int baudRate,int dataBits,int stopBits)
        {
            if(portName==null)
            {
                return;
            }
            XmlDocument xmlDoc = OpenXML();
            SavePortConfig(xmlDoc, portName, parity, baudRate, dataBits, stopBits);
            xmlDoc.Save(Path);

            _serialPort = null;
        }
        #endregion

        /// <summary>
        /// Recomputed on every read from Application.StartupPath plus /Configure.dat, and stored
        /// into Path as a side effect.
        /// </summary>
        public string ConfigFilePath
		{
            get
            {
                Path = Application.StartupPath;
                Path.TrimEnd('/');
                Path = Path + "/" + FileName;

                return Path;
            }
		}

        /// <summary>
        /// Creates the SmartKey folder under the user's profile. It then copies Configure.dat from
        /// the application base directory onto ConfigFilePath when that file is missing, or when
        /// the base copy's creation time is later. Any IO or permission error returns false instead
        /// of throwing.
        /// </summary>
        public bool SetConfigFile()
        {
            try
            {              
                string appDataPath = SmartConfigPath;
                if (!Directory.Exists(appDataPath))
                {
                    Directory.CreateDirectory(appDataPath);
                }

                string toolConfigFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "Configure.dat");

                string activeFile = ConfigFilePath;

				if (!File.Exists(activeFile))
				{
                    File.Copy(toolConfigFile, activeFile, true);
				}
				else
				{
                    DateTime activeFileTime = File.GetCreationTime(activeFile);
                    DateTime toolConfigTime = File.GetCreationTime(toolConfigFile);

                    if (toolConfigTime > activeFileTime)
                    {                        
                        File.Copy(toolConfigFile, activeFile, true);
                        // Gives the active file the source's creation time, so the next comparison
                        // is not later and the copy is not repeated.
                        File.SetCreationTime(activeFile,toolConfigTime);
                    }
				}

				return true;
			}
			catch (Exception )
			{
				return false;
			}
        }

        /// <summary>
        /// Only an exact, case-sensitive true gives true. A missing node or attribute, false, or
        /// any other text gives false. Errors opening the file are not caught here.
        /// </summary>
        public bool UpgradeModeIsUnicastOnly()
        {
            XmlDocument xmlDoc = OpenXML();
            var upgrade = xmlDoc.SelectSingleNode("Root/upgradeMode");
            if (upgrade != null)
            {
                try
                {
                    var unicastOnly = GetNodeAttributeValue(upgrade, "UnicastOnly");
                    if (unicastOnly == null)
                    {
                        return false;
                    }
                    if (unicastOnly.Equals("false"))
                    {
                        return false;
                    }
                    if (unicastOnly.Equals("true"))
                    {
                        return true;
                    }
                }
                catch (Exception )
                {
                    return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the name attribute of Root/toolName, or null when the node or the attribute is
        /// missing.
        /// </summary>
        public string GetToolName()
        {
            XmlDocument xmlDoc = OpenXML();
            var toolNode = xmlDoc.SelectSingleNode("Root/toolName");
            if(toolNode != null)
            {
                try
                {
                    var name = GetNodeAttributeValue(toolNode, "name");
                    return name;
                }
                catch(Exception)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// The SmartKey folder under the user profile, or under the Personal folder when the
        /// profile directory does not exist.
        /// </summary>
        private static string SmartConfigPath
        {
            get
            {
                String appPath;
                appPath = System.Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
                if (!Directory.Exists(appPath))
                {
                    appPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }              
                string smartDataPath = System.IO.Path.Combine(appPath,
                    "SmartKey");

                return smartDataPath;
            }
        }
    }
}
