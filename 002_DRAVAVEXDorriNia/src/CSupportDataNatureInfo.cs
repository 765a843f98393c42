/*
 * Declares an internal class with no members.
 */
namespace DRAVAVEX.DorriNia
{
    internal class CSupportDataNatureInfo
    {
    }
}
