using System;

namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Level and Action are never allocated here and stay null until a caller assigns arrays.
    /// Callers pair them by index.
    /// </summary>
    public class SystemFailureLevel
    {
        /// <summary>
        /// 等待时间 (ms)
        /// </summary>
        public ushort WaitTime { get; set; }

        /// <summary>
        /// 百分比等级
        /// </summary>
        public int[] Level { get; set; }

        /// <summary>
        /// 是否有动作
        /// </summary>
        public int[] Action { get; set; }
    }
}
