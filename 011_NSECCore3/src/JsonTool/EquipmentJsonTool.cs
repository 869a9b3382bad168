/*
 * Wraps EquipmentCtrlInfo as UTF-8 JSON inside Base64, in both directions, with Json.NET. ToJson
 * produces the text that ToObject reads back. Each method absorbs any exception and returns a
 * fallback value rather than failing.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using NSEC.Core2.Views.Ultimate;
using NSEC.Core3.policy2Info;
namespace NSEC.Core3.JsonTool
{
    public class EquipmentJsonTool
    {
        public static EquipmentCtrlInfo ToObject(string str)
        {

            EquipmentCtrlInfo info = new EquipmentCtrlInfo();
            try
            {
                // Bad Base64 in str, null input or JSON that does not fit the type throws here.
                // The empty EquipmentCtrlInfo created above is then returned unchanged.
                info = JsonConvert.DeserializeObject<EquipmentCtrlInfo>(Encoding.UTF8.GetString(Convert.FromBase64String(str)));
            }
            catch
            {

            }
            return info;
        }
        public static string ToJson(EquipmentCtrlInfo info)
        {

            string jsonInfo = string.Empty;
            try
            {
                string jsonMsg = JsonConvert.SerializeObject(info);
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonMsg));
            }
            catch
            {

            }
            // This line runs only after an exception, so an empty string means serialization
            // failed.
            return jsonInfo;
        }
    }
}
