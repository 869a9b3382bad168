using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("HyperServer.Tests")]
