namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// Colour-temperature range and level settings for a driver.
    /// </summary>
    public class ColorTemperaturAttr
    {
        /// <summary>
        /// 物理最暖色温 (kel)
        /// </summary>
        public int PhysicalWarmest { get; set; }

        /// <summary>
        /// 物理最冷色温 (kel)
        /// </summary>
        public int PhysicalCoolest { get; set; }

        /// <summary>
        /// 逻辑最暖色温（kel）
        /// </summary>
        public int LogicWarmest { get; set; }

        /// <summary>
        /// 逻辑最冷色温（kel）
        /// </summary>
        public int LogicCoolest { get; set; }

        /// <summary>
        /// 最暖亮度等级
        /// </summary>
        public int WarmestLevel { get; set; }

        /// <summary>
        /// 最冷亮度等级
        /// </summary>
        public int CoolestLevel { get; set; }

        /// <summary>
        /// 色温调节流明相对比例
        /// </summary>
        public int IntensityRadio { get; set; }

        /// <summary>
        /// Every value starts at -1 to mark it as not set. A real reading or entry replaces it, so
        /// callers should test for -1 before using any value.
        /// </summary>
        public ColorTemperaturAttr()
        {
            this.PhysicalWarmest = -1;
            this.PhysicalCoolest = -1;
            this.LogicWarmest = -1;
            this.LogicCoolest = -1;
            this.WarmestLevel = -1;
            this.CoolestLevel = -1;
            this.IntensityRadio = -1;
        }
    }
}
