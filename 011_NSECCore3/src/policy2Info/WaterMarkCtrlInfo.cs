/*
 * Defines the watermark policy object that Json.NET reads and writes, each property bound by
 * JsonProperty to a JSON key of the same name. WaterMarkCtrlInfo carries the watermark text,
 * several int switches, and the font, size, color, layout, gradient and transparency settings.
 * MonitorInfo is a nested object with a single On value. Every property is a plain wrapper over
 * its backing field.
 */
using Newtonsoft.Json;

namespace NSEC.Core3.policy2Info
{
    public class WaterMarkCtrlInfo
    {
        [JsonProperty(PropertyName = "Monitor")]
        public MonitorInfo Monitor { get { return _monitor; } set { _monitor = value; } }
        [JsonProperty(PropertyName = "Text")]
        public string Text { get { return _text; } set { _text = value; } }
        [JsonProperty(PropertyName = "Uid")]
        public int Uid { get { return _uid; } set { _uid = value; } }
        [JsonProperty(PropertyName = "Ip")]
        public int Ip { get { return _ip; } set { _ip = value; } }
        [JsonProperty(PropertyName = "Mac")]
        public int Mac { get { return _mac; } set { _mac = value; } }
        [JsonProperty(PropertyName = "Machine")]
        public int Machine { get { return _machine; } set { _machine = value; } }
        [JsonProperty(PropertyName = "Account")]
        public int Account { get { return _account; } set { _account = value; } }
        [JsonProperty(PropertyName = "TypeFace")]
        public string TypeFace { get { return _typeface; } set { _typeface = value; } }
        [JsonProperty(PropertyName = "Size")]
        public string Size { get { return _size; } set { _size = value; } }
        [JsonProperty(PropertyName = "Display")]
        public int Display { get { return _display; } set { _display = value; } }
        [JsonProperty(PropertyName = "Paved")]
        public int Paved { get { return _paved; } set { _paved = value; } }
        [JsonProperty(PropertyName = "Color")]
        public string  Color { get { return _color; } set { _color = value; } }
        [JsonProperty(PropertyName = "Gradient")]
        public int Gradient { get { return _gradient; } set { _gradient = value; } }
        [JsonProperty(PropertyName = "Transparency")]
        public int Transparency { get { return _transparency; } set { _transparency = value; } }
        /// <summary>
        /// Monitor starts as a new MonitorInfo, so a newly built object, or JSON without a Monitor
        /// key, still has a Monitor whose On is 0.
        /// </summary>
        private MonitorInfo _monitor = new MonitorInfo();
        private string _text;
        /// <summary>
        /// Int fields default to 0, and Json.NET writes that 0 out unless the caller sets them.
        /// </summary>
        private int _uid;
        private int _ip;
        private int _mac;
        public int _machine;
        private int _account;
        /// <summary>
        /// String fields such as TypeFace, Size and Color start as null and serialize as JSON null
        /// until set.
        /// </summary>
        private string _typeface;
        private string _size;
        private int _display;
        private int _paved;
        private string _color;
        private int _gradient;
        private int _transparency;
    }
    public class MonitorInfo
    {
        [JsonProperty(PropertyName = "On")]
        public int On { get { return _on; } set { _on = value; } }
        /// <summary>
        /// On stays 0 until it is set or deserialized.
        /// </summary>
        private int _on;
    }
}
