using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ZenbeNia.Tests")]
