/*
 * Static helpers for building worksheets with Infragistics Documents Excel. They write border and
 * fill settings onto an IWorksheetCellFormat, map an import-side alignment value to
 * HorizontalCellAlignment, give and enforce the row and column limits of a WorkbookFormat, and
 * recognize numbers written with negative marks. The methods keep no state and work only on their
 * arguments. The row and column methods share IsExcel2007Grid to decide which limit applies. The
 * string constants are messages and a default start cell for callers.
 */
using System;
using Infragistics.Documents.Excel;  // Infragistics Excel関連
using System.Drawing;  // Colorを使用するためにインポート

//  エクセル共通情報
namespace DRAVAVEX.DorriNia
{
    public class SCExcelCommon
    {
        //--------------------------------------
        //  メンバ変数(public)
        //--------------------------------------
        public enum EWorkbookFormat
        {
            /// <summary>
            /// This enum is separate from Infragistics' WorkbookFormat, which the limit methods
            /// take instead; its values start at 1.
            /// </summary>
            Excel2007 = 1,
            Excel97To2003 = 2,
            Excel2007MacroEnabled = 3,
        }

        /// <summary>
        /// Records which negative notation IsNumericValue recognized, so a caller can write the
        /// number back in the same style; NONE means a plain number or no match.
        /// </summary>
        public enum ESpecialNumericDisplayForm
        {
            NONE,
            MINUS_MARK_TYPE_RED,         //  赤文字
            MINUS_MARK_TYPE_PARENTHESIS, //  カッコ類
            MINUS_MARK_TYPE_TRIANGLE_WHITE,//△
            MINUS_MARK_TYPE_TRIANGLE_BLACK, //▲
        }

        public const string ERROR_ZERO_DATA = "データが0件です";   // データがZEROの場合、出力を無効とする

        public const string ERROR_OVER_LIMIT = "表のサイズがEXCELの上限を超えました。"; // データ件数上限を超える場合があり、処理を止められるように修正

        //------------------------------ ExcelImportから移植 ----- Str
        // Infragistics :: Documents :: Excel :: Workbook :: CreateFilefromTemplate(String strPath, string strPassword, Boolean fOpenInExcel)に渡す際に使用するエラーメッセージ。
        public const string STR_MSG_001 = "システム上の問題が検出されたため、ブックのオープンに失敗しました。\r\n\r\n{0}";
        /// <summary>
        /// STR_MSG_001 and STR_MSG_002 take one placeholder and STR_MSG_003 takes two, for use with
        /// string.Format. Each \r\n pair puts a blank line between the message and the inserted
        /// detail.
        /// </summary>
        public const string STR_MSG_002 = "データを出力できませんでした。\r\n\r\n{0}";
        public const string STR_MSG_003 = "パスワードを設定できませんでした。\r\n\r\n{0}\r\n{1}";

        /// <summary>
        /// Cell reference in A1 notation, naming the top-left cell of a sheet.
        /// </summary>
        public const string DEF_START_CELL = "A1";
        //------------------------------ ExcelImportから移植 ----- End

