/*
 * Parses a text formula into postfix element lists and evaluates them against one row of data. The
 * public MethodAnalysis resets the shared state (m_cElementInfo, m_IfMethodList, m_nIFMethodID).
 * It then normalises signs and spaces and runs a stack-based conversion. Each IF(...) call is
 * split by GetLogicMethod, its three parts are converted recursively into a CIfMethodCalculation
 * stored under a numeric ID, and the list being built receives an IF element carrying that ID.
 * Processing then walks m_cElementInfo with a stack of CStackValue items, reading RC, SD and
 * MYSELF values from CExecuteInfo and the passed Value, and hands IF elements to
 * ProcessingOfIfMethod and LogicProcessing. The static CheckLogicForm, CheckWholeForm and
 * CheckOperator validate formula text character by character, the other public members inspect or
 * rewrite the SD references of the last analysed formula, and the Debug_ methods append a line to
 * a StringBuilder when a result differs from the expected one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 計算を実行するクラス
	/// </summary>
	public class CCalculation
	{
		#region private変数

		/// <summary>
		/// 計算可能な形式の内容
		/// </summary>
		private List<SCProcessing.CElementInfo> m_cElementInfo = new List<SCProcessing.CElementInfo>();

		/// <summary>
		/// IfMethodのIDカウンタ
		/// </summary>
		private int m_nIFMethodID = 0;

		/// <summary>
		///  IF計算可能な形式の内容
		/// </summary>
		private System.Collections.Generic.Dictionary<int, CIfMethodCalculation> m_IfMethodList 
			= new System.Collections.Generic.Dictionary<int,CIfMethodCalculation>();

		#endregion


		#region class CStackValue

		#region class CStackValue

		/// <summary>
		/// 計算中の値を格納するクラス
		/// </summary>
		public class CStackValue
		{
			/// <summary>
			/// 値の種類
			/// </summary>
			public SCProcessing.ECalculationType CalculationType = SCProcessing.ECalculationType.STRING;
			
			/// <summary>
			/// 値
			/// </summary>
			public Double Value = 0;

			/// <summary>
			/// 値
			/// </summary>
			public string ValueString = string.Empty;


			/// <summary>
			/// The parameterless constructor yields a NUMBER holding 0, overriding the STRING set
			/// by the field initializer; StringToDouble hands this value out for empty input.
			/// </summary>
			public CStackValue()
			{
				this.CalculationType = SCProcessing.ECalculationType.NUMBER;
			}

			/// <summary>
			/// Wraps a number; ValueString stays empty.
			/// </summary>
			public CStackValue(double dArgument)
			{
				this.Value = dArgument;
				this.CalculationType = SCProcessing.ECalculationType.NUMBER;
			}

			/// <summary>
			/// Wraps text; Value stays 0, and only ConvertDoubleValue turns such text (TRUE or
			/// FALSE) into a number for arithmetic.
			/// </summary>
			public CStackValue(string strArgument)
			{
				this.ValueString = strArgument;
				this.CalculationType = SCProcessing.ECalculationType.STRING;
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			/// <summary>
			/// Equals defers to the overloaded == below, so two distinct instances with the same
			/// type and content are equal; a null or non-CStackValue argument gives false.
			/// </summary>
			public override bool Equals(object obj)
			{
				if (null != obj)
				{
					CStackValue cStackValue = obj as CStackValue;

					if (null != cStackValue)
					{
						if (cStackValue == this)
						{
							return true;
						}
					}
				}

				return false;
			}


			/// <summary>
			/// Identical references, including two nulls, are equal and a single null side is not.
			/// Otherwise both sides must share a CalculationType: strings compare with ordinal
			/// string equality, numbers with Double.CompareTo (so NaN equals NaN here), and values
			/// of different types, such as 100 and "100", are never equal.
			/// </summary>
			public static bool operator == (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				bool fRet = false;

				// Casting to object compares references without calling this operator again, which
				// would recurse.
				if ((object)cLeftStackValue == (object)cRightStackValue)
				{
					return true;
				}
				else if ((object)cLeftStackValue == null || (object)cRightStackValue == null)
				{
					return false;
				}

				if (cLeftStackValue.CalculationType == cRightStackValue.CalculationType)
				{
					switch (cLeftStackValue.CalculationType)
					{
						case SCProcessing.ECalculationType.STRING:
							if (cLeftStackValue.ValueString == cRightStackValue.ValueString)
							{
								fRet = true;
							}
							break;
						case SCProcessing.ECalculationType.NUMBER:
							if (0 == cLeftStackValue.Value.CompareTo(cRightStackValue.Value))
							{
								fRet = true;
							}
							break;
					}
				}
					
				return fRet;
			}

			/// <summary>
			/// Defined as the exact negation of ==, so the two operators can never both be true.
			/// </summary>
			public static bool operator != (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				return !(cLeftStackValue == cRightStackValue);
			}

			/// <summary>
			/// &lt;= is the base ordering from which &gt;, &gt;= and &lt; are all derived. Numbers
			/// compare numerically; for strings, FALSE sorts below TRUE whatever the letter case,
			/// and other strings use culture-aware String.CompareTo. A NUMBER on the left is &lt;=
			/// a STRING on the right, so numbers sort before text. Any null operand gives false.
			/// </summary>
			public static bool operator <= (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				bool fRet = false;
				if ((object)cLeftStackValue == null || (object)cRightStackValue == null)
				{
					return false;
				}

				if (cLeftStackValue.CalculationType == cRightStackValue.CalculationType)
				{
					if (cLeftStackValue.CalculationType == SCProcessing.ECalculationType.NUMBER)
					{
						// CompareTo is called on the right value: right.CompareTo(left) >= 0 means
						// left <= right. For 30 <= 20 this is 20.CompareTo(30) = -1, so the result
						// is false.
						if (0 <= cRightStackValue.Value.CompareTo(cLeftStackValue.Value))
						{
							fRet = true;
						}
					}
					else if(cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING)
					{
						// Logical strings produced by CompareCalculation are compared after
						// ToUpper: "false" <= "TRUE" holds and "TRUE" <= "FALSE" does not.
						if (cLeftStackValue.ValueString.ToUpper() == "TRUE" && cRightStackValue.ValueString.ToUpper() == "FALSE")
						{
							fRet = false;
						}
						else if (cLeftStackValue.ValueString.ToUpper() == "FALSE" && cRightStackValue.ValueString.ToUpper() == "TRUE")
						{
							fRet = true;
						}
						else if (0 <= cRightStackValue.ValueString.CompareTo(cLeftStackValue.ValueString))
						{
							fRet = true;
						}
					}
				}
				else if (cLeftStackValue.CalculationType == SCProcessing.ECalculationType.NUMBER
					&& cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING)
				{
					// Mixed types: NUMBER <= STRING is true and STRING <= NUMBER keeps false, e.g.
					// 100 <= "AAA" is true and "AAA" <= 100 is false.
					fRet = true;
				}

				return fRet;
			}

			/// <summary>
			/// &gt; is the negation of &lt;=, so "AAA" &gt; 100 is true. Because &lt;= returns
			/// false for a null operand, &gt; returns true for one.
			/// </summary>
			public static bool operator > (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				return !(cLeftStackValue <= cRightStackValue);
			}

			/// <summary>
			/// &gt;= swaps the operands: a &gt;= b is evaluated as b &lt;= a.
			/// </summary>
			public static bool operator >= (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				return (cRightStackValue <= cLeftStackValue);
			}

			/// <summary>
			/// &lt; is !(a &gt;= b), that is !(b &lt;= a); for 20 and 30, 30 &lt;= 20 is false, so
			/// 20 &lt; 30 is true.
			/// </summary>
			public static bool operator < (CStackValue cLeftStackValue, CStackValue cRightStackValue)
			{
				return !(cLeftStackValue >= cRightStackValue);
			}

			#region デバッグ時に呼び出すメソッド

			/// <summary>
			/// CStackValueのテストを行う
			/// </summary>
			/// <param name="debugString"></param>
			public void Debug_TestMethod(
				  StringBuilder debugString
				)
			{
				debugString.AppendLine();
				debugString.Append(MethodBase.GetCurrentMethod().DeclaringType);
				debugString.AppendLine();

				// Fixtures: two ordinary strings, an empty string and two numbers, combined below
				// as left/right pairs.
				CStackValue cStackValueZ = new CStackValue("ZZZ");
				CStackValue cStackValueA = new CStackValue("AAA");
				CStackValue cStackValueNULL = new CStackValue("");
				CStackValue cStackValueD = new CStackValue(100);
				CStackValue cStackValueD0 = new CStackValue(0);


				// Expected results follow the operator order of the helper: EQUAL, GREATER (>),
				// GREATER_THAN (>=), LESS (<), LESS_THAN (<=), NOT_EQUAL;
				// {false,true,true,false,false,true} means the left operand is strictly greater.
				List<bool> ResultList = new List<bool>() { false, true, true, false, false, true };
				debugString.AppendLine();
				debugString.Append("通常比較");
				debugString.AppendLine();

				this.Debug_TestMethod(debugString,cStackValueZ, cStackValueA, ResultList);
				this.Debug_TestMethod(debugString,cStackValueZ, cStackValueNULL, ResultList);
				this.Debug_TestMethod(debugString,cStackValueA, cStackValueNULL, ResultList);

				this.Debug_TestMethod(debugString,cStackValueD, cStackValueD0, ResultList);

				// The same pairs reversed, so the left operand is strictly smaller.
				ResultList = new List<bool>() { false, false, false, true, true, true };
				debugString.AppendLine();
				debugString.Append("通常比較を逆転");
				debugString.AppendLine();

				this.Debug_TestMethod(debugString, cStackValueA, cStackValueZ, ResultList);
				this.Debug_TestMethod(debugString, cStackValueD0, cStackValueD, ResultList);


				debugString.AppendLine();
				debugString.Append("同じ物を比較");
				debugString.AppendLine();
				// The same instance on both sides, so ==, >= and <= hold and the strict forms do
				// not.
				ResultList = new List<bool>() { true, false, true, false, true, false };
				this.Debug_TestMethod(debugString,cStackValueZ, cStackValueZ, ResultList);
				this.Debug_TestMethod(debugString,cStackValueA, cStackValueA, ResultList);
				this.Debug_TestMethod(debugString,cStackValueNULL, cStackValueNULL, ResultList);
				this.Debug_TestMethod(debugString,cStackValueD, cStackValueD, ResultList);
				this.Debug_TestMethod(debugString,cStackValueD0, cStackValueD0, ResultList);

				debugString.AppendLine();
				debugString.Append("数値と文字比較");
				debugString.AppendLine();
				// Text against a number: the text operand counts as greater, whichever side it is
				// on.
				ResultList = new List<bool>() { false, true, true, false, false, true };
				this.Debug_TestMethod(debugString, cStackValueA, cStackValueD, ResultList);
				this.Debug_TestMethod(debugString, cStackValueNULL, cStackValueD, ResultList);
				ResultList = new List<bool>() { false, false, false, true, true, true };
				this.Debug_TestMethod(debugString,cStackValueD, cStackValueA, ResultList);
				this.Debug_TestMethod(debugString,cStackValueD, cStackValueNULL, ResultList);

				debugString.AppendLine();
				debugString.Append("論理文字の比較");
				debugString.AppendLine();
				// TRUE and FALSE strings are ordered by the special case in <=, FALSE below TRUE.
				CStackValue cStackValueTRUE = new CStackValue("TRUE");
				CStackValue cStackValueFALSE = new CStackValue("FALSE");

				ResultList = new List<bool>() { false, true, true, false, false, true };
				this.Debug_TestMethod(debugString,cStackValueTRUE, cStackValueFALSE, ResultList);
				ResultList = new List<bool>() { false, false, false, true, true, true };
				this.Debug_TestMethod(debugString,cStackValueFALSE, cStackValueTRUE, ResultList);

				debugString.AppendLine();
				debugString.Append("同じ論理文字");
				debugString.AppendLine();
				ResultList = new List<bool>() { true, false, true, false, true, false };
				this.Debug_TestMethod(debugString,cStackValueTRUE, cStackValueTRUE, ResultList);

				debugString.AppendLine();
				debugString.Append("論理文字と数値");
				debugString.AppendLine();
				// TRUE against the number 0 is a string-versus-number case, so the string is the
				// greater one.
				ResultList = new List<bool>() { false, true, true, false, false, true };
				this.Debug_TestMethod(debugString,cStackValueTRUE, cStackValueD0, ResultList);
			}

			/// <summary>
			/// CStackValueのテストを行う
			/// </summary>
			/// <param name="debugString"></param>
			private void Debug_TestMethod(
				  StringBuilder debugString
				, CStackValue cLeftStackValue
				, CStackValue cRightStackValue
				, List<bool> ResultList
				)
			{
				// The position of each operator here must match the position of its expected
				// result in every ResultList passed in.
				SCProcessing.EOperator[] OperatorList = new SCProcessing.EOperator[]{ 
						 SCProcessing.EOperator.EQUAL
						,SCProcessing.EOperator.GREATER
						,SCProcessing.EOperator.GREATER_THAN
						,SCProcessing.EOperator.LESS
						,SCProcessing.EOperator.LESS_THAN
						,SCProcessing.EOperator.NOT_EQUAL
					 };

				bool fResult = true;
				for (int nCount = 0; nCount < OperatorList.Length; nCount++)
				{
					switch (OperatorList[nCount])
					{
						case SCProcessing.EOperator.EQUAL:
							fResult = cLeftStackValue == cRightStackValue;
							break;
						case SCProcessing.EOperator.GREATER:
							fResult = cLeftStackValue > cRightStackValue;
							break;
						case SCProcessing.EOperator.GREATER_THAN:
							fResult = cLeftStackValue >= cRightStackValue;
							break;
						case SCProcessing.EOperator.LESS:
							fResult = cLeftStackValue < cRightStackValue;
							break;
						case SCProcessing.EOperator.LESS_THAN:
							fResult = cLeftStackValue <= cRightStackValue;
							break;
						case SCProcessing.EOperator.NOT_EQUAL:
							fResult = cLeftStackValue != cRightStackValue;
							break;
					}

					// Only mismatches are written, with both operands' type, number and text, so
					// an empty output means every comparison matched.
					if (ResultList[nCount] != fResult)
					{
						debugString.Append(string.Format(
							"演算子:{0} 結果:{1} [Left]Type:{2} Value:{3} string:{4} [Right]Type:{5} Value:{6} string:{7}",
						OperatorList[nCount].ToString()
						, fResult.ToString()
						, cLeftStackValue.CalculationType.ToString()
						, cLeftStackValue.Value
						, cLeftStackValue.ValueString
						, cRightStackValue.CalculationType.ToString()
						, cRightStackValue.Value
						, cRightStackValue.ValueString
							));
						debugString.AppendLine();
					}
				}
				
			}

			#endregion


		}

		#endregion class CStackValue

		#region class CIfMethodCalculation

		/// <summary>
		/// Holds the three postfix element lists of one IF(...) call: the condition and the two
		/// branch lists that ProcessingOfIfMethod chooses between. MethodAnalysis fills them and
		/// stores the object in m_IfMethodList under its ID.
		/// </summary>
		public class CIfMethodCalculation
		{
			public List<SCProcessing.CElementInfo> LogicMethod = new List<SCProcessing.CElementInfo>();
			public List<SCProcessing.CElementInfo> TrueMethod = new List<SCProcessing.CElementInfo>();
			public List<SCProcessing.CElementInfo> FalseMethod = new List<SCProcessing.CElementInfo>();
		}
		#endregion 

		#endregion class CStackValue
		
		#region private関数

		/// <summary>
		/// If文の括弧を付ける
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <returns></returns>
		private string AddParenthesisForIfMethod(string UpperStr)
		{
			// Wraps the operands on each side of the comparison operators in parentheses, so that
			// MethodAnalysis, whose comparison branch does not flush a pending operand, ends each
			// operand with a ')'. An empty part becomes a quoted literal made of two quote
			// characters.
			if (String.IsNullOrEmpty(UpperStr))
			{
				UpperStr = "" + (Char)34 + (Char)34;
			}

			int nEndParenthesis;
			//単文（数字、列、文字）の場合は無視
			if ((Char)34 == UpperStr[0])
			{
				// A part starting with a quote is returned as a literal without changes.
				return UpperStr;
			}

			//論理演算子を探し、その前後を括弧付けすることを繰り返す
			//演算子は<>=のため、２つを考える
			nEndParenthesis = 0;

			// Worked example "SD3>6": at '>' (index 3) a ')' is inserted before it and a '(' at 0,
			// giving "(SD3)>6"; the index jumps by 3 to the character after the operator and is
			// recorded; after the loop a '(' is inserted there and a ')' appended, giving
			// "(SD3)>(6)". A two-character operator makes "A<=B" into "(A)<=(B)".
			for (int nCount = 0; nCount < UpperStr.Length; nCount++)
			{
				if (UpperStr.StartsWith("IF", StringComparison.OrdinalIgnoreCase))
				{
					// Text starting with IF in any case is returned unchanged; its own parts are
					// split later when MethodAnalysis meets the nested call.
					return UpperStr;
				}

				//演算子を見つけたら
				if (-1 != "<>=".IndexOf(UpperStr[nCount]))
				{
					//2文字を意識する
					if (nCount < UpperStr.Length - 1 && -1 != "<>=".IndexOf(UpperStr[nCount + 1]))
					{
						// The later index is written first so nCount is still correct for it; the
						// '(' then shifts the operator right, so skipping 4 (two inserted
						// characters plus a two-character operator) lands just after it.
						UpperStr = UpperStr.Insert(nCount, ")");
						UpperStr = UpperStr.Insert(nEndParenthesis, "(");
						nCount += 4;
					}
					else
					{
						// One-character operator: two inserted characters plus the operator itself
						// give the jump of 3.
						UpperStr = UpperStr.Insert(nCount, ")");
						UpperStr = UpperStr.Insert(nEndParenthesis, "(");
						nCount += 3;
					}

					//最後に見つかった演算子を記録
					nEndParenthesis = nCount;
				}
			}

			//演算子があった場合は、最後の演算子以降を括弧でくくる
			if (0 != nEndParenthesis)
			{
				// nEndParenthesis is 0 only when no operator was found, because every match moves
				// it to at least 3; in that case the text stays as it is.
				UpperStr = UpperStr.Insert(nEndParenthesis, "(");
				UpperStr = UpperStr + ")";
			}
			return UpperStr;
		}

		/// <summary>
		/// 文字列から数値に変える
		/// 数値でない場合は文字列として返す
		/// </summary>
		/// <param name="strValue">文字列</param>
		/// <param name="cStackValue">変換した数値</param>
		/// <returns>結果</returns>
		private SCProcessing.ERetValue StringToDouble(string strValue, out CStackValue cStackValue
			)
		{
			// Empty or null input fails with a NUMBER 0 value. Otherwise a leading run of two or
			// more '+'/'-' signs is collapsed: each '-' flips the sign, '+' is ignored, and one
			// '-' is prepended when the count of '-' is odd, e.g. "+-+--+1,000" has three '-',
			// becomes "-1,000" and parses to -1000.
			if (String.IsNullOrEmpty(strValue))
			{
				cStackValue = new CStackValue();
				return SCProcessing.ERetValue.FAILED;
			}
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
			//判定用文字列
			StringBuilder Value = new StringBuilder();
			// The trimmed copy is what gets parsed, while a non-numeric result keeps the untrimmed
			// strValue.
			Value.Append(strValue.Trim());

			//余計な記号を取り除く
			//マイナスの数+"-"
			bool fMinus = false;

			int nCount;
			for (nCount = 0; nCount < Value.Length; nCount++)
			{
				if ("-"[0] == Value[nCount])
				{
					fMinus = !fMinus;
					continue;
				}
				if ("+"[0] == Value[nCount])
				{
					continue;
				}
				// -+以外の文字なので、操作を終わる
				break;
			}

			// nCount is the number of leading sign characters; exactly one sign is left in place
			// because double.TryParse accepts it itself, e.g. "-100" parses directly to -100.
			if (1 < nCount)	//マイナスが一文字じゃない場合は取り除く
			{
				//文字を取る
				Value = Value.Remove(0, nCount);
				//マイナスを付ける
				if (fMinus)
				{
					//前に付ける
					Value.Insert(0, "-");
				}
			}

			string strValue2 = Value.ToString();
			double dValue;
			// double.TryParse uses the current culture with its default styles, which accept
			// surrounding white space, a leading sign, a decimal point and group separators, so "
			// 1,000 " gives 1000 where ',' is the group separator; a trailing sign as in "1000+"
			// is rejected.
			if (double.TryParse(strValue2, out dValue))
			{
				cStackValue = new CStackValue(dValue);
				eRetValue = SCProcessing.ERetValue.SUCCESS;
			}
			else
			{
				// Non-numeric text is kept as a STRING with NO_NUMERIC; Processing stops on this
				// status, while LogicProcessing pushes the text and carries on.
				cStackValue = new CStackValue(strValue);
				eRetValue = SCProcessing.ERetValue.NO_NUMERIC;
			}

			return eRetValue;
		}

		/// <summary>
		/// 計算時のための値を取得する
		/// </summary>
		/// <param name="cStackValuek">計算する値</param>
		/// <param name="dValue">戻り値</param>
		/// <returns>結果</returns>
		private SCProcessing.ERetValue ConvertDoubleValue(
			  CStackValue cStackValuek
			, out double dValue
			)
		{
			// Turns a stack value into a number for arithmetic: a NUMBER gives its Value, the
			// strings TRUE and FALSE in any case (ignore-case Compare) give 1 and 0, and any other
			// string or type fails with dValue left at 0.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
			dValue = 0;

			//文字列の場合はブール値か確かめる
			if (cStackValuek.CalculationType == SCProcessing.ECalculationType.STRING)
			{
				if (0 == string.Compare(cStackValuek.ValueString, "TRUE", true))
				{
					dValue = 1;
				}
				else if (0 == string.Compare(cStackValuek.ValueString, "FALSE", true))
				{
					dValue = 0;
				}
				else
				{
					eRetValue = SCProcessing.ERetValue.FAILED;
				}
			}
			else if (cStackValuek.CalculationType == SCProcessing.ECalculationType.NUMBER)
			{
				dValue = cStackValuek.Value;
			}
			else
			{
				eRetValue = SCProcessing.ERetValue.FAILED;
			}


			return eRetValue;
		}

		/// <summary>
		/// 計算を行う
		/// </summary>
		/// <returns></returns>
		private SCProcessing.ERetValue Calculation(
			  SCProcessing.CElementInfo cClauseaInfo
			, Stack<CStackValue> StackValue
			)
		{
			SCProcessing.ERetValue eRetValue;

			// Operands are popped right first because the left operand was pushed first; for the
			// postfix 30 20 MINUS this gives 30 - 20 = 10. An empty string counts as 0, so an
			// empty column behaves as zero in arithmetic.
			CStackValue cRightStackValue = StackValue.Pop();
			double dRight = 0;
			if (SCProcessing.ECalculationType.STRING == cRightStackValue.CalculationType 
				&& string.IsNullOrEmpty(cRightStackValue.ValueString))
			{
				dRight = 0;
			}
			else
			{
				// Other strings go through ConvertDoubleValue, where only TRUE and FALSE convert,
				// so "abc" + 1 fails here; the popped operands are not pushed back.
				eRetValue = ConvertDoubleValue(cRightStackValue, out dRight);
				if (SCProcessing.ERetValue.SUCCESS != eRetValue)
				{
					return eRetValue;
				}
			}
	
			CStackValue cLeftStackValue = StackValue.Pop(); 
			double dLeft = 0;
			if (SCProcessing.ECalculationType.STRING == cLeftStackValue.CalculationType 
				&& string.IsNullOrEmpty(cLeftStackValue.ValueString))
			{
				dLeft = 0;
			}
			else
			{
				eRetValue = ConvertDoubleValue(cLeftStackValue, out dLeft);
				if (SCProcessing.ERetValue.SUCCESS != eRetValue)
				{
					return eRetValue;
				}
			}

			// The element type is checked only after both pops, so a failure here also leaves the
			// stack two values shorter.
			if (SCProcessing.ECalculationType.OPERATOR != cClauseaInfo.CalculationType)
			{
				#region ERROR
				return SCProcessing.ERetValue.FAILED; 
				#endregion
			}

			switch (cClauseaInfo.Operator)
			{
				case SCProcessing.EOperator.MINUS:		//-
					StackValue.Push(new CStackValue(dLeft - dRight));
					break;
				case SCProcessing.EOperator.PLUS:		//+
					StackValue.Push(new CStackValue(dLeft + dRight));
					break;
				case SCProcessing.EOperator.TIMES:		//*
					StackValue.Push(new CStackValue(dLeft * dRight));
					break;
				case SCProcessing.EOperator.DIVID:		// /
					//0で割ることはできない
					if (0 == dRight)
					{
						// Division by exactly 0 returns FAILED instead of pushing Infinity, e.g.
						// 100/0; an empty operand counts as 0 here too.
						return SCProcessing.ERetValue.FAILED;
					}
					StackValue.Push(new CStackValue(dLeft / dRight));
					break;
				// Comparison operators are not handled here; they come as COMPARE elements and go
				// to CompareCalculation, so an EQUAL or GREATER reaching this switch fails.
				default:
					return SCProcessing.ERetValue.FAILED;
			}

			return SCProcessing.ERetValue.SUCCESS;
		}

		/// <summary>
		/// 比較演算子による計算を行う
		/// </summary>
		/// <param name="cClauseaInfo"></param>
		/// <param name="StackValue"></param>
		/// <returns></returns>
		private SCProcessing.ERetValue CompareCalculation(
			  SCProcessing.CElementInfo cClauseaInfo
			, Stack<CStackValue> StackValue
			)
		{
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
			// Pops right then left, compares them with the CStackValue operators, and pushes the
			// result as the text TRUE or FALSE, so a comparison result stays a STRING that
			// ConvertDoubleValue and ProcessingOfIfMethod understand; 30 and 20 with GREATER give
			// TRUE.
			CStackValue cRightStackValue = StackValue.Pop();
			CStackValue cLeftStackValue = StackValue.Pop();

			string strRetValue = "FALSE";
			switch (cClauseaInfo.Operator)
			{
				case SCProcessing.EOperator.NOT_EQUAL:		//<>
					if (cLeftStackValue != cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				case SCProcessing.EOperator.EQUAL:		//=
					if (cLeftStackValue == cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				case SCProcessing.EOperator.LESS:		//<
					if (cLeftStackValue < cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				// LESS_THAN is the <= operator and GREATER_THAN the >= operator, as GetCRPNInfo
				// maps them; LESS and GREATER are the strict forms.
				case SCProcessing.EOperator.LESS_THAN:		//<=
					if (cLeftStackValue <= cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				case SCProcessing.EOperator.GREATER:		//>
					if (cLeftStackValue > cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				case SCProcessing.EOperator.GREATER_THAN:		//>=
					if (cLeftStackValue >= cRightStackValue)
					{
						strRetValue = "TRUE";
					}
					break;
				// An operator that is not a comparison still pushes FALSE but reports FAILED,
				// which makes the caller stop.
				default:
					eRetValue = SCProcessing.ERetValue.FAILED;
					break;
			}

			StackValue.Push(new CStackValue(strRetValue));

			return eRetValue;
		}

		#region GetLogicMethod以下のメソッド

		/// <summary>
		/// ifメソッドの計算
		/// </summary>
		/// <param name="cExecuteInfo">読み込み行データ、作成行データ、計算式</param>
		/// <param name="Value">If文で処理されるカラム内容</param>
		/// <param name="cIfMethodCalculation">計算ロジック</param>
		/// <param name="cRetStackValue">戻り値</param>
		/// <returns></returns>
		private SCProcessing.ERetValue ProcessingOfIfMethod(
			  CExecuteInfo cExecuteInfo
			, string Value
			, CIfMethodCalculation cIfMethodCalculation
			, out CStackValue cRetStackValue
			)
		{
			// Evaluates the condition list, then exactly one branch list with the same row data
			// and Value, and hands that branch's value back in cRetStackValue; if the condition
			// itself fails, neither branch runs and that status is returned.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.FAILED;

			eRetValue = this.LogicProcessing(
				  cExecuteInfo
				, Value
				, cIfMethodCalculation.LogicMethod
				, out cRetStackValue
				);

			if (eRetValue == SCProcessing.ERetValue.SUCCESS)
			{
				// The condition counts as false when it is an empty string, exactly FALSE or "0"
				// (case-sensitive), or the number 0; anything else, such as "abc" or -1, selects
				// the true branch. A comparison condition such as 0<RC8 yields TRUE or FALSE from
				// CompareCalculation.
				bool UseTrue = true;

				if (cRetStackValue.CalculationType == SCProcessing.ECalculationType.STRING)
				{
					if(string.IsNullOrEmpty(cRetStackValue.ValueString) || 
						"FALSE" == cRetStackValue.ValueString || 
						"0" == cRetStackValue.ValueString )
					{
						UseTrue = false;
					}
				}
				else
				{
					if (0 == cRetStackValue.Value)
					{
						UseTrue = false;
					}
				}

				if (UseTrue)
				{
					eRetValue = this.LogicProcessing(
						cExecuteInfo
						, Value
						, cIfMethodCalculation.TrueMethod
						,out cRetStackValue
						);
				}
				else
				{
					eRetValue = this.LogicProcessing(
						cExecuteInfo
						, Value
						, cIfMethodCalculation.FalseMethod
						, out cRetStackValue
						);
				}
			}

			return eRetValue;
		}

		/// <summary>
		/// 計算処理
		/// </summary>
		/// <param name="cExecuteInfo"></param>
		/// <param name="Value"></param>
		/// <param name="LogicMethod"></param>
		/// <returns></returns>
		private SCProcessing.ERetValue LogicProcessing(
			  CExecuteInfo cExecuteInfo
			, string Value
			, List<SCProcessing.CElementInfo> LogicMethod
			, out CStackValue cRetStackValue
			)
		{
			// Evaluates one IF part. Unlike Processing it does not range-check RC/SD indices,
			// keeps non-numeric column text as a STRING instead of failing, applies Minus by
			// prefixing '-' to the text before parsing, and accepts COMPARE and STRING elements.
			// The value left on top of the stack is the result; exceptions such as a bad index or
			// a Pop on an empty stack reach the caller, and from Processing they end in its catch
			// as FAILED.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;

			// An early return after a failing nested IF or operator leaves this 0 in
			// cRetStackValue.
			cRetStackValue = new CStackValue(0);
			Stack<CStackValue> StackValue = new Stack<CStackValue>();
			int nCount;
				string OrgValue;
				CStackValue cStackValue;

				//返還情報に従って計算を行う
				for (nCount = 0; nCount < LogicMethod.Count; nCount++)
				{
					SCProcessing.CElementInfo cElementInfo = LogicMethod[nCount];

					switch (cElementInfo.CalculationType)
					{
						case SCProcessing.ECalculationType.RC: //読み込み
						case SCProcessing.ECalculationType.SD: //作成
						case SCProcessing.ECalculationType.MYSELF: //自分自身
							if (SCProcessing.ECalculationType.MYSELF == cElementInfo.CalculationType) //自分自身
							{
								OrgValue = Value;
							}else if (SCProcessing.ECalculationType.RC == cElementInfo.CalculationType) //読み込み
							{
								OrgValue = cExecuteInfo.ResouceColumn[cElementInfo.Index];
							}
							else //作成
							{
								OrgValue = cExecuteInfo.CreateColumn[cElementInfo.Index];
							}

							// Prefixing '-' lets StringToDouble cancel a double minus: a column
							// holding "-5" becomes "--5", two signs with an even count, and parses
							// to 5.
							if (cElementInfo.Minus)
							{
								OrgValue = "-" + OrgValue;
							}

							// Success pushes the number; FAILED (empty text) or NO_NUMERIC pushes
							// the text itself, so an IF part can return column text unchanged.
							if (SCProcessing.ERetValue.SUCCESS ==
								StringToDouble(OrgValue, out cStackValue))
							{
								StackValue.Push(cStackValue);
							}
							else
							{
								StackValue.Push(new CStackValue(OrgValue));
							}
							break;
						case SCProcessing.ECalculationType.IF:
							// The element's Index is the key this IF call got in m_IfMethodList
							// during MethodAnalysis; the nested call receives the same row data
							// and Value.
							eRetValue = this.ProcessingOfIfMethod(cExecuteInfo, Value, this.m_IfMethodList[cElementInfo.Index], out cStackValue);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}
							StackValue.Push(cStackValue);
							break;
						// Every OPERATOR here takes two values from the stack; there is no
						// single-value MINUS handling as in Processing.
						case SCProcessing.ECalculationType.OPERATOR: //演算
							//比較処理で論理になったものをそのまま残す("FALSE"等)
							eRetValue = Calculation(cElementInfo, StackValue);
							if (SCProcessing.ERetValue.SUCCESS != eRetValue)
							{
								return eRetValue;
							}
							break;
						case SCProcessing.ECalculationType.COMPARE: //比較
							//比較処理で論理になったものをそのまま残す("FALSE"等)
							eRetValue = CompareCalculation(cElementInfo, StackValue);
							if (SCProcessing.ERetValue.SUCCESS != eRetValue)
							{
								return eRetValue;
							}
							break;
						// STRING elements are quoted literals; the '(' and ')' markers from
						// GetCRPNInfo stay on the operator stack of MethodAnalysis and are
						// discarded when matched.
						case SCProcessing.ECalculationType.STRING: //文字
							StackValue.Push(new CStackValue(cElementInfo.Calculation));
							break;
						case SCProcessing.ECalculationType.NUMBER: //値
							StackValue.Push(new CStackValue(cElementInfo.Value));
							break;
					}
				}

				//戻り値を返す
				cRetStackValue = StackValue.Pop();


				return eRetValue;
		}

		#endregion GetLogicMethod以下のメソッド

		#endregion private関数

		#region メソッド
		/// <summary>
		/// 文字列から逆ポーランド記法に変換
		/// </summary>
		/// <param name="Value"></param>
		/// <param name="cClauseaInfo"></param>
		/// <returns></returns>
		private SCProcessing.ERetValue GetCRPNInfo(string Value, out SCProcessing.CElementInfo cClauseaInfo)
		{
			// Classifies one token: arithmetic symbols become OPERATOR, comparison symbols
			// COMPARE, parentheses STRING elements whose Calculation holds the symbol, a quoted
			// token a STRING with the text returned by SCProcessing.GetString, an RC/SD token a
			// column reference, and anything else must parse as a double.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
			cClauseaInfo = new SCProcessing.CElementInfo();

			if (String.IsNullOrEmpty(Value))
			{
				return SCProcessing.ERetValue.FAILED;
			}

			switch (Value)
			{
				case "+":
					//+
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
					cClauseaInfo.Operator = SCProcessing.EOperator.PLUS;
					break;
				case "-":
					//-
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
					cClauseaInfo.Operator = SCProcessing.EOperator.MINUS;
					break;
				case "*":
					//*
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
					cClauseaInfo.Operator = SCProcessing.EOperator.TIMES;
					break;
				case "/":
					// /
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
					cClauseaInfo.Operator = SCProcessing.EOperator.DIVID;
					break;
				case "=":
					//=
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
					break;
				case "<>":
					//<>
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.NOT_EQUAL;
					break;
				case "<":
					//<
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.LESS;
					break;
				// "<=" maps to LESS_THAN and ">=" to GREATER_THAN, which the CStackValue operators
				// evaluate as <= and >=.
				case "<=":
					//<=
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.LESS_THAN;
					break;
				case ">":
					//>
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
					break;
				case ">=":
					//>=
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
					cClauseaInfo.Operator = SCProcessing.EOperator.GREATER_THAN;
					break;
				case "(":
					//(
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.STRING;
					cClauseaInfo.Calculation = Value;
					break;
				case ")":
					//)
					cClauseaInfo.CalculationType = SCProcessing.ECalculationType.STRING;
					cClauseaInfo.Calculation = Value;
					break;

				default:
					if ((Char)34 == Value[0])
					{
						//文字列
						int StringEnd;
						String RetBuff;
						if (SCProcessing.GetString(Value, 0, out StringEnd, out RetBuff))
						{
							cClauseaInfo.CalculationType = SCProcessing.ECalculationType.STRING;
							cClauseaInfo.Calculation = RetBuff;
						}
					}
					else
					{
						bool fRC = false;
						bool fSD = false;
						bool fMinus = false;
						// A single leading sign is stripped before the RC/SD test, and '-' marks a
						// reference as negated through Minus; for plain numbers the original Value
						// with its sign goes to double.TryParse, so "-12345" gives -12345 and
						// "+12345" gives 12345.
						string tmpValue = Value;
						//どれかチェック
						if (tmpValue[0] == "+"[0])
						{
							tmpValue = tmpValue.Substring(1);
						}
						else if (tmpValue[0] == "-"[0])
						{
							tmpValue = tmpValue.Substring(1);
							fMinus = true;
						}

						// The RC/SD prefix test is case-sensitive, so the letters must be upper
						// case; MethodAnalysis upper-cases the letters it collects before calling
						// here.
						if (0 == string.Compare(tmpValue, 0, "RC", 0, "RC".Length))
						{
							//値
							tmpValue = tmpValue.Remove(0, 2);
							fRC = true;
						}
						else if (0 == string.Compare(tmpValue, 0, "SD", 0, "SD".Length))
						{
							//値
							tmpValue = tmpValue.Remove(0, 2);
							fSD = true;
						}

						//RCSDの場合の処理
						if (fRC | fSD)
						{
							//数値が指定してあるか確認
							int nIndex;
							// The rest must be an integer: "RCD1" leaves "D1" and fails, "RC25"
							// leaves 25.
							if (int.TryParse(tmpValue, out nIndex))
							{
								if (fRC)
								{
									cClauseaInfo.CalculationType = SCProcessing.ECalculationType.RC;
								}
								else if (fSD)
								{
									// SD0 refers to the value being computed itself (MYSELF); it
									// still gets Index -1 below, which Processing never reads for
									// MYSELF.
									if (0 == nIndex)
									{
										cClauseaInfo.CalculationType = SCProcessing.ECalculationType.MYSELF;
									}
									else
									{
										cClauseaInfo.CalculationType = SCProcessing.ECalculationType.SD;
									}
								}
								// Column numbers are 1-based in formulas and 0-based in Index:
								// "RC1" gives 0, "RC25" gives 24, "SD2" gives 1.
								cClauseaInfo.Index = nIndex - 1;	//配列にするため-1
								cClauseaInfo.Minus = fMinus;
							}
							else
							{
								eRetValue = SCProcessing.ERetValue.FAILED;
							}
						}
						else
						{
							//数値かどうかだけチェック
							double dValue;
							// double.TryParse with the current culture: "12,345" parses as 12345
							// where ',' is the group separator, while text such as "==" or words
							// fail.
							if (double.TryParse(Value, out dValue))
							{
								cClauseaInfo.CalculationType = SCProcessing.ECalculationType.NUMBER;
								cClauseaInfo.Value = dValue;
							}
							else
							{
								return SCProcessing.ERetValue.FAILED;
							}
						}
					}
					break;
			}

			return eRetValue;
		}

		/// <summary>
		/// ()でくくる以外の+/-をなくす
		/// </summary>
		/// <param name="CalculationFormula"></param>
		/// <returns></returns>
		private string AdjustCalculationFormula(string CalculationFormula)
		{
			// Copies the formula while dropping spaces outside quoted literals and collapsing each
			// run of '+'/'-', with spaces allowed between them, into one sign by multiplying the
			// signs: "5 + - 5" and "5+-+5" give "5-5", "5--5" gives "5+5". Literals, including
			// doubled quotes inside them, are copied verbatim, and an unclosed quote copies the
			// rest of the formula as it is.
			StringBuilder Ret = new StringBuilder();

			//スペースを取り除き、続けて出てくる+-を一つにまとめる
			for (int nCount = 0; nCount < CalculationFormula.Length; nCount++)
			{
				if ((Char)34 == CalculationFormula[nCount])
				{
					//文字列の場合は文字列の終わりまで一気にとばす
					int nStringEnd;
					string RetBuff;
					if (SCProcessing.GetString(CalculationFormula, nCount, out nStringEnd, out RetBuff))
					{
						// nStringEnd is where SCProcessing.GetString reports the literal's end, so
						// the literal is copied inclusive of its closing quote and the loop
						// resumes after it.
						Ret.Append(CalculationFormula.Substring(nCount, nStringEnd - nCount + 1));
					}
					else
					{
						Ret.Append(CalculationFormula.Substring(nCount, CalculationFormula.Length - nCount));
						nStringEnd = CalculationFormula.Length - 1;
					}
					nCount = nStringEnd;
				}
				else if (' ' != CalculationFormula[nCount])
				{
					if ("-"[0] == CalculationFormula[nCount] || "+"[0] == CalculationFormula[nCount])
					{
						//+-の中にスペースだけがある場合は一つにまとめる
						char CheckChar = CalculationFormula[nCount];

						nCount++;
						for (; nCount < CalculationFormula.Length; nCount++)
						{
							if (' ' == CalculationFormula[nCount])
							{
								continue;
							}
							else if ("-"[0] == CalculationFormula[nCount] || "+"[0] == CalculationFormula[nCount])
							{
								// Equal signs multiply to '+', different signs to '-': for "+-+",
								// '+' then '-' gives '-', then '+' against '-' gives '-' again.
								if (CheckChar == CalculationFormula[nCount])
								{
									CheckChar = "+"[0];
								}
								else
								{
									CheckChar = "-"[0];
								}
							}
							else
							{
								//符号以外の文字は戻して終わる
								nCount--;
								break;
							}
						}

						Ret.Append(CheckChar);
					}
					else
					{
						Ret.Append(CalculationFormula[nCount]);
					}
				}
			}

			return Ret.ToString();
		}

		/// <summary>
		/// 演算方法の取得
		/// ifメソッドについては同じロジックを与え再帰で処理する
		/// </summary>
		/// <param name="IfMethodString"></param>
		/// <param name="LogicString"></param>
		/// <param name="TrueString"></param>
		/// <param name="FalseString"></param>
		/// <param name="RetString"></param>
		/// <returns></returns>
		static private  SCProcessing.ERetValue GetLogicMethod(
		string IfMethodString,
		out string LogicString,
		out string TrueString,
		out string FalseString,
		out string RetString
		)
		{
			// Splits text starting with IF( in any case into the condition, true and false parts
			// and returns the text after the call's closing ')' in RetString. The first two parts
			// end at a comma and the third at the first ')' not matched inside it; a nested IF is
			// parsed recursively and skipped whole, so its commas and parentheses do not end a
			// part. Non-empty parts go to CheckWholeForm if they start with IF, else to
			// CheckLogicForm; "if(SD3>6,RC2,5*6)+5+7" gives "SD3>6", "RC2", "5*6" and "+5+7".
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;

			RetString=LogicString=TrueString=FalseString=string.Empty;

			if (!IfMethodString.StartsWith("IF(",StringComparison.OrdinalIgnoreCase))
			{
				return SCProcessing.ERetValue.FAILED;
			}

			int nUnprocessedElementCount = 0;
			int nIfMethodElementsCounter;
			// Scanning starts just after the three characters of IF(.
			int nIfMethodStringCounter = 3;

			//数える数,パラメータの個数で終了
			for (nIfMethodElementsCounter = 0; nIfMethodStringCounter < IfMethodString.Length && nIfMethodElementsCounter < 3; nIfMethodElementsCounter++, nIfMethodStringCounter++)
			{
				int CalculationStart = nIfMethodStringCounter;

				//文字列チェック
				if ((Char)34 == IfMethodString[nIfMethodStringCounter])
				{
					//文字列の場合は文字列の終わりまで一気にとばす
					int nStringEnd;
					string RetBuff;
					// A part that opens with a quoted literal is skipped to the literal's end, so
					// a comma inside it does not end the part; an unclosed literal moves to the
					// end of the text and the call fails.
					if (SCProcessing.GetString(IfMethodString, nIfMethodStringCounter, out nStringEnd, out RetBuff))
					{
						nIfMethodStringCounter = nStringEnd;
					}
					else
					{
						nIfMethodStringCounter = IfMethodString.Length;
					}
				}


				//数える()の数
				int ParenthesisCount = 0;
				
				//数える数,区分けを意識する
				for (; nIfMethodStringCounter < IfMethodString.Length; nIfMethodStringCounter++)
				{
					//カンマが見つかったら終了。ロジックだけは()内のカンマは無視
					if (2 != nIfMethodElementsCounter 
						&& ',' == IfMethodString[nIfMethodStringCounter])
					{
						break;
					}
					// Only the third part counts parentheses: it must stop at the call's own ')'
					// while keeping a group such as (1+2) inside. The first two parts end at the
					// first comma, bracketed or not.
					if (2 == nIfMethodElementsCounter 
						&& '(' == IfMethodString[nIfMethodStringCounter])
					{
						ParenthesisCount++;
					}
					else if (2 == nIfMethodElementsCounter 
						&& ')' == IfMethodString[nIfMethodStringCounter])	//IF終了のカッコを見つけたら終了。ロジックだけは子に())ない(を意識する
					{
						if (0 == ParenthesisCount)
						{
							break;
						}
						ParenthesisCount--;
					}

					//Ifメソッドを見つけたら
					if (0 == string.Compare(IfMethodString, nIfMethodStringCounter, "IF(", 0, 3, true))
					{
						string RetLogicString,RetTrueString,RetFalseString,RetBeforeString;
						// The nested call's RetBeforeString starts just after its closing ')', so
						// the index is set onto that ')' and the loop's increment continues after
						// it; in "if(SD3>6,if(SD1>5,RC2,9*9),5*6)" the true part becomes the whole
						// nested call.
						eRetValue = GetLogicMethod(IfMethodString.Substring(nIfMethodStringCounter),out RetLogicString, out RetTrueString, out RetFalseString, out RetBeforeString);
						if (eRetValue != SCProcessing.ERetValue.SUCCESS)
						{
							return eRetValue;
						}
						// 他のIFが余ったならそれを取ってくる
						nIfMethodStringCounter = IfMethodString.Length - RetBeforeString.Length - 1;
					}
				}

				// The index now sits on the character that ended the part: a comma, the closing
				// ')' or the end of the text.
				switch (nIfMethodElementsCounter)
				{
					case 0:
						LogicString = IfMethodString.Substring(CalculationStart, nIfMethodStringCounter - CalculationStart);
						if (!String.IsNullOrEmpty(LogicString))
						{
							if (LogicString.StartsWith("IF(",StringComparison.OrdinalIgnoreCase))
							{
								// IFメソッドの場合は、IF仕様チェック
								if (!CheckWholeForm(LogicString))
									return SCProcessing.ERetValue.FAILED;
							}
							else
							{
								// IFメソッド以外の場合は、論理式仕様チェック
								if (!CheckLogicForm(LogicString))
									return SCProcessing.ERetValue.FAILED;
							}
							// Only non-empty parts are counted; "if(,,)" has none and fails below.
							nUnprocessedElementCount++;
						}
						break;
					case 1:
						TrueString = IfMethodString.Substring(CalculationStart, nIfMethodStringCounter - CalculationStart);
						if (!String.IsNullOrEmpty(TrueString))
						{
							if (TrueString.StartsWith("IF(",StringComparison.OrdinalIgnoreCase))
							{
								// IFメソッドの場合は、IF仕様チェック
								if (!CheckWholeForm(TrueString))
									return SCProcessing.ERetValue.FAILED;
							}
							else
							{
								// IFメソッド以外の場合は、論理式仕様チェック
								if (!CheckLogicForm(TrueString))
									return SCProcessing.ERetValue.FAILED;
							}
							nUnprocessedElementCount++;
						}
						break;
					case 2:
						FalseString = IfMethodString.Substring(CalculationStart, nIfMethodStringCounter - CalculationStart);
						if (!String.IsNullOrEmpty(FalseString))
						{
							if (FalseString.StartsWith("IF(",StringComparison.OrdinalIgnoreCase))
							{
								// IFメソッドの場合は、IF仕様チェック
								if (!CheckWholeForm(FalseString))
									return SCProcessing.ERetValue.FAILED;
							}
							else
							{
								// IFメソッド以外の場合は、論理式仕様チェック
								if (!CheckLogicForm(FalseString))
									return SCProcessing.ERetValue.FAILED;
							}
							nUnprocessedElementCount++;
						}
						break;
					default:
						break;
				}
			}

			if (nUnprocessedElementCount == 0)
			{
				return SCProcessing.ERetValue.FAILED;
			}
			else if (IfMethodString.Length < nIfMethodStringCounter)
			{
				// The index passes the end only when no closing ')' was found, since the last part
				// then ran to the end and the loop still added one, e.g. "if(3,4,5".
				return SCProcessing.ERetValue.FAILED;
			}

			// After the third part the loop's increment has moved past the closing ')', so
			// RetString holds only the trailing text; "if(3,4,5)" gives an empty string.
			RetString = IfMethodString.Substring(nIfMethodStringCounter, IfMethodString.Length - nIfMethodStringCounter);

			return eRetValue;
		}

		#endregion メソッド


		#region 注意
		// 以降にメソッドの追加を行ってはならない
		// メソッドを追加したい時は以下に追加する
		#endregion 注意

		#region 公開メソッド

		/// <summary>
		/// 論理式の仕様チェック
		/// </summary>
		/// <param name="UpperStr">チェック文</param>
		/// <returns>チェック結果値(true:正常　false:エラー)</returns>
		static public bool CheckLogicForm(string UpperStr)
		{
			// チェック
			int nLength = UpperStr.Length;
			// Validates a condition or branch text character by character after upper-casing:
			// quoted literals, RCn/SDn references with at least one digit, numbers with at most
			// one '.', operators judged by CheckOperator, and parenthesised groups checked
			// recursively. Any other character, including a ')' outside a group, a comma or the
			// letters of IF, fails; an empty string passes.
			UpperStr = UpperStr.ToUpper();
			bool fCheckResult = true;	// チェック結果
			// チェック処理
			int nNumberCount;
			int nCount = 0;
			for (; fCheckResult && nCount < nLength; nCount++)
			{
				switch (UpperStr[nCount])
				{
					// 文字列の場合
					case '"':
					{
						// 文字列はチェックせずスキップ
						int nStringEnd;
						string RetBuff;
						// An unclosed literal fails; otherwise the index moves to the literal's
						// end and the loop continues after it.
						fCheckResult = SCProcessing.GetString(UpperStr, nCount, out nStringEnd, out RetBuff);
						if (fCheckResult)
						{
							nCount = nStringEnd;
						}
						break;
					}

					// 抽出列の場合
					case 'R':
					case 'S':
					{
						// 抽出列かどうか判定
						if (nCount >= nLength - 1 || 
							('R' != UpperStr[nCount] 
							 || 'C' != UpperStr[nCount + 1])
							&& ('S' != UpperStr[nCount] 
							 || 'D' != UpperStr[nCount + 1]))
						{
							// R or S must start "RC" or "SD" and may not be the last character, so
							// "SC1" or a trailing R fails.
							fCheckResult = false;
							break;
						}
						
						bool fNumber = false;

						// Skip the two letters; at least one digit must follow: "RC6" passes,
						// "RC+34" and "RCRC3+4" fail.
						nCount += 2;

						// 抽出列の場合
						for (; fCheckResult && nCount < nLength; nCount++)
						{
							if (fCheckResult && Char.IsDigit(UpperStr[nCount]))
							{
								fNumber = true;
								continue;
							}
							else
							{
								// Step back so the outer loop's increment visits the character
								// after the digits.
								nCount--;
								break;
							}
						}
						fCheckResult = fNumber;
						break;
					}

					// 左括弧の場合
					case '(':
					{
						// An opening '(' must start the text or follow an operator or another '(':
						// "5(RC4+4)" and "(5)(RC4+4)" fail.
						if (0 != nCount)
						{
							// 左括弧の前の文字をチェック
							if (-1 == "+-*/<>=(".IndexOf(UpperStr[nCount - 1]))
							{
								fCheckResult = false;
								break;
							}
						}
						// 左括弧のスタートを保存しておく
						int nStartIndex = nCount;
						// Stays false if the group is never closed, as in "5)=(RC4+4))(("; a
						// closed group's contents are checked recursively and the index is left on
						// its ')', which the outer increment passes.
						fCheckResult = false;
						// 数える()の数
						int nParenthesisCount = 0;
						for (; nCount < nLength; nCount++)
						{
							if ('(' == UpperStr[nCount])
							{
								nParenthesisCount++;
							}
							else if (')' == UpperStr[nCount])
							{
								nParenthesisCount--;
							}
							//numberが0になったらストップ、計算式確認
							if (0 == nParenthesisCount)
							{
								fCheckResult = CheckLogicForm(UpperStr.Substring(nStartIndex + 1, nCount - nStartIndex - 1));
								break;
							}
						}
						break;
					}

					// 演算子の場合
					case '*':
					case '+':
					case '-':
					case '/':
					case '<':
					case '=':
					case '>':
					{
						// Operators are judged only by their neighbours, in CheckOperator.
						fCheckResult = CheckOperator(UpperStr, nCount);
						break;
					}

					// 数値の場合
					case '.':
					case '0':
					case '1':
					case '2':
					case '3':
					case '4':
					case '5':
					case '6':
					case '7':
					case '8':
					case '9':
					{
						// A number may start with '.' and contain one '.': ".123456" and "123456."
						// pass, "12.34.56" fails; the index steps back on the first other
						// character.
						nNumberCount = 0;
						for (; fCheckResult && nCount < nLength; nCount++)
						{
							if (!Char.IsDigit(UpperStr[nCount]))
							{
								if (UpperStr[nCount] == '.')
								{
									if (0 == nNumberCount)
									{
										nNumberCount++;
									}
									else
									{
										fCheckResult = false;
									}
								}
								else
								{
									nCount--;
									break;
								}
							}
						}
						break;
					}

					// それ以外はエラー
					default:
						// Spaces, commas, a stray ')' and letters other than R and S fail.
						fCheckResult = false;
						break;
				}
			}

			// チェック結果を戻す
			return fCheckResult;
		}

		/// <summary>
		/// IF文のチェック
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <returns></returns>
		static public bool CheckWholeForm(string UpperStr)
		{
			// チェック文字数
			int nLength = UpperStr.Length;
			// チェック結果
			bool fCheckResult = true;

			//大文字統一
			UpperStr = UpperStr.ToUpper();
			

			// Validates an arithmetic expression, such as an IF call or one of its parts, more
			// strictly than CheckLogicForm: the text must end in a digit or ')', letters must
			// follow an arithmetic operator or '(', comparison operators and quoted literals fail
			// at this level, and nested IF calls go through GetLogicMethod, which validates their
			// parts. The text must not be empty, because its last character is read first.
			if (!char.IsDigit(UpperStr, nLength - 1) 
				&& !(')' == UpperStr[nLength - 1]))
			{
				return false;
			}

			// チェック処理
			int nNumberCount;
			for (int nCount = 0; fCheckResult && nCount < nLength; nCount++)
			{
				if (Char.IsLetter(UpperStr[nCount]))
				{
					//1つ目より後の場合は前の一文字をチェック
					if (0 < nCount)
					{
						// '.' and digits may not precede a letter, so "5.RC6" and "55RC6" fail
						// while "5+RC6" passes.
						if (-1 == "/*-+(".IndexOf(UpperStr[nCount - 1]))
						{
							return false;
						}
					}
					// A letter cannot be the last character, as checked above, so reading nCount +
					// 1 stays inside the text.
					if (nCount - 1 < nLength 
						&& (('R' == UpperStr[nCount] && 'C' == UpperStr[nCount + 1])
						|| ('S' == UpperStr[nCount] && 'D' == UpperStr[nCount + 1])))
					{
						nCount += 1;
						// 抽出列の場合
						if (!(nCount < nLength))
						{
							return false;
						}

						for (nCount += 1; fCheckResult && nCount < nLength; nCount++)
						{
							if (!Char.IsDigit(UpperStr, nCount))
							{
								if (-1 == "/*-+()".IndexOf(UpperStr[nCount]))
								{
									return false;
								}
								else
								{
									break;
								}
							}
						}
					}
					//If文があった場合
					else if (nCount - 1 < nLength && 'I' == UpperStr[nCount] && 'F' == UpperStr[nCount + 1])
					{
						string RetLogicString, RetTrueString, RetFalseString, RetBeforeString;
						// A nested IF is split and validated by GetLogicMethod, and the index is
						// repositioned from the length of the text that follows the call.
						SCProcessing.ERetValue eRetValue = GetLogicMethod(
							UpperStr.Substring(nCount), 
							out RetLogicString, 
							out RetTrueString, 
							out RetFalseString, 
							out RetBeforeString);
						if (eRetValue != SCProcessing.ERetValue.SUCCESS)
						{
							return false;
						}
						// 他のIFが余ったならそれを取ってくる
						nCount = UpperStr.Length - RetBeforeString.Length + 1;
					}
					else
					{
						// Any letter that does not start RC, SD or IF fails.
						return false;
					}
				}
				else if ('(' == UpperStr[nCount])
				{
					// A group's '(' is checked by CheckOperator (it may not follow ')'), then its
					// contents, which must be non-empty, are validated recursively; "()" fails.
					int nBegin = nCount;
					if (0 != nCount)
					{
						// 左括弧の前の文字をチェック
						if (!CheckOperator(UpperStr, nCount))
						{
							return false;
						}
					}

					// 数える()の数
					int nNumber = 0;
					
					for (; nCount < nLength; nCount++)
					{
						if ('(' == UpperStr[nCount])
						{
							nNumber++;
						}
						else if (')' == UpperStr[nCount])
						{
							nNumber--;
						}
						//numberが0になったらストップ、計算式確認
						if (0 == nNumber)
						{
							if (nCount - nBegin - 1 <= 0 || !CheckWholeForm(UpperStr.Substring(nBegin + 1, nCount - nBegin - 1)))
							{
								return false;
							}
							break;
						}
					}
				}
				else if (-1 != "/*-+.".IndexOf(UpperStr[nCount]))
				{
					// '/', '*', '-', '+' and '.' are judged by their neighbours in CheckOperator.
					if(!CheckOperator(UpperStr, nCount))
					{
						return false;
					}
				}
				else if(Char.IsDigit(UpperStr,nCount))
				{
					// At most one '.' per number: "5555.555.55" and "5555..55555" fail.
					nNumberCount = 0;
					for (; fCheckResult && nCount < nLength; nCount++)
					{
						if (!Char.IsDigit(UpperStr, nCount))
						{
							// 小数点かどうかの判定
							if (UpperStr[nCount] == '.')
							{
								if (0 < nNumberCount)
								{
									//2つ目の小数点の場合
									return false;
								}
								nNumberCount++;
							}
							else
							{
								nCount--;
								break;
							}
						}
					}
				}
				else
				{
					// Anything else, including '<', '>', '=', a comma, a quote or a stray ')',
					// fails.
					return false;
				}
			}
			// チェック結果を戻す
			return fCheckResult;
		}

		
		/// <summary>
		/// 演算子前後の文字がOKかどうかを調べる
		/// 0文字目は±("-12")となるか(12)-13となるかどうかの意味しか持たない
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <param name="nStartIndex"></param>
		/// <returns></returns>
		private static bool CheckOperator(string UpperStr, int nStartIndex)
		{
			// Checks the characters around the symbol at nStartIndex. At index 0 only '(', '-' and
			// '+' are allowed, as a leading group or sign. Elsewhere the symbol needs at least one
			// character after it, and each symbol then has its own rule on the character before it
			// and, for '>', '=' and '.', on the one after; characters with no rule pass.
			bool Ret = true;

			if (0 == nStartIndex)
			{
				if (-1 == "(-+".IndexOf(UpperStr[nStartIndex]))
				{
					return false;
				}
				return true;
			}

			//演算子の次の文字が無い場合はNG
			if ( !(UpperStr.Length > nStartIndex + 1) )
			{
				// A symbol in last position fails, e.g. "5+6+7/" checked at 5.
				return false;
			}

			int nLength = UpperStr.Length;
			switch (UpperStr[nStartIndex])
			{
				// 演算子の場合
				case '+':
				// '+' and '-' may follow anything, because they can also be signs.
				case '-':
					break;
				// '*', '/' and '<' may not follow an operator or '(': "5**5" and "5(<5" fail,
				// "5)*5" passes.
				case '*':	// 乗算
				case '/':	// 除算
				case '<':
					//見つかった演算子の前の文字が演算子かどうか
					if (-1 != "/*-+<>=(".IndexOf(UpperStr[nStartIndex - 1]))
					{
						Ret = false;
					}
					break;
				// '>' may follow '<' to form "<>"; when at least two characters follow it, the
				// next one may not be /, *, <, > or ')'.
				case '>':
					//見つかった演算子の前の文字が演算子かどうか
					if (-1 != "/*-+>=(".IndexOf(UpperStr[nStartIndex - 1]))
					{
						Ret = false;
					}
					//見つかった演算子の次の文字が演算子かどうか
					else if (nStartIndex + 2 < nLength 
						&& -1 != "/*<>)".IndexOf(UpperStr[nStartIndex + 1]))
					{
						Ret = false;
					}
					break;
				// '=' may follow '<' or '>' to form "<=" and ">=", while "5==5" fails; when at
				// least two characters follow it, the next one may not be /, *, <, >, = or ')'.
				case '=':
					//見つかった演算子の前の文字が演算子かどうか
					if (-1 != "/*-+=(".IndexOf(UpperStr[nStartIndex - 1]))
					{
						Ret = false;
					}
					//見つかった演算子の次の文字が演算子かどうか
					if (nStartIndex + 2 < nLength 
						&& -1 != "/*<>=)".IndexOf(UpperStr[nStartIndex + 1]))
					{
						Ret = false;
					}
					break;
				// '(' may not directly follow ')': "5)(5" fails, "5((5" passes.
				case '(':
					//左括弧の前の文字が右括弧かどうかを調べる
					if (-1 != ")".IndexOf(UpperStr[nStartIndex - 1]))
					{
						Ret = false;
					}
					break;
				// ')' must follow a digit or another ')': "5+)5" fails, "55)5" and "5))5" pass.
				case ')':
					if (!char.IsDigit(UpperStr[nStartIndex - 1]) 
						&& !(')' == UpperStr[nStartIndex - 1]))
					{
						Ret = false;
					}
					break;
				// '.' must follow a digit and, when two characters follow it, precede one: "55.5"
				// passes, "5+.5" fails.
				case '.':
					//文字が不十分な場合NG
					if (!char.IsDigit(UpperStr[nStartIndex - 1]) 
						|| (nStartIndex + 2 < nLength
						&& !char.IsDigit(UpperStr[nStartIndex + 1])))
					{
						Ret = false;
					}
					break;
				case ',':
					break;
			}

			return Ret;
		}

		/// <summary>
		/// ifメソッド に設定された数を返す
		/// </summary>
		public int IfMethodCount
		{
			// Counts the IF calls registered by the last MethodAnalysis, nested calls included,
			// since they share the table.
			get { return this.m_IfMethodList.Keys.Count; }
		}


		/// <summary>
		/// 逆ポーランド記法に変換
		/// </summary>
		/// <param name="argCalculationFormula"></param>
		/// <param name="cRPNInfoList"></param>
		/// <returns></returns>
		private SCProcessing.ERetValue MethodAnalysis
			(string argCalculationFormula,List<SCProcessing.CElementInfo> cRPNInfoList)
		{
			// Converts a formula into postfix elements in cRPNInfoList using an operator stack.
			// The normalised formula is wrapped in "(...)" so the final ')' empties the stack.
			// Operands collect in OrgValue and become elements through GetCRPNInfo when an
			// operator or ')' ends them; '*' and '/' bind tighter than '+' and '-', and
			// comparisons weakest, so "5+6*4" becomes 5 6 4 * + and evaluates to 29. IF calls
			// become single IF elements whose parts are converted recursively into m_IfMethodList.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;
			//パースしたリストを作成
			cRPNInfoList.Clear();

			//式の値をスタックにいれていく
			StringBuilder CalculationFormula = new StringBuilder();
			// strCalculationFormula stays unchanged while CalculationFormula is consumed from the
			// front; nBracketCount is kept equal to the position of CalculationFormula[0] in
			// strCalculationFormula, so strCalculationFormula[nBracketCount - 1] is the character
			// before the current one.
			string strCalculationFormula = "(" + AdjustCalculationFormula(argCalculationFormula) + ")";
			CalculationFormula.Append(strCalculationFormula);
			
			StringBuilder OrgValue = new StringBuilder();
			Stack<SCProcessing.CElementInfo> Operator = new Stack<SCProcessing.CElementInfo>();
			SCProcessing.CElementInfo cClauseaInfo;

			int nBracketCount = 0;

			//逆ポーランド記法に直す作業
			while(0 < CalculationFormula.Length)
			{
				// Each pass looks at the first character; after the switch it is removed and
				// nBracketCount advances, except where a branch consumes more characters itself.
				char PopValue = CalculationFormula[0]; 
				switch (PopValue)
				{
					case '.':
					case '0':
					case '1':
					case '2':
					case '3':
					case '4':
					case '5':
					case '6':
					case '7':
					case '8':
					case '9':
						// Digits and '.' extend the pending operand, which GetCRPNInfo later
						// parses as a double or as the number of a reference.
						OrgValue.Append(PopValue);
						break;
					case 'C':
					case 'c':
					case 'R':
					case 'r':
					case 'S':
					case 's':
					case 'D':
					case 'd':
						//大文字にして保存
						OrgValue.Append(char.ToUpper(PopValue));
						break;
					//IF文チェック
					case 'I':
					case 'i':
						if (1 < CalculationFormula.Length 
							&& ('F' == CalculationFormula[1] || 'f' == CalculationFormula[1]))
						{
							string RetLogicString, RetTrueString, RetFalseString, RetBeforeString;
							// GetLogicMethod gets the whole remaining text starting at IF; each
							// part is then bracketed by AddParenthesisForIfMethod and converted by
							// a recursive call into its own list.
							eRetValue = GetLogicMethod(
								CalculationFormula.ToString()
								, out RetLogicString
								, out RetTrueString
								, out RetFalseString
								, out RetBeforeString);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}

							CIfMethodCalculation cIfMethodCalculation = new CIfMethodCalculation();

							// Recursive calls share m_IfMethodList and m_nIFMethodID, so IF calls
							// nested in the parts are registered before this one.
							RetLogicString = this.AddParenthesisForIfMethod(RetLogicString);

							eRetValue =
								this.MethodAnalysis(
								RetLogicString
								, cIfMethodCalculation.LogicMethod
								);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}

							RetTrueString = this.AddParenthesisForIfMethod(RetTrueString);

							eRetValue = this.MethodAnalysis(
								RetTrueString
								, cIfMethodCalculation.TrueMethod);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}

							RetFalseString = this.AddParenthesisForIfMethod(RetFalseString);

							eRetValue = this.MethodAnalysis(
								RetFalseString
								, cIfMethodCalculation.FalseMethod
								);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}

							// This call takes the ID current after its parts were converted, and
							// the counter is incremented as it is stored, so IDs stay unique
							// across nesting: in "if(1,if(2,3,4),5)" the inner call is stored
							// under 0 and the outer under 1.
							cClauseaInfo = new SCProcessing.CElementInfo();
							cClauseaInfo.CalculationType = SCProcessing.ECalculationType.IF;
							cClauseaInfo.Index = this.m_nIFMethodID;
							cRPNInfoList.Add(cClauseaInfo);

							this.m_IfMethodList.Add(this.m_nIFMethodID++, cIfMethodCalculation);

							// 他のIFが余ったならそれを取ってくる
							nBracketCount += CalculationFormula.Length - RetBeforeString.Length - 1;
							// Work resumes with the text after the call's ')'; nBracketCount was
							// advanced by the consumed length (minus one, plus one below), and the
							// pending operand is cleared.
							CalculationFormula = new StringBuilder(RetBeforeString);
							OrgValue.Length = 0;
							nBracketCount++;
							// continue skips the shared remove-and-advance at the bottom, because
							// the text has already been replaced.
							continue;
						}
						break;
					//最初に出てくる+-文字の場合は特別処理
					//演算子の場合
					case '+':
					case '-':
						if ('(' == strCalculationFormula[nBracketCount] 
							&& 0 < Operator.Count)
						{
							cClauseaInfo = Operator.Peek();
							//×と÷の場合
							if (cClauseaInfo.CalculationType == SCProcessing.ECalculationType.OPERATOR 
								&& (cClauseaInfo.Operator == SCProcessing.EOperator.TIMES 
								|| cClauseaInfo.Operator == SCProcessing.EOperator.DIVID))
							{
								if (1 == OrgValue.Length 
									&& ("+"[0] == OrgValue[0] || "-"[0] == OrgValue[0]))
								{
									if (PopValue == OrgValue[0])
									{
										OrgValue[0] = "+"[0];
									}
									else
									{
										OrgValue[0] = "+"[0];
									}
								}
								else
								{
									OrgValue[0] = PopValue;
								}

								if("-"[0]==OrgValue[0])
								{
									//全体を-1倍にする
									cClauseaInfo = new SCProcessing.CElementInfo();
									cClauseaInfo.CalculationType = SCProcessing.ECalculationType.NUMBER;
									cClauseaInfo.Value = -1;
									cRPNInfoList.Add(cClauseaInfo);
									//スタックの一番上がこれ
									cRPNInfoList.Add(Operator.Pop());
									//積算処理のロジックを架空で入れさせる
									cClauseaInfo = new SCProcessing.CElementInfo();
									cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
									cClauseaInfo.Operator = SCProcessing.EOperator.TIMES;
									Operator.Push(cClauseaInfo);
								}
								OrgValue.Length = 0;
								break;
							}
						}

						// A sign at position 1, right after the wrapping '(', starts the next
						// operand instead of acting as an operator: in "(-5)" the operand becomes
						// "-5", and "-RC1" becomes a negated reference.
						if (1 == nBracketCount 
							|| !(1 != OrgValue.Length 
							|| !("+"[0] == OrgValue[0] || "-"[0] == OrgValue[0])))
						{
							//もう使えないのでどちらかだけを残す
							if (1 == OrgValue.Length 
								&& ("+"[0] == OrgValue[0] || "-"[0] == OrgValue[0]))
							{
								if (PopValue == OrgValue[0])
								{
									OrgValue[0] = "+"[0];
								}
								else
								{
									OrgValue[0] = "+"[0];
								}
							}
							else
							{
								//符号として保持する
								OrgValue.Append(PopValue);
							}

							break;
						}

						// A pending operand is finished before the sign is treated; an operand
						// GetCRPNInfo cannot parse fails the analysis.
						if (0 < OrgValue.Length)
						{
							if (GetCRPNInfo(OrgValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
							{
								cRPNInfoList.Add(cClauseaInfo);
							}
							else
							{
								return SCProcessing.ERetValue.FAILED;
							}
						}
						OrgValue.Length = 0;
						//スタックからは何も取り出さずにそのまま使うことも
						//スタックが空になっていたら、そのまま詰込む
						//括弧()が前にあったら、それはそのまま積み込む
						if (0 < Operator.Count
							&& ("*"[0] == strCalculationFormula[nBracketCount - 1] 
							|| "/"[0] == strCalculationFormula[nBracketCount - 1] 
							|| '(' == strCalculationFormula[nBracketCount - 1]))
						{
							// After '*', '/' or '(' the sign is unary and starts the next operand:
							// in "(7*-1)" the operand is "-1", giving 7 -1 * = -7.
							OrgValue.Append(PopValue);
						}
						else
						{
							// As a binary operator, '+' or '-' first moves every operator above
							// the nearest '(' to the output, which evaluates left to right and
							// lets pending '*' and '/' finish first: "5-6+7" becomes 5 6 - 7 +,
							// which is 6.
							while (0 < Operator.Count)
							{
								cClauseaInfo = Operator.Peek();
								//最初に出てくる演算子がﾌﾟﾗｽかマイナスならそのまま詰む
								if (cClauseaInfo.CalculationType == SCProcessing.ECalculationType.STRING 
									&& "(" == cClauseaInfo.Calculation)
								{
									break;
								}
								cRPNInfoList.Add(Operator.Pop());
							}

							if (GetCRPNInfo(PopValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
							{
								Operator.Push(cClauseaInfo);
							}
						}
						break;
					case '*':	// 乗算
					case '/':	// 除算
						// A pending operand, such as "8" in "8/4", goes to the output before the
						// operator is handled.
						if (0 < OrgValue.Length)
						{
							if (GetCRPNInfo(OrgValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
							{
								cRPNInfoList.Add(cClauseaInfo);
							}
						}
						OrgValue.Length = 0;
						//スタックからは何も取り出さずにそのまま使ってよい
						//スタックのトップが×か÷ならそのまま詰む
						if (0 < Operator.Count)
						{
							// Only one '*' or '/' on top moves to the output before this one is
							// pushed, keeping left-to-right order for chains: "8/4*2" becomes 8 4
							// / 2 *, which is 4.
							cClauseaInfo = Operator.Peek();
							if (cClauseaInfo.CalculationType == SCProcessing.ECalculationType.OPERATOR 
								&& (SCProcessing.EOperator.TIMES == cClauseaInfo.Operator 
								|| SCProcessing.EOperator.DIVID == cClauseaInfo.Operator))
							{
								cRPNInfoList.Add(Operator.Pop());
							}
						}

						if (GetCRPNInfo(PopValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
						{
							Operator.Push(cClauseaInfo);
						}
						break;
					case '(':
						// '(' goes on the operator stack as a STRING marker at which the loops of
						// the other branches stop.
						if (GetCRPNInfo(PopValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
						{
							Operator.Push(cClauseaInfo);
						}
						break;
					//戻り記号の処理
					case ')':
						// The pending operand is pushed onto the operator stack and at once popped
						// to the output by the loop below, ahead of the operators inside the
						// group.
						if (0 < OrgValue.Length)
						{
							if (GetCRPNInfo(OrgValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
							{
								Operator.Push(cClauseaInfo);
							}
						}
						OrgValue.Length = 0;
						//(が見つかる、もしくはスタックが無くなるまで続ける
						while (0 < Operator.Count)
						{
							// Operators move to the output until the matching '(' marker, which is
							// discarded.
							cClauseaInfo = Operator.Peek();
							//最初に出てくるが(ならそれは括弧の終わりなのでパスする
							if (cClauseaInfo.CalculationType == SCProcessing.ECalculationType.STRING 
								&& "(" == cClauseaInfo.Calculation)
							{
								Operator.Pop();
								break;
							}
							else
							{
								cRPNInfoList.Add(Operator.Pop());
							}
						}
						break;
					// Comparisons have the lowest precedence: everything above the nearest '('
					// goes to the output first. The pending operand in OrgValue is not flushed
					// here, so operands beside a comparison need their own parentheses, which
					// AddParenthesisForIfMethod adds to IF parts.
					case '<':
					case '=':
					case '>':
						//(が見つかるまでスタックの演算子を詰む
						while (0 < Operator.Count)
						{
							cClauseaInfo = Operator.Peek();
							if (cClauseaInfo.CalculationType == SCProcessing.ECalculationType.STRING 
								&& "(" == cClauseaInfo.Calculation)
							{
								break;
							}
							cRPNInfoList.Add(Operator.Pop());
						}

						//次に<>=など入ったら2文字使って処理
						if (1 < CalculationFormula.Length 
							&& ('<' == CalculationFormula[1] || '>' == CalculationFormula[1] 
							|| '=' == CalculationFormula[1]))
						{
							// Two comparison characters are parsed together: "<>", "<=" and ">="
							// are valid, while "==" or "=<" make GetCRPNInfo fail and the analysis
							// returns FAILED. The extra character is removed here and the bottom
							// of the loop removes the first.
							string RawCalculation = CalculationFormula[0].ToString() 
								+ CalculationFormula[1].ToString();

							if (GetCRPNInfo(RawCalculation, out cClauseaInfo) 
								== SCProcessing.ERetValue.SUCCESS)
							{
								Operator.Push(cClauseaInfo);
								//１文字ぶん削る
								CalculationFormula = CalculationFormula.Remove(0, 1);
								nBracketCount++;
							}
							else
							{
								return SCProcessing.ERetValue.FAILED;
							}
						}
						else
						{
							if (GetCRPNInfo(PopValue.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
							{
								Operator.Push(cClauseaInfo);
							}
						}
						break;
					case '"':
						// A quoted literal is consumed whole: GetString gives its end index, the
						// literal with its quotes goes to GetCRPNInfo, and StringEnd characters
						// are removed here plus one at the bottom. An unclosed quote takes the
						// rest of the formula.
						StringBuilder rawBuff = new StringBuilder();
						int StringEnd;
						String RetBuff;
						if (SCProcessing.GetString(
							  CalculationFormula.ToString()
							, 0
							, out StringEnd
							, out RetBuff))
						{
							rawBuff.Append(CalculationFormula.ToString().Substring(0, StringEnd + 1));
						}
						else
						{
							rawBuff = CalculationFormula;
							StringEnd=CalculationFormula.Length -1 ;
						}
						nBracketCount += StringEnd;


						if (GetCRPNInfo(rawBuff.ToString(), out cClauseaInfo) == SCProcessing.ERetValue.SUCCESS)
						{
							cRPNInfoList.Add(cClauseaInfo);
						}
						else
						{
							return SCProcessing.ERetValue.FAILED;
						}

						if (0 < rawBuff.Length)
						{
							CalculationFormula = CalculationFormula.Remove(0, rawBuff.Length - 1);
						}
						break;
					// Spaces inside the text are passed over.
					case ' ':
						break;
					default:
						// Any other character, such as a comma or an unsupported letter, fails the
						// analysis.
						return SCProcessing.ERetValue.FAILED;
				}

				CalculationFormula = CalculationFormula.Remove(0, 1);
				nBracketCount++;
			}

			return eRetValue;
		}

		/// <summary>
		/// ソース数、作成列数の範囲内かどうか
		/// </summary>
		/// <param name="nSourceNum"></param>
		/// <param name="nCreateNum"></param>
		/// <param name="nProcessCount"></param>
		/// <returns></returns>
		public bool IsWithinSoureAndCreateColumn(int nSourceNum,int nCreateNum,int nProcessCount)
		{
			// Checks the references of the last analysed formula against column counts: an RC
			// index must lie in 0..nSourceNum-1, an SD index may not exceed nCreateNum, and SD0
			// (MYSELF) fails when nProcessCount is 0; e.g. "RC3" has Index 2 and fails for
			// nSourceNum 2. The loop reads m_cElementInfo, while IF parts are kept in
			// m_IfMethodList.
			bool Ret = true;
			//解析結果を確認
			foreach (SCProcessing.CElementInfo cClauseInfo in this.m_cElementInfo)
			{
				if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.RC )
				{
					if (nSourceNum <= cClauseInfo.Index || cClauseInfo.Index<0)
					{
						Ret = false;
						break;
					}
				}
				else if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
				{
					if (nCreateNum < cClauseInfo.Index )
					{
						Ret = false;
						break;
					}
				}
				else if (
					cClauseInfo.CalculationType == SCProcessing.ECalculationType.MYSELF  
					&& nProcessCount == 0)
				{
					Ret = false;
					break;
				}
				
			}

			return Ret;

		}

		/// <summary>
		/// 計算式から使用されている作成IDを調べる
		/// </summary>
		/// <param name="argCalculationFormula"></param>
		/// <param name="UsedCreateIndexList"></param>
		/// <returns>作成IDを使用している場合true</returns>
		public bool IsUseCreateID(
			string argCalculationFormula
			, out List<int> UsedCreateIndexList
			)
		{
			// Re-analyses the given formula, replacing this object's analysed state, then collects
			// the distinct 0-based SD indices from the main list and from all three lists of every
			// IF call; SD0 is MYSELF and is not collected. "SD3+if(1,SD3,SD5)" gives [2, 4] and
			// true.
			UsedCreateIndexList = new List<int>();
			// IFメソッドもこの関数で処理解析する
			this.MethodAnalysis(argCalculationFormula);

			//解析結果から作成IDを集める
			foreach (SCProcessing.CElementInfo cClauseInfo in this.m_cElementInfo)
			{
				if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
				{
					if (!UsedCreateIndexList.Contains(cClauseInfo.Index))
					{
						UsedCreateIndexList.Add(cClauseInfo.Index);
					}
				}
			}

			//IF文の計算内容からもIDを得る
			foreach (CIfMethodCalculation cIfMethodCalculation in this.m_IfMethodList.Values)
			{
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.LogicMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						if (!UsedCreateIndexList.Contains(cClauseInfo.Index))
						{
							UsedCreateIndexList.Add(cClauseInfo.Index);
						}
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.TrueMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						if (!UsedCreateIndexList.Contains(cClauseInfo.Index))
						{
							UsedCreateIndexList.Add(cClauseInfo.Index);
						}
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.FalseMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						if (!UsedCreateIndexList.Contains(cClauseInfo.Index))
						{
							UsedCreateIndexList.Add(cClauseInfo.Index);
						}
					}
				}
			}

			bool Ret = false;
			if (0 < UsedCreateIndexList.Count)
			{
				Ret = true;
			}

			return Ret;
		}

		/// <summary>
		/// 削除列データから計算式に影響がないかどうかを調査し、影響があった場合は補正する
		/// </summary>
		/// <param name="argCalculationFormula"></param>
		/// <param name="DeleteCreateIndexList"></param>
		public string AdjustDeleteCreateColumn(
			string argCalculationFormula
			, List<int> DeleteCreateIndexList
			)
		{
			// Renumbers SD references in the formula text after created columns are deleted: each
			// used index is lowered by the number of deleted indices below it. With "SD3+SD5" and
			// deletions {0, 3}, index 2 has one smaller deletion, so SD3 becomes SD2, and index 4
			// has two, so SD5 becomes SD3, giving "SD2+SD3". The formula is re-analysed first,
			// replacing this object's analysed state.
			this.MethodAnalysis(argCalculationFormula);

			// Duplicates are kept on purpose: each pass renames one occurrence, so a reference
			// used twice needs two passes.
			List<int> UsedCreateIndexList = new List<int>();
			//解析結果から作成IDを集める
			foreach (SCProcessing.CElementInfo cClauseInfo in this.m_cElementInfo)
			{
				if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
				{
					UsedCreateIndexList.Add(cClauseInfo.Index);
				}
			}

			//IF文の計算内容からもIDを得る
			foreach (CIfMethodCalculation cIfMethodCalculation in this.m_IfMethodList.Values)
			{
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.LogicMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						UsedCreateIndexList.Add(cClauseInfo.Index);
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.TrueMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						UsedCreateIndexList.Add(cClauseInfo.Index);
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.FalseMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						UsedCreateIndexList.Add(cClauseInfo.Index);
					}
				}
			}

			// Ascending order matters: a renamed reference always gets a smaller number, so it
			// never matches a search string used in a later pass.
			UsedCreateIndexList.Sort();
			StringBuilder Ret = new StringBuilder(argCalculationFormula);

			//削除リストにあるものより作成列の方が後の場合は-1補正
			foreach (int nIndex in UsedCreateIndexList)
			{
				int nCount = 0;
				//１つづつ引いて何個移動すればよいかを数える
				foreach (int nDeleteCreateIndex in DeleteCreateIndexList)
				{
					// Deleted indices equal to nIndex are not counted; only deletions before the
					// referenced column shift it.
					if (nDeleteCreateIndex < nIndex)
					{
						nCount++;
					}
				}

				//移動するものがある場合は、文字列を検索する
				if (0 < nCount)
				{
					string str;
					str = "SD" + (nIndex + 1).ToString();
					// The text is searched for the 1-based form, e.g. Index 4 is looked up as SD5;
					// if SCProcessing.IndexOfString finds nothing, the reference is left as it is.
					int nNewIndex = SCProcessing.IndexOfString(Ret.ToString(), str);
					if (0 > nNewIndex)
					{
						continue;
					}
					Ret.Remove(nNewIndex, str.Length);

					//数字の補正
					Ret.Insert(nNewIndex, "SD" + (nIndex + 1 - nCount).ToString());
				}
			}
			return Ret.ToString();
		}

		/// <summary>
		/// スレッドで処理できるかどうか
		/// </summary>
		/// <returns></returns>
		public bool CanThread()
		{
			// Returns false as soon as an SD reference appears in the main list or in any IF list,
			// and true otherwise; RC and SD0 (MYSELF) references do not affect the result. It
			// reads the state left by the last MethodAnalysis.
			foreach (SCProcessing.CElementInfo cClauseInfo in this.m_cElementInfo)
			{
				if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
				{
					return false;
				}
			}

			//IF文の計算内容も調べる
			foreach (CIfMethodCalculation cIfMethodCalculation in this.m_IfMethodList.Values)
			{
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.LogicMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						return false;
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.TrueMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						return false;
					}
				}
				foreach (SCProcessing.CElementInfo cClauseInfo in cIfMethodCalculation.FalseMethod)
				{
					if (cClauseInfo.CalculationType == SCProcessing.ECalculationType.SD)
					{
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// set public function
		/// </summary>
		/// <param name="argCalculationFormula"></param>
		/// <returns></returns>
		public SCProcessing.ERetValue MethodAnalysis(string argCalculationFormula)
		{
			// Resets the element list, the IF table and the ID counter before converting, so IDs
			// restart at 0 and no IF entries of an earlier formula remain; this must run before
			// Processing, IsWithinSoureAndCreateColumn and CanThread.
			this.m_cElementInfo.Clear();
			this.m_IfMethodList.Clear();
			this.m_nIFMethodID = 0;
			return this.MethodAnalysis(argCalculationFormula, this.m_cElementInfo);
		}

		/// <summary>
		/// 計算
		/// </summary>
		/// <param name="cExecuteInfo"></param>
		/// <param name="Value"></param>
		/// <param name="RetValue"></param>
		/// <returns></returns>
		public SCProcessing.ERetValue Processing(
			  CExecuteInfo cExecuteInfo
			, string Value
			, out string RetValue
			)
		{
			// Evaluates the last analysed formula for one row: RC and SD values come from
			// cExecuteInfo and need in-range indices, SD0 takes Value, IF elements go to
			// ProcessingOfIfMethod, and the value left on top of the stack is returned as text,
			// e.g. "11" for "5+6". Any exception, such as a Pop on an empty stack, ends in FAILED.
			SCProcessing.ERetValue eRetValue = SCProcessing.ERetValue.SUCCESS;

			Stack<CStackValue> StackValue = new Stack<CStackValue>();
			RetValue = string.Empty;

			int nCount;

			try
			{
				//返還情報に従って計算を行う
				for (nCount = 0; nCount < this.m_cElementInfo.Count; nCount++)
				{
					SCProcessing.CElementInfo cElementInfo = this.m_cElementInfo[nCount];

					CStackValue cStackValue;
					string OrgValue;
					switch (cElementInfo.CalculationType)
					{
						case SCProcessing.ECalculationType.RC: //読み込み
						case SCProcessing.ECalculationType.SD: //作成
						case SCProcessing.ECalculationType.MYSELF: //自分自身
							if (SCProcessing.ECalculationType.MYSELF == cElementInfo.CalculationType) //自分自身
							{
								OrgValue = Value;
							}else if (SCProcessing.ECalculationType.RC == cElementInfo.CalculationType )
							{
								//0～列数-1
								if (0 <= cElementInfo.Index && cElementInfo.Index < cExecuteInfo.ResouceColumn.Count)
								{
									//読み込み
									OrgValue = cExecuteInfo.ResouceColumn[cElementInfo.Index];
								}
								else
								{
									// An RC index outside 0..ResouceColumn.Count-1 fails with
									// FAILED instead of throwing.
									return SCProcessing.ERetValue.FAILED;
								}
							}
							else
							{
								if (0 <= cElementInfo.Index && cElementInfo.Index < cExecuteInfo.CreateColumn.Length)
								{
									//作成
									OrgValue = cExecuteInfo.CreateColumn[cElementInfo.Index];
								}
								else
								{
									// An SD index must lie within CreateColumn; SD0 does not come
									// here because it is MYSELF.
									return SCProcessing.ERetValue.FAILED;
								}
							}

							// An empty column becomes an empty STRING, which Calculation treats as
							// 0; non-empty text must be numeric, otherwise Processing returns
							// NO_NUMERIC, as for "100+RC2" when that column holds text.
							if (String.IsNullOrEmpty(OrgValue))
							{
								//nullコンストラクタとせざるを得ない
								cStackValue = new CStackValue(OrgValue);
							}
							else
							{
								eRetValue = StringToDouble(OrgValue, out cStackValue);
								if (SCProcessing.ERetValue.SUCCESS != eRetValue)
								{
									return eRetValue;
								}

								// Minus negates the parsed number, so "-RC1" on a column holding 5
								// yields -5.
								if (cElementInfo.Minus)
								{
									cStackValue.Value = cStackValue.Value * -1;
								}
							}

							StackValue.Push(cStackValue);
							break;
						case SCProcessing.ECalculationType.IF:
							eRetValue = this.ProcessingOfIfMethod(cExecuteInfo, Value, this.m_IfMethodList[cElementInfo.Index], out cStackValue);
							if (eRetValue != SCProcessing.ERetValue.SUCCESS)
							{
								return eRetValue;
							}
							StackValue.Push(cStackValue);
							break;
						// With exactly one value on the stack, a MINUS negates that value in place
						// and a LAST leaves it alone; every other case goes to Calculation, which
						// takes two values.
						case SCProcessing.ECalculationType.OPERATOR: //演算
							//比較処理で論理になったものをそのまま残す("FALSE"等)
							if ((1 == StackValue.Count) 
								&& (SCProcessing.EOperator.LAST == cElementInfo.Operator 
								|| SCProcessing.EOperator.MINUS == cElementInfo.Operator))
							{
								//演算が-記号の場合はマイナスとして残す
								if (SCProcessing.EOperator.MINUS == cElementInfo.Operator)
								{
									cStackValue = StackValue.Pop();
									cStackValue.Value = cStackValue.Value * -1;
									StackValue.Push(cStackValue);
								}
							}
							else
							{
								eRetValue = this.Calculation(cElementInfo, StackValue);
								if (SCProcessing.ERetValue.SUCCESS != eRetValue)
								{
									return eRetValue;
								}
							}
							break;
						case SCProcessing.ECalculationType.NUMBER: //値
							StackValue.Push(new CStackValue(cElementInfo.Value));
							break;

						// A quoted literal in the main list fails the whole evaluation; literals
						// can be returned only from IF parts, where LogicProcessing accepts them.
						case SCProcessing.ECalculationType.STRING: //文字
							//文字だけの場合はありえないはずだが、
							//ふざけて"abc"だけと関数内で指定する人が出てくる可能性あり
							return SCProcessing.ERetValue.FAILED;
					}
				}

				if (0 < StackValue.Count)
				{
					// Peek reads the final value without removing it; numbers are formatted with
					// Double.ToString in the current culture, so ".123+123." gives 123.123.
					CStackValue cStackValue = StackValue.Peek();

					switch (cStackValue.CalculationType)
					{
						case SCProcessing.ECalculationType.NUMBER:
							RetValue = cStackValue.Value.ToString();
							break;
						case SCProcessing.ECalculationType.STRING:
							RetValue = cStackValue.ValueString;
							break;
						default:
							eRetValue = SCProcessing.ERetValue.FAILED;
							break;
					}
				}
				else
				{
					// An empty element list leaves nothing to return and fails.
					eRetValue = SCProcessing.ERetValue.FAILED;
				}

				//戻り値を返す

				return eRetValue;
			}
			catch
			{
				// Any exception from evaluation, including an unknown IF key or an index
				// LogicProcessing does not check, becomes FAILED.
				return SCProcessing.ERetValue.FAILED;
			}
			finally
			{
			}
		}

		#region デバッグ時に呼び出すメソッド

		/// <summary>
		/// CCalculationのテストを行う
		/// </summary>
		/// <param name="debugString"></param>
		public void Debug_TestMethod(
			  StringBuilder debugString
			)
		{
			// Runs the test helpers in turn, each under a heading, then the CStackValue operator
			// tests; only mismatches add detail lines, so headings alone mean all checks matched.
			debugString.AppendLine();
			debugString.Append(">>>>" + MethodBase.GetCurrentMethod().DeclaringType);
			debugString.AppendLine();

			debugString.AppendLine();
			debugString.Append("Calculation");
			debugString.AppendLine();
			this.Debug_TestMethodOfCalculation(debugString);

			debugString.AppendLine();
			debugString.Append("CompareCalculation");
			debugString.AppendLine();
			this.Debug_TestMethodOfCompareCalculation(debugString);

			debugString.AppendLine();
			debugString.Append("StringToDouble");
			debugString.AppendLine();
			this.Debug_TestMethodOfStringToDouble(debugString);

			debugString.AppendLine();
			debugString.Append("ConvertDoubleValue");
			debugString.AppendLine();
			this.Debug_TestMethodOfConvertDoubleValue(debugString);

			debugString.AppendLine();
			debugString.Append("GetCRPNInfo");
			debugString.AppendLine();
			this.Debug_TestMethodOfGetCRPNInfo(debugString);


			debugString.AppendLine();
			debugString.Append("AdjustCalculationFormula");
			debugString.AppendLine();
			this.Debug_TestMethodOfAdjustCalculationFormula(debugString);



			debugString.AppendLine();
			debugString.Append("CheckOperator");
			debugString.AppendLine();
			this.Debug_TestMethodOfCheckOperator(debugString);

			debugString.AppendLine();
			debugString.Append("CheckWholeForm");
			debugString.AppendLine();
			this.Debug_TestMethodOfCheckWholeForm(debugString);

			debugString.AppendLine();
			debugString.Append("GetLogicMethod");
			debugString.AppendLine();
			this.Debug_TestMethodOfGetLogicMethod(debugString);

			debugString.AppendLine();
			debugString.Append("CheckLogicForm");
			debugString.AppendLine();
			this.Debug_TestMethodOfCheckLogicForm(debugString);

			debugString.AppendLine();
			debugString.Append("Processing");
			debugString.AppendLine();
			this.Debug_TestMethodOfProcessing(debugString);

			CStackValue cStackValue = new CStackValue();
			cStackValue.Debug_TestMethod(debugString);
			debugString.AppendLine();
			debugString.Append("<<<<" + MethodBase.GetCurrentMethod().DeclaringType);
			debugString.AppendLine();

		}

		/// <summary>
		/// Processing のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfProcessing(
			  StringBuilder debugString
			)
		{
			// Each case analyses a formula, evaluates it against the test row from
			// SCProcessing.Debug_GetCExecuteInfo with the given Value, and compares status and
			// text; the row's column contents are defined there.
			CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();
			
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5+6", SCProcessing.ERetValue.SUCCESS, "11", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5*6", SCProcessing.ERetValue.SUCCESS, "30", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5+6*4", SCProcessing.ERetValue.SUCCESS, "29", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "(5+6)*4", SCProcessing.ERetValue.SUCCESS, "44", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "(5+3)*(4+4)/(1+1)", SCProcessing.ERetValue.SUCCESS, "32", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", ".123+123.", SCProcessing.ERetValue.SUCCESS, "123.123", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5+-6", SCProcessing.ERetValue.SUCCESS, "-1", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5+(-6--8)", SCProcessing.ERetValue.SUCCESS, "7", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "7*-1", SCProcessing.ERetValue.SUCCESS, "-7", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "7--1", SCProcessing.ERetValue.SUCCESS, "8", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "5+RC8", SCProcessing.ERetValue.SUCCESS, "12", debugString);
			
			// SD0 reads Value, so "5+SD0" with Value "10" gives 15.
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "5+SD0", SCProcessing.ERetValue.SUCCESS, "15", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "RC8*0*SD0", SCProcessing.ERetValue.SUCCESS, "0", debugString);
			
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "", "if(0<RC8,RC2,RC1)", SCProcessing.ERetValue.SUCCESS, "T002", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "if(1,RC8=7,SD0)", SCProcessing.ERetValue.SUCCESS, "TRUE", debugString);
			// A false condition whose branch is SD0 returns Value unchanged even when it is not
			// numeric, because IF parts keep text.
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "偽計算", "if(0,RC8=7,SD0)", SCProcessing.ERetValue.SUCCESS, "偽計算", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "if(0<RC8,if(1,RC8=7,SD0)+1,RC1)", SCProcessing.ERetValue.SUCCESS, "2", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "if(0<RC8,if(1,RC8=7,SD0)+1,RC1) + 1", SCProcessing.ERetValue.SUCCESS, "3", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "if(0<RC8,if(1,RC8=7,SD0),RC1) + 1", SCProcessing.ERetValue.SUCCESS, "2", debugString);


			// Expected failures: a literal outside IF, division by zero, directly or through SD0 =
			// 0, and non-numeric column text, which gives NO_NUMERIC.
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "\"TRUE\" + 1", SCProcessing.ERetValue.FAILED, "2", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "\"文字列\" + 1", SCProcessing.ERetValue.FAILED, "2", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "10", "100/0", SCProcessing.ERetValue.FAILED, "15", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "0", "100/SD0", SCProcessing.ERetValue.FAILED, "15", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "0", "100+RC2", SCProcessing.ERetValue.NO_NUMERIC, "15", debugString);
			this.Debug_TestMethodOfProcessing(cExecuteInfo, "0", "2+\"文字列\"", SCProcessing.ERetValue.FAILED, "15", debugString);
		}

		/// <summary>
		/// Processing のテストをする関数
		/// </summary>
		/// <param name="cExecuteInfo"></param>
		/// <param name="Value"></param>
		/// <param name="UpperStr"></param>
		/// <param name="eAnswerRetValue"></param>
		/// <param name="strAnswer"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfProcessing(
			CExecuteInfo cExecuteInfo
			, string Value
			,string UpperStr 
			,SCProcessing.ERetValue eAnswerRetValue 
			,string strAnswer
			,StringBuilder debugString
			)
		{
			
			// Analyses and evaluates once; a successful run is judged by its text only and a
			// failed run by its status code only.
			this.MethodAnalysis(UpperStr);
			// ここからRetValueで全部比較
			string retString;
			SCProcessing.ERetValue RetValue = this.Processing(cExecuteInfo, Value, out retString);
			if (RetValue == SCProcessing.ERetValue.SUCCESS)
			{
				if (retString != strAnswer)
				{
					debugString.Append(string.Format(
						"[Processing] Value:{0} 計算式:{1} 予想戻り値:{2} 実行戻り値:{3} 予想結果:{4} 実行結果:{5}",
						  Value
						, UpperStr
						, eAnswerRetValue
						, RetValue
						, strAnswer
						, retString
						));
					debugString.AppendLine();
				}
			}
			else if (eAnswerRetValue != RetValue)
			{
				debugString.Append(string.Format(
						"[Processing] Value:{0} 計算式:{1} 予想戻り値:{2} 実行戻り値:{3} 予想結果:{4} 実行結果:{5}",
						  Value
						, UpperStr
						, eAnswerRetValue
						, RetValue
						, strAnswer
						, retString 
						));
				debugString.AppendLine();
			}

		}

		/// <summary>
		/// CheckLogicForm のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckLogicForm(
			  StringBuilder debugString
			)
		{
			string ChackType = "文字列";
			// A closed literal passes and an unclosed one fails.
			this.Debug_TestMethodOfCheckLogicForm("\"文字列チェック\"", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("\"文字列チェック", false, ChackType, debugString);
			ChackType = "項目指定";
			this.Debug_TestMethodOfCheckLogicForm("RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("RC+34", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("RCRC3+4", false, ChackType, debugString);
			ChackType = "括弧";
			this.Debug_TestMethodOfCheckLogicForm("(RC4+4)+5", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5+(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5-(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5*(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5/(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5<(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5>(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5=(RC4+4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("((5)=(RC4+4))", true, ChackType, debugString);
			// A '(' straight after an operand or ')', and unmatched parentheses, must fail.
			this.Debug_TestMethodOfCheckLogicForm("5(RC4+4)", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("(5)(RC4+4)", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("(5)=(RC4+4))", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("5)=(RC4+4))((", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("123456", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("1234.56", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm(".123456", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("123456.", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckLogicForm("12.34.56", false, ChackType, debugString);
		}

		/// <summary>
		/// CheckLogicForm のテストをする関数
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <param name="fAnswer"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckLogicForm(
			string UpperStr
			, bool fAnswer
			, string CheckType
			, StringBuilder debugString
			)
		{
			bool Ret = CheckLogicForm(UpperStr);
			if (fAnswer != Ret)
			{
				debugString.Append(string.Format(
					  "[CheckLogicForm] UpperStr:{0} 予想:{1} 結果:{2} テストの種類:{3}"
					, UpperStr
					, fAnswer
					, Ret
					, CheckType
					));
				debugString.AppendLine();
			}
		}


		/// <summary>
		/// GetLogicMethod のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfGetLogicMethod(
			  StringBuilder debugString
			)
		{
			// Parallel arrays: entry i of each list is the expected split of IfMethodMergeList[i];
			// the nested case expects the whole inner call as the true part, and "if(,,)" and "aa"
			// must fail.
			string[] IfMethodMergeList = new string[]
			{ 
				 "if(3,4,5)",
				"if(\"文字,列1\",\"文字,列2\",\"文字\"\"列3\")",
				"if(SD3>6,RC2,5*6)+5+7",
				"if(SD3>6,if(SD1>5,RC2,9*9),5*6)+5+7",
				"if(,,)",
				"aa"
			};

			string[] LogicStringList = new string[]
			{ 
				"3",
				"\"文字,列1\"",
				"SD3>6",
				"SD3>6",
				"",
				""
			};

			string[] TrueStringList = new string[]
			{ 
				"4",
				"\"文字,列2\"",
				"RC2",
				"if(SD1>5,RC2,9*9)",
				"",
				""
			};

			string[] FalseStringList = new string[]
			{ 
				"5",
				"\"文字\"\"列3\"",
				"5*6",
				"5*6",
				"",
				""
			};

			string[] RetStringList = new string[]
			{ 
				"",
				"",
				"+5+7",
				"+5+7",
				"",
				""
			};

			SCProcessing.ERetValue[] eRetValue = new SCProcessing.ERetValue[]
			{ 
				  SCProcessing.ERetValue.SUCCESS
				, SCProcessing.ERetValue.SUCCESS
				, SCProcessing.ERetValue.SUCCESS
				, SCProcessing.ERetValue.SUCCESS
				, SCProcessing.ERetValue.FAILED
				, SCProcessing.ERetValue.FAILED
			};

			for (int nCount = 0; nCount < IfMethodMergeList.Length; nCount++)
			{
				this.Debug_TestMethodOfGetLogicMethod(IfMethodMergeList[nCount]
					, LogicStringList[nCount]
					, TrueStringList[nCount]
					, FalseStringList[nCount]
					, RetStringList[nCount]
					, eRetValue[nCount]
					, debugString);
			}
		}

		/// <summary>
		/// GetLogicMethod のテストをする関数
		/// </summary>
		/// <param name="IfMethod"></param>
		/// <param name="LogicMethod"></param>
		/// <param name="TrueMethod"></param>
		/// <param name="FalseMethod"></param>
		/// <param name="RetString"></param>
		/// <param name="RetValue"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfGetLogicMethod(
			string IfMethod,
			string LogicMethod,
			string TrueMethod,
			string FalseMethod,
			string RetString,
			SCProcessing.ERetValue RetValue
			, StringBuilder debugString
			)
		{
			string RetLogicMethod, RetTrueMethod, RetFalseMethod, RetRetString;

			SCProcessing.ERetValue eRetValue = GetLogicMethod(
				IfMethod,
				out RetLogicMethod,
				out RetTrueMethod,
				out RetFalseMethod,
				out RetRetString
				);

			// Parts and status are compared first; the trailing text is compared only when those
			// match.
			if (eRetValue != RetValue
				|| LogicMethod != RetLogicMethod
				|| TrueMethod != RetTrueMethod
				|| FalseMethod != RetFalseMethod
				)
			{
				debugString.Append(string.Format(
					  "[GetLogicMethod] IfMethod:{0} 予想:LogicMethod:{1} TrueMethod:{2} FalseMethod:{3} RetString:{4} RetValue:{5}"
					+ "結果:LogicMethod:{6} TrueMethod:{7} FalseMethod:{8} RetString:{9} RetValue:{10}"
					, IfMethod
					, LogicMethod
					, TrueMethod
					, FalseMethod
					, RetString
					, RetValue.ToString()
					, RetLogicMethod
					, RetTrueMethod
					, RetFalseMethod
					, RetRetString
					, eRetValue.ToString()
					));
				debugString.AppendLine();
			}
			else if (RetString != RetRetString)
			{
				debugString.Append(string.Format(
					  "[GetLogicMethod] IfMethod:{0} 予想:LogicMethod:{1} TrueMethod:{2} FalseMethod:{3} RetString:{4} RetValue:{5}"
					+ "結果:LogicMethod:{6} TrueMethod:{7} FalseMethod:{8} RetString:{9} RetValue:{10}"
					, IfMethod
					, LogicMethod
					, TrueMethod
					, FalseMethod
					, RetString
					, RetValue.ToString()
					, RetLogicMethod
					, RetTrueMethod
					, RetFalseMethod
					, RetRetString
					, eRetValue.ToString()
					));
				debugString.AppendLine();
			}
		}

		/// <summary>
		/// CheckWholeForm のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckWholeForm(
			  StringBuilder debugString
			)
		{
			// Cases grouped by rule: the last character, the character before RC, the character
			// after its digits, and decimal points.
			string ChackType = "最後の文字";
			this.Debug_TestMethodOfCheckWholeForm("(5+6)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6(", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6+", false, ChackType, debugString);
			ChackType = "RCの前の文字";
			this.Debug_TestMethodOfCheckWholeForm("5+RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5-RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5/RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5*RC6", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5*(RC6+SD4)", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5.RC6", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("55RC6", false, ChackType, debugString);
			ChackType = "RCの数字の後の文字";
			this.Debug_TestMethodOfCheckWholeForm("5+RC6/3", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6*3", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6+3", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6-3", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6(3+4)", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("(5+RC6)+3", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6<3", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5+RC6>3", false, ChackType, debugString);
			ChackType = "数字の場合";
			this.Debug_TestMethodOfCheckWholeForm("555555555+666666666", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("55555.5555+66666.6666", true, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5555.555.55+666666666", false, ChackType, debugString);
			this.Debug_TestMethodOfCheckWholeForm("5555..55555+666666666", false, ChackType, debugString);

		}

		/// <summary>
		/// CheckWholeForm のテストをする関数
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <param name="fAnswer"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckWholeForm(
			string UpperStr
			,bool fAnswer
			, string CheckType
			, StringBuilder debugString
			)
		{
			bool Ret = CheckWholeForm(UpperStr);
			if (fAnswer != Ret)
			{
				debugString.Append(string.Format(
					  "[CheckWholeForm] UpperStr:{0} 予想:{1} 結果:{2} テストの種類:{3}"
					, UpperStr
					, fAnswer
					, Ret
					, CheckType
					));
				debugString.AppendLine();
			}
		}

		/// <summary>
		/// CheckOperator のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckOperator(
			  StringBuilder debugString
			)
		{
			// Index 0 cases test the leading-sign rule; most later cases put the checked symbol at
			// index 2 between two operands.
			this.Debug_TestMethodOfCheckOperator("-5+5", 0, true, debugString);
			this.Debug_TestMethodOfCheckOperator("+5+5", 0, true, debugString);
			this.Debug_TestMethodOfCheckOperator("(5+5)", 0, true, debugString);
			this.Debug_TestMethodOfCheckOperator("*5+5", 0, false, debugString);

			// Index 5 is the last character here, so nothing follows and every case must fail.
			this.Debug_TestMethodOfCheckOperator("5+6+7/", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7*", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7-", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7+", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7<", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7>", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7=", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7(", 5, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+6+7)", 5, false, debugString);


			this.Debug_TestMethodOfCheckOperator("5/*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5**5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5)*5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5//5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5</5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5)/5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5/<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5><5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5)<5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5/>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5->5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<>5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5)>5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>-5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>+5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5><5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>=5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5/=5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*=5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-=5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+=5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<=5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>=5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5==5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(=5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5)=5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5=/5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=*5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=-5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5=+5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5=<5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=>5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5==5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5=)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5/(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5*(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5-(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5+(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5<(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5>(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5=(5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5((5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5)(5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5/)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=)5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5()5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5))5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("55)5", 2, true, debugString);
			this.Debug_TestMethodOfCheckOperator("5/.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5*.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5-.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5+.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5<.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5>.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5=.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5(.5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("5).5", 2, false, debugString);
			this.Debug_TestMethodOfCheckOperator("55.5", 2, true, debugString);
		}

		/// <summary>
		/// CheckOperator のテストをする関数
		/// </summary>
		/// <param name="UpperStr"></param>
		/// <param name="nStartIndex"></param>
		/// <param name="fAnswer"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCheckOperator(
			string UpperStr
			, int nStartIndex
			, bool fAnswer
			, StringBuilder debugString
			)
		{
			bool Ret = CheckOperator(UpperStr, nStartIndex);

			if (fAnswer != Ret)
			{
				debugString.Append(string.Format(
					  "[CheckOperator] UpperStr:{0} nStartIndex:{1} 予想:{2} 結果:{3}"
					, UpperStr
					, nStartIndex
					, fAnswer
					, Ret
					));
				debugString.AppendLine();
			}
		}

		/// <summary>
		/// AdjustCalculationFormula のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfAdjustCalculationFormula(
			  StringBuilder debugString
			)
		{
			// FormulaList[i] must become AnswerList[i]; the last three cases show literals copied
			// verbatim, including doubled quotes and an unclosed literal.
			string[] FormulaList = new string[]{ 
				   "5++5"
				,"5--5"
				,"5 + - 5"
				,"5 - + 5"
				,"5+-+5"
				,"5+4-6*3"
				,"5 + \"--5\" - 5"
				,"5 + \"テス\"\"ト\""
				,"5 + \"--5 - 5"
			};
			string[] AnswerList = new string[]{
				   "5+5"
				,"5+5"
				,"5-5"
				,"5-5"
				,"5-5"
				,"5+4-6*3"
				,"5+\"--5\"-5"
				,"5+\"テス\"\"ト\""
				,"5+\"--5 - 5"
			};

			for (int nCount = 0; nCount < FormulaList.Length; nCount++)
			{
				string RetString = this.AdjustCalculationFormula(FormulaList[nCount]);
				if (AnswerList[nCount] != RetString)
				{
					debugString.Append(string.Format(
						  "[AdjustCalculationFormula] Formula:{0} AdjustFormula:{1} 予想:{2}"
						, FormulaList[nCount]
						, RetString
						, AnswerList[nCount]
						));
					debugString.AppendLine();
				}
			}
			
		}

		/// <summary>
		/// GetCRPNInfo のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfGetCRPNInfo(
			  StringBuilder debugString
			)
		{
			//演算子系
			string[] OperatorStringArray = new string[] { 
				   "+"
				,"-"
				,"*"
				,"/"
				,"="
				,"<>"
				,"<"
				,"<="
				,">"
				,">="
			};

			// OperatorArray[i] is the expected operator for OperatorStringArray[i], with the
			// matching expected type in CalculationTypeArray.
			SCProcessing.EOperator[] OperatorArray = new SCProcessing.EOperator[]{
				   SCProcessing.EOperator.PLUS
				,SCProcessing.EOperator.MINUS
				,SCProcessing.EOperator.TIMES
				,SCProcessing.EOperator.DIVID
				,SCProcessing.EOperator.EQUAL
				,SCProcessing.EOperator.NOT_EQUAL
				,SCProcessing.EOperator.LESS
				,SCProcessing.EOperator.LESS_THAN
				,SCProcessing.EOperator.GREATER
				,SCProcessing.EOperator.GREATER_THAN
			};

			SCProcessing.ECalculationType[] CalculationTypeArray = new SCProcessing.ECalculationType[]{
				   SCProcessing.ECalculationType.OPERATOR
				,SCProcessing.ECalculationType.OPERATOR
				,SCProcessing.ECalculationType.OPERATOR
				,SCProcessing.ECalculationType.OPERATOR
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
				,SCProcessing.ECalculationType.COMPARE
			};

			this.Debug_TestMethodOfGetCRPNInfo(OperatorStringArray, CalculationTypeArray, OperatorArray, debugString);
			
			//RC/SD/文字or-と数値表記系
			string[] NumStringArray = new string[] { 
				   "RC1"
				,"RC25"
				,"SD2"
				,"SD22"
				,"SD0"
				,"12345"
				,"12,345"
				,"1.2345"
				,"+12345"
				,"-12345"
			};

			CalculationTypeArray = new SCProcessing.ECalculationType[]{
				 SCProcessing.ECalculationType.RC 
				,SCProcessing.ECalculationType.RC 
				,SCProcessing.ECalculationType.SD 
				,SCProcessing.ECalculationType.SD 
				,SCProcessing.ECalculationType.MYSELF 
				, SCProcessing.ECalculationType.NUMBER 
				,SCProcessing.ECalculationType.NUMBER 
				,SCProcessing.ECalculationType.NUMBER 
				,SCProcessing.ECalculationType.NUMBER 
				,SCProcessing.ECalculationType.NUMBER
			};

			// Expected numbers: the 0-based Index for RC and SD ("RC25" gives 24), the parsed
			// value for numbers, and 0 for SD0.
			double[] ValueArray = new  double[]{
				0
				,24
				,1
				,21
				,0
				,12345
				,12345
				,1.2345
				,12345
				,-12345
			};

			this.Debug_TestMethodOfGetCRPNInfo(NumStringArray, CalculationTypeArray, ValueArray, debugString);

			string[] OtherStringArray = new string[] { 
			  "("
			  , ")"
			};
			SCProcessing.CElementInfo cClauseaInfo;
			for (int nCount = 0; nCount < OtherStringArray.Length; nCount++)
			{
				// Parentheses must come back as STRING elements holding the symbol itself.
				SCProcessing.ERetValue eRetValue = GetCRPNInfo(OtherStringArray[nCount], out cClauseaInfo);
				if(!(eRetValue == SCProcessing.ERetValue.SUCCESS
					&& cClauseaInfo.CalculationType==SCProcessing.ECalculationType.STRING
					&& OtherStringArray[nCount] == cClauseaInfo.Calculation
					))
				{
					debugString.Append(string.Format(
						"[GetCRPNInfo] string:{0} CalculationType:{1} Operator:{2} Index:{3} Value:{4} Calculation{5}"
						, OtherStringArray[nCount]
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cClauseaInfo.Index
						, cClauseaInfo.Value
						, cClauseaInfo.Calculation
						));
					debugString.AppendLine();
				}
			}
			
			//対象外のものはエラーとなることを調べる
			string[] NgStringArray = new string[] {
				"RCD1"
				,"失敗する"
				,""
				,"=="
				,"=<"
			};
			// Each token in NgStringArray must fail: an RC prefix without a number, non-numeric
			// text, an empty token and two invalid comparison pairs.
			for (int nCount = 0; nCount < NgStringArray.Length; nCount++)
			{
				SCProcessing.ERetValue eRetValue = GetCRPNInfo(NgStringArray[nCount], out cClauseaInfo);
				if(eRetValue == SCProcessing.ERetValue.SUCCESS)
				{
					debugString.Append(string.Format(
						"[GetCRPNInfo][失敗するテスト] string:{0} CalculationType:{1} Operator:{2} Index:{3} Value:{4} Calculation{5}"
						, NgStringArray[nCount]
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cClauseaInfo.Index
						, cClauseaInfo.Value
						, cClauseaInfo.Calculation
						));
					debugString.AppendLine();
				}
			}
		}
		
		
		/// <summary>
		/// GetCRPNInfo のテストをする関数
		/// </summary>
		/// <param name="StringArray"></param>
		/// <param name="CalculationTypeArray"></param>
		/// <param name="OperatorArray"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfGetCRPNInfo(
			string[] StringArray
			, SCProcessing.ECalculationType[] CalculationTypeArray
			, SCProcessing.EOperator[] OperatorArray
			, StringBuilder debugString
			)
		{
			SCProcessing.CElementInfo cClauseaInfo;
			for (int nCount = 0; nCount < StringArray.Length; nCount++)
			{
				SCProcessing.ERetValue eRetValue = GetCRPNInfo(StringArray[nCount], out cClauseaInfo);
				if (SCProcessing.ERetValue.SUCCESS == eRetValue)
				{
					if (cClauseaInfo.CalculationType != CalculationTypeArray[nCount]
						|| cClauseaInfo.Operator != OperatorArray[nCount])
					{
						debugString.Append(string.Format(
						  "[GetCRPNInfo] string:{0} CalculationType:{1} Operator:{2} Index:{3} Value:{4} Calculation{5}"
						, StringArray[nCount]
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cClauseaInfo.Index
						, cClauseaInfo.Value
						, cClauseaInfo.Calculation
						));
						debugString.AppendLine();
					}
				}
				else
				{
					debugString.Append(string.Format(
						"[GetCRPNInfo] string:{0} eRetValue:{0} "
						, StringArray[nCount]
						, eRetValue.ToString()
						));
					debugString.AppendLine();
				}
			}
		}

		/// <summary>
		/// GetCRPNInfo のテストをする関数
		/// </summary>
		/// <param name="StringArray"></param>
		/// <param name="CalculationTypeArray"></param>
		/// <param name="ValueArray"></param>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfGetCRPNInfo(
			string[] StringArray
			, SCProcessing.ECalculationType[] CalculationTypeArray
			, double[] ValueArray
			, StringBuilder debugString
			)
		{
			SCProcessing.CElementInfo cClauseaInfo;
			for (int nCount = 0; nCount < StringArray.Length; nCount++)
			{
				SCProcessing.ERetValue eRetValue = GetCRPNInfo(StringArray[nCount], out cClauseaInfo);
				if (SCProcessing.ERetValue.SUCCESS == eRetValue)
				{
					//答えが一緒かどうか
					if (cClauseaInfo.CalculationType == CalculationTypeArray[nCount])
					{
						// dtmp starts as NaN, which CompareTo ranks below every number, so a type
						// without a case here is reported as a mismatch.
						double dtmp = double.NaN;
						//値を取る
						switch (cClauseaInfo.CalculationType)
						{
							case SCProcessing.ECalculationType.RC:
								dtmp = cClauseaInfo.Index;
								break;
							case SCProcessing.ECalculationType.SD:
								dtmp = cClauseaInfo.Index;
								break;
							case SCProcessing.ECalculationType.NUMBER:
								dtmp = cClauseaInfo.Value;
								break;
							case SCProcessing.ECalculationType.MYSELF:
								dtmp = 0;
								break;
						}

						if (dtmp.CompareTo(ValueArray[nCount]) != 0)
						{
							debugString.Append(string.Format(
							  "[GetCRPNInfo] string:{0} CalculationType:{1} Operator:{2} Index:{3} Value:{4} Calculation{5}"
							, StringArray[nCount]
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cClauseaInfo.Index
							, cClauseaInfo.Value
							, cClauseaInfo.Calculation
							));
							debugString.AppendLine();
						}
					}
					else
					{
						debugString.Append(string.Format(
							  "[GetCRPNInfo] string:{0} CalculationType:{1} Operator:{2} Index:{3} Value:{4} Calculation{5}"
							, StringArray[nCount]
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cClauseaInfo.Index
							, cClauseaInfo.Value
							, cClauseaInfo.Calculation
							));
						debugString.AppendLine(); 
					}
				}
				else
				{
					debugString.Append(string.Format(
						  "[GetCRPNInfo] string:{0} eRetValue:{0} "
						, StringArray[nCount]
						, eRetValue.ToString()
						));
					debugString.AppendLine();
				}
			}
		}

		/// <summary>
		/// CompareCalculation のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCompareCalculation(
			  StringBuilder debugString
			)
		{
			// CompareCalculation reads only the operator, so the OPERATOR type set here does not
			// matter; 30/20, 100/100 and two text pairs go through all six comparisons.
			SCProcessing.CElementInfo cClauseaInfo = new SCProcessing.CElementInfo();
			cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;

			bool fSuccess = true;
			double OpdLeftValue = 30;
			double OpdRightValue = 20;
			cClauseaInfo.Operator = SCProcessing.EOperator.NOT_EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			OpdLeftValue = 100;
			OpdRightValue = 100;
			cClauseaInfo.Operator = SCProcessing.EOperator.NOT_EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);


			string OpdLeftValueString = "BBB";
			string OpdRightValueString = "AAA";
			cClauseaInfo.Operator = SCProcessing.EOperator.NOT_EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);


			cClauseaInfo.Operator = SCProcessing.EOperator.LESS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);

			OpdLeftValueString = "string";
			OpdRightValueString = "string";
			cClauseaInfo.Operator = SCProcessing.EOperator.NOT_EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);


			cClauseaInfo.Operator = SCProcessing.EOperator.LESS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.LESS_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "FALSE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER_THAN;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValueString)
				, new CStackValue(OpdRightValueString)
				, "TRUE"
				, debugString
				, fSuccess
				);
			
			
			// Arithmetic operators are not comparisons, so these calls must report FAILED.
			fSuccess = false;
			cClauseaInfo.Operator = SCProcessing.EOperator.PLUS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.MINUS;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.TIMES;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);

			cClauseaInfo.Operator = SCProcessing.EOperator.DIVID;
			this.Debug_TestMethodOfCompareCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue)
				, new CStackValue(OpdRightValue)
				, "TRUE"
				, debugString
				, fSuccess
				);
			
		}

		/// <summary>
		/// CompareCalculation のテストをする関数
		/// </summary>
		/// <param name="cLeftStackValue"></param>
		/// <param name="cRightStackValue"></param>
		/// <param name="strAnswer"></param>
		/// <param name="debugString"></param>
		/// <param name="fSuccess"></param>
		private void Debug_TestMethodOfCompareCalculation(
			SCProcessing.CElementInfo cClauseaInfo
			, CStackValue cLeftStackValue
			,CStackValue cRightStackValue
			, string strAnswer
			, StringBuilder debugString
			, bool fSuccess
			)
		{
			// Left is pushed first so CompareCalculation pops it second, as during evaluation.
			Stack<CStackValue> tmpStackValue = new Stack<CStackValue>();
			tmpStackValue.Push(cLeftStackValue);
			tmpStackValue.Push(cRightStackValue);

			SCProcessing.ERetValue eRetValue = this.CompareCalculation(cClauseaInfo, tmpStackValue);
			if (fSuccess)
			{
				if (SCProcessing.ERetValue.SUCCESS != eRetValue)
				{
					debugString.Append(string.Format(
						"CompareCalculation: CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cLeftStackValue.CalculationType==SCProcessing.ECalculationType.STRING?cLeftStackValue.ValueString:cLeftStackValue.Value.ToString()
						, cRightStackValue.CalculationType==SCProcessing.ECalculationType.STRING?cRightStackValue.ValueString:cRightStackValue.Value.ToString()
						));
					debugString.AppendLine();
				}
				else
				{
					CStackValue cStackValue = tmpStackValue.Pop();
					if (null == cStackValue)
					{
						debugString.Append(string.Format(
						"CompareCalculation: CStackValue == null : CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
						, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
						));
						debugString.AppendLine();
					}
					else if (SCProcessing.ECalculationType.STRING != cStackValue.CalculationType
						&& cStackValue.ValueString != strAnswer)
					{
						debugString.Append(string.Format(
							"CompareCalculation: CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3} Answer:{4}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							, cStackValue.Value
							));
						debugString.AppendLine(); 
					}
				}
			}
			else
			{
				if (SCProcessing.ERetValue.SUCCESS == eRetValue)
				{
					CStackValue cStackValue = tmpStackValue.Pop();
					if (null == cStackValue )
					{
						debugString.Append(string.Format(
							  "CompareCalculation(失敗するはずが成功した): CStackValue == null : CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							));
						debugString.AppendLine();
					}
					else if (SCProcessing.ECalculationType.STRING != cStackValue.CalculationType
						&& cStackValue.ValueString != strAnswer)
					{
						debugString.Append(string.Format(
							"CompareCalculation(失敗するはずが成功した): CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3} Answer:{4}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							, cStackValue.Value
							));
						debugString.AppendLine(); 
					}
				}
			}
		}

		/// <summary>
		/// ConvertDoubleValue のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfConvertDoubleValue(
			  StringBuilder debugString
			)
		{
			CStackValue cStackValue;
			SCProcessing.ERetValue eRetValue;
			//正常系
			double dAnswer = 100;
			cStackValue = new CStackValue(dAnswer);
			double dRetValue;
			eRetValue = this.ConvertDoubleValue(cStackValue, out dRetValue);
			if (SCProcessing.ERetValue.SUCCESS != eRetValue || dRetValue != dAnswer)
			{
				debugString.Append(string.Format(
					"ConvertDoubleValue: eRetValue:{0} CalculationType:{1} Value:{2} ValueString:{3} dRetValue:{4}"
					, eRetValue.ToString()
					, cStackValue.CalculationType.ToString()
					, cStackValue.Value
					, cStackValue.ValueString 
					, dRetValue
					));
				debugString.AppendLine(); 
			}

			cStackValue = new CStackValue("TRUE");
			eRetValue = this.ConvertDoubleValue(cStackValue, out dRetValue);
			if (SCProcessing.ERetValue.SUCCESS != eRetValue || dRetValue != 1)
			{
				debugString.Append(string.Format(
					"ConvertDoubleValue: eRetValue:{0} CalculationType:{1} Value:{2} ValueString:{3} dRetValue:{4}"
					, eRetValue.ToString()
					, cStackValue.CalculationType.ToString()
					, cStackValue.Value
					, cStackValue.ValueString
					, dRetValue
					));
				debugString.AppendLine();
			}
			cStackValue = new CStackValue("FALSE");
			eRetValue = this.ConvertDoubleValue(cStackValue, out dRetValue);
			if (SCProcessing.ERetValue.SUCCESS != eRetValue || dRetValue != 0)
			{
				debugString.Append(string.Format(
					"ConvertDoubleValue: eRetValue:{0} CalculationType:{1} Value:{2} ValueString:{3} dRetValue:{4}"
					, eRetValue.ToString()
					, cStackValue.CalculationType.ToString()
					, cStackValue.Value
					, cStackValue.ValueString
					, dRetValue
					));
				debugString.AppendLine();
			}

			//これはエラーになるはず
			cStackValue = new CStackValue("失敗する");
			eRetValue = this.ConvertDoubleValue(cStackValue, out dRetValue);
			if (SCProcessing.ERetValue.SUCCESS == eRetValue)
			{
				debugString.Append(string.Format(
					"ConvertDoubleValue(失敗するはず): eRetValue:{0} CalculationType:{1} Value:{2} ValueString:{3} dRetValue:{4}"
					, eRetValue.ToString()
					, cStackValue.CalculationType.ToString()
					, cStackValue.Value
					, cStackValue.ValueString
					, dRetValue
					));
				debugString.AppendLine();
			}

			// A COMPARE-typed value exercises the branch for types other than NUMBER and STRING,
			// which must fail.
			cStackValue = new CStackValue();
			cStackValue.CalculationType = SCProcessing.ECalculationType.COMPARE;
			eRetValue = this.ConvertDoubleValue(cStackValue, out dRetValue);
			if (SCProcessing.ERetValue.SUCCESS == eRetValue)
			{
				debugString.Append(string.Format(
					"ConvertDoubleValue(失敗するはず): eRetValue:{0} CalculationType:{1} Value:{2} ValueString:{3} dRetValue:{4}"
					, eRetValue.ToString()
					, cStackValue.CalculationType.ToString()
					, cStackValue.Value
					, cStackValue.ValueString
					, dRetValue
					));
				debugString.AppendLine();
			}
			
		}

		/// <summary>
		/// Calculation のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfCalculation(
			  StringBuilder debugString
			)
		{
			SCProcessing.CElementInfo cClauseaInfo = new SCProcessing.CElementInfo();
			double OpdLeftValue = 30;
			double OpdRightValue = 20;
			bool fSuccess = true;
			// +
			cClauseaInfo.CalculationType = SCProcessing.ECalculationType.OPERATOR;
			cClauseaInfo.Operator = SCProcessing.EOperator.PLUS;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue + OpdRightValue
				, debugString
				, fSuccess
				);
			// -
			cClauseaInfo.Operator = SCProcessing.EOperator.MINUS;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue - OpdRightValue
				, debugString
				, fSuccess
				);
			// *
			cClauseaInfo.Operator = SCProcessing.EOperator.TIMES;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue * OpdRightValue
				, debugString
				, fSuccess
				);
			// /
			cClauseaInfo.Operator = SCProcessing.EOperator.DIVID;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue / OpdRightValue
				, debugString
				, fSuccess
				);
			

			//数値以外でも足し算だけは成功するはず
			cClauseaInfo.Operator = SCProcessing.EOperator.PLUS;
			// TRUE and FALSE convert to 1 and 0, so adding them succeeds: TRUE+TRUE is 2,
			// TRUE+FALSE is 1.
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue("TRUE"), new CStackValue("TRUE")
				, 1 + 1
				, debugString
				, fSuccess
				);
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue("TRUE"), new CStackValue("FALSE")
				, 1 + 0
				, debugString
				, fSuccess
				);
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue("FALSE"), new CStackValue("FALSE")
				, 0 + 0
				, debugString
				, fSuccess
				);


			// Expected failures: division by zero, comparison operators, and element types other
			// than OPERATOR.
			fSuccess = false;
			//0で割る場合はNG
			cClauseaInfo.Operator = SCProcessing.EOperator.DIVID;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(0)
				, OpdLeftValue / OpdRightValue
				, debugString
				, fSuccess
				);
			
			//使えない演算子では起きないはず
			cClauseaInfo.Operator = SCProcessing.EOperator.EQUAL;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue + OpdRightValue
				, debugString
				, fSuccess
				);
			cClauseaInfo.Operator = SCProcessing.EOperator.GREATER;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue + OpdRightValue
				, debugString
				, fSuccess
				);
			cClauseaInfo.CalculationType = SCProcessing.ECalculationType.COMPARE;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue + OpdRightValue
				, debugString
				, fSuccess
				);
			//計算式にはNumberが入っていないため、関数内部では起きないはず
			cClauseaInfo.CalculationType = SCProcessing.ECalculationType.NUMBER;
			this.Debug_TestMethodOfCalculation(cClauseaInfo
				, new CStackValue(OpdLeftValue), new CStackValue(OpdRightValue)
				, OpdLeftValue + OpdRightValue
				, debugString
				, fSuccess
				);

		}

		/// <summary>
		/// Calculation のテストをする関数
		/// </summary>
		/// <param name="cLeftStackValue"></param>
		/// <param name="cRightStackValue"></param>
		/// <param name="dAnswer"></param>
		/// <param name="debugString"></param>
		/// <param name="fSuccess"></param>
		private void Debug_TestMethodOfCalculation(
			SCProcessing.CElementInfo cClauseaInfo
			, CStackValue cLeftStackValue
			, CStackValue cRightStackValue
			, double dAnswer
			, StringBuilder debugString
			, bool fSuccess
			)
		{
			// Left is pushed first so Calculation pops it second; 30 and 20 with MINUS must give
			// 10.
			Stack<CStackValue> tmpStackValue = new Stack<CStackValue>();
			tmpStackValue.Push(cLeftStackValue);
			tmpStackValue.Push(cRightStackValue);

			SCProcessing.ERetValue eRetValue = this.Calculation(cClauseaInfo, tmpStackValue);
			if (fSuccess)
			{
				if (SCProcessing.ERetValue.SUCCESS != eRetValue)
				{
					debugString.Append(string.Format(
						"Calculation: CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
						, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
						));
					debugString.AppendLine(); 
				}
				else
				{
					CStackValue cStackValue = tmpStackValue.Pop();

					if (null == cStackValue)
					{
						debugString.Append(string.Format(
						"Calculation: CStackValue == null : CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
						, cClauseaInfo.CalculationType.ToString()
						, cClauseaInfo.Operator.ToString()
						, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
						, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
						));
						debugString.AppendLine();
					}
					else if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
						&& dAnswer != cStackValue.Value)
					{
						debugString.Append(string.Format(
							"Calculation: CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3} Answer:{4}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							, cStackValue.Value
							));
						debugString.AppendLine();
					}
				}
			}
			else
			{
				if (SCProcessing.ERetValue.SUCCESS == eRetValue)
				{
					CStackValue cStackValue = tmpStackValue.Pop();
					if (null == cStackValue)
					{
						debugString.Append(string.Format(
							  "Calculation(失敗するはずが成功した): CStackValue == null : CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							));
						debugString.AppendLine();
					}
					else if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
						&& dAnswer != cStackValue.Value)
					{
						debugString.Append(string.Format(
							"Calculation(失敗するはずが成功した): CalculationType:{0} Operator:{1} dLeft:{2} dRight:{3} Answer:{4}"
							, cClauseaInfo.CalculationType.ToString()
							, cClauseaInfo.Operator.ToString()
							, cLeftStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cLeftStackValue.ValueString : cLeftStackValue.Value.ToString()
							, cRightStackValue.CalculationType == SCProcessing.ECalculationType.STRING ? cRightStackValue.ValueString : cRightStackValue.Value.ToString()
							, cStackValue.Value
							));
						debugString.AppendLine();
					}
				}
			}
		}


		/// <summary>
		/// StringToDouble のテストをする関数
		/// </summary>
		/// <param name="debugString"></param>
		private void Debug_TestMethodOfStringToDouble(
			  StringBuilder debugString
			)
		{
			// Valid cases check sign folding and group separators; "abcde", "+*1000", "1000+",
			// "10+00" and an empty string must not return SUCCESS.
			CStackValue cStackValue;
			string str = "100";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(100d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			str = "+100";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(100d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			str = "-100";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(-100d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			str = " 1,000 ";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(1000d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			// Two leading signs with one '-' fold to "-1,000.5", which parses to -1000.5.
			str = "+-1,000.5";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(-1000.500d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			str = "+-+--+1,000";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				if (SCProcessing.ECalculationType.NUMBER != cStackValue.CalculationType
					|| 0 != cStackValue.Value.CompareTo(-1000d))
				{
					debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
					debugString.AppendLine();
				}
			}
			else
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0}"
						, str
					));
				debugString.AppendLine();
			}

			str = "abcde";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
				debugString.AppendLine();
			}

			str = "+*1000";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
				debugString.AppendLine();
			}

			str = "1000+";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
				debugString.AppendLine();
			}

			str = "10+00";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
				debugString.AppendLine();
			}

			str = "";
			if (SCProcessing.ERetValue.SUCCESS == this.StringToDouble(str, out cStackValue))
			{
				debugString.Append(string.Format(
						"StringToDouble: String:{0} Type:{1} Value:{2} ValueString:{3}"
						, str
						, cStackValue.CalculationType.ToString()
						, cStackValue.Value
						, cStackValue.ValueString
						));
				debugString.AppendLine();
			}
		}

		#endregion
		#endregion
	}
}
