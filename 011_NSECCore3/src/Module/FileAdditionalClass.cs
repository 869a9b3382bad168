using System;

namespace NSEC.Core3.Module
{
    /// <summary>
    /// ÎÄŒþ¹ÜÀíÓŠ¶ÓÅú¶îÍâÀà
    /// </summary>
    public class FileAdditionalClass
    {
        /// <summary>
        /// ÎÄŒþÃû³Æ
        /// </summary>
        public string Path { get; set; }
        /// <summary>
        /// ÎÄŒþŽóÐ¡
        /// </summary>
        public string Size { get; set; }
        /// <summary>
        /// ÎÄŒþÀàÐÍ
        /// </summary>
        public string Type { get; set; }
    }
}
