/*
 * Writes spreadsheet files with the Infragistics Excel library, and derives display-format
 * settings from a number's text. CFormat.SetFormatString checks a value's text for a comma and a
 * decimal point, then passes the results to its two-argument overload; Clone returns a shallow
 * copy. Each CExcel method builds or loads a Workbook and fills cells inside a try block, where an
 * exception is shown in a message box and not rethrown. Each then saves in a finally block
 * whenever a workbook object exists. SCInfragisticsExcelCommon turns a DataSet into a Workbook
 * with one sheet per table and returns it unsaved, leaving saving to the caller.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Documents.Excel;

namespace DRAVAVEX
{
    namespace DorriNia
    {

        //=========================  CExcelProc  ============================
        //EXCELの出力
        public partial class CExcelProc
        {
            /// <summary>
            /// Values follow declaration order, so FRONTWD is 0, SIGN 1, NUMERIC 2 and ENDWD 3.
            /// These match the array positions the comment below describes.
            /// </summary>
            private enum EFormatParts
            {
                //文字列表現を構成する要素を指し示すインデックス。Filterの戻り値を配列で受けるときの添え字として使う。
                FRONTWD, //前置符号
                SIGN, //符号
                NUMERIC, //数値
                ENDWD //後置符号
            }

            //======================= CFormat =============================
            //置き換え書式支援を提供するクラス
            //値の表示状態から置き換え書式を作ることができる。
            public partial class CFormat
            {
                /// <summary>
                /// 小数第何位まで表示するかを与える値から置き換え書式を構成する。
                /// </summary>
                /// <param name="CellData">小数第何位までを知りたい値の文字列表現</param>
                public void SetFormatString(string CellData)
                {
                    CImportHelper.EDisplayCamma dc; //カンマの有無
                    CImportHelper.EDecimalPoint dp; //小数の表示位置

                    // The test is strictly greater than zero, so a comma at index 0 is ignored;
                    // any later comma, as in "1,234", selects DISPLAY_CAMMA_DO. A null CellData
                    // throws NullReferenceException here, before any setting is derived.
                    dc = 0 < CellData.IndexOf(',') ? CImportHelper.EDisplayCamma.DISPLAY_CAMMA_DO : CImportHelper.EDisplayCamma.DISPLAY_CAMMA_NONE; //カンマ有無を得る。

                    int decimalPointInfo = CellData.IndexOf('.'); //指定された文字の最初のインデックスを返す。
                    dp = CImportHelper.EDecimalPoint.DECIMAL_POINT_ZERO;

                    // A point at index 0, as in ".5", also fails this test, so the value is
                    // treated as having no fraction and dp stays at DECIMAL_POINT_ZERO.
                    if (0 < decimalPointInfo)
                    { //0<=0だと偽になる＝小数部なし、0<nだと真になる＝小数部あり
                        // Worked example: "1,234.56" has length 8 and its point at index 5, so 8 -
                        // 5 - 1 = 2 digits follow the point.
                        int temp0 = (CellData.Length - decimalPointInfo - 1); //文字の数-序数値-1で小数点以下の桁数が出る
                        // Zero digits (a trailing point, as in "12.") or more than five (as in
                        // "1.234567") fall outside this range, so dp keeps its DECIMAL_POINT_ZERO
                        // default.
                        if (1 <= temp0 && temp0 <= 5)
                        {
                            // The digit count itself is cast to the enum, so "1,234.56" yields the
                            // EDecimalPoint member whose numeric value is 2.
                            dp = (CImportHelper.EDecimalPoint)temp0;
                        }//小数位の桁数が1から5なら小数に変換
                    }

                    // Both derived settings go to the two-argument overload of SetFormatString;
                    // this overload only turns text into those two settings.
                    SetFormatString(dc, dp);//書式を得る。
                }

                /// <summary>
                /// 浅いコピーを作るメソッド
                /// </summary>
                public CExcelProc.CFormat Clone()
                {
                    // MemberwiseClone copies field values only. Any reference-type fields
                    // therefore point to the same objects in the original and the copy, so a
                    // change made through one is seen through the other.
                    return (CExcelProc.CFormat)MemberwiseClone(); //浅いコピーを作り出す。これをCObjImportBase.Cloneが使う。
                }
            }
            //================ End of CFormat ===========================

        }
        //====================== End of CExcelProc ========================

        /// <summary>
        /// CExcel：セルにデータの出力を行う
        /// </summary>
        public class CExcel
        {

            /// <summary>
            /// マックス行数でないと出力しない
            /// </summary>
            /// <param name="strExportPath">エクスポート先パス</param>
            /// <param name="eWorkbookFormat">Excelのフォーマット</param>
            private void ExportExcelByMaxValue(string strExportPath, WorkbookFormat eWorkbookFormat)
            {
                // book starts as null so the finally block can tell whether a workbook was ever
                // created, and skip the save when construction itself threw.
                Workbook book = null;

                try
                {

                    int aintMaxRow = 0;
                    int aintMaxCol = 0;



                    // The requested format is given at construction, so this method saves without
                    // calling SetCurrentFormat.
                    book = new Workbook(eWorkbookFormat);
                    // Every call works on a fresh workbook holding a single sheet named "Sheet1".
                    Worksheet sheet = book.Worksheets.Add("Sheet1");



                    for (int i = 0; i < aintMaxRow; i++)
                    {
                        for (int n = 0; n < aintMaxCol; n++)
                        {
                            sheet.Rows[i].Cells[n].Value = n;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // The exception is shown to the user and not rethrown, so control moves on to
                    // the save in finally; this private method returns nothing the caller could
                    // check.
                    SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "ExportExcelByMaxValue メソッド");
                }
                finally
                {
                    if (book != null)
                    {
                        try
                        {
                            // Save sits in finally, so the file is written whenever the workbook
                            // exists, even after filling threw. Its own try/catch keeps a save
                            // error inside the method as a second message box.
                            book.Save(strExportPath);
                        }
                        catch (System.Exception ex1)
                        {
                            SCMessageBoxWrapper.ShowMsgBoxError(ex1.Message, "Save メソッド");
                        }
                    }
                }
            }

            /// <summary>
            /// すでに存在するExcel Templateを利用し、特定のシートに書き出す
            /// </summary>
            /// <param name="strPathExcelTemplate">Excelファイルパス</param>
            /// <param name="eWorkbookFormat">Excelフォーマット</param>
            private void ExportExcelByTemplate(string strPathExcelTemplate, SCExcelCommon.EWorkbookFormat eWorkbookFormat)
            {
                // The constant is one block of tab-separated text with CRLF line breaks. It is
                // stored as a single string in one cell, not split into separate cells.
                const string DATA_CROSS = "\t\t2001年度\t2002年度\t2003年度\t2004年度\t2005年度\t2006年度\t2007年度\t2008年度\t2009年度\t2010年度\t合計\r\nCorePlus版DataNature\t金額\t\t\t700,000\t9,430,000\t6,390,000\t840,000\t\t\t\t\t17,360,000\r\n\t数量\t\t\t1\t12\t8\t1\t\t\t\t\t22\r\nCorePlus版DataNature年間保守\t金額\t\t\t\t82,500\t99,000\t\t\t\t\t\t181,500\r\n\t数量\t\t\t\t1\t1\t\t\t\t\t\t2\r\nDN/E ver.2 ﾊﾞｰｼﾞｮﾝｱｯﾌﾟ\t金額\t\t\t\t\t1,332,250\t3,101,900\t550,000\t\t\t\t4,984,150\r\n\t数量\t\t\t\t\t19\t18\t1\t\t\t\t38\r\nDN/E ver.3 Basic ﾊﾞｰｼﾞｮﾝｱｯﾌﾟ\t金額\t\t\t\t\t\t\t165,000\t477,000\t\t\t642,000\r\n\t数量\t\t\t\t\t\t\t1\t1\t\t\t2\r\nDN/E ver.3 ﾊﾞｰｼﾞｮﾝｱｯﾌﾟ\t金額\t\t\t\t\t\t\t15,509,250\t3,976,800\t4,930,000\t2,355,000\t26,771,050\r\n\t数量\t\t\t\t\t\t\t304\t59\t50\t20\t433\r\nDataNature/E\t金額\t12,612,000\t56,252,880\t123,491,850\t118,117,125\t72,461,500\t6,883,840\t138,000\t\t0\t\t389,957,195\r\n\t数量\t216\t263\t360\t331\t342\t156\t5\t\t1\t\t1,674\r\nDataNature/E ver.2\t金額\t\t\t\t\t30,812,500\t101,291,000\t29,490,095\t840,000\t\t\t162,433,595\r\n\t数量\t\t\t\t\t57\t194\t49\t2\t\t\t302\r\nDataNature/E ver.3\t金額\t\t\t\t\t\t\t68,214,000\t68,052,000\t72,275,500\t35,251,000\t243,792,500\r\n\t数量\t\t\t\t\t\t\t122\t118\t132\t79\t451\r\nDataNature/E ver.3 Basic\t金額\t\t\t\t\t\t\t10,100,000\t8,460,000\t5,855,000\t2,940,000\t27,355,000\r\n\t数量\t\t\t\t\t\t\t19\t15\t10\t7\t51\r\nDataNature/E ver.3 年間保守料\t金額\t\t\t\t\t\t\t1,036,669\t1,293,331\t280,000\t440,000\t3,050,000\r\n\t数量\t\t\t\t\t\t\t8\t48\t1\t2\t59\r\nDataNature/E 英語版\t金額\t\t\t603,200\t1,880,000\t1,050,000\t0\t\t720,000\t\t\t4,253,200\r\n\t数量\t\t\t4\t18\t3\t3\t\t1\t\t\t29\r\nDataNature/E 年間保守料\t金額\t938,235\t4,370,150\t11,620,975\t14,320,550\t20,532,625\t29,174,045\t39,903,300\t42,839,250\t47,579,352\t34,395,668\t245,674,150\r\n\t数量\t8\t32\t93\t140\t217\t286\t446\t443\t455\t319\t2,439\r\nLinux版 DataNature/E\t金額\t\t\t0\t990,000\t450,000\t\t\t\t\t\t1,440,000\r\n\t数量\t\t\t2\t2\t2\t\t\t\t\t\t6\r\n合計\t金額\t13,550,235\t60,623,030\t136,416,025\t144,820,175\t133,127,875\t141,290,785\t165,106,314\t126,658,381\t130,919,852\t75,381,668\t1,127,894,340\r\n\t数量\t224\t295\t460\t504\t649\t658\t955\t687\t649\t427\t5,508";

                // ln_SelectSheet counts the sheets passed before the first one marked Selected,
                // giving that sheet's index in Worksheets.
                int ln_SelectSheet = 0;
                Workbook book = null;

                try
                {
                    // The template is loaded from strPathExcelTemplate, and Save in finally writes
                    // back to that same path, so the template file itself is overwritten.
                    book = Workbook.Load(strPathExcelTemplate);
                    // A workbook with no sheets skips the write entirely but still reaches the
                    // save in finally.
                    if (book.Worksheets.Count > 0)
                    {
                        //選択されているシートを抽出する
                        foreach (Worksheet wsheet in book.Worksheets)
                        {
                            // The loop breaks before incrementing, so the counter equals the
                            // selected sheet's position. For example, if the third sheet is
                            // selected, two increments run and the index is 2.
                            if (wsheet.Selected == true)
                            {
                                break;
                            }
                            ln_SelectSheet++;
                        }

                        // The whole constant lands in cell A1 of the chosen sheet; no other cell
                        // is touched.
                        book.Worksheets[ln_SelectSheet].Rows[0].Cells[0].Value = DATA_CROSS;
                    }
                }
                catch (System.Exception ex)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "ExportExcelByTemplate メソッド");
                }
                finally
                {
                    if (book != null)
                    {
                        try
                        {
                            //Infragnisticsはデフォルトでxlsxの為、EWorkbookFormatでの書き出し構文を使用
                            //xlsxは2007以降のフォーマットのため、2007の場合はxlsxに書出し
                            if (eWorkbookFormat == SCExcelCommon.EWorkbookFormat.Excel2007)
                            {
                                // The format is set after loading and just before saving, so the
                                // saved file follows eWorkbookFormat, not the format the template
                                // was loaded in. Any value other than Excel2007 takes the 97-2003
                                // branch.
                                book.SetCurrentFormat(WorkbookFormat.Excel2007);
                            }
                            else
                            {
                                book.SetCurrentFormat(WorkbookFormat.Excel97To2003);

                            }
                            // Saving happens only here, after the format switch, so both steps
                            // share one try block and one error message.
                            book.Save(strPathExcelTemplate);
                        }
                        catch (System.Exception ex)
                        {
                            SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "Save メソッド");
                        }
                    }
                }
            }


            /// <summary>
            /// フォーマットの検証用のエクスポート
            /// </summary>
            /// <param name="strPathExcel"></param>
            /// <param name="eWorkbookFormat"></param>
            private void ExportExcel_FormatTest(string strPathExcel, SCExcelCommon.EWorkbookFormat eWorkbookFormat)
            {
                // li_Row is reused by every section below and reset to 1 before each one, because
                // row 0 holds the section headings.
                int li_Row = 0;

                Workbook book = null;

                try
                {
                    // The default constructor is used, and the format is chosen right after via
                    // SetCurrentFormat, before any sheet or cell exists.
                    book = new Workbook();
                    //Infragnisticsはデフォルトでxlsxの為、EWorkbookFormatでの書き出し構文を使用
                    //xlsxは2007以降のフォーマットのため、2007の場合はxlsxに書出し
                    if (SCExcelCommon.EWorkbookFormat.Excel2007 == eWorkbookFormat)
                    {//Excel2007
                        book.SetCurrentFormat(WorkbookFormat.Excel2007);
                    }
                    else
                    {//97時代
                        book.SetCurrentFormat(WorkbookFormat.Excel97To2003);

                    }

                    Worksheet sheet = book.Worksheets.Add("Sheet1");

                    // Set the default row height and width to larger than we'll need
                    // to demonstrate our formatting
                    sheet.DefaultColumnWidth = 10 * 1024;
                    sheet.DefaultRowHeight = 600;

                    sheet.Rows[0].Cells[0].Value = "フォントと縦配置";

                    // Column A gets one row per VerticalCellAlignment value, starting just under
                    // its heading.
                    li_Row = 1;

                    // Iterate over all possibleVerticalAlignment
                    foreach (VerticalCellAlignment alignment in
                        System.Enum.GetValues(typeof(VerticalCellAlignment)))
                    {
                        //Value　を設定
                        sheet.Rows[li_Row].Cells[0].Value = "DataNature Smart Excel出力のテスト";

                        // Align the text
                        sheet.Rows[li_Row].Cells[0].CellFormat.VerticalAlignment = alignment;

                        // The parity of the row index, not the enum value, picks the font. Row 1
                        // gets plain dark red, row 2 bold italic black, and the two styles
                        // alternate from there.
                        if (li_Row % 2 == 0)
                        {//偶数行
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Italic = ExcelDefaultableBoolean.True;
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Color = Color.Black;
                        }
                        else
                        {//奇数行
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Bold = ExcelDefaultableBoolean.False;
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Italic = ExcelDefaultableBoolean.False;
                            sheet.Rows[li_Row].Cells[0].CellFormat.Font.Color = Color.DarkRed;
                        }

                        li_Row++;
                    }

                    sheet.Rows[0].Cells[1].Value = "フォントと横縦配置";
                    // Column B repeats the column A pattern for each HorizontalCellAlignment
                    // value, with row parity again choosing the font.
                    li_Row = 1;

                    // Iterate over all possibleHorizontalAlignment
                    foreach (HorizontalCellAlignment alignment in
                        System.Enum.GetValues(typeof(HorizontalCellAlignment)))
                    {
                        //Value　を設定
                        sheet.Rows[li_Row].Cells[1].Value = "DataNature Smart Excel出力のテスト";

                        // Align the text
                        sheet.Rows[li_Row].Cells[1].CellFormat.Alignment = alignment;

                        if (li_Row % 2 == 0)
                        {
                            //偶数行
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.True;
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Italic = ExcelDefaultableBoolean.True;
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Color = Color.Black;
                        }
                        else
                        {
                            //奇数行
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Bold = ExcelDefaultableBoolean.False;
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Italic = ExcelDefaultableBoolean.False;
                            sheet.Rows[li_Row].Cells[1].CellFormat.Font.Color = Color.DarkRed;
                        }

                        li_Row++;
                    }

                    //===== Create a border around the cell
                    sheet.Rows[0].Cells[2].Value = "罫線";
                    li_Row = 1;

                    // Iterate over all possibleBorderLineStyle
                    foreach (CellBorderLineStyle lineStyle in
                        System.Enum.GetValues(typeof(CellBorderLineStyle)))
                    {
                        // Only the top border gets an explicit color; the bottom, left and right
                        // sides get the same line style but keep their default color.
                        sheet.Rows[li_Row].Cells[2].CellFormat.TopBorderStyle = lineStyle;
                        sheet.Rows[li_Row].Cells[2].CellFormat.TopBorderColor = Color.Black;
                        sheet.Rows[li_Row].Cells[2].CellFormat.BottomBorderStyle = lineStyle;
                        sheet.Rows[li_Row].Cells[2].CellFormat.LeftBorderStyle = lineStyle;
                        sheet.Rows[li_Row].Cells[2].CellFormat.RightBorderStyle = lineStyle;
                        // Stepping by two puts the styles on rows 1, 3, 5 and so on. The empty
                        // rows between them keep the borders of neighbouring cells from touching.
                        li_Row = li_Row + 2;
                    }

                    //フィルパネル
                    sheet.Rows[0].Cells[3].Value = "セルの塗りつぶしパターン";
                    li_Row = 1;

                    // Iterate over all possibleFill Pattern
                    foreach (FillPatternStyle style in
                        System.Enum.GetValues(typeof(FillPatternStyle)))
                    {
                        // Column D gets one row per FillPatternStyle value with only the pattern
                        // set, so the default pattern colors show in each.
                        sheet.Rows[li_Row].Cells[3].CellFormat.FillPattern = style;
                        li_Row++;
                    }
                    sheet.Rows[0].Cells[4].Value = "塗りつぶしパターンの背景色";
                    sheet.Rows[0].Cells[5].Value = "塗りつぶしパターンの前景色";
                    li_Row = 1;

                    // Iterate over all Fill Pattern colors
                    foreach (KnownColor cn in
                        System.Enum.GetValues(typeof(System.Drawing.KnownColor)))
                    {
                        // Each row shows the same known color twice: as the pattern background in
                        // column E and as the pattern foreground in column F.
                        sheet.Rows[li_Row].Cells[4].CellFormat.FillPatternBackgroundColor = Color.FromKnownColor(cn);
                        sheet.Rows[li_Row].Cells[5].CellFormat.FillPatternForegroundColor = Color.FromKnownColor(cn);

                        // Each colored row gets an explicit height equal to the sheet's default
                        // row height set above.
                        sheet.Rows[li_Row].Height = 600;

                        li_Row++;
                        // li_Row is incremented before this check. After row 56 is written it
                        // becomes 57 and the loop ends, so at most 56 colors are written, in rows
                        // 1 through 56.
                        if (li_Row > 56) break;
                    }

                }
                catch (System.Exception ex)
                {
                    // An exception stops the remaining sections, and the workbook is still saved
                    // with whatever sections were written before it.
                    SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "CellFormat の設定中");
                }
                finally
                {
                    if (book != null)
                    {
                        try
                        {
                            book.Save(strPathExcel);
                        }
                        catch (System.Exception ex1)
                        {
                            SCMessageBoxWrapper.ShowMsgBoxError(ex1.Message, "Save メソッド");
                        }
                    }
                }
            }


            /// <summary>
            /// エクセル出力テスト
            /// </summary>
            /// <param name="strExportPath">エクスポート先パス</param>
            public bool ExportExcel(string strExportPath, WorkbookFormat eWorkbookFormat)
            {
                // retFlg turns false only when creating or filling the workbook throws. A failure
                // in Save shows a message but leaves the result true.
                bool retFlg = true;

                Workbook book = null;

                try
                {
                    int aintMaxRow = 0;
                    int aintMaxCol = 0;

                    // The caller's format is applied at construction, as in ExportExcelByMaxValue,
                    // with no later format switch.
                    book = new Workbook(eWorkbookFormat);
                    Worksheet sheet = book.Worksheets.Add("Sheet1");

                    for (int i = 0; i < aintMaxRow; i++)
                    {
                        for (int n = 0; n < aintMaxCol; n++)
                        {
                            sheet.Rows[i].Cells[n].Value = n;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "ExportExcelByMaxValue メソッド");
                    retFlg = false;
                }
                finally
                {
                    if (book != null)
                    {
                        try
                        {
                            book.Save(strExportPath);
                        }
                        catch (System.Exception ex1)
                        {
                            SCMessageBoxWrapper.ShowMsgBoxError(ex1.Message, "Save メソッド");
                        }
                    }
                }

                // true means the workbook was built without an exception; it does not confirm the
                // file was saved.
                return retFlg;
            }

            /// <summary>
            /// エクセル出力テスト
            /// </summary>
            /// <param name="strExportPath">エクスポート先パス</param>
            public static bool OutputExcel2007ForTest(string strExportPath)
            {
                // This method is static, so it runs without a CExcel instance. As with
                // ExportExcel, only an exception while building the workbook makes it return
                // false.
                bool retFlg = true;

                Workbook book = null;

                //Excel2007向け
                const Infragistics.Documents.Excel.WorkbookFormat wg = WorkbookFormat.Excel2007;

                try
                {
                    int aintMaxRow = 5;
                    int aintMaxCol = 5;

                    // The constant wg makes every file from this method use the Excel 2007 format,
                    // whatever the caller passes as the path.
                    book = new Workbook(wg);
                    Worksheet sheet = book.Worksheets.Add("Sheet1");

                    for (int i = 0; i < aintMaxRow; i++)
                    {
                        for (int n = 0; n < aintMaxCol; n++)
                        {
                            // Each cell holds its own column index, so every one of the five rows
                            // reads 0, 1, 2, 3, 4 across columns A to E.
                            sheet.Rows[i].Cells[n].Value = n;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(ex.Message, "ExportExcelByMaxValue メソッド");
                    retFlg = false;
                }
                finally
                {
                    if (book != null)
                    {
                        try
                        {
                            book.Save(strExportPath);
                        }
                        catch (System.Exception ex1)
                        {
                            SCMessageBoxWrapper.ShowMsgBoxError(ex1.Message, "Save メソッド");
                        }
                    }
                }

                return retFlg;
            }
        }

        /// <summary>            
        /// InfragisticsExcelのリンクデータ関連処理            
        /// </summary>
        public class SCInfragisticsExcelCommon
        {


            /// <summary>
            /// DataSetの読み込みとInfragitsticsExcelのWorksheetの作成
            /// </summary>            
            /// <param name="ds">InfragisticsExcelに変換するDataSet</param>            
            public static Infragistics.Documents.Excel.Workbook DataSetToExcel(DataSet ds)
            {
                //空のWorkbookの作成
                Infragistics.Documents.Excel.Workbook workbook = new Infragistics.Documents.Excel.Workbook();
                // One sheet variable is reused for each table, and each table's sheet is named
                // after its TableName.
                Worksheet sheet;
                // ln_Count is the sheet row and ln_Col the sheet column. The sheet is filled
                // column by column, each column top to bottom.
                int ln_Count = 0;
                int ln_Col = 0;
                //DataTableの数だけ


                foreach (DataTable dt in ds.Tables)
                {
                    //Worksheet作成
                    sheet = workbook.Worksheets.Add(dt.TableName);
                    //DataColumnをcolumnに代入し、カラムの数だけ繰り返す
                    ln_Col = 0;
                    // Each DataColumn becomes one sheet column, in the table's column order,
                    // starting at column A for every table.
                    foreach (DataColumn column in dt.Columns)
                    {
                        // The row index restarts at 0 for each column, because each column is
                        // filled all the way down before moving one column right.
                        ln_Count = 0;

                        //カラムヘッド入力
                        sheet.Rows[ln_Count].Cells[ln_Col].Value = column.ColumnName;

                        // Data starts at row 1 under the header. A table with no rows gives
                        // header-only columns, and a DataSet with no tables returns a workbook
                        // with no sheets.
                        ln_Count = 1;

                        //DataRowをrowに代入し、行の数だけ繰り返す
                        foreach (DataRow row in dt.Rows)
                        {
                            //Byte[]と判断された場合（イメージ型の場合ここを通る）はデータを確かめるためにstringに型変換して代入
                            if (!(row[column.ColumnName] is Byte[]))
                            {
                                // Any other value, including DBNull, is passed to the cell as the
                                // object taken from the DataRow; each lookup uses the column's
                                // name.
                                sheet.Rows[ln_Count].Cells[ln_Col].Value = row[column.ColumnName];
                            }
                            else
                            {
                                // Object.ToString on a byte array returns its type name, so the
                                // cell holds that text and not the bytes themselves.
                                sheet.Rows[ln_Count].Cells[ln_Col].Value = row[column.ColumnName].ToString();
                            }
                            // Rows of the DataTable map one-to-one onto sheet rows, so data row k
                            // is written to sheet row k + 1.
                            ln_Count = ln_Count + 1;
                        }
                        // Moving to the next column happens only after every row of this column is
                        // written, which keeps the header and its values aligned.
                        ln_Col = ln_Col + 1;
                    }
                }

                //作成したWorkbookの返し
                return workbook;
            }
        }
    }
}
