/*
 * Groups two separate lists of ConfigData, exposed as ConfigDatases and DeleteDatas.
 */
using System.Collections.Generic;
using NSEC.Core.Services;
namespace NSEC.Core4.View.Setting
{
    public class ConfigDataType : ConfigData
    {
        public List<ConfigData> ConfigDatases = new List<ConfigData>();
        public List<ConfigData> DeleteDatas = new List<ConfigData>();
    }
}
