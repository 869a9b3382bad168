/*
 * Holds one installed-software entry of a terminal, keyed by uid and a SHA-256 string, with its
 * path, name, version, publisher, type and catalog, plus a check state whose values are listed
 * below.
 */
using System;

namespace HyperWebServer.Model.Assets
{
    class CrackSoftwareModel
    {
        public string Uid { get; set; }
        public string Sha256 { get; set; }
        public string InstalledTime { get; set; }
        public string Path { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Publisher { get; set; }
        /// <summary>
        /// 检查状态（=1 未检查, =2 未授权, =3 已授权）
        /// </summary>
        public int State { get; set; }
        public string Type { get; set; }
        public string Catalog { get; set; }
    }
}
