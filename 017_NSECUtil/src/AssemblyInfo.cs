using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("NSEC.Util.Tests")]
