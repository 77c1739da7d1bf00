using System.Runtime.CompilerServices;

// The tests drive the Configurator's internal checks (ToolAndSysNumCheckFunc, IPAndMaskFunc).
[assembly: InternalsVisibleTo("FWMC.Tests")]
