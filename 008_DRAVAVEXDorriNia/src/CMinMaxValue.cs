/*
 * Holds a floating-point lower and upper bound, where NaN marks a bound as unset, and judges
 * whether the pair forms a usable range. Both fields start as NaN, so a default instance fails the
 * check until at least one bound is set. IsRight is the one check, and Debug_TestMethod drives it
 * through fixed cases on this same instance.
 */
using System;
using System.Linq;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 最大値最小値(浮動小数点)
    /// </summary>
    public class CMinMaxValue 
    {
         //---------------------------------------------
        // メンバ
        //---------------------------------------------

        /// <summary>
        /// 最小値
        /// </summary>
        public double MinValue = double.NaN;

        /// <summary>
        /// 最大値
        /// </summary>
        public double MaxValue = double.NaN;

        //---------------------------------------------
        // メソッド
        //---------------------------------------------

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMinMaxValue()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        public CMinMaxValue(double min, double max)
        {
            // No ordering check is made here; a pair such as 200 and 100 is stored as given, and
            // only IsRight reports it as invalid.
            MinValue = min;
            MaxValue = max; 
        }

        /// <summary>
        /// クローン作成
        /// </summary>
        /// <returns></returns>
        public CMinMaxValue Clone()
        {
            // Copies the two values into a new instance, so later changes to either object's
            // fields do not reach the other.
            return new CMinMaxValue(MinValue, MaxValue);
        }

        /// <summary>
        /// 正常値判定
        /// </summary>
        /// <returns></returns>
        public bool IsRight()
        {
            bool bRet = false;

            // Both bounds unset counts as invalid, while exactly one unset counts as valid, so an
            // open-ended range such as NaN to 100 passes.
            if ((Double.IsNaN(MinValue) == true) && (Double.IsNaN(MaxValue) == true))
            {
                //---------------------------------------
                // 値の判定
                //---------------------------------------
                //数値グループの場合ある為、そのままにしておく
                bRet = false;
            }
            else if ((Double.IsNaN(MinValue) == true) || (Double.IsNaN(MaxValue) == true))
            {
                //---------------------------------------
                // 値の判定
                //---------------------------------------
                bRet = true;
            }
            else
            {
                // With both bounds set the comparison is strict: 0 and 100 gives true, while 100
                // and 100, or 200 and 100, give false.
                if (MinValue.CompareTo(MaxValue) < 0)
                {
                    bRet = true;
                }
                else
                {
                    bRet = false;
                }
            }

            //戻り値
            return bRet;
        }

        /// <summary>
        /// デバック用テストメソッド
        /// </summary>
        public void Debug_TestMethod(System.Text.StringBuilder debugString)
        {
            // Overwrites MinValue and MaxValue of this instance with each case in turn, so after
            // the call the object holds 200 and 100 and its earlier bounds are lost.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            //Test
            {
                this.MinValue =   0;
                this.MaxValue = 100;
                // Each case appends its pair to debugString only when IsRight disagrees with the
                // expected result, so output with nothing after the type name means all six cases
                // passed.
                if( ! IsRight() )
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }

            {
                // Expected false, since both bounds are unset.
                this.MinValue = double.NaN;
                this.MaxValue = double.NaN;
                if (IsRight())
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }

            {
                // Expected true because only one bound is NaN; the next case checks the mirror,
                // with the upper bound unset.
                this.MinValue = double.NaN;
                this.MaxValue = 100;
                if (!IsRight())
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }

            {

                this.MinValue = 0;
                this.MaxValue = double.NaN;
                if (!IsRight())
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }

            {
                // Equal bounds are expected to fail, matching the strict less-than check.
                this.MinValue = 100;
                this.MaxValue = 100;
                if (IsRight())
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }

            {
                this.MinValue = 200;
                this.MaxValue = 100;
                if (IsRight())
                {
                    debugString.Append(string.Format("MinValue:{0} MaxValue:{1}", this.MinValue, this.MaxValue));
                    debugString.AppendLine();
                }
            }
        }
    }
}
