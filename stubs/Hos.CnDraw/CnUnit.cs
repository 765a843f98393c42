// Part of the stand-in for the Hos.CnDraw form/PDF engine: the engine's length unit (1/100 mm)
// converted to PDF points.
namespace Hos.CnDraw
{
    internal static class CnUnit
    {
        public static double ToPoint(double hundredthsOfMillimetre)
        {
            return hundredthsOfMillimetre / 100.0 / 25.4 * 72.0;
        }
    }
}
