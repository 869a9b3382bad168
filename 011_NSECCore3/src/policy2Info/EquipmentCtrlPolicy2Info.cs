/*
 * Defines the JSON shape of an equipment-control policy as plain model classes for Json.NET.
 * EquipmentCtrlInfo is the root and holds five sections: Permission, Encode, Device, Hardware and
 * USBPort. Each section is a class below that mostly pairs a MonitorInfo with integer flags or
 * lists. Every object-valued field starts with a new instance, so a freshly built root serializes
 * as a full tree of nested objects and zero flags instead of nulls. JsonProperty attributes fix
 * each JSON key, which in several places differs from the C# property or field name.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.DesktopManagement;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.View.Collection3.Views.Other;
using System;
using System.Collections.Generic;

namespace NSEC.Core3.policy2Info
{
    public class EquipmentCtrlPolicy2Info
    {
        public static void GetAdditional()
        {
            EquipmentCtrlInfo equipmentCtrlInfo = new EquipmentCtrlInfo();
        }
    }

    /// <summary>
    /// Root of the equipment-control policy; each section property reads and writes its own backing
    /// field and is written under the key given in its JsonProperty attribute.
    /// </summary>
    public class EquipmentCtrlInfo
    {
        /// <summary>
        /// Starts non-null so Permission can be read and filled without a null check; the setter
        /// still accepts any value, including null.
        /// </summary>
        private PermissionCtrlInfo _perm = new PermissionCtrlInfo();
        [JsonProperty(PropertyName="Permission")]
        public PermissionCtrlInfo Permission
        {
            get { return _perm; }
            set { _perm = value; }
        }
        private EncodeCtrlInfo _encode = new EncodeCtrlInfo();
        /// <summary>
        /// Encode, Device, Hardware and USBPort follow the same pattern: a pre-built backing object
        /// exposed through a property with a fixed JSON key.
        /// </summary>
        [JsonProperty(PropertyName = "Encode")]
        public EncodeCtrlInfo Encode
        {
            get { return _encode; }
            set { _encode = value; }
        }
        private DeviceCtrlInfo _device = new DeviceCtrlInfo();
        [JsonProperty(PropertyName = "Device")]
        public DeviceCtrlInfo Device
        {
            get { return _device; }
            set { _device = value; }
        }
        private HardwareChangeInfo _hardware = new HardwareChangeInfo();
        [JsonProperty(PropertyName = "Hardware")]
        public HardwareChangeInfo Hardware
        {
            get { return _hardware; }
            set { _hardware = value; }
        }
        private USBPortCtrlInfo _usbPort = new USBPortCtrlInfo();
        [JsonProperty(PropertyName = "USBPort")]
        public USBPortCtrlInfo USBPort
        {
            get { return _usbPort; }
            set { _usbPort = value; }
        }
    }

    /// <summary>
    /// Permission section: a MonitorInfo plus six integer settings, which are 0 when built in code
    /// or when their keys are absent from the JSON being read.
    /// </summary>
    public class PermissionCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }

        private int _access1;
        [JsonProperty(PropertyName = "Access1")]
        public int Access1
        {
            get { return _access1; }
            set { _access1 = value; }
        }

        private int _access2;
        [JsonProperty(PropertyName = "Access2")]
        public int Access2
        {
            get { return _access2; }
            set { _access2 = value; }
        }

        private int _access3;
        [JsonProperty(PropertyName = "Access3")]
        public int Access3
        {
            get { return _access3; }
            set { _access3 = value; }
        }

        private int _type;
        [JsonProperty(PropertyName = "Type")]
        public int Type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _useAlertOn;
        [JsonProperty(PropertyName = "UseAlertOn")]
        public int UseAlertOn
        {
            get { return _useAlertOn; }
            set { _useAlertOn = value; }
        }
        private int _sendAlertOn;
        [JsonProperty(PropertyName = "SendAlertOn")]
        public int SendAlertOn
        {
            get { return _sendAlertOn; }
            set { _sendAlertOn = value; }
        }
    }

    /// <summary>
    /// Encode section: a MonitorInfo and a list of StorageKeyData written under the key
    /// "EncodeInfo".
    /// </summary>
    public class EncodeCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName ="Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
        /// <summary>
        /// Starts as an empty list, so an encode section with no entries serializes as [] rather
        /// than null; under Json.NET's default object-creation handling, reading JSON adds items to
        /// this existing list.
        /// </summary>
        private List<StorageKeyData> _list = new List<StorageKeyData>();
        [JsonProperty(PropertyName = "EncodeInfo")]
        public List<StorageKeyData> EncodeInfo
        {
            get { return _list; }
            set { _list = value; }
        }
    }

    /// <summary>
    /// Device section: wraps a single DeviceInfo under the key "Device"; since the root also uses
    /// "Device" for this section, the JSON nests as {"Device":{"Device":{"Cd":0,...}}}.
    /// </summary>
    public class DeviceCtrlInfo
    {
        private DeviceInfo _deviceinfo = new DeviceInfo();
        [JsonProperty(PropertyName ="Device")]
        public DeviceInfo Device
        {
            get { return _deviceinfo; }
            set { _deviceinfo = value; }
        }

    }

    /// <summary>
    /// Hardware section: holds only a MonitorInfo under "Monitor".
    /// </summary>
    public class HardwareChangeInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName ="Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }
    }

    /// <summary>
    /// USBPort section: a MonitorInfo and an ExceptionInfo, written under "Monitor" and
    /// "Exception".
    /// </summary>
    public class USBPortCtrlInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName ="Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }

        private ExceptionInfo _exception = new ExceptionInfo();
        [JsonProperty(PropertyName ="Exception")]
        public ExceptionInfo Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }
    }

    /// <summary>
    /// One integer per device kind (CD, serial and parallel ports, Bluetooth, external, Wi-Fi,
    /// 1394, wireless network card, PCMCIA, network card), each a separate JSON key defaulting to
    /// 0.
    /// </summary>
    public class DeviceInfo
    {
        private int _cd;
        [JsonProperty(PropertyName = "Cd")]
        public int Cd
        {
            get { return _cd; }
            set { _cd = value; }
        }
        private int _serialPort;
        [JsonProperty(PropertyName = "SerialPort")]
        public int SerialPort
        {
            get { return _serialPort; }
            set { _serialPort = value; }
        }
        private int _bluetooth;
        /// <summary>
        /// Key spelled "BlueTooth"; consumers matching keys by exact case must use this form.
        /// </summary>
        [JsonProperty(PropertyName = "BlueTooth")]
        public int BlueTooth
        {
            get { return _bluetooth; }
            set { _bluetooth = value; }
        }
        private int _parallelPort;
        [JsonProperty(PropertyName = "ParallelPort")]
        public int ParallelPort
        {
            get { return _parallelPort; }
            set { _parallelPort = value; }
        }
        private int _external;
        [JsonProperty(PropertyName = "External")]
        public int External
        {
            get { return _external; }
            set { _external = value; }
        }
        private int _wifi;
        [JsonProperty(PropertyName = "WiFi")]
        public int WiFi
        {
            get { return _wifi; }
            set { _wifi = value; }
        }
        private int _dev1394;
        [JsonProperty(PropertyName = "Dev1394")]
        public int Dev1394
        {
            get { return _dev1394; }
            set { _dev1394 = value; }
        }
        private int _wirelessNetCard;
        [JsonProperty(PropertyName = "WirelessNetCard")]
        public int WirelessNetCard
        {
            get { return _wirelessNetCard; }
            set { _wirelessNetCard = value; }
        }
        private int _pcmcia;
        [JsonProperty(PropertyName = "PCMCIA")]
        public int PCMCIA
        {
            get { return _pcmcia; }
            set { _pcmcia = value; }
        }
        /// <summary>
        /// The field _netcCard backs NetCard and is written under the key "NetCard".
        /// </summary>
        private int _netcCard;
        [JsonProperty(PropertyName = "NetCard")]
        public int NetCard
        {
            get { return _netcCard; }
            set { _netcCard = value; }
        }
    }

    /// <summary>
    /// Exception settings under USBPort: a MonitorInfo, seven integer White* settings, the
    /// WhiteInfo list of individual exception devices, and the MassStorageDevice integer.
    /// </summary>
    public class ExceptionInfo
    {
        private MonitorInfo _monitor = new MonitorInfo();
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor
        {
            get { return _monitor; }
            set { _monitor = value; }
        }

        private int _whiteblueTooth;
        [JsonProperty(PropertyName = "WhiteBlueTooth")]
        public int WhiteBlueTooth
        {
            get { return _whiteblueTooth; }
            set { _whiteblueTooth = value; }
        }
        private int _whiteMedia;
        [JsonProperty(PropertyName = "WhiteMedia")]
        public int WhiteMedia
        {
            get { return _whiteMedia; }
            set { _whiteMedia = value; }
        }
        private int _whiteNet;
        [JsonProperty(PropertyName = "WhiteNet")]
        public int WhiteNet
        {
            get { return _whiteNet; }
            set { _whiteNet = value; }
        }
        private int _whitesound;
        [JsonProperty(PropertyName = "WhiteSound")]
        public int WhiteSound
        {
            get { return _whitesound; }
            set { _whitesound = value; }
        }
        private int _whiteCD;
        [JsonProperty(PropertyName = "WhiteCD")]
        public int WhiteCD
        {
            get { return _whiteCD; }
            set { _whiteCD = value; }
        }
        private int _whitePrint;
        [JsonProperty(PropertyName = "WhitePrint")]
        public int WhitePrint
        {
            get { return _whitePrint; }
            set { _whitePrint = value; }
        }
        private int _whiteExternal;
        [JsonProperty(PropertyName = "WhiteExternal")]
        public int WhiteExternal
        {
            get { return _whiteExternal; }
            set { _whiteExternal = value; }
        }

        /// <summary>
        /// Holds WhiteInfo entries, the same type that
        /// EquipmentSettingData.GetExceptionEquipmentData builds from tbl_system_device; it starts
        /// empty, so it serializes as [] rather than null.
        /// </summary>
        private List<WhiteInfo> _whiteList = new List<WhiteInfo>();
        [JsonProperty(PropertyName = "WhiteInfo")]
        public List<WhiteInfo> WhiteInfo
        {
            get { return _whiteList; }
            set { _whiteList = value; }
        }

        /// <summary>
        /// The field name _massStorageDevie differs from the key; the JSON key is
        /// "MassStorageDevice".
        /// </summary>
        private int _massStorageDevie;
        [JsonProperty(PropertyName = "MassStorageDevice")]
        public int MassStorageDevice
        {
            get { return _massStorageDevie; }
            set { _massStorageDevie = value; }
        }
    }

    /// <summary>
    /// One exception device with five string values. When GetExceptionEquipmentData builds it, ID
    /// and Description come from the table, DeptName and UserName come from the terminal (null if
    /// none is found), and Class holds a text label such as 蓝牙 rather than the numeric code.
    /// </summary>
    public class WhiteInfo
    {
        private string _id;
        [JsonProperty(PropertyName = "ID")]
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _dep;
        [JsonProperty(PropertyName = "DeptName")]
        public string DeptName
        {
            get { return _dep; }
            set { _dep = value; }
        }
        private string _userName;
        [JsonProperty(PropertyName = "UserName")]
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }
        private string _class;
        [JsonProperty(PropertyName = "Class")]
        public string Class
        {
            get { return _class; }
            set { _class = value; }
        }
        private string _des;
        [JsonProperty(PropertyName = "Description")]
        public string Description
        {
            get { return _des; }
            set { _des = value; }
        }
    }

    /// <summary>
    /// Holds a single integer; the property is spelled Mointor but is written under the JSON key
    /// "Monitor", and the classes above reference MonitorInfo, not this type.
    /// </summary>
    public class MointorInfo
    {
        private int _mointor;
        [JsonProperty(PropertyName = "Monitor")]
        public int Mointor
        {
            get { return _mointor; }
            set { _mointor = value; }
        }
    }
}
