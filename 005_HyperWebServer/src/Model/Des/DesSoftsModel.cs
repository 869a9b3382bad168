/*
 * Identifies one software entry by a GUID string and carries its name, type, version, sub-apps,
 * two icon strings, an integer Official flag and a CryptSuffix string.
 */
using System;

namespace HyperWebServer.Model.Des
{
    /// <summary>
    /// 加密软件
    /// </summary>
    class DesSoftsModel
    {
        public string Guid { get; set; }
        public string SubApps { get; set; }
        public string Name { get; set; }
        public string Des { get; set; }
        public string Type { get; set; }
        public string Icon16 { get; set; }
        public string Icon32 { get; set; }
        public int Official { get; set; }
        public string Version { get; set; }
        public string CryptSuffix { get; set; }
    }
}
