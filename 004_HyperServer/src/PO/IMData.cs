/*
 * Serializable message records whose id, time, sender, title and content are written as XML
 * attributes, plus a wrapper list that starts empty rather than null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace HyperServer.PO
{
    [Serializable]
    public class IMData
    {
        [XmlAttribute]
        public string id;

        [XmlAttribute]
        public string time;

        [XmlAttribute]
        public string sender;

        [XmlAttribute]
        public string title;

        [XmlAttribute]
        public string content;
    }

    [Serializable]
    public class IMDatas
    {
        public List<IMData> lstData = new List<IMData>();
    }
}
