/*
 * A message task shaped like IMData with two extra string lists, unread and readed. These lists
 * carry no attribute mark, so they serialize as child elements. IMTasks wraps a list of tasks, and
 * all the lists start empty.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace HyperServer.PO
{
    [Serializable]
    public class IMTask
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

        public List<string> unread = new List<string>();

        public List<string> readed = new List<string>();

    }

    [Serializable]
    public class IMTasks
    {
        public List<IMTask> tasks = new List<IMTask>();
    }
}
