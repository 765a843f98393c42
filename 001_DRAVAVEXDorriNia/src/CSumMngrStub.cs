/*
 * Declares an empty public class that has no members or behavior.
 */
namespace DRAVAVEX.DorriNia
{
    public class CSumMngrStub
    {
    }
}
