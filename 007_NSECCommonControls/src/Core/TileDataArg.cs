using System;

namespace NSEC.Common.Controls.Core
{
    public class TileDataArg
    {
        public String Id { get; set; }
        public String Caption { get; set; }
    }
}
