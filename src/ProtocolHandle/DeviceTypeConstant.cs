/*
 * Gives smart key product names to driver codes defined on OneWireDeviceParameter. Each constant
 * takes exactly the value of the DRIVER_* code it is assigned, so comparing a device type against
 * either name gives the same result. Being const, these values are copied into code compiled
 * against them, so a change to a DRIVER_* code reaches other assemblies only once they are
 * rebuilt.
 */
namespace SmartKeyTool.ProtocolHandle
{
    /// <summary>
    /// One-wire driver type codes, under the names the protocol code uses for the
    /// OneWireDeviceParameter.DRIVER_* codes.
    /// </summary>
    public static class DeviceTypeConstant
    {
        public const int MASTER_RGBW_SMART_KEY_IC = OneWireDeviceParameter.DRIVER_DALI_TYPE6;
        public const int TRIANGLE_SMART_KEY = OneWireDeviceParameter.DRIVER_DALI_TYPE8_TC;
        public const int LOGIC_TRIANGLE_SMART_KEY = OneWireDeviceParameter.DRIVER_DALI_DT6_DT8_TC_TYPE;
        public const int MASTER_SMART_KEY = OneWireDeviceParameter.DRIVER_DALI_DT8_XY_TYPE;
        public const int CCT_PWM_SMART_KEY = OneWireDeviceParameter.DRIVER_NEW_DALI_TYPE8_TC8_POWER;
        public const int LOGIC_CCT_PWM_SMART_KEY = OneWireDeviceParameter.DRIVER_NEW_DALI_TYPE8_TC8;
        public const int SPIDER_SMART_KEY_OLD_CURRENT = OneWireDeviceParameter.DRIVER_NEW_DALI_DT6;
        public const int PWM_SMART_KEY = OneWireDeviceParameter.DRIVER_0_10_V_TYPE;
        public const int MIXER_SMART_KEY_6V_12V = OneWireDeviceParameter.DRIVER_NEW_0_10_V_TYPE;
        public const int DMX_SMART_KEY = OneWireDeviceParameter.DRIVER_DMX_TYPE;
        public const int SPIDER_SMART_KEY_HIGH_CURRENT = OneWireDeviceParameter.DRIVER_NEW_DMX_TWO_CHANNEL_TYPE;
    }
}
