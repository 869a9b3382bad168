using ServerCore.PO;
using System;
using System.Collections.Generic;
using System.Xml;
using HyperServer.TCPServer.RequestHandler.NAC.PO;
using HyperServer.PO;
using HyperServer.UDPServer.HeartBeat;
using HyperServer.Service.Others;

namespace HyperServer.TCPServer.RequestHandler.NAC
{
    class NACHandler
    {
        public static ResponseInfo NACDeviceInfo(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            List<NACDevice> lstDevices = new List<NACDevice>();

            XmlDocument requestXml = new XmlDocument();
            requestXml.Load(req.body);

            XmlElement root = (XmlElement)requestXml.SelectSingleNode("devices");

            // A missing devices root, or one with no children, leaves the list empty and the
            // response at its default error.
            if (root != null && root.HasChildNodes)
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    // Each child is cast to XmlElement; a non-element child such as a comment
                    // throws and is not caught here.
                    NACDevice device = new NACDevice()
                    {
                        id = ((XmlElement)node).GetAttribute("id"),
                        name = ((XmlElement)node).GetAttribute("name"),
                        description = ((XmlElement)node).GetAttribute("description"),
                        mac = ((XmlElement)node).GetAttribute("mac"),
                        ip = ((XmlElement)node).GetAttribute("ip"),
                        friendly_name = ((XmlElement)node).GetAttribute("friendly_name"),
                    };

                    lstDevices.Add(device);
                }
            }

            // The save is skipped for an empty list, since the DAO would otherwise build an INSERT
            // with no rows.
            if (lstDevices.Count > 0 && NACDao.SaveNACDeviceInfo(req.uid, lstDevices) == true)
            {
                response.error = TSError.TS_ERROR_SUCCESS;
            }

            return response;
        }

        public static ResponseInfo NACDevices(RequestInfo req)
        {
            ResponseInfo response = new ResponseInfo();

            List<NACDevice> lstDevices = new List<NACDevice>();

            XmlDocument requestXml = new XmlDocument();
            requestXml.Load(req.body);

            XmlElement root = (XmlElement)requestXml.SelectSingleNode("devices");

            if (root != null && root.HasChildNodes)
            {
                foreach (XmlNode node in root.ChildNodes)
                {
                    NACDevice device = new NACDevice()
                    {
                        ip = ((XmlElement)node).GetAttribute("ip"),
                        mac = ((XmlElement)node).GetAttribute("mac"),
                        name = ((XmlElement)node).GetAttribute("name"),
                        activity_time = node.Attributes["activity_time"] != null ? Convert.ToDateTime(node.Attributes["activity_time"].Value) : new System.DateTime()
                    };
                    lstDevices.Add(device);
                }
            }

            if (lstDevices.Count > 0 && NACDao.SaveNACDevice(lstDevices) == true)
            {
                response.error = TSError.TS_ERROR_SUCCESS;
            }

            return response;
        }

    }
}
