// Stand-in for the GoDiagram library (Northwoods.Go): a small working replacement written
// from this suite's callers, with only the members they use.
namespace Northwoods.Go
{
    public class GoObject
    {
    }
}
