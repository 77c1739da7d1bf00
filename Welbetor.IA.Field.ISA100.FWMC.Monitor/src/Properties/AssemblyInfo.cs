using System.Runtime.CompilerServices;

// The tests reach the Monitor's internal classes (MNTDataMapper, MNTLangReader).
[assembly: InternalsVisibleTo("FWMC.Tests")]
