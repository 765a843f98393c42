/*
 * Turns column type names and date conditions into Jet SQL text for a VCDBMS-based query builder.
 * The type checks and GetGroupByType match a column type against the Jet DDL keyword constants.
 * Each check first runs the type through SCDBAccessCommon.GetRemoveIdentity and upper-cases it.
 * CanUseColumnType also searches the inherited user-defined type list.
 * ConvertSqlDateRlationalOperation is the entry point for date conditions: it sends PERIOD
 * conditions to ConvertPeriod and DATE conditions to ConvertCompareDate, and each of those picks
 * one builder per date unit. The builders take their input from the CSQLDateRelationalOperation
 * argument and the inherited Quotation. They build a left operand from the left column and a right
 * operand from the start date description (plus the end date for periods), then join them with an
 * operator or BETWEEN.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
//*******************************************************************************
//	Access2003 固有の定数データベース固有の動作を提供するクラス。 
//	
//*******************************************************************************
	class CAccess2003  : VCDBMS
	{
		///***************************************************************************
		/// <summary>	
		///		VARCHAR
		///	  	型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_VARCHAR = "VARCHAR";
		///***************************************************************************
		/// <summary>	
		///		CHAR
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_CHAR = "CHAR";
		///***************************************************************************
		/// <summary>	
		///		LONGCHAR
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_LONGCHAR = "LONGCHAR";
		///***************************************************************************
		/// <summary>	
		///		BIT
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_BIT = "BIT";
		///***************************************************************************
		/// <summary>	
		///		BYTE
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_BYTE = "BYTE";
		///***************************************************************************
		/// <summary>	
		///		SmallInt
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_SMALLINT = "SMALLINT";
		///***************************************************************************
		/// <summary>	
		///		Integer
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_INTEGER = "INTEGER";
		///***************************************************************************
		/// <summary>	
		///		Real
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_REAL = "REAL";
		///***************************************************************************
		/// <summary>	
		///		Double
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_DOUBLE = "DOUBLE";
		///***************************************************************************
		/// <summary>	
		///		CURRENCY
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_CURRENCY = "CURRENCY";
		///***************************************************************************
		/// <summary>	
		///		DateTime
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_DATETIME = "DATETIME";
		///***************************************************************************
		/// <summary>	
		///		LONGBINARY
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_LONGBINARY = "LONGBINARY";
		///***************************************************************************
		/// <summary>	
		///		COUNTER
		///		型。 
		///		JET SQL DDLキーワードから取得。
		/// </summary>
		///***************************************************************************
		private const string STR_COUNTER = "COUNTER";
		///***************************************************************************
		/// <summary>	
		///		INT型の日付文字列変換関数のフォーマット文字列
		///		書式 : CVDATE(INT(YYYYMMDD))
		///			〇入力は”YYYYMMDD”形式
		///			〇日付型の文字をVARCHARで返却
		///				→　日付型を”YYYYMMDD”形式で比較することはできない。
		///					YEAR、MONTH、DAY関数で、年月日情報を取り出して比較する。
		/// </summary>
		///***************************************************************************
		private const string STR_YYYYMMDD_COLUMN_FORMAT = "CVDATE(INT({0}))";
		///***************************************************************************
		/// <summary>	
		///		日単位の日付の加減算を行うフォーマット文字列
		///		書式 : fn DATEADD('d',1,制御日)
		///		「d」は、'yyyy'
		///				'm'
		///				'd'の何れか
		/// </summary>
		///***************************************************************************
		private const string STR_DAY_FORMAT = "fn DATEADD('{0}',{1},{2})";
		///***************************************************************************
		/// <summary>	
		///		日付型のデータの定数値のフォーマット文字列
		///		書式 : { YYYYMMDD }
		/// </summary>
		///***************************************************************************
		private const string STR_YYYYMMDD_CONST_FORMAT = "d '{0:D4}-{1:D2}-{2:D2}'";
		///***************************************************************************
		/// <summary>	
		///		年月の定数値のフォーマット文字列
		///		書式 : "yyyyMM”
		/// </summary>
		///***************************************************************************
		private const string STR_YYYYMM_CONST_FORMAT = "{0:D4}{1:D2}";
		///***************************************************************************
		/// <summary>	
		///		月日の定数値のフォーマット文字列
		///		書式 : "MMDD”
		/// </summary>
		///***************************************************************************
		private const string STR_MMDD_CONST_FORMAT = "{0:D2}{1:D2}";
		///***************************************************************************
		/// <summary>	
		///		年のみのデータの取得のフォーマット文字列
		///		書式 : YEAR(10列ののデータ名)
		/// </summary>
		///***************************************************************************
		private const string STR_COLUMN_YEAR_FORMAT = "YEAR({0})";
		///***************************************************************************
		/// <summary>	
		///		月のみのデータの取得のフォーマット文字列
		///		書式 : MONTH(10列ののデータ名)
		/// </summary>
		///***************************************************************************
		private const string STR_COLUMN_MONTH_FORMAT = "MONTH({0})";
		///***************************************************************************
		/// <summary>	
		///		日のみのデータの取得のフォーマット文字列
		///		書式 : DAY(10列ののデータ名)
		/// </summary>
		///***************************************************************************
		private const string STR_COLUMN_DAY_FORMAT = "DAY({0})";
		///***************************************************************************
		/// <summary>	
		///		年月YYYYMMのデータの取得のフォーマット文字列
		///		書式 : YEAR(10列ののデータ名(年月日型))*100 + MONTH(10列ののデータ名(年月日型))
		/// </summary>
		///***************************************************************************
		private const string STR_COLUMN_YEAR_MONTH_FORMAT = "YEAR({0})*100 + MONTH({0})";
		///***************************************************************************
		/// <summary>	
		///		月日MMDDのデータの取得のフォーマット文字列
		///		書式 : MONTH(10列ののデータ名(年月日型))*100 + DAY(10列ののデータ名(年月日型))
		/// </summary>
		///***************************************************************************
		private const string STR_COLUMN_MONTH_DAY_FORMAT = "MONTH({0})*100 + DAY({0})";
		///***************************************************************************
		/// <summary>	
		///		翌日
		/// </summary>
		///***************************************************************************
		private const string STR_NEXT_DAY = "DATEADD('d',1,date())";
		///***************************************************************************
		/// <summary>	
		///		当日
		/// </summary>
		///***************************************************************************
		private const string STR_THIS_DAY = "date()";
		///***************************************************************************
		/// <summary>	
		///		前日
		/// </summary>
		///***************************************************************************
		private const string STR_LAST_DAY = "DATEADD('d',-1,date())";
		///***************************************************************************
		/// <summary>	
		///		翌年
		/// </summary>
		///***************************************************************************
		private const string STR_NEXT_YEAR = "YEAR({fn DATEADD('yyyy',1,date())})";
		///***************************************************************************
		/// <summary>	
		///		本年
		/// </summary>
		///***************************************************************************
		private const string STR_THIS_YEAR = "YEAR(date())";
		///***************************************************************************
		/// <summary>	
		///		前年
		/// </summary>
		///***************************************************************************
		private const string STR_LAST_YEAR = "YEAR({fn DATEADD('yyyy',-1,date())})";
		///***************************************************************************
		/// <summary>	
		///		翌月
		/// </summary>
		///***************************************************************************
		private const string STR_NEXT_MONTH = "MONTH({fn DATEADD('m',1,date())})";
		///***************************************************************************
		/// <summary>	
		///		当月
		/// </summary>
		///***************************************************************************
		private const string STR_THIS_MONTH = "MONTH(date())";
		///***************************************************************************
		/// <summary>	
		///		前月
		/// </summary>
		///***************************************************************************
		private const string STR_LAST_MONTH = "MONTH({fn DATEADD('m',-1,date())})";
		///***************************************************************************
		/// <summary>	
		///		翌月numeric(6) YYYYMM
		/// </summary>
		///***************************************************************************
		private const string STR_NUMERIC_NEXT_MONTH = "YEAR({fn DATEADD('m',1,date())})*100 + MONTH({fn DATEADD('m',1,date())})";
		///***************************************************************************
		/// <summary>	
		///		当月numeric(6) YYYYMM
		/// </summary>
		///***************************************************************************
		private const string STR_NUMERIC_THIS_MONTH = "YEAR(date())*100 + MONTH(date())";
		///***************************************************************************
		/// <summary>	
		///		前月numeric(6) YYYYMM
		/// </summary>
		///***************************************************************************
		private const string STR_NUMERIC_LAST_MONTH = "YEAR({fn DATEADD('m',-1,date())})*100 + MONTH({fn DATEADD('m',-1,date())})";
		///***************************************************************************
		/// <summary>	
		///		WHERE句での比較演算の項目が、年月日型のデータの場合、計算ができないので、
		///		INT型に変換する必要がある。そのために使用するフォーマット文字列
		///		書式 : CVDATE(INT(YYYYMMDD))
		///			〇入力は”YYYYMMDD”形式
		///			〇日付型の文字をVARCHARで返却
		///				→　日付型を”YYYYMMDD”形式で比較することはできない。
		///					YEAR、MONTH、DAY関数で、年月日情報を取り出して比較する。
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_FORMAT = "CVDATE(INT({0}))";
		///***************************************************************************
		/// <summary>	
		///		char、varchar型のデータをYYYYMMDDに比較できるようにキャストする。
		///		書式：datevalue(`売上伝票明細`.`納入予定日付`)
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_CHAR_COLUMN_FORMAT = "datevalue({0})";
		///***************************************************************************
		/// <summary>	
		///		Integer型のデータをYYYYMMDDに比較できるようにキャストする。		
		///			yyyymmdd形式の数値型をyyyy-mm-dd形式の文字型をして、YYYYMMDD型にキャストする。
		///		書式：Left(cstr(日付列),4)+'-'+mid(cstr(日付列),5,2) + '-' + Right(cstr(日付列),2)
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_INT_COLUMN_FORMAT = "datevalue(Left(cstr({0}),4) + '-' + mid(cstr({0}),5,2) + '-' + Right(cstr({0}),2))";
		///***************************************************************************
		/// <summary>	
		///		年のみの比較で、複数の月を考慮する場合、Formatを作る。
		///		月数を求める。
		///		書式 : YEAR(DATEADD('m',1,date()))
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_YEAR_DATE_PATTERN_FORMAT = "YEAR(DATEADD('m',{0},date()))";
		///***************************************************************************
		/// <summary>	
		///		年月の比較で、複数の月を考慮する場合、Formatを作る。
		///		月数を求める。
		///		書式 : MONTH(DATEADD('m',1,date()))
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_MONTH_DATE_PATTERN_FORMAT = "MONTH(DATEADD('m',{0},date()))";
		///***************************************************************************
		/// <summary>	
		///		YYYYMMDD型の場合で、加算する日付がYYYYMM型の場合、年、月を取り出す制御。
		///		YYYY
		///		書式 : YEAR(DATEADD('m',1,{fn DATEADD('d',{0}{1}{2},date())}))
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_YYYY_OF_YYYYMM_FORMAT = "YEAR(DATEADD('m',{0}{1}{2},{3}))";
		///***************************************************************************
		/// <summary>	
		///		YYYYMMDD型の場合で、加算する日付がYYYYMM型の場合、年、月を取り出す制御。
		///		MM
		///		書式 : MONTH(DATEADD('m',1,{fn DATEADD('d',{0}{1}{2},date())}))
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_MM_OF_YYYYMM_FORMAT = "MONTH(DATEADD('m',{0}{1}{2},{3}))";
		///***************************************************************************
		/// <summary>	
		///		カラムを、加算する、減算する方法に使用
		///		書式 : DATEADD('d',{0}{1}{2},{3})
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_COLUMN_FORMAT = "DATEADD('{0}',{1}{2},{3})";
		///***************************************************************************
		/// <summary>	
		///		YYYYMMDDのデータ型同士の比較
		///		書式：左辺 演算子(＝、＜＞、＞、＜） 右辺
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_YYYYMMDD_FORMAT = "{0} {1} {2}";
		///***************************************************************************
		/// <summary>	
		///		翌年
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_NEXT_YEAR = "YEAR(date())+1";
		///***************************************************************************
		/// <summary>	
		///		本年
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_THIS_YEAR = "YEAR(date())";
		///***************************************************************************
		/// <summary>	
		///		前年
		/// </summary>
		///***************************************************************************
		private const string STR_COMPARE_LAST_YEAR = "YEAR(date())-1";

		//***********************************************************************
		//	DBMS独自のデータベース型に変換するコンストラクタ
		//***********************************************************************
		public CAccess2003():base()
		{
			// The inherited m_Quotation is set to a double quote here. The builders below pass
			// Quotation to every GetColumnName call when they write schema, table and column
			// names.
			m_Quotation = "\"";
		}
		//***********************************************************************
		//	文字列かどうか。
		//***********************************************************************
		public override bool IsStringType(string ColumnType)
		{
			// Ret starts false, so any type outside the three text keywords, including
			// user-defined types, is reported as non-string.
			bool Ret = false;

			// The type is passed through GetRemoveIdentity and then upper-cased before matching,
			// so the comparison against the keyword constants ignores letter case.
			switch(	SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
			// VARCHAR, CHAR and LONGCHAR are the text types here. LONGCHAR counts as a string even
			// though GetGroupByType offers it only two aggregate entries.
			case	STR_VARCHAR:
			case	STR_CHAR:
			case	STR_LONGCHAR:
				Ret = true;
				break;
			}
			return	Ret;
		}
		//***********************************************************************
		//	年月日型かどうか。
		//***********************************************************************
		public override bool IsDatePeriodType(string ColumnType)
		{
			// Only DATETIME counts as a date period type. Text or INTEGER columns that hold dates
			// are accepted only by IsDateCompareType.
			bool Ret = false;

			switch(	SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
			case	STR_DATETIME:
				Ret = true;
				break;
			}
			return	Ret;
		}
		//***********************************************************************
		//	日付比較型かどうか。
		//***********************************************************************
		public override bool IsDateCompareType(string ColumnType)
		{
			bool Ret = false;

			// DATETIME, CHAR, VARCHAR and INTEGER are accepted because the left-operand helpers at
			// the end of the class turn text columns into dates with datevalue, and integer
			// columns by rebuilding a yyyy-mm-dd string.
			switch(	SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
			case	STR_DATETIME:
			case	STR_CHAR:
			case	STR_VARCHAR:
			case	STR_INTEGER:
				Ret = true;
				break;
			}
			return	Ret;
		}
		//***********************************************************************
		//	数値型かどうか。
		//********************************************************************
		public override bool IsNumericType(string ColumnType)
		{	//***********************************************************************
			//	引数：ColumnType	データベースのデータ型
			//	条件節へ数値で書かなければならない型
			//	戻値：true			数値型
			//		  false			数値型ではない。
			//	“算術演算子はフィールドの属性値にしか使用できません”
			//	“FROM 句に属性 "(属性名1)" がないと解釈しました。”
			//	BIT、BYTE、SMALLINT、INTEGER、REAL、DOUBLE、CURRENCY、COUNTER
			//***********************************************************************
			bool Ret = false;

			// Every keyword listed here is numeric, including COUNTER and BIT. DATETIME,
			// LONGBINARY, the text types and any user-defined type all return false.
			switch (SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
				case STR_BIT:
				case STR_BYTE:
				case STR_SMALLINT:
				case STR_INTEGER:
				case STR_REAL:
				case STR_DOUBLE:
				case STR_CURRENCY:
				case STR_COUNTER:
					Ret = true;
					break;
			}

			return Ret;
		}
		//***********************************************************************
		//	BIT型かどうか。
		//***********************************************************************
		public override bool IsBit(string ColumnType)
		{
			// True only for BIT. BIT is also in the numeric list above, so a BIT column makes both
			// IsBit and IsNumericType return true.
			bool Ret = false;

			switch(	SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
			case	STR_BIT:
				Ret = true;
				break;
			}
			return	Ret;
		}
		//***********************************************************************
		//	列に対しての集約関数メンバ名を取得する。
		//***********************************************************************
		public override void GetGroupByType(string ColumnType, ref System.Collections.Generic.List<string> MethodName)
		{	
			// The caller's list is cleared first, so it ends up holding only this type's aggregate
			// labels and never keeps entries from an earlier call. Every branch adds 指定なし (no
			// aggregate) first, so index 0 is always the "no aggregate" choice. The other labels
			// are count, minimum, maximum, sum and average.
			MethodName.Clear();
			switch(	SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
			// Fixed-length and variable text get count, minimum and maximum, but no sum or
			// average.
			case STR_VARCHAR:
			case STR_CHAR:
				MethodName.Add("指定なし");
				MethodName.Add("件数");
				MethodName.Add("最小");
				MethodName.Add("最大");
				break;
			// LONGCHAR gets only the "no aggregate" entry and count.
			case STR_LONGCHAR:
				MethodName.Add("指定なし");
				MethodName.Add("件数");
				break;
			// All numeric keywords except COUNTER share this branch, which gives the full
			// six-entry list. COUNTER gets the same six entries in its own branch further down.
			case STR_BIT:
			case STR_BYTE:
			case STR_SMALLINT:
			case STR_INTEGER:
			case STR_REAL:
			case STR_DOUBLE:
			case STR_CURRENCY:
				MethodName.Add("指定なし");
				MethodName.Add("合計");
				MethodName.Add("件数");
				MethodName.Add("平均");
				MethodName.Add("最小");
				MethodName.Add("最大");
				break;
			// DATETIME gets the same four entries as CHAR and VARCHAR.
			case STR_DATETIME:
				MethodName.Add("指定なし");
				MethodName.Add("件数");
				MethodName.Add("最小");
				MethodName.Add("最大");
				break;
			case STR_COUNTER:
				MethodName.Add("指定なし");
				MethodName.Add("合計");
				MethodName.Add("件数");
				MethodName.Add("平均");
				MethodName.Add("最小");
				MethodName.Add("最大");
				break;
			// Any other type falls back to the full six-entry list, the same as the numeric types.
			// That includes LONGBINARY and any user-defined type.
			default:
				MethodName.Add("指定なし");
				MethodName.Add("合計");
				MethodName.Add("件数");
				MethodName.Add("平均");
				MethodName.Add("最小");
				MethodName.Add("最大");
				break;
			}
		}
		//***********************************************************************
		//	使用できるデータ型かどうか。
		//********************************************************************
		public override bool CanUseColumnType(string ColumnType)
		{
			// LONGBINARY is the only keyword constant in this class that is not accepted by this
			// switch.
			bool Ret = false;
			//データベースのデータ型のチェック
			switch (SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper())
			{
				case STR_VARCHAR:
				case STR_CHAR:
				case STR_LONGCHAR:
				case STR_BIT:
				case STR_BYTE:
				case STR_SMALLINT:
				case STR_INTEGER:
				case STR_REAL:
				case STR_DOUBLE:
				case STR_CURRENCY:
				case STR_DATETIME:
				case STR_COUNTER:
					Ret = true;
					break;
			}

			//ユーザー定義データ型のチェック
			if (Ret == false)
			{
				// The user-defined list is searched only when no built-in keyword matched. The
				// search uses the same GetRemoveIdentity, upper-cased name as the switch.
				if (m_UserDefineDataType.Contains(SCDBAccessCommon.GetRemoveIdentity(ColumnType).ToUpper()))
				{
					Ret = true;
				}
			}
			return Ret;
		}
		//***********************************************************************
		//	データとして、扱うための文字列に変換する処理。
		//	文字型はトリミングするなど
		//***********************************************************************
		public override string ConvertColumnData(string SchemaName, string TableName, string ColumnName)
		{	
			//***********************************************************************
			//	引数：SchemaName	比較データのスキーマ
			//		  TableName		比較データのテーブル
			//		  ColumnName		比較データのフィールド
			//	戻値：String 条件を結合した文字列。
			//	プロセス：引数の内容を、”Name”。”Name”。”Name”の書式に変換する。
			//				各要素は、ComboFieldから取得する。
			//***********************************************************************
			string Ret = string.Empty;
			//適当にSDataSourceTableを作る。
			SCDBAccessCommon.SDataSourceTable R;
			// A temporary SDataSourceTable is filled with the three name parts so that its
			// GetColumnName can produce the quoted column reference.
			R = new SCDBAccessCommon.SDataSourceTable();
			R.SchemaName = SchemaName;
			R.TableName  = TableName;
			R.ColumnName = ColumnName;

			// The quoted column is wrapped in STR_COMPARE_FORMAT, giving CVDATE(INT(<quoted
			// column>)). This is the same text the YYYYMMDD builders use to turn a yyyymmdd number
			// column into a date.
			Ret = string.Format(STR_COMPARE_FORMAT,R.GetColumnName(Quotation));
			return Ret;
		}
		///***************************************************************************
		/// <summary>	
		///		ODBCに依存しない年月日の表現を取得
		///		書式 : { YYYYMMDD }
		/// </summary>
		///***************************************************************************
		public override string GetYYYYMMDDPeriodString(int nYear, int nMonth, int nDay)
		{	//***********************************************************************
			//	引数：nYear			年
			//		  nMonth		月
			//		  nDay			日
			//	戻値：年月日を表す、ODBC表現に依存しない文字列
			//	プロセス：書式：d 92-05-01
			//		　　　　　エスケープ文字
			//			　　　定数 
			//			  	　　“．”と"'"を使用
			//***********************************************************************
			return "{" + string.Format(STR_YYYYMMDD_CONST_FORMAT,nYear,nMonth,nDay) + "}";
		}
		///***************************************************************************
		/// <summary>	
		///		0100列を日付期間の場合、年月日の戻り型をWHERE句で使用できるように変換
		/// </summary>
		///***************************************************************************
		public override string ConvertSqlDateRlationalOperation(string DBADateString,CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			//	引数：DBADateString				年月日の戻り値
			//		  cSQLDateRelationalOperation	 Where句の設計情報
			//	戻値：WHERE句の文字
			//	プロセス：月、月日、日、年月日の場合、変換処理を行う。
			//***********************************************************************
			string Ret = DBADateString;
			// If a builder throws, the catch returns the caller's DBADateString unchanged and
			// without the surrounding parentheses.
			try
			{
				// PERIOD gives a BETWEEN or NOT BETWEEN range test, and DATE gives a single
				// comparison. Any other method type keeps DBADateString as the body, but that text
				// is still parenthesised below.
				if (SCDBAccessCommon.EMethodType.PERIOD == cSQLDateRelationalOperation.MethodType)
				{
					Ret = ConvertPeriod(cSQLDateRelationalOperation);
				}
				else if (SCDBAccessCommon.EMethodType.DATE == cSQLDateRelationalOperation.MethodType)
				{
					Ret = ConvertCompareDate(cSQLDateRelationalOperation);
				}

				// The result is wrapped in parentheses so it can be joined with other conditions
				// safely. For example, a day period from 1 to 15 becomes (DAY(<left column>)
				// BETWEEN 1 AND 15).
				Ret = "(" + Ret + ")";
			}
			catch
			{
				Ret = DBADateString;
			}
			return Ret;
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string ConvertPeriod(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			//	引数：cSQLDateRelationalOperation	 Where句の設計情報
			//	戻値：WHERE句の文字
			//***********************************************************************
			string ConvertSqlString = "";
			// A date unit with no case here leaves the empty string. The caller then returns "()".
			switch (cSQLDateRelationalOperation.DateUnit)
			{
				case SCDBAccessCommon.EDateUnit.YYYYMMDD:
					ConvertPeriodOfYyyymmdd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.YYYYMM:
					ConvertPeriodOfYyyymm(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.YYYY:
					ConvertPeriodOfYyyy(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.MMDD:
					ConvertPeriodOfMmdd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.MM:
					ConvertPeriodOfMm(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.DD:
					ConvertPeriodOfDd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
			}
			return ConvertSqlString;
		}
		///***************************************************************************
		/// <summary>
		///		期間を設定して比較させる場合のWHERE句を作成 (日単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfDd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// DAY() of the left column is tested against the start and end day expressions. Only
			// EQUAL produces BETWEEN; every other operator, not just NOT_EQUAL, produces NOT
			// BETWEEN. GetDayInfo has no date-pattern branch, so only column, constant or variable
			// bounds produce text.
			string leftDayString = string.Format(STR_COLUMN_DAY_FORMAT, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string startDayString = GetDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endDayString = GetDayInfo(cSQLDateRelationalOperation.EndDateComOpe);
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}", leftDayString, startDayString, endDayString);
			}
			else
			{
				ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}", leftDayString, startDayString, endDayString);
			}
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成 (月単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfMm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The bounds come from GetMonthInfo, which turns the next, this and last month
			// patterns into MONTH() of today shifted by one month. For example, THIS_MONTH to
			// NEXT_MONTH gives MONTH(<left>) BETWEEN MONTH(date()) AND MONTH({fn
			// DATEADD('m',1,date())}).
			string leftMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string startMonthString = GetMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endMonthString = GetMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}", leftMonthString, startMonthString, endMonthString);
			}
			else
			{
				ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}", leftMonthString, startMonthString, endMonthString);
			}
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成 (月日単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfMmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// Both sides become the number MONTH*100+DAY, so one BETWEEN compares month and day
			// together. Constants 5/1 and 6/30 give 0501 and 0630. A left date of 20 May gives
			// 5*100+20 = 520, which lies inside 501..630.
			string leftMonthDayString = string.Format(STR_COLUMN_MONTH_DAY_FORMAT, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string startMonthDayString = GetMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endMonthDayString = GetMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}", leftMonthDayString, startMonthDayString, endMonthDayString);
			}
			else
			{
				ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}", leftMonthDayString, startMonthDayString, endMonthDayString);
			}
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成 (年単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfYyyy(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The bounds come from GetYearInfo. Constant years 2023 and 2024 give YEAR(<left>)
			// BETWEEN 2023 AND 2024. A constant year is written without padding.
			string leftYearString = string.Format(STR_COLUMN_YEAR_FORMAT, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string startYearString = GetYearInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endYearString = GetYearInfo(cSQLDateRelationalOperation.EndDateComOpe);
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}", leftYearString, startYearString, endYearString);
			}
			else
			{
				ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}", leftYearString, startYearString, endYearString);
			}
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成 (年月単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfYyyymm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left side is YEAR*100+MONTH, and constant bounds are six-digit numbers from
			// STR_YYYYMM_CONST_FORMAT. For example, year 2024 and month 3 give 202403. Any date in
			// March 2024 then gives 2024*100+3 = 202403 on the left.
			string leftYearMonthString = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT, cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string startYearMonthString = GetYearMonthInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endYearMonthString = GetYearMonthInfo(cSQLDateRelationalOperation.EndDateComOpe);
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				ConvertSqlString = string.Format("{0} BETWEEN {1} AND {2}", leftYearMonthString, startYearMonthString, endYearMonthString);
			}
			else
			{
				ConvertSqlString = string.Format("{0} NOT BETWEEN {1} AND {2}", leftYearMonthString, startYearMonthString, endYearMonthString);
			}
		}
		///***************************************************************************
		/// <summary>	
		///		期間を設定して比較させる場合のWHERE句を作成 (年月日単位での期間指定)
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private void ConvertPeriodOfYyyymmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left column is read as a yyyymmdd number and turned into a date with
			// CVDATE(INT(...)). This is the same text as STR_YYYYMMDD_COLUMN_FORMAT, so it can be
			// compared with the date expressions returned by GetYearMonthDayInfo.
			string leftYearMonthDayString = string.Format("CVDATE(INT({0}))", cSQLDateRelationalOperation.GetLeftColumnName(Quotation));
			string notString;
			// As in the other period builders, only EQUAL gives BETWEEN, and every other operator
			// gives NOT BETWEEN.
			if (cSQLDateRelationalOperation.Operation == SCDBAccessCommon.EComOpe.EQUAL)
			{
				notString = "BETWEEN";
			}
			else
			{
				notString = "NOT BETWEEN";
			}
			string startYearMonthDayString = GetYearMonthDayInfo(cSQLDateRelationalOperation.StartDateComOpe);
			string endYearMonthDayString = GetYearMonthDayInfo(cSQLDateRelationalOperation.EndDateComOpe);
			// STR_YYYYMMDD_FORMAT receives four arguments in this order: left date, BETWEEN
			// keyword, start date, end date.
			ConvertSqlString = string.Format(STR_YYYYMMDD_FORMAT, leftYearMonthDayString, notString, startYearMonthDayString, endYearMonthDayString);
		}
		///***************************************************************************
		/// <summary>	
		///		年月日の形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetYearMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			// getYear holds a whole date expression here, not just a year. Patterns other than the
			// three day patterns, and any unhandled date type, leave it empty.
			string getYear = "";
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
					switch (sDateComOpe.eDatePattern)
					{
						// STR_DAY_FORMAT supplies "fn DATEADD('d',1,date())", and the added braces
						// make it the escaped call {fn DATEADD('d',1,date())}, which is tomorrow's
						// date.
						case SCDBAccessCommon.EDatePattern.NEXT_DAY:
							getYear = "{";
							getYear += string.Format(STR_DAY_FORMAT, "d", 1, STR_THIS_DAY);
							getYear += "}";
							break;
						// Today is plain date(), which needs no escape braces.
						case SCDBAccessCommon.EDatePattern.THIS_DAY:
							getYear = STR_THIS_DAY;
							break;
						// The same as NEXT_DAY but with -1, giving {fn DATEADD('d',-1,date())},
						// which is yesterday.
						case SCDBAccessCommon.EDatePattern.LAST_DAY:
							getYear = "{";
							getYear += string.Format(STR_DAY_FORMAT, "d", -1, STR_THIS_DAY);
							getYear += "}";
							break;
					}
					break;
				// A column bound is read as a yyyymmdd number and converted with
				// CVDATE(INT(column)), the same way as the left side.
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getYear = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				// Year 2024, month 5 and day 1 give {d '2024-05-01'}, an ODBC date literal. The D4
				// and D2 specifiers zero-pad the parts to 4 and 2 digits.
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					getYear = "{";
					getYear += string.Format(STR_YYYYMMDD_CONST_FORMAT, sDateComOpe.nYear, sDateComOpe.nMonth, sDateComOpe.nDay);
					getYear += "}";
					break;
				// Variable parts are passed through ConvertFourFig and ConvertTwoFig before they
				// are put into the same {d 'yyyy-mm-dd'} literal.
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					getYear = "{";
					getYear += string.Format(STR_YYYYMMDD_CONST_FORMAT, ConvertFourFig(sDateComOpe.VariableYear), ConvertTwoFig(sDateComOpe.VariableMonth), ConvertTwoFig(sDateComOpe.VariableDay));
					getYear += "}";
					break;
			}

			return getYear;
		}
		///***************************************************************************
		/// <summary>	
		///		年月の形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetYearMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			// Every result is a YYYYMM number, so it can be compared with YEAR*100+MONTH of the
			// left column.
			string getYear = "";
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
					switch (sDateComOpe.eDatePattern)
					{
						// The month shift is applied before both YEAR and MONTH are taken, so the
						// year rolls over. When today is in December 2024, NEXT_MONTH evaluates to
						// 2025*100+1 = 202501.
						case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
							getYear = STR_NUMERIC_NEXT_MONTH;
							break;
						case SCDBAccessCommon.EDatePattern.THIS_MONTH:
							getYear = STR_NUMERIC_THIS_MONTH;
							break;
						// LAST_MONTH in January works the same way and rolls back into December of
						// the previous year.
						case SCDBAccessCommon.EDatePattern.LAST_MONTH:
							getYear = STR_NUMERIC_LAST_MONTH;
							break;
					}
					break;
				// A column bound becomes YEAR(col)*100 + MONTH(col), the same shape as the left
				// side.
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getYear = string.Format(STR_COLUMN_YEAR_MONTH_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					// Constant year 2024 and month 3 give 202403. Year 987 would be padded to
					// 0987.
					getYear = string.Format(STR_YYYYMM_CONST_FORMAT, sDateComOpe.nYear, sDateComOpe.nMonth); ;
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					// Variable year and month go through ConvertFourFig and ConvertTwoFig before
					// the YYYYMM format is applied.
					getYear = string.Format(STR_YYYYMM_CONST_FORMAT, ConvertFourFig(sDateComOpe.VariableYear), ConvertTwoFig(sDateComOpe.VariableMonth)); ;
					break;
			}

			return getYear;
		}
		///***************************************************************************
		/// <summary>	
		///		月日のみの形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetMonthDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			string getYear = "";
			// There is no date-pattern branch, so a pattern bound gives the empty string.
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getYear = string.Format(STR_COLUMN_MONTH_DAY_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					// Month 5 and day 1 give 0501. In SQL this number equals 501, matching
					// MONTH*100+DAY on the left.
					getYear = string.Format(STR_MMDD_CONST_FORMAT, sDateComOpe.nMonth, sDateComOpe.nDay); ;
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					getYear = string.Format(STR_MMDD_CONST_FORMAT, ConvertTwoFig(sDateComOpe.VariableMonth), ConvertTwoFig(sDateComOpe.VariableDay)); ;
					break;
			}

			return getYear;
		}
		///***************************************************************************
		/// <summary>	
		///		年のみの形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetYearInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			string getYear = "";
			// Year patterns give YEAR() of today shifted by whole years. The month patterns map to
			// MONTH() expressions instead.
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
					switch (sDateComOpe.eDatePattern)
					{
						case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
							getYear = STR_NEXT_YEAR;
							break;
						case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
							getYear = STR_NEXT_MONTH;
							break;
						case SCDBAccessCommon.EDatePattern.THIS_YEAR:
							getYear = STR_THIS_YEAR;
							break;
						case SCDBAccessCommon.EDatePattern.THIS_MONTH:
							getYear = STR_THIS_MONTH;
							break;
						case SCDBAccessCommon.EDatePattern.LAST_YEAR:
							getYear = STR_LAST_YEAR;
							break;
						case SCDBAccessCommon.EDatePattern.LAST_MONTH:
							getYear = STR_LAST_MONTH;
							break;
					}
					break;
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getYear = string.Format(STR_COLUMN_YEAR_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					// A constant year is written with ToString and no padding, for example 2024.
					getYear = sDateComOpe.nYear.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					// The variable year string is inserted as it is, without ConvertFourFig.
					getYear = sDateComOpe.VariableYear;
					break;
			}

			return getYear;
		}
		///***************************************************************************
		/// <summary>	
		///		月のみの形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetMonthInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			string getMonth = "";
			// The patterns give MONTH() of today, or of today shifted by one month. MONTH of the
			// shifted date wraps around, so NEXT_MONTH in December gives 1.
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
					switch (sDateComOpe.eDatePattern)
					{
						case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
							getMonth = STR_NEXT_MONTH;
							break;
						case SCDBAccessCommon.EDatePattern.THIS_MONTH:
							getMonth = STR_THIS_MONTH;
							break;
						case SCDBAccessCommon.EDatePattern.LAST_MONTH:
							getMonth = STR_LAST_MONTH;
							break;
					}
					break;
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getMonth = string.Format(STR_COLUMN_MONTH_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					// A constant month is written without padding, so March is 3. This differs
					// from GetYearMonthInfo, which pads it to 03.
					getMonth = sDateComOpe.nMonth.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					getMonth = sDateComOpe.VariableMonth;
					break;
			}

			return getMonth;
		}
		///***************************************************************************
		/// <summary>	
		///		日のみの形式を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetDayInfo(SCDBAccessCommon.SDateComOpe sDateComOpe)
		{	//***********************************************************************
			string getDay = "";
			// Only column, constant and variable bounds are handled. A constant day is written
			// unpadded, for example 7.
			switch (sDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					getDay = string.Format(STR_COLUMN_DAY_FORMAT, sDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					getDay = sDateComOpe.nDay.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					getDay = sDateComOpe.VariableDay;
					break;
			}

			return getDay;
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成
		/// </summary>
		///***************************************************************************
		private string ConvertCompareDate(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			//	引数：cSQLDateRelationalOperation	 Where句の設計情報
			//	戻値：WHERE句の文字
			//***********************************************************************
			string ConvertSqlString = "";
			// This dispatches on the date unit in the same way as ConvertPeriod. An unlisted unit
			// leaves the empty string.
			switch (cSQLDateRelationalOperation.DateUnit)
			{
				case SCDBAccessCommon.EDateUnit.YYYYMMDD:
					ConvertCompareDateOfYyyymmdd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.YYYYMM:						//年月
					ConvertCompareDateOfYyyymm(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.YYYY:						//年
					ConvertCompareDateOfYyyy(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.MMDD:						//月日
					ConvertCompareDateOfMmdd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.MM:						//月
					ConvertCompareDateOfMm(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
				case SCDBAccessCommon.EDateUnit.DD:						//日
					ConvertCompareDateOfDd(out ConvertSqlString, cSQLDateRelationalOperation);
					break;
			}
			return ConvertSqlString;
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (日単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfDd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left side comes from GetCompareDateOfLeftDayString, which first turns CHAR,
			// VARCHAR and INTEGER columns into dates and then applies DAY(). Only StartDateComOpe
			// supplies the right side, and no calculation operator is applied.
			string leftDayString = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);
			string rightDayString = "";
			// There is no date-pattern case, so a pattern leaves the right operand empty.
			switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					rightDayString = string.Format(STR_COLUMN_DAY_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					rightDayString = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					rightDayString = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;
					break;
			}
			string operetionString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);
			// A constant day 10 with GREATER_THAN gives DAY(<left>), then the operator text from
			// ConvertCompareOperetionString, then 10.
			ConvertSqlString = string.Format("{0} {1} {2}", leftDayString, operetionString, rightDayString);
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (月単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfMm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left MONTH() comes from GetCompareDateOfLeftMonthString. The right side is MONTH
			// of a column, an unpadded constant month, or the variable month.
			string leftMonthString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);
			string rightMonthString = "";
			switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					rightMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;
					break;
			}
			string operetionString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);
			ConvertSqlString = string.Format("{0} {1} {2}", leftMonthString, operetionString, rightMonthString);
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (月日単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfMmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// Month and day are built as separate operands, not combined as MONTH*100+DAY as in
			// the period builder. The comparison template chosen below decides how the two parts
			// are combined.
			string leftMonthString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);
			string leftDayString = GetCompareDateOfLeftDayString(cSQLDateRelationalOperation);
			string rightMonthString = "";
			string rightDayString = "";
			switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
			{
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					rightMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					// Both right-side parts read the same start column, once through MONTH() and
					// once through DAY().
					rightDayString = string.Format(STR_COLUMN_DAY_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();
					rightDayString = cSQLDateRelationalOperation.StartDateComOpe.nDay.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;
					rightDayString = cSQLDateRelationalOperation.StartDateComOpe.VariableDay;
					break;
			}
			string operetionString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);
			// The EQUAL and NOT_EQUAL templates take four arguments: left month, right month, left
			// day, right day. The ordered templates also take the operator text before the right
			// day. GREATER_THAN and NOT_GREATER_THAN share one template, and LESS_THAN and
			// NOT_LESS_THAN share another; only the operator string tells them apart.
			switch (cSQLDateRelationalOperation.Operation)
			{
				case SCDBAccessCommon.EComOpe.EQUAL:
					ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT, leftMonthString, rightMonthString, leftDayString, rightDayString);
					break;
				case SCDBAccessCommon.EComOpe.NOT_EQUAL:
					ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT, leftMonthString, rightMonthString, leftDayString, rightDayString);
					break;
				case SCDBAccessCommon.EComOpe.GREATER_THAN:
				case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:
					ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT, leftMonthString, rightMonthString, leftDayString, operetionString, rightDayString);
					break;
				case SCDBAccessCommon.EComOpe.LESS_THAN:
				case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:
					ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT, leftMonthString, rightMonthString, leftDayString, operetionString, rightDayString);
					break;
				// Any other operator falls back to the EQUAL template.
				default:
					ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT, leftMonthString, rightMonthString, leftDayString, rightDayString);
					break;
			}
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (年単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfYyyy(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left side is YEAR() of the left column after the type-based conversion in
			// GetCompareDateOfLeftYearString.
			string leftYearString = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);
			string operetionString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);
			//右辺がカラムでなければ、直接日付表現を作成
			//右辺がカラムの場合は、最後に連結する
			string rightYearString = "";
			switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
			{
				// NEXT_YEAR and LAST_YEAR use arithmetic on YEAR(date()) (+1 or -1) rather than
				// DATEADD. THIS_YEAR uses STR_THIS_YEAR, which has the same text as
				// STR_COMPARE_THIS_YEAR.
				case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
					switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
					{
						case SCDBAccessCommon.EDatePattern.NEXT_YEAR:
							rightYearString = STR_COMPARE_NEXT_YEAR;	//翌年
							break;
						case SCDBAccessCommon.EDatePattern.THIS_YEAR:	//本年
                            rightYearString = STR_THIS_YEAR;
							break;
						case SCDBAccessCommon.EDatePattern.LAST_YEAR:
							rightYearString = STR_COMPARE_LAST_YEAR;	//前年
							break;
					}
					break;
				case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
					rightYearString = string.Format(STR_COLUMN_YEAR_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
					break;
				case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
					rightYearString = cSQLDateRelationalOperation.StartDateComOpe.nYear.ToString();
					break;
				case SCDBAccessCommon.ESpecificDateType.VARIABLE:
					rightYearString = cSQLDateRelationalOperation.StartDateComOpe.VariableYear;
					break;
			}
			string operetionVariableString;
			// The offset is the number OperatorValue when it is a constant; otherwise it is the
			// text in OperatorVariableString.
			if (cSQLDateRelationalOperation.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.CONST_VALUE)
			{
				operetionVariableString = cSQLDateRelationalOperation.OperatorValue.ToString();
			}
			else
			{
				operetionVariableString = cSQLDateRelationalOperation.OperatorVariableString;
			}
			string operetionString2;
			// If the operator is neither PLUS nor MINUS, both the sign and the offset are blanked
			// so no arithmetic is added to the template. For example, constant year 2020 with
			// MINUS and OperatorValue 2 supplies 2020, "-" and "2".
			switch (cSQLDateRelationalOperation.CalOperator)
			{
				case SCDBAccessCommon.ECalOperator.PLUS:
					operetionString2 = "+";
					break;
				case SCDBAccessCommon.ECalOperator.MINUS:
					operetionString2 = "-";
					break;
				default:
					operetionString2 = "";
					operetionVariableString = "";
					break;
			}
			// Arguments to STR_COMPARE_YYYY_FORMAT, in order: left year, comparison operator,
			// right year, sign, offset.
			ConvertSqlString = string.Format(STR_COMPARE_YYYY_FORMAT, leftYearString, operetionString, rightYearString, operetionString2, operetionVariableString);
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (年月単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfYyyymm(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The year and month of the left column are built separately, each after the
			// type-based conversion.
			string leftYearString = GetCompareDateOfLeftYearString(cSQLDateRelationalOperation);
			string leftMonthString = GetCompareDateOfLeftMonthString(cSQLDateRelationalOperation);
			string rightYearString = "";
			string rightMonthString = "";
			// Without a calculation, the right year and month are taken straight from the start
			// description. The month patterns shift today by one month before YEAR and MONTH, so
			// the year changes correctly in December and January.
			if (cSQLDateRelationalOperation.CalOperator == SCDBAccessCommon.ECalOperator.NONE)
			{
				switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
				{
					case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
						switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
						{
							case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
								// NEXT_MONTH gives YEAR(DATEADD('m',1,date())) and
								// MONTH(DATEADD('m',1,date())).
								rightYearString = string.Format(STR_COMPARE_YEAR_DATE_PATTERN_FORMAT, 1);
								rightMonthString = string.Format(STR_COMPARE_MONTH_DATE_PATTERN_FORMAT, 1);
								break;
							case SCDBAccessCommon.EDatePattern.THIS_MONTH:
								// THIS_MONTH gives YEAR(date()) and MONTH(date()).
								rightYearString = string.Format(STR_COLUMN_YEAR_FORMAT, STR_THIS_DAY);
								rightMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, STR_THIS_DAY);
								break;
							case SCDBAccessCommon.EDatePattern.LAST_MONTH:
								rightYearString = string.Format(STR_COMPARE_YEAR_DATE_PATTERN_FORMAT, -1);
								rightMonthString = string.Format(STR_COMPARE_MONTH_DATE_PATTERN_FORMAT, -1);
								break;
							// Any other pattern leaves both right operands empty.
							default:
								break;
						}
						break;
					case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
						// Both parts read the same quoted start column.
						rightYearString = string.Format(STR_COLUMN_YEAR_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
						rightMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
						break;
					case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
						// Constant year and month are written unpadded, for example 2024 and 3.
						rightYearString = cSQLDateRelationalOperation.StartDateComOpe.nYear.ToString();
						rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.nMonth.ToString();
						break;
					case SCDBAccessCommon.ESpecificDateType.VARIABLE:
						rightYearString = cSQLDateRelationalOperation.StartDateComOpe.VariableYear;
						rightMonthString = cSQLDateRelationalOperation.StartDateComOpe.VariableMonth;
						break;
					default:
						break;
				}
			}
			else
			{
				// With a calculation operator, the sign is "+" unless the operator is MINUS.
				string operetionString = "+";
				if (cSQLDateRelationalOperation.CalOperator == SCDBAccessCommon.ECalOperator.MINUS)
				{
					operetionString = "-";
				}
				string operetionVariableString;
				if (cSQLDateRelationalOperation.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.CONST_VALUE)
				{
					operetionVariableString = cSQLDateRelationalOperation.OperatorValue.ToString();
				}
				else
				{
					operetionVariableString = cSQLDateRelationalOperation.OperatorVariableString;
				}
				string rightString = "";
				// CalOperatorUnit is not read in this branch. The offset is always a number of
				// months, written inside DATEADD's count right after the pattern's own shift. For
				// example, NEXT_MONTH with + and 3 gives YEAR(DATEADD('m',1+3,date())), which is
				// four months ahead. THIS_MONTH gives DATEADD('m',+3,date()).
				switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
				{
					case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
						switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
						{
							case SCDBAccessCommon.EDatePattern.NEXT_MONTH:
								rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, 1, operetionString, operetionVariableString, STR_THIS_DAY);
								rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, 1, operetionString, operetionVariableString, STR_THIS_DAY);
								break;
							case SCDBAccessCommon.EDatePattern.THIS_MONTH:
								rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, STR_THIS_DAY);
								rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, STR_THIS_DAY);
								break;
							case SCDBAccessCommon.EDatePattern.LAST_MONTH:
								rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, -1, operetionString, operetionVariableString, STR_THIS_DAY);
								rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, -1, operetionString, operetionVariableString, STR_THIS_DAY);
								break;
							default:
								break;
						}
						break;
					case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
						// For a column, the column itself is the base date of DATEADD. It is not
						// converted with CVDATE(INT()) first.
						rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
						rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
						break;
					case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
						// A constant year and month become the first day of that month; for
						// example, 2024 and 3 become {d '2024-03-01'}. The day is fixed at 1
						// because the literal needs a day, and afterwards only YEAR and MONTH of
						// the shifted date are compared.
						rightString += "{";
						rightString += string.Format(STR_YYYYMMDD_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth, 1);
						rightString += "}";
						rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, rightString);
						rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, rightString);
						break;
					case SCDBAccessCommon.ESpecificDateType.VARIABLE:
						rightString += "{";
						// Variable year and month are also set to day 1 after going through
						// ConvertFourFig and ConvertTwoFig.
						rightString += string.Format(STR_YYYYMMDD_CONST_FORMAT, ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear), ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth), 1);
						rightString += "}";
						rightYearString = string.Format(STR_COMPARE_YYYY_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, rightString);
						rightMonthString = string.Format(STR_COMPARE_MM_OF_YYYYMM_FORMAT, "", operetionString, operetionVariableString, rightString);
						break;
				}
			}
			// This operator text is used only by the ordered templates, which place it between the
			// left month and the right month.
			string operetionString2 = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);

			// The four comparison templates take the year pair, then the month pair. Paired
			// operators share a template and any other operator falls back to EQUAL, as in
			// ConvertCompareDateOfMmdd.
			switch (cSQLDateRelationalOperation.Operation)
			{
				case SCDBAccessCommon.EComOpe.EQUAL:
					ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT, leftYearString, rightYearString, leftMonthString, rightMonthString);
					break;
				case SCDBAccessCommon.EComOpe.NOT_EQUAL:
					ConvertSqlString = string.Format(STR_COMPARE_NOT_EQUAL_FORMAT, leftYearString, rightYearString, leftMonthString, rightMonthString);
					break;
				case SCDBAccessCommon.EComOpe.GREATER_THAN:
				case SCDBAccessCommon.EComOpe.NOT_GREATER_THAN:
					ConvertSqlString = string.Format(STR_COMPARE_GREATER_THAN_FORMAT, leftYearString, rightYearString, leftMonthString, operetionString2, rightMonthString);
					break;
				case SCDBAccessCommon.EComOpe.LESS_THAN:
				case SCDBAccessCommon.EComOpe.NOT_LESS_THAN:
					ConvertSqlString = string.Format(STR_COMPARE_LESS_THAN_FORMAT, leftYearString, rightYearString, leftMonthString, operetionString2, rightMonthString);
					break;
				default:
					ConvertSqlString = string.Format(STR_COMPARE_EQUAL_FORMAT, leftYearString, rightYearString, leftMonthString, rightMonthString);
					break;
			}
		}
		///***************************************************************************
		/// <summary>	
		///		比較演算させる場合のWHERE句を作成 (年月日単位)
		/// </summary>
		///***************************************************************************
		private void ConvertCompareDateOfYyyymmdd(out string ConvertSqlString, CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left side is the whole left column converted to a date by
			// GetCompareDateOfLeftYearStringOfYYYYMMDD. Year, month and day are not split here.
			string leftYearString = GetCompareDateOfLeftYearStringOfYYYYMMDD(cSQLDateRelationalOperation);
			string operetionString = ConvertCompareOperetionString(cSQLDateRelationalOperation.Operation);
			string rightYearString = "";
			// Without a calculation, the right side is a single date. Patterns use DATEADD without
			// the fn escape, a column is converted with CVDATE(INT()), and constants or variables
			// become {d 'yyyy-mm-dd'} literals.
			if (cSQLDateRelationalOperation.CalOperator == SCDBAccessCommon.ECalOperator.NONE)
			{
				switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
				{
					case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
						switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
						{
							case SCDBAccessCommon.EDatePattern.NEXT_DAY:
								rightYearString = STR_NEXT_DAY;
								break;
							case SCDBAccessCommon.EDatePattern.THIS_DAY:
								rightYearString = STR_THIS_DAY;
								break;
							case SCDBAccessCommon.EDatePattern.LAST_DAY:
								rightYearString = STR_LAST_DAY;
								break;
							default:
								break;
						}
						break;
					case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
						rightYearString = string.Format(STR_YYYYMMDD_COLUMN_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation));
						break;
					case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
						rightYearString += "{";
						// For example, constant 2024, 5, 1 gives {d '2024-05-01'}. Because of the
						// D specifiers, month and day are always two digits.
						rightYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth, cSQLDateRelationalOperation.StartDateComOpe.nDay);
						rightYearString += "}";
						break;
					case SCDBAccessCommon.ESpecificDateType.VARIABLE:
						rightYearString += "{";
						rightYearString += string.Format(STR_YYYYMMDD_CONST_FORMAT, ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear), ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth), ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
						rightYearString += "}";
						break;
					default:
						break;
				}
			}
			else
			{
				// For PLUS the sign stays empty, so the count is written without a sign. MINUS
				// puts "-" in front of the count.
				string operetionString2 = "";
				if (cSQLDateRelationalOperation.CalOperator == SCDBAccessCommon.ECalOperator.MINUS)
				{
					operetionString2 = "-";
				}
				string operetionVariableString;
				if (cSQLDateRelationalOperation.CalOpeDateType == SCDBAccessCommon.ESpecificDateType.CONST_VALUE)
				{
					operetionVariableString = cSQLDateRelationalOperation.OperatorValue.ToString();
				}
				else
				{
					operetionVariableString = cSQLDateRelationalOperation.OperatorVariableString;
				}
				// rigthDate is the base date that DATEADD shifts. It uses the same pattern,
				// constant and variable forms as the branch above.
				string rigthDate = "";
				switch (cSQLDateRelationalOperation.StartDateComOpe.eDateType)
				{
					case SCDBAccessCommon.ESpecificDateType.DATE_PATTERN:
						switch (cSQLDateRelationalOperation.StartDateComOpe.eDatePattern)
						{
							case SCDBAccessCommon.EDatePattern.NEXT_DAY:
								rigthDate = STR_NEXT_DAY;
								break;
							case SCDBAccessCommon.EDatePattern.THIS_DAY:
								rigthDate = STR_THIS_DAY;
								break;
							case SCDBAccessCommon.EDatePattern.LAST_DAY:
								rigthDate = STR_LAST_DAY;
								break;
							default:
								break;
						}
						break;
					case SCDBAccessCommon.ESpecificDateType.COLUMN_VALUE:
						// Here the column is used as it is, with no CVDATE(INT()) conversion, as
						// DATEADD's base date.
						rigthDate = cSQLDateRelationalOperation.StartDateComOpe.sDataSourceTable.GetColumnName(Quotation);
						break;
					case SCDBAccessCommon.ESpecificDateType.CONST_VALUE:
						rigthDate += "{";
						rigthDate += string.Format(STR_YYYYMMDD_CONST_FORMAT, cSQLDateRelationalOperation.StartDateComOpe.nYear, cSQLDateRelationalOperation.StartDateComOpe.nMonth, cSQLDateRelationalOperation.StartDateComOpe.nDay);
						rigthDate += "}";
						break;
					case SCDBAccessCommon.ESpecificDateType.VARIABLE:
						rigthDate += "{";
						rigthDate += string.Format(STR_YYYYMMDD_CONST_FORMAT, ConvertFourFig(cSQLDateRelationalOperation.StartDateComOpe.VariableYear), ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableMonth), ConvertTwoFig(cSQLDateRelationalOperation.StartDateComOpe.VariableDay));
						rigthDate += "}";
						break;
					default:
						break;
				}
				string parm = "";
				// CalOperatorUnit picks the DATEADD interval: STR_YYYY for years, 'm' for months
				// and 'd' for days. Any other unit leaves the interval empty.
				switch (cSQLDateRelationalOperation.CalOperatorUnit)
				{
					case SCDBAccessCommon.ECalOperatorUnit.YEAR:
						parm = STR_YYYY;
						break;
					case SCDBAccessCommon.ECalOperatorUnit.MONTH:
						parm = "m";
						break;
					case SCDBAccessCommon.ECalOperatorUnit.DAY:
						parm = "d";
						break;
					default:
						break;
				}
				// For example, MINUS, constant 7 and DAY on THIS_DAY give DATEADD('d',-7,date()).
				// PLUS with 1 and MONTH on a constant gives DATEADD('m',1,{d '2024-05-01'}).
				rightYearString = string.Format(STR_COMPARE_COLUMN_FORMAT, parm, operetionString2, operetionVariableString, rigthDate);
			}

			// The final condition is the left date, the comparison operator text and the right
			// date, separated by spaces.
			ConvertSqlString = string.Format("{0} {1} {2}", leftYearString, operetionString, rightYearString);
		}
		///***************************************************************************
		/// <summary>	
		///		左辺の列のデータ型を判断し、値を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetCompareDateOfLeftYearStringOfYYYYMMDD(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// The left column's type name decides how it becomes a date. LeftColumnAttrName is
			// upper-cased but not passed through GetRemoveIdentity, so an identity suffix would
			// send it to the default branch.
			string leftYearString = "";
			switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
			{
				case STR_CHAR:
				case STR_VARCHAR:
					// A text column is converted with datevalue(<quoted column>).
					leftYearString = string.Format(STR_COMPARE_CHAR_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				case STR_INTEGER:
					// An integer is rebuilt as text before datevalue. For example, 20240501 gives
					// Left = 2024, mid from position 5 = 05, Right = 01, so the text is
					// 2024-05-01. Values with other than eight digits are split the same way.
					leftYearString = string.Format(STR_COMPARE_INT_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				default:
					// Any other type, DATETIME included, goes through CVDATE(INT(column)), the
					// same as STR_COMPARE_FORMAT.
					leftYearString = string.Format(STR_COMPARE_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
			}
			return leftYearString;
		}
		///***************************************************************************
		/// <summary>	
		///		左辺の列のデータ型を判断し、値を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetCompareDateOfLeftYearString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// This uses the same type-based conversion as the YYYYMMDD helper, except that the
			// default branch uses the bare quoted column.
			string leftYearString;
			switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
			{
				case STR_CHAR:
				case STR_VARCHAR:
					leftYearString = string.Format(STR_COMPARE_CHAR_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				case STR_INTEGER:
					leftYearString = string.Format(STR_COMPARE_INT_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				default:
					leftYearString = cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation);
					break;
			}
			// The date expression is then wrapped in YEAR(). An INTEGER column gives
			// YEAR(datevalue(Left(cstr(col),4) + '-' + ...)).
			leftYearString = string.Format(STR_COLUMN_YEAR_FORMAT, leftYearString);
			return leftYearString;
		}
		///***************************************************************************
		/// <summary>	
		///		左辺の列のデータ型を判断し、値を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetCompareDateOfLeftMonthString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// This is the same conversion as the year helper; only the final wrapper differs.
			string leftMonthString;
			switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
			{
				case STR_CHAR:
				case STR_VARCHAR:
					leftMonthString = string.Format(STR_COMPARE_CHAR_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				case STR_INTEGER:
					leftMonthString = string.Format(STR_COMPARE_INT_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				default:
					leftMonthString = cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation);
					break;
			}
			// The converted date is wrapped in MONTH(), giving a value from 1 to 12 for
			// comparison.
			leftMonthString = string.Format(STR_COLUMN_MONTH_FORMAT, leftMonthString);
			return leftMonthString;
		}
		///***************************************************************************
		/// <summary>	
		///		左辺の列のデータ型を判断し、値を取得
		///		パフォーマンス向上のため、期間の場合のみ別の関数を作成
		/// </summary>
		///***************************************************************************
		private string GetCompareDateOfLeftDayString(CSQLDateRelationalOperation cSQLDateRelationalOperation)
		{	//***********************************************************************
			// This is the same conversion again, used by both the day and the month-day
			// comparisons.
			string leftDayString = "";
			switch (cSQLDateRelationalOperation.LeftColumnAttrName.ToUpper())
			{
				case STR_CHAR:
				case STR_VARCHAR:
					leftDayString = string.Format(STR_COMPARE_CHAR_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				case STR_INTEGER:
					leftDayString = string.Format(STR_COMPARE_INT_COLUMN_FORMAT, cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation));
					break;
				default:
					leftDayString = cSQLDateRelationalOperation.LeftColumnInfo.GetColumnName(Quotation);
					break;
			}
			// The converted date is wrapped in DAY(), giving the day of the month.
			leftDayString = string.Format(STR_COLUMN_DAY_FORMAT, leftDayString);
			return leftDayString;
		}
	}
//-----------------------------------------------------------
//  おわり！
//-----------------------------------------------------------
}