        //--------------------------------------
        //  メンバ関数(public)
        //--------------------------------------
        /// <summary>
        /// セルの罫線文字を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="BottomBorderColor">下側罫線色</param>
        /// <param name="BottomBorderStyle">下側罫線スタイル</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// <param name="RightBorderColor">右側罫線色</param>
        /// <param name="RightBorderStyle">右側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopBottomLeftRight
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle,
            Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle,
            Color RightBorderColor, CellBorderLineStyle RightBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Sets all four sides in one call, writing each side's color before its style; no
                // other property of the format is touched.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.BottomBorderColor = BottomBorderColor;     // 下側罫線の色(Color型)
                WorksheetCellFormat.BottomBorderStyle = BottomBorderStyle;     // 下側罫線のスタイル
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
                WorksheetCellFormat.RightBorderColor = RightBorderColor;       // 右側罫線の色(Color型)
                WorksheetCellFormat.RightBorderStyle = RightBorderStyle;       // 右側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線のみを設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTop
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Only the top edge changes, so the other sides keep whatever an earlier call set.
                // Calling WriteBorderTop and then WriteBorderBottom gives the same result as
                // WriteBorderTopBottom.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
        }
        /// <summary>
        /// 下側罫線のみを設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="BottomBorderColor">下側罫線色</param>
        /// <param name="BottomBorderStyle">下側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderBottom
        (
            IWorksheetCellFormat WorksheetCellFormat, Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.BottomBorderColor = BottomBorderColor;     // 下側罫線の色(Color型)
                // Leaves the top, left and right sides as they were.
                WorksheetCellFormat.BottomBorderStyle = BottomBorderStyle;     // 下側罫線のスタイル
        }
        /// <summary>
        /// 左側罫線のみを設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderLeft
        (
            IWorksheetCellFormat WorksheetCellFormat, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                // Leaves the top, bottom and right sides as they were.
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
        }
        /// <summary>
        /// 右側罫線のみを設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="RightBorderColor">右側罫線色</param>
        /// <param name="RightBorderStyle">右側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderRight
        (
            IWorksheetCellFormat WorksheetCellFormat, Color RightBorderColor, CellBorderLineStyle RightBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.RightBorderColor = RightBorderColor;       // 右側罫線の色(Color型)
                // Leaves the top, bottom and left sides as they were.
                WorksheetCellFormat.RightBorderStyle = RightBorderStyle;       // 右側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線と左側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopLeft
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Same as WriteBorderTop followed by WriteBorderLeft; bottom and right stay
                // unchanged.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
        }
        /// <summary>
        /// セルの下側罫線と左側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="BottomBorderColor">下側罫線色</param>
        /// <param name="BottomBorderStyle">下側罫線スタイル</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderBottomLeft
        (
            IWorksheetCellFormat WorksheetCellFormat, Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.BottomBorderColor = BottomBorderColor;     // 下側罫線の色(Color型)
                // Same as WriteBorderBottom followed by WriteBorderLeft; top and right stay
                // unchanged.
                WorksheetCellFormat.BottomBorderStyle = BottomBorderStyle;     // 下側罫線のスタイル
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線と下側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="BottomBorderColor">下側罫線色</param>
        /// <param name="BottomBorderStyle">下側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopBottom
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle, Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Left and right sides stay unchanged.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.BottomBorderColor = BottomBorderColor;     // 下側罫線の色(Color型)
                WorksheetCellFormat.BottomBorderStyle = BottomBorderStyle;     // 下側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線と左側罫線と右側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// <param name="RightBorderColor">右側罫線色</param>
        /// <param name="RightBorderStyle">右側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopLeftRight
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle,
            Color RightBorderColor, CellBorderLineStyle RightBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Only the bottom side is left as it was.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
                WorksheetCellFormat.RightBorderColor = RightBorderColor;       // 右側罫線の色(Color型)
                WorksheetCellFormat.RightBorderStyle = RightBorderStyle;       // 右側罫線のスタイル
        }
        /// <summary>
        /// セルの左側罫線と右側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// <param name="RightBorderColor">右側罫線色</param>
        /// <param name="RightBorderStyle">右側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderLeftRight
        (
            IWorksheetCellFormat WorksheetCellFormat, Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle, Color RightBorderColor, CellBorderLineStyle RightBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                // Top and bottom sides stay unchanged.
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
                WorksheetCellFormat.RightBorderColor = RightBorderColor;       // 右側罫線の色(Color型)
                WorksheetCellFormat.RightBorderStyle = RightBorderStyle;       // 右側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線と右側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="RightBorderColor">右側罫線色</param>
        /// <param name="RightBorderStyle">右側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopRight
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle, Color RightBorderColor, CellBorderLineStyle RightBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Bottom and left sides stay unchanged.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.RightBorderColor = RightBorderColor;       // 右側罫線の色(Color型)
                WorksheetCellFormat.RightBorderStyle = RightBorderStyle;       // 右側罫線のスタイル
        }
        /// <summary>
        /// セルの上側罫線と下側罫線と左側罫線を設定する。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="TopBorderColor">上側罫線色</param>
        /// <param name="TopBorderStyle">上側罫線スタイル</param>
        /// <param name="BottomBorderColor">下側罫線色</param>
        /// <param name="BottomBorderStyle">下側罫線スタイル</param>
        /// <param name="LeftBorderColor">左側罫線色</param>
        /// <param name="LeftBorderStyle">左側罫線スタイル</param>
        /// </summary>
        public static void WriteBorderTopBottomLeft
        (
            IWorksheetCellFormat WorksheetCellFormat, Color TopBorderColor, CellBorderLineStyle TopBorderStyle, Color BottomBorderColor, CellBorderLineStyle BottomBorderStyle,
            Color LeftBorderColor, CellBorderLineStyle LeftBorderStyle
        )
        {
                // 引き渡し値をセットする
                WorksheetCellFormat.TopBorderColor = TopBorderColor;           // 上側罫線の色(Color型)
                // Only the right side is left as it was.
                WorksheetCellFormat.TopBorderStyle = TopBorderStyle;           // 上側罫線のスタイル
                WorksheetCellFormat.BottomBorderColor = BottomBorderColor;     // 下側罫線の色(Color型)
                WorksheetCellFormat.BottomBorderStyle = BottomBorderStyle;     // 下側罫線のスタイル
                WorksheetCellFormat.LeftBorderColor = LeftBorderColor;         // 左側罫線の色(Color型)
                WorksheetCellFormat.LeftBorderStyle = LeftBorderStyle;         // 左側罫線のスタイル
        }
        /// <summary>
        /// セルに色を設定します。
        /// <param name="WorksheetCellFormat">ワークシートフォーマットインターフェース</param>
        /// <param name="eFillPattern">塗りつぶしの塗りつぶしパターンのスタイル値</param>
        /// <param name="colFillPatternBackground">塗りつぶしの塗りつぶしパターンの背景色</param>
        /// <param name="colFillPatternForeground">塗りつぶしの塗りつぶしパターンの前景色</param>
        /// </summary>
        public static void PaintCellColor
        (
            IWorksheetCellFormat WorksheetCellFormat, FillPatternStyle eFillPattern, Color colFillPatternBackground, Color colFillPatternForeground
        )
        {
                // 引き渡し値をセット
                WorksheetCellFormat.FillPattern = eFillPattern;                           // 塗りつぶしの塗りつぶしパターンのスタイル値
                // The pattern style and both colors are written unconditionally, so a call
                // replaces any fill the format had before.
                WorksheetCellFormat.FillPatternBackgroundColor = colFillPatternBackground;     // 塗りつぶしの塗りつぶしパターンの背景色
                WorksheetCellFormat.FillPatternForegroundColor = colFillPatternForeground;     // 塗りつぶしの塗りつぶしパターンの前景色
        }
        /// <summary>
        /// こちらのメソッドは水平配置に指定でき値を変換する。
        /// <param name="eHorizontalAlign">変換元の水平配置</param>
        /// </summary>
        public static HorizontalCellAlignment ConvertHorizontalAlign2HorizontalCellAlignment(CImportHelper.EHorizontalAlign eHorizontalAlign)
        {
            // Right is the result for HSM_HALIGN_DEFAULT and for any value not named in the
            // switch, because no case overwrites it then; HSM_HALIGN_DEFAULT therefore maps to
            // Right, not to General.
            HorizontalCellAlignment eHorizontalCellAlignment = HorizontalCellAlignment.Right; // 初期値

            switch (eHorizontalAlign)
            {
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT:
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT:
                    eHorizontalCellAlignment = HorizontalCellAlignment.Left;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER:
                    eHorizontalCellAlignment = HorizontalCellAlignment.Center;
                    break;
                case CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT:
                    eHorizontalCellAlignment = HorizontalCellAlignment.Right;
                    break;
            }
            return eHorizontalCellAlignment;
        }
        /// <summary>
        /// こちらのメソッドはExcelの最大行数を返します。
        /// <param name="eWorkbookFormat">バージョンに応じた最大行数</param>
        /// </summary>
        public static int GetExcelRowSpec(WorkbookFormat eWorkbookFormat)
        {
            int nExcelRowMax;
            // The 2007-style formats, including macro-enabled and template formats, get the large
            // grid. Every other WorkbookFormat is given the old 65,536-row limit.
            if (IsExcel2007Grid(eWorkbookFormat))
            {
                // Math.Pow returns a double that is cast to int: 2^20 gives 1,048,576 rows.
                nExcelRowMax = (int)(Math.Pow(2, 20));
            }
            else
            {
                nExcelRowMax = (int)(Math.Pow(2, 16));
            }

            return nExcelRowMax;
        }
        /// <summary>
        /// こちらのメソッドはExcelの最大列数を返します。
        /// <param name="eWorkbookFormat">バージョンに応じた最大列数</param>
        /// </summary>
        public static int GetExcelColSpec(WorkbookFormat eWorkbookFormat)
        {
            // Uses the same format test as the row limit, so a format gets the large limits for
            // both rows and columns or for neither.
            int nExcelColMax;
            if (IsExcel2007Grid(eWorkbookFormat))
            {
                // 2^14 gives 16,384 columns, which ends at column XFD.
                nExcelColMax = (int)(Math.Pow(2, 14));
            }
            else
            {
                // 2^8 gives 256 columns, which ends at column IV.
                nExcelColMax = (int)(Math.Pow(2, 8));
            }

            return nExcelColMax;
        }

