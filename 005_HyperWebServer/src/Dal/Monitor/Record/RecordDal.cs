/*
 * Declares the numeric codes for terminal record kinds and efficiency categories. Members take
 * consecutive values from 0, so inserting or reordering one shifts every later value. For example,
 * Record_AssetsChanged is 17, and AlertRecordDal compares that number with a raw record's Type.
 */
using MySql.Data.MySqlClient;
using NSEC.Util;
using Common.DB;

using HyperWebServer.Model.Monitor.Record;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;

namespace HyperWebServer.Dal.Monitor.Record
{
    enum RecordType
    {
        Record_Web = 0,
        Record_IM,
        Record_Mail,
        Record_File,
        Record_Print,
        Record_Capture,
        Record_LeakTrack,
        Record_PowerEvent,
        Record_Clipboard,
        Record_USB,
        Record_APPLog,
        Record_ScreenVideo,
        Record_DiskCrypt,
        Record_UnAuthedConnection,
        Record_IPSec,
        Record_MonitorPosts,
        Record_IdentityVerify,
        Record_AssetsChanged,
        Record_Keyboard,
        Record_Patch,
        Record_Efficiency,
        Record_WebOperate,
    }

    enum EfficiencyType
    {
        productive = 0,
        unproductive,
        idle,
        undefined,
    }
}
