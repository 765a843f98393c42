/*
 * Supplies non-generic IComparer implementations that sort boxed int, short and double values in
 * descending order by comparing y against x. Each cast unboxes, so a value boxed as another type
 * throws InvalidCastException.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    internal class CSorter
    {
    }

    public class CIntDESCSorter : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            return (int)y - (int)x;
        }
    }

    public class CShortDESCSorter : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            // Both shorts widen to int before subtracting, so a difference such as 5 - 300 = -295
            // always fits.
            return (short)y - (short)x;
        }
    }

    public class CDoubleDESCSorter : System.Collections.IComparer
    {
        int System.Collections.IComparer.Compare(Object x, Object y)
        {
            // 解説
            // hensa変数にnull値を代入しては不可となるため
            // 0で初期化して使用している。

            // もしも、x > y となった場合は hensa <0 となる
            // もしも、x < y となった場合は hensa >0 となる
            int hensa = 0;
            // Only the sign is kept: x = 2.5, y = 1.0 gives -1.5, so -1 puts x first. A NaN
            // operand fails both tests and yields 0.
            double final_hensa = 0.00;

            // 降順の為にyからx を減算 
            final_hensa = (double)y - (double)x;

            // final_hensa値確定

            if (final_hensa < 0)
            {
                hensa = -1;
            }
            else if (final_hensa > 0)
            {
                hensa = 1;
            }
            return hensa;
        }
    }
};
