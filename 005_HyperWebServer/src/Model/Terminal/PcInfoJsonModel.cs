using System.Collections.Generic;

namespace HyperWebServer.Model.Terminal
{
    /// <summary>
    /// The PC information a terminal reports as JSON:
    /// {"computerDto":{"uid":...},"software":[{"name","version","publisher","install"}]}.
    /// </summary>
    class PcInfoJsonModel
    {
        public PcInfoComputerDto computerDto { get; set; } = new PcInfoComputerDto();
        public List<PcInfoSoftware> software { get; set; } = new List<PcInfoSoftware>();
    }

    class PcInfoComputerDto
    {
        public string uid { get; set; }
    }

    class PcInfoSoftware
    {
        public string name { get; set; }
        public string version { get; set; }
        public string publisher { get; set; }
        public string install { get; set; }
    }
}
