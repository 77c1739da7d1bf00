/*
 * Declares DisplayItems, a public class with no members.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using YFC = Welbetor.IA.Field.ISA100.FWMC.Common;

    public class DisplayItems
    {
    }
}
