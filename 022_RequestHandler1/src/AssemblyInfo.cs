using System.Runtime.CompilerServices;

// HyperServer (004) uses the DLP PO types and ProcessApprovalModel, which are internal here.
[assembly: InternalsVisibleTo("HyperServer")]
[assembly: InternalsVisibleTo("HyperServer.Tests")]
