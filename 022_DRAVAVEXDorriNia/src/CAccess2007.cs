/*
 * Subclass that inherits everything from CAccess2003 and adds nothing.
 */
namespace DRAVAVEX.DorriNia
{
    class CAccess2007 : CAccess2003
    {

        /// <summary>
        /// The base constructor runs implicitly; this one adds nothing.
        /// </summary>
        public CAccess2007()
        {
        }
    }
}
