/*
 * Stores what a terminal reports about itself: basic fields go into a Terminal record through
 * TerminalDao, detail XML is stored as a raw string, and software, hardware and disk sections are
 * written to per-uid XML files under the TSData static data folders. ReportBasicInfo and
 * TerminalDetailInfo each take one kind of report, while PackedTerminalInfoHandler takes a root
 * element whose BasicInfo, DetailInfo, SoftWareInfo, HardInfo and DiskInfo children each wrap one
 * element, and handles whichever are present. Database results become TSError codes; file writes
 * affect the result only by throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using HyperServer.Dao;
using HyperServer.PO;

using HyperServer.TCPServer.RequestHandler.Operations;
using HyperServer.TCPServer.RequestHandler.Operations.PO;
using NSEC.Util;
using ServerCore.PO;
using System.Xml;
using Common;

namespace HyperServer.TCPServer.RequestHandler.Organization
{
	internal class TerminalInfoHandler
	{
		public static ResponseInfo ReportBasicInfo(RequestInfo req)
		{
			ResponseInfo result = new ResponseInfo();
			XmlDocument xml = new XmlDocument();
			// Load sits outside any try, so malformed XML makes the exception propagate to the
			// caller rather than becoming an error code.
			xml.Load(req.body);
			bool saved = TerminalInfoHandler.BasicInfoHandler(req.uid, xml.DocumentElement);
			result.error = ((!saved) ? TSError.TS_ERROR_DATABASE : TSError.TS_ERROR_SUCCESS);
			return result;
		}

		public static ResponseInfo TerminalDetailInfo(RequestInfo req)
		{
			ResponseInfo result = new ResponseInfo();
			try
			{
				StreamReader sr = new StreamReader(req.body, Encoding.UTF8);
				string xml = sr.ReadToEnd();
				// Closing the reader also closes req.body, so the body cannot be read again after
				// this.
				sr.Close();
				bool saved = TerminalInfoHandler.DetailInfoHandler(req.uid, xml);
				result.error = ((!saved) ? TSError.TS_ERROR_DATABASE : TSError.TS_ERROR_SUCCESS);
			}
			catch (Exception ex)
			{
				// The exception is only logged; result.error keeps whatever value a new
				// ResponseInfo starts with.
				Logger.Log(LOG_LEVEL.ERROR, ex, "TerminalDetailInfo");
			}
			return result;
		}

		public static ResponseInfo PackedTerminalInfoHandler(RequestInfo req)
		{
			ResponseInfo result = new ResponseInfo();
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(req.body);

				XmlElement root = doc.DocumentElement;
				bool saved = true;
				// Each section's first child must be an element; if it is text or a comment, the
				// cast throws and the outer catch returns TS_ERROR_EXCEPTION, though sections
				// handled before it stay stored.
				XmlElement basicelement = root.SelectSingleNode("BasicInfo") == null ? null : (XmlElement)root.SelectSingleNode("BasicInfo").FirstChild;
				if (basicelement != null)
				{
					saved = TerminalInfoHandler.BasicInfoHandler(req.uid, basicelement);
				}
				XmlElement detailelement = root.SelectSingleNode("DetailInfo") == null ? null : (XmlElement)root.SelectSingleNode("DetailInfo").FirstChild;
				if (detailelement != null)
				{
					// The detail call comes before "&& saved", so it still runs after a failed
					// basic save, and saved ends false if either part failed.
					saved = TerminalInfoHandler.DetailInfoHandler(req.uid, detailelement.OuterXml) && saved;
				}
				XmlElement softwareelement = root.SelectSingleNode("SoftWareInfo") == null ? null : (XmlElement)root.SelectSingleNode("SoftWareInfo").FirstChild;
				if (softwareelement != null)
				{
                    // The uid becomes part of a file name, so EnsureInFolder checks the resolved
                    // path before anything is written.
                    string path = string.Format("{0}\\static\\data\\softinfo\\{1}.xml", ServerProfile.TSData, req.uid);
					EnsureInFolder(string.Format("{0}\\static\\data\\softinfo", ServerProfile.TSData), path);
					string dir = Path.GetDirectoryName(path);
					if (!System.IO.Directory.Exists(dir) && dir != null)
					{
						System.IO.Directory.CreateDirectory(dir);
					}
					XmlDocument content = new XmlDocument();
					content.LoadXml(softwareelement.OuterXml);
					content.Save(path);
					// Called only after the file is saved, with the path of the file just written.
					OperationsHandler.UpdateInstalledSoftware(req.uid, path);
				}
				XmlElement hardwareelement = root.SelectSingleNode("HardInfo") == null ? null : (XmlElement)root.SelectSingleNode("HardInfo").FirstChild;
				if (hardwareelement != null)
				{
                    string hardPath = string.Format("{0}\\static\\data\\hardinfo\\{1}.xml", ServerProfile.TSData, req.uid);
					EnsureInFolder(string.Format("{0}\\static\\data\\hardinfo", ServerProfile.TSData), hardPath);
					string hardDir = Path.GetDirectoryName(hardPath);
					if (!Directory.Exists(hardDir) && hardDir != null)
					{
						Directory.CreateDirectory(hardDir);
					}
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(hardwareelement.OuterXml);
					xmlDocument.Save(hardPath);
				}
				XmlElement diskelement = root.SelectSingleNode("DiskInfo") == null ? null : (XmlElement)root.SelectSingleNode("DiskInfo").FirstChild;
				if (diskelement != null)
				{
                    string diskPath = string.Format("{0}\\static\\data\\diskinfo\\{1}.xml", ServerProfile.TSData, req.uid);
					EnsureInFolder(string.Format("{0}\\static\\data\\diskinfo", ServerProfile.TSData), diskPath);
					string diskDir = Path.GetDirectoryName(diskPath);
					if (!Directory.Exists(diskDir) && diskDir != null)
					{
						Directory.CreateDirectory(diskDir);
					}
					XmlDocument xmlDocument2 = new XmlDocument();
					xmlDocument2.LoadXml(diskelement.OuterXml);
					xmlDocument2.Save(diskPath);
				}
				result.error = ((!saved) ? TSError.TS_ERROR_DATABASE : TSError.TS_ERROR_SUCCESS);
			}
			catch (Exception)
			{
				result.error = TSError.TS_ERROR_EXCEPTION;
			}
			return result;
		}

		private static void EnsureInFolder(string folder, string path)
		{
			// The trailing separator makes the prefix test stop at a folder boundary: without it,
			// folder "C:\d\softinfo" would also accept "C:\d\softinfo2\a.xml". A uid such as
			// "..\x" resolves outside the folder and fails the test.
			string baseDir = Path.GetFullPath(folder).TrimEnd('\\', '/') + "\\";
			string fullPath = Path.GetFullPath(path);
			if (!fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Invalid uid for data file path.");
			}
		}

		/// <summary>
		/// Returns "" for a missing node, so an absent child element leaves that field empty
		/// instead of throwing.
		/// </summary>
		private static string GetNodeInnerText(XmlNode node)
		{
			string result;
			if (node == null)
			{
				result = "";
			}
			else
			{
				result = node.InnerText;
			}
			return result;
		}

		/// <summary>
		/// Reads one of two layouts: if the cpu attribute is empty, values come from child
		/// elements, with pcName and memorySize Base64-decoded; otherwise from attributes. Windows
		/// accounts are written before InsertComputer, so they can be stored even when the insert
		/// fails. Every exception is swallowed, leaving false.
		/// </summary>
		private static bool BasicInfoHandler(string uid, XmlElement root)
		{
			bool saved = false;
			try
			{
				Terminal computer = new Terminal();
				if (string.IsNullOrEmpty(root.GetAttribute("cpu")))
				{
					computer.uid = uid;
					computer.pcName = NSEC.Util.Base64Ex.Base64Decode(GetNodeInnerText(root.SelectNodes("pcName").Item(0)));
					computer.memory = NSEC.Util.Base64Ex.Base64Decode(GetNodeInnerText(root.SelectNodes("memorySize").Item(0)));
					computer.cpu = GetNodeInnerText(root.SelectNodes("cpuModel").Item(0));
					computer.osName = GetNodeInnerText(root.SelectNodes("osName").Item(0));
					computer.version = GetNodeInnerText(root.SelectNodes("version").Item(0));
					computer.ip = GetNodeInnerText(root.SelectNodes("ip").Item(0));
				}
				else
				{
					computer.uid = uid;
					computer.pcName = root.GetAttribute("pc_name");
					computer.memory = root.GetAttribute("ram");
					computer.cpu = root.GetAttribute("cpu");
					computer.osName = root.GetAttribute("os_name");
					computer.version = root.GetAttribute("agent_version");
					computer.ip = root.GetAttribute("ip");
				}
				string osMark = root.GetAttribute("os_mark");
				string bit = root.GetAttribute("os_bit");

				XmlElement xEle = (XmlElement)root.SelectSingleNode("WindowsAccounts");
				if (xEle != null)
				{
					List<WindowsAccount> WinActs = new List<WindowsAccount>();
					foreach (XmlNode item in xEle.ChildNodes)
					{
						// A non-element child makes this cast throw, so the method returns false
						// and neither InsertComputer nor UpdateOSMark is reached.
						var actItem = (XmlElement)item;
						var act = new WindowsAccount { sid = actItem.GetAttribute("sid"), name = actItem.GetAttribute("name") };

						WinActs.Add(act);
					}
					OperationsDao.UpdateWindowsAccountsInfo(uid, WinActs);
				}

				saved = TerminalDao.InsertComputer(computer, uid);
				// The OS mark is recorded only after a successful insert, and only when os_mark is
				// non-empty; os_bit may be empty.
				if (saved && !string.IsNullOrEmpty(osMark)) 
				{
					OperationsDao.UpdateOSMark(uid, osMark, bit);
				}
			}
			catch
			{
			}
			return saved;
		}

		private static bool DetailInfoHandler(string uid, string xml)
		{
			// The XML string is passed on unparsed; the handler's result is the DAO's result.
			return TerminalDao.UpdateTerminalDetailInfo(uid, xml);
		}
	}
}
