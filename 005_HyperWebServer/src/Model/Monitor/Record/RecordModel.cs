/*
 * Integer codes for terminal record details: asset kinds, leak channels, file operations, USB
 * roles, USB device kinds and USB plug events.
 */
using NSEC.Util;

namespace HyperWebServer.Model.Monitor.Record
{
    enum AssetType
    {
        /// <summary>
        /// Asset codes start at 0x02 and run without gaps to 0x11 (17).
        /// </summary>
        Asset_MotherBoard = 0x02,
        Asset_CPU = 0x03,
        Asset_Ram = 0x04,
        Asset_HardDisk = 0x05,
        Asset_Monitor = 0x06,
        Asset_Graphics = 0x07,
        Asset_SoundCard = 0x08,
        Asset_cDDriver = 0x9,
        Asset_loudSpeakers = 0xA,
        Asset_Microphone = 0xB,
        Asset_NetworkAdapter = 0xC,
        Asset_Printer = 0xD,
        Asset_KeyBoard = 0xE,
        Asset_Mouse = 0xF,
        Asset_Others = 0x10,
        Asset_Software = 0x11,
    }

    enum LeakProc
    {
        /// <summary>
        /// Takes 0 implicitly; after the explicit 1, Leak_IM is 2 and so on up to Leak_VM at 6.
        /// </summary>
        Leak_SafeProc,
        Leak_WebBrowser= 1,
        Leak_IM,
        Leak_NetDisk,
        Leak_MailClient,
        Leak_USB,
        Leak_VM,
    }

    enum FileType
    {
        Create = 0,
        Open,
        Move,
        Copy,
        Delete,
        Rename,
    }

    enum FileUsbType
    {
        /// <summary>
        /// Starts at 1, so Dst is 2 and Both is 3; no member has the value 0.
        /// </summary>
        Src = 1,
        Dst,
        Both,
    }

    enum UsbType
    {
        Normal = 1,
        RDisk,
        DiskCrypt,
    }

    enum USBOperType
    {
        /// <summary>
        /// Only the values 10 and 11 are defined.
        /// </summary>
        insertion = 10,
        Pullout = 11,
    }
}
