/*
 * Turns a hardware report XML whose root is speccydata into AssetsInfo entries, each with a
 * numeric type code and a text mark. ParseXml walks the top-level sections and sends each one, by
 * its title, to a Get method. Each of those methods appends to the shared Info list. Because Info
 * lives on the instance, a second ParseXml call on the same parser adds to the entries of the
 * first. An error inside one section is swallowed there, so the other sections still parse. A
 * failure opening or loading the file is logged, and the entries gathered so far are returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NSEC.Util;
using System.Xml;

namespace RequestHandler1.RequestHandler.Operations
{
    class AssetsParser
    {

        /// <summary>
        /// Shared by every Get method and returned by reference from ParseXml.
        /// </summary>
        private readonly List<AssetsInfo> Info = new List<AssetsInfo>();
        public List<AssetsInfo> ParseXml(string file)
        {
            FileStream fs=null;
            try
            {
                // The file is opened with read-write access and read-write sharing, so the caller
                // needs write permission even though it is only read.
                fs = new FileStream(file,FileMode.Open,FileAccess.ReadWrite,FileShare.ReadWrite);
                
                XmlDocument doc = new XmlDocument();
                // With no resolver, the document does not fetch external resources such as a
                // referenced DTD while loading.
                doc.XmlResolver = null;
                doc.Load(fs);

                XmlNode root = doc.SelectSingleNode("speccydata");
                // A document without a speccydata root throws here; the outer catch logs it and
                // returns an empty list.
                foreach (XmlNode node in root)
                {
                    try
                    {
                        // A section without a title throws and is skipped by the catch below.
                        // Titles not listed in the switch are ignored.
                        String title  = node.Attributes["title"].Value;
                        switch (title)
                        {
                            case "Summary":
                                GetSummary(node);
                                break;
                            case "CPU":
                                GetCPU(node);
                                break;
                            case "Graphics":
                                GetGraphics(node);
                                break;
                            case "Audio":
                                GetAudio(node);
                                break;
                            case "Peripherals":
                                GetPeripherals(node);
                                break;
                            case "Network":
                                GetNetWork(node);
                                break;
                                       
                        }
                    }
                    catch (Exception e)
                    {

                    }
                }
    

            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, e, "AssetsParser");
            }

            // Runs after both the normal path and the logged failure, since the outer catch does
            // not rethrow.
            if (fs != null)
            {
                fs.Close();
            }        
            
            return Info;

        }

        /// <summary>
        /// Child titles map to types: RAM 4, Motherboard 2, Storage 5, Optical Drives 9. Each item
        /// under the matching child adds one entry, using the item's own title as the mark.
        /// </summary>
        private void GetSummary(XmlNode node)
        {
            foreach (XmlNode child in node)
            {
                // Text and comment nodes have no attributes, which is why they are filtered out
                // before the title is read.
                if (child.Attributes != null && child.Attributes["title"] != null)
                {
                    // The catch wraps a whole category, so one item without a title ends that
                    // category but keeps the earlier items. Example: three storage items whose
                    // third lacks a title give two type 5 entries.
                    try
                    {
                        String name = child.Attributes["title"].Value;
                        switch (name)
                        {
                            case "RAM":
                                foreach (XmlNode ram in child)
                                {
                                    Info.Add(new AssetsInfo { AssetsType = 4, AssetsMark = ram.Attributes["title"].Value });
                                }
                                break;
                            case "Motherboard":
                                foreach (XmlNode mb in child)
                                {
                                    Info.Add(new AssetsInfo { AssetsType = 2, AssetsMark = mb.Attributes["title"].Value });
                                }
                                break;
                            case "Storage":
                                foreach (XmlNode storage in child)
                                {
                                    Info.Add(new AssetsInfo { AssetsType = 5, AssetsMark = storage.Attributes["title"].Value });
                                }
                                break;
                            case "Optical Drives":
                                foreach (XmlNode od in child)
                                {
                                    Info.Add(new AssetsInfo { AssetsType = 9, AssetsMark = od.Attributes["title"].Value });                              
                                }

                                break;

                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only the first section element is read, and only its first child titled Specification is
        /// used. That child's value attribute becomes a single type 3 entry.
        /// </summary>
        private void GetCPU(XmlNode node)
        {
            XmlNode cpu = node.SelectSingleNode("section");
			if (cpu != null)
			{
				if(cpu.HasChildNodes)
				{
					// Every child is cast to XmlElement. A comment or text node here throws, and
					// the section's catch in ParseXml ends the CPU section.
					foreach(XmlElement e in cpu)
					{
						if (e.GetAttribute("title").Equals("Specification")) {
							Info.Add(new AssetsInfo {AssetsType = 3 , AssetsMark=e.GetAttribute("value")});
							break;
						}
					}
				}
			}
        }

        /// <summary>
        /// Children whose title contains Monitor add a type 6 entry for each sub-node titled Name,
        /// using its value attribute. Every other child adds a type 7 entry with its own title. Any
        /// missing attribute throws, which ends the whole section while keeping earlier entries.
        /// </summary>
        private void GetGraphics(XmlNode node)
        {
            foreach (XmlNode child in node)
            {
                if (child.Attributes["title"].Value.Contains("Monitor"))
                {
                    foreach (XmlNode monitor in child)
                    {
                        if (monitor.Attributes["title"].Value == "Name")
                        {
                            Info.Add(new AssetsInfo { AssetsType = 6, AssetsMark = monitor.Attributes["value"].Value });
                        }
                    }

                }
                else
                {
                    Info.Add(new AssetsInfo { AssetsType = 7, AssetsMark = child.Attributes["title"].Value });
                }
            }
        }

        /// <summary>
        /// The three checks are independent, so a title containing more than one phrase adds
        /// entries under each matching type. The codes are Sound Cards 8, Playback Device 10 and
        /// Speaker Configuration 11, each entry taking the item's title.
        /// </summary>
        private void GetAudio(XmlNode node)
        {
            foreach (XmlNode child in node)
            {
                if (child.Attributes["title"].Value.Contains("Sound Cards"))
                {
                    foreach (XmlNode card in child)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 8, AssetsMark = card.Attributes["title"].Value });
                    }
                }
                if (child.Attributes["title"].Value.Contains("Playback Device"))
                {

                    foreach (XmlNode back in child)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 10, AssetsMark = back.Attributes["title"].Value });
                    }
                }
                if (child.Attributes["title"].Value.Contains("Speaker Configuration"))
                {
                    foreach (XmlNode sp in child)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 11, AssetsMark = sp.Attributes["title"].Value });
                    }
                }
            }           
        }

        /// <summary>
        /// Mouse and keyboard children become one entry each (15 and 14), marked with the child's
        /// own title. Printers adds one type 13 entry per printer under it. Contains is
        /// case-sensitive, so a title must include lowercase mouse or capitalised Keyboard to
        /// match.
        /// </summary>
        private void GetPeripherals(XmlNode node)
        {
            foreach (XmlNode child in node)
            {
                if (child.Attributes["title"].Value.Contains("mouse"))
                {
                    Info.Add(new AssetsInfo { AssetsType = 15, AssetsMark = child.Attributes["title"].Value });
                }
                if (child.Attributes["title"].Value.Contains("Keyboard"))
                {
                    Info.Add(new AssetsInfo { AssetsType = 14, AssetsMark = child.Attributes["title"].Value });
                }
                if (child.Attributes["title"].Value.Contains("Printers"))
                {

                    foreach (XmlNode printer in child)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 13, AssetsMark = printer.Attributes["title"].Value });
                    }
                }
            }   

        }

        /// <summary>
        /// Adapters are read from the last child of the Adapters List node. Each of that child's
        /// sub-nodes adds a type 12 entry marked with its title.
        /// </summary>
        private void GetNetWork(XmlNode node)
        {
            foreach (XmlNode child in node)
            {
                if (child.Attributes["title"].Value.Contains("Adapters List"))
                {
                    foreach (XmlNode network in child.LastChild)
                    {
                        Info.Add(new AssetsInfo { AssetsType = 12, AssetsMark = network.Attributes["title"].Value });
                    }
                }
            }   
        }

    }
}
