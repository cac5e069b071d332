using System;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// 设备抽象类
    /// </summary>
    public abstract class DeviceParameter
    {
        public DeviceParameter()
        {
            // Subclasses inherit a download timeout of 600 unless they override it.
            DownloadTimeout = 600;
        }
        /// <summary>
        /// 设备下载超时时间
        /// </summary>
        public virtual int DownloadTimeout { get; set; }

        /// <summary>
        /// 设备下载速度
        /// </summary>
        public virtual Int32 DownloadSpeed { get; set; }

        /// <summary>
        /// 可选波特率
        /// </summary>
        public virtual Int32[] DownloadSpeedSelect { get; set; }
        
        /// <summary>
        /// 设备间隔时间
        /// </summary>
        public virtual Byte BreakLength { get; set; }
        /// <summary>
        /// 获得地址信息
        /// </summary>
        /// <returns></returns>
        public abstract String GetDeviceAddress();
        /// <summary>
        /// 设置设备地址
        /// </summary>
        /// <param name="address">设备地址</param>
        public abstract void SetDeviceAddress(String address);

        /// <summary>
        /// 是否是广播类型
        /// </summary>
        /// <returns></returns>
        public abstract bool IsBroadcastDevice();
    }
}
