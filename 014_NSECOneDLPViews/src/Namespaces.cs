// Namespaces the sources import but nothing of this build declares (empty namespaces do not cross assemblies).
namespace NSEC.Core.Helpers { }