        /// <summary>
        /// こちらのメソッドは引数で指定した値がExcelの行上限を越えているかを確認し、越えている場合は補正して返します。
        /// <param name="eWorkbookFormat">バージョンに応じた最大行数</param>
        /// <param name="unRowBefore">今現在の現在行数</param>
        /// <param name="unRowAfter">計算後の行数</param>
        /// <return></return>
        /// 行数変更による補正値があればtrue,なければfalse
        /// </summary>
        public static bool CheckExcelRowSpec(WorkbookFormat eWorkbookFormat, uint unRowBefore, out uint unRowAfter)
        {
            bool fCorrection = false;
            // The output starts as the input, so a value within the limit passes through unchanged
            // and the method returns false.
            unRowAfter = unRowBefore;

            if(IsExcel2007Grid(eWorkbookFormat))
            {
                // The comparison is strict, so exactly 1,048,576 is kept as it is, while 1,048,577
                // becomes 1,048,576 and the method returns true. Zero also passes through
                // unchanged.
                if( (uint)(Math.Pow(2, 20)) < unRowBefore)
                {
                    unRowAfter = (uint)(Math.Pow(2, 20));
                }
            }
            else
            {
                // The same clamp for the older formats. For example, 70,000 becomes 65,536.
                if( (uint)(Math.Pow(2, 16)) < unRowBefore)
                {
                    unRowAfter = (uint)(Math.Pow(2, 16));
                }
            }
            // A correction is detected by comparing the two values, not by a flag set inside each
            // branch.
            if(unRowBefore != unRowAfter)
            {
                fCorrection = true;
            }
            return fCorrection;
        }
        /// <summary>
        /// こちらのメソッドは引数で指定した値がExcelの列上限を越えているかを確認し、越えている場合は補正して返します。
        /// <param name="eWorkbookFormat">バージョンに応じた最大列数</param>
        /// <param name="unColBefore">今現在の現在列数</param>
        /// <param name="unColAfter">計算後の列数</param>
        /// <return></return>
        /// 列数変更による補正値があればtrue,なければfalse
        /// </summary>
        public static bool CheckExcelColSpec(WorkbookFormat eWorkbookFormat, uint unColBefore, out uint unColAfter)
        {
            bool fCorrection = false;
            unColAfter = unColBefore;

            // Same clamp as CheckExcelRowSpec with the column limits: 20,000 becomes 16,384 for a
            // 2007-style format, and 300 becomes 256 for any other format.
            if(IsExcel2007Grid(eWorkbookFormat))
            {
                if( (uint)(Math.Pow(2, 14)) < unColBefore)
                {
                    unColAfter = (uint)(Math.Pow(2, 14));
                }
            }
            else
            {
                if( (uint)(Math.Pow(2, 8)) < unColBefore)
                {
                    unColAfter = (uint)(Math.Pow(2, 8));
                }
            }
            if(unColBefore != unColAfter)
            {
                fCorrection = true;
            }
            return fCorrection;
        }

