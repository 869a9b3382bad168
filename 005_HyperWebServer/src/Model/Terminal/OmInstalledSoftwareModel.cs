namespace HyperWebServer.Model.Terminal
{
    /// <summary>One software installed on a terminal, a row of tbl_om_installed_software.</summary>
    class OmInstalledSoftwareModel
    {
        public string Uid { get; set; }
        /// <summary>CRC32 of uid + name + version.</summary>
        public string Checksum { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Publisher { get; set; }
        public string Install { get; set; }
        public string InstalledTime { get; set; }
        public long Size { get; set; }
        public string HelpUrl { get; set; }
        public string SupportUrl { get; set; }
    }
}
