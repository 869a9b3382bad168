/*
 * Declares the real-time image kind, the error codes for fetching an image, and S_IMAGE_DATA, a
 * rectangle plus a data size.
 */
using NSEC.MP.Common;

namespace NSEC.Core.RTImage
{
    // 实时监控图片的类型（7.2）
    public enum RTImageType
    {
        FullScreen = 0, // 全屏
        FullCamera = 1, // 全摄像头
    }

    // 获取实时监控图片错误码（7.2）
    public enum RTS_ERROR
    {
        success = 0, // 成功返回
        connecting = 1, // 连接中
        recvexception = 2, // 数据接收异常
        failed = 3, // 失败
        offline = 4, // 离线

    }

    /// <summary>
    /// Five uint fields in default sequential layout take 20 bytes with no padding.
    /// </summary>
    public struct S_IMAGE_DATA
    {
        public uint x;
        public uint y;
        public uint width;
        public uint height;
        public uint dataSize;
    };
}
