/*
 * Holds the settings for one date comparison against a left-hand column: the column, comparison
 * operator, start and end date operators, a specific-date type with an added amount and unit, and
 * an operator value or variable. The class only stores these values. Clone copies every property
 * into a new instance, and GetLeftColumnName asks the stored column for its quoted name.
 */
using static DRAVAVEX.DorriNia.SCDBAccessCommon;
namespace DRAVAVEX.DorriNia;

public class CSQLDateRelationalOperation {
    // 左側カラム
    public SDataSourceTable LeftColumnInfo { get; set; }
    public string LeftColumnAttrName { get; set; }
    // メソッドタイプ
    public EMethodType MethodType { get; set; }
    // 日付単位
    public EDateUnit DateUnit { get; set; }
    // 比較演算子
    public EComOpe Operation { get; set; }
    // 開始日演算子
    public SDateComOpe StartDateComOpe { get; set; }
    // 終了日演算子
    public SDateComOpe EndDateComOpe { get; set; }
    // 特定日演算子での特定の日付
    public ESpecificDateType CalOpeDateType { get; set; }
    // 特定日による加算値
    // (加算演算子)
    public ECalOperator CalOperator { get; set; }
    // 特定日による加算単位
    public ECalOperatorUnit CalOperatorUnit { get; set; }
    // (オペレータ値)
    public int OperatorValue { get; set; }
    public int OperatorVariableIndex { get; set; }
    public string OperatorVariableString { get; set; }

    /// <summary>
    /// A new instance gets a column object here, so GetLeftColumnName works on it at once; all
    /// other properties keep their type defaults.
    /// </summary>
    public CSQLDateRelationalOperation() {
	LeftColumnInfo = new SDataSourceTable();
    }

    // Copyメソッド
    public CSQLDateRelationalOperation Clone() {
	// Clone sets each of the 13 properties by hand, so a new property must be added here too, or
	// clones will keep its default.
	CSQLDateRelationalOperation NewOpe = new();
	NewOpe.LeftColumnInfo = LeftColumnInfo;
	NewOpe.LeftColumnAttrName = LeftColumnAttrName;
	NewOpe.MethodType = MethodType;
	NewOpe.DateUnit = DateUnit;
	NewOpe.Operation = Operation;
	NewOpe.StartDateComOpe = StartDateComOpe;
	NewOpe.EndDateComOpe = EndDateComOpe;
	NewOpe.CalOpeDateType = CalOpeDateType;
	NewOpe.CalOperator = CalOperator;
	NewOpe.CalOperatorUnit = CalOperatorUnit;
	NewOpe.OperatorValue = OperatorValue;
	NewOpe.OperatorVariableIndex = OperatorVariableIndex;
	NewOpe.OperatorVariableString = OperatorVariableString;
	return NewOpe;
    } // public CSQLDateRelationalOperation Clone()
    
    public string GetLeftColumnName(string Quotation) {
	// The Quotation text is passed on unchanged, so the result and its quoting depend only on
	// SDataSourceTable.GetColumnName.
	return LeftColumnInfo.GetColumnName(Quotation);
    } // public string GetLeftColumnName(string Quotation)

} // public class CSQLDateRelationalOperation
