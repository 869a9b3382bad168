/*
 * Declares real-time monitoring settings: speed steps, quality, image mode, turbo switch and
 * setting kind.
 */
namespace NSEC.Core.Models.Setting
{
    public enum Rtsspeed
    {
        /// <summary>
        /// Larger numbers mean slower speed: HIGHEST is 100 and LOWEST is 3000.
        /// </summary>
        HIGHEST = 100,
        HIGH = 500,
        NORMAL  = 1000,
        LOW = 2000,
        LOWEST = 3000,
    }

    public enum Rtsquality
    {
        HIGH = 80,
    }

    public enum RtsType
    {
        SelfAdaption = 0, // 自适应
        Original = 1, // 原图模式
    }

    public enum RtsImageTurbo
    {
        Off = 0, // 关闭
        On = 1, // 开启
    }
    public enum RTSSettingType
    {
        Setting = 0, //实时监视设置
        RTSSingle = 1,
    }

}
