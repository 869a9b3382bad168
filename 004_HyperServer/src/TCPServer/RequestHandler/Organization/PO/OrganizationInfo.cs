/*
 * Holds one organization node: its id, parent, name, extra text, auto_grouping flag and a list of
 * auto-grouping config strings.
 */
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.Organization.PO
{
	internal class OrganizationInfo
	{
		public string id = "";

		public string parent = "";

		public string name = "";

		public string additional = "";

        public bool auto_grouping;

        public List<string> lstAutoGroupingConfig = new List<string>();
	}
}