        // 2007形式(マクロ有効・テンプレートを含む)かを判定
        private static bool IsExcel2007Grid(WorkbookFormat eWorkbookFormat)
        {
            // Template and macro-enabled 2007 formats share the large grid; every other
            // WorkbookFormat value is treated as the old grid.
            return WorkbookFormat.Excel2007 == eWorkbookFormat
                || WorkbookFormat.Excel2007MacroEnabled == eWorkbookFormat
                || WorkbookFormat.Excel2007MacroEnabledTemplate == eWorkbookFormat
                || WorkbookFormat.Excel2007Template == eWorkbookFormat;
        }

        // 文字列が数値か判定
        public static bool IsNumericValue(string strValue, out double dValue, out ESpecialNumericDisplayForm eNumericStringType)
        {
            // Both outputs are set before any check, and only a true return changes them, so every
            // false return leaves dValue at 0.0 and the form at NONE.
            dValue = 0.0;
            eNumericStringType = ESpecialNumericDisplayForm.NONE;
            try
            {

                // Null and empty strings return false before Substring can be reached.
                if (string.IsNullOrEmpty(strValue))
                {
                    return false;
                }
                double dVal = 0.0;

                //通常の数値（絶対値）
                dVal = CCommon.ConvertString2double(strValue, double.MinValue);
                // double.MinValue is the default passed to the conversion and is read back as the
                // "did not convert" signal; a string the conversion accepts returns here with
                // NONE.
                if (double.MinValue != dVal)
                {
                    dValue = dVal;
                    return true;
                }
                // Only the first character picks the negative notation; a string starting with any
                // other character falls through to false.
                switch (strValue.Substring(0, 1))
                {
                    case "(":
                        // カッコあり
                        dVal = CCommon.ConvertString2double(strValue.Substring(1, strValue.Length - 2), double.MinValue);
                        // The parenthesis form drops the first and last characters before
                        // converting, so "(12.5)" converts "12.5" and yields -12.5. A lone "("
                        // makes Substring throw, which the catch turns into false.
                        if (double.MinValue != dVal)
                        {
                            eNumericStringType = ESpecialNumericDisplayForm.MINUS_MARK_TYPE_PARENTHESIS;
                            dValue = dVal * -1.0;
                            return true;
                        }
                        break;
                    case "△":
                        // The triangle forms drop only the leading mark, so "△300" converts "300"
                        // and yields -300 with TRIANGLE_WHITE.
                        dVal = CCommon.ConvertString2double(strValue.Substring(1, strValue.Length - 1), double.MinValue);
                        if (double.MinValue != dVal)
                        {
                            eNumericStringType = ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_WHITE;
                            dValue = dVal * -1.0;
                            return true;
                        }
                        break;
                    case "▲":
                        // Handled like the white triangle but reported as TRIANGLE_BLACK; "▲5"
                        // yields -5.
                        dVal = CCommon.ConvertString2double(strValue.Substring(1, strValue.Length - 1), double.MinValue);
                        if (double.MinValue != dVal)
                        {
                            eNumericStringType = ESpecialNumericDisplayForm.MINUS_MARK_TYPE_TRIANGLE_BLACK;
                            dValue = dVal * -1.0;
                            return true;
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Any exception, such as the Substring case above, is reported as not numeric with
                // both outputs still at their defaults.
                return false;
            }
            // Reached when a recognized mark is followed by text that does not convert, or when no
            // mark matches.
            return false;
        }
    }
}
