/*
 * Pairs one TerminalLicenseOperation, starting at enum value 0, with the terminal uids it applies
 * to.
 */
using System.Collections.Generic;

namespace NSEC.Core.Models.Organization
{
    public class TerminalTranDao
    {
        public TerminalLicenseOperation operation = 0;

        public List<string> uids = new List<string>();
    }
}
