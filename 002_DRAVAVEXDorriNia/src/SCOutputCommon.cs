/*
 * Wraps the CImportHelper cross-table and list calls so that display and export code gets managed
 * strings and Colors instead of raw pointers and packed colour integers. Most getters follow one
 * pattern: call the helper, require both its bool result and a non-zero pointer, convert with
 * Marshal.PtrToStringAnsi, and otherwise fall back to an empty string. Cross and CrossExp methods
 * come in matching pairs that differ only in the native entry point they call. Larger routines
 * chain several calls: GetReferAddString places reference texts around an item name,
 * GetTotalRowNoList and GetRowTotalList collect and prune total-line row numbers, and the long
 * ListGetColDataStringAndColor overload decides the text and row type of each exported cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds no instance state: every member is a constant, a static property, a static method or a
    /// nested enum, so callers use it without creating an instance and calls do not affect one
    /// another through this class.
    /// </summary>
    public class SCOutputCommon
    {
        #region Operation
        public const int MAX_LEN_START_CELL = 100;
        /// <summary>
        /// The colour is rebuilt from fixed RGB components on each get, so a caller cannot change
        /// the shared value and every caller receives the same colour.
        /// </summary>
        public static Color ListButtomItemColor
        {
            get { return Color.FromArgb(215, 221, 247); }    //4.4.2.0 #036064 ADD
        }

        public static Color ListSumItemColor
        {
            get { return Color.FromArgb(220, 237, 221); }
        }
        public static Color ListRefItemColor
        {
            get { return Color.FromArgb(254, 230, 254); }
        }

        //電脳交流版21対応
        public const int MIN_ROW = 1;
        /// <summary>
        /// With MIN_ROW above, these bounds give an inclusive range of 1 to 8 for both rows and
        /// columns, counted from one rather than zero.
        /// </summary>
        public const int MIN_COL = 1;
        public const int MAX_ROW = 8;
        public const int MAX_COL = 8;

        /// <summary>
        /// Three consecutive levels numbered from 0, typed uint to match the unFloor parameters
        /// that the cross name and reference getters take.
        /// </summary>
        public const uint UINT_PARENT_FLOOR = 0;
        public const uint UINT_CHILD_FLOOR = 1;
        public const uint UINT_GRANDCHILD_FLOOR = 2;

        //指定したセルの参照項目を取得する関数(参照項目は１つ以上となることがある)
        public static bool CrossGetRefItemDataString(CImportHelper.ECrossDir eCrossDir,
                                                     uint unCellNo,
                                                     uint unFloor,
                                                     out string RefDataString1,
                                                     out string RefDataString2)
        {
            // Returns true when at least one of the two reference slots produced text, so a false
            // result means both out strings are still empty.
            bool iRet = false;

            // Both outs are set before any native call, so they are defined even when neither
            // lookup succeeds.
            RefDataString1 = RefDataString2 = string.Empty;

            IntPtr ptr = IntPtr.Zero;
            // Slot index 0 gives the first reference text; a false result or a zero pointer leaves
            // RefDataString1 empty without touching the second lookup.
            if (CImportHelper.hsmCrossGetManyRefItemDataString(eCrossDir, unCellNo, unFloor, 0, out ptr)
                                    && (ptr != IntPtr.Zero))
            {
                RefDataString1 = Marshal.PtrToStringAnsi(ptr);
                iRet = true;
            }
           
            // The pointer is reset before the second call so that a leftover value from slot 0
            // cannot be read as the slot 1 result.
            ptr = IntPtr.Zero;
            // Slot index 1 is looked up separately from slot 0, so the second text can be found
            // even when the first is missing, and the reverse.
            if (CImportHelper.hsmCrossGetManyRefItemDataString(eCrossDir, unCellNo, unFloor, 1, out ptr)
                                    && (ptr != IntPtr.Zero))
            {
                RefDataString2 = Marshal.PtrToStringAnsi(ptr);
                iRet = true;
            }

            return iRet;
        }

        public static bool CrossExpGetRefItemDataString(CImportHelper.ECrossDir eCrossDir,
                                                        uint unCellNo,
                                                        uint unFloor,
                                                        out string RefDataString1,
                                                        out string RefDataString2)
        {
            // Same two-slot lookup as CrossGetRefItemDataString but through the CrossExp entry
            // point; the result is true when either slot produced text.
            bool iRet = false;

            RefDataString1 = RefDataString2 = string.Empty;

            IntPtr ptr = IntPtr.Zero;

            // A false return or a zero pointer leaves RefDataString1 empty; the slot 1 lookup
            // still runs.
            if (CImportHelper.hsmCrossExpGetManyRefItemDataString(eCrossDir, unCellNo, unFloor, 0, out ptr)
                                    && (ptr != IntPtr.Zero))
            {
                RefDataString1 = Marshal.PtrToStringAnsi(ptr);
                iRet = true;
            }

            // Cleared again so that slot 0's pointer is never taken as slot 1's.
            ptr = IntPtr.Zero;
            if (CImportHelper.hsmCrossExpGetManyRefItemDataString(eCrossDir, unCellNo, unFloor, 1, out ptr)
                                    && (ptr != IntPtr.Zero))
            {
                RefDataString2 = Marshal.PtrToStringAnsi(ptr);
                iRet = true;
            }

            return iRet;
        }


        //参照項目と名前を結合する関数
        public static string GetReferAddString(string ItemName,
                                               string RefDataString1,
                                               string RefDataString2,
                                               CImportHelper.EJoinRefItem EJoin1,
                                               CImportHelper.EJoinRefItem EJoin2)
        {
            // ResultName starts as the bare item name, so when both reference strings are null or
            // empty, or the join value matches no case, the name comes back unchanged.
            string ResultName = ItemName;

            // Three cases follow: both references present, only the first, or only the second;
            // empty strings count as absent.
            if(!string.IsNullOrEmpty(RefDataString1) && !string.IsNullOrEmpty(RefDataString2))
            {
                //行 or 列
                if (EJoin1 == EJoin2)
                {
                    // When both references share one side they are stacked in order: with name A
                    // and references R1 and R2, TOP gives "R1\r\nR2\r\nA", BOTTOM gives
                    // "A\r\nR1\r\nR2", LEFT gives "R1 / R2 / A" and RIGHT gives "A / R1 / R2".
                    switch(EJoin1)
                    {
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
                            ResultName = string.Format("{0}\r\n{1}\r\n{2}", RefDataString1, RefDataString2, ItemName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
                            ResultName = string.Format("{0}\r\n{1}\r\n{2}", ItemName, RefDataString1, RefDataString2);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
                            ResultName = string.Format("{0} / {1} / {2}", RefDataString1, RefDataString2, ItemName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
                            ResultName = string.Format("{0} / {1} / {2}", ItemName, RefDataString1, RefDataString2);
                            break;
                    }
                }
                else
                {
                    //まずは行だけ

                    switch (EJoin1)
                    {
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
                            ResultName = string.Format("{0} / {1}", RefDataString1, ResultName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
                            ResultName = string.Format("{0} / {1}", ResultName, RefDataString1);
                            break;
                    }

                    // The second reference is joined to ResultName, not ItemName, so it lands
                    // outside the first: with both values being LEFT or RIGHT this path is not
                    // reached, but LEFT for R1 and RIGHT for R2 would give "R1 / A / R2".
                    switch (EJoin2)
                    {
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
                            ResultName = string.Format("{0} / {1}", RefDataString2, ResultName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
                            ResultName = string.Format("{0} / {1}", ResultName, RefDataString2);
                            break;
                    }

                    // This pass only acts when EJoin1 is vertical; a horizontal EJoin1 was already
                    // handled above, so each reference is placed exactly once.
                    switch (EJoin1)
                    {
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
                            ResultName = string.Format("{0}\r\n{1}", RefDataString1, ResultName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
                            ResultName = string.Format("{0}\r\n{1}", ResultName, RefDataString1);
                            break;
                    }

                    switch (EJoin2)
                    {
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
                            ResultName = string.Format("{0}\r\n{1}", RefDataString2, ResultName);
                            break;
                        case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
                            ResultName = string.Format("{0}\r\n{1}", ResultName, RefDataString2);
                            break;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(RefDataString1))
            {
                // Only the first reference is present: a vertical join puts it on its own line and
                // a horizontal join uses " / ", so with R1 and RIGHT the result is "A / R1".
                switch (EJoin1)
                {
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
                        ResultName = string.Format("{0}\r\n{1}", RefDataString1, ItemName);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
                        ResultName = string.Format("{0}\r\n{1}", ItemName, RefDataString1);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
                        ResultName = string.Format("{0} / {1}", RefDataString1, ItemName);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
                        ResultName = string.Format("{0} / {1}", ItemName, RefDataString1);
                        break;
                }
            }
            else if (!string.IsNullOrEmpty(RefDataString2))
            {
                // Only the second reference is present; the layout rules match the single-first
                // case but are driven by EJoin2.
                switch (EJoin2)
                {
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_TOP:
                        ResultName = string.Format("{0}\r\n{1}", RefDataString2, ItemName);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_BOTTOM:
                        ResultName = string.Format("{0}\r\n{1}", ItemName, RefDataString2);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_LEFT:
                        ResultName = string.Format("{0} / {1}", RefDataString2, ItemName);
                        break;
                    case CImportHelper.EJoinRefItem.HSM_REFJOIN_RIGHT:
                        ResultName = string.Format("{0} / {1}", ItemName, RefDataString2);
                        break;
                }
            }

            return ResultName;
        }

        private static string CrossGetName(CImportHelper.ECrossDir eCrossDir,
                                          uint unNum,
                                          uint unFloor)
        {
            // A zero pointer from the helper yields an empty string rather than null, so callers
            // can concatenate the result directly.
            IntPtr itemNamePtrNew = CImportHelper.hsmCrossGetItemDataString(eCrossDir, unNum, unFloor);
            string strItemNameNew = string.Empty;
            if (itemNamePtrNew != IntPtr.Zero)
            {
                strItemNameNew = Marshal.PtrToStringAnsi(itemNamePtrNew);
            }

            return strItemNameNew;
        }

        private static string CrossExpGetName(CImportHelper.ECrossDir eCrossDir,
                                          uint unNum,
                                          uint unFloor)
        {
            // Same conversion as CrossGetName but through the CrossExp entry point.
            IntPtr itemNamePtrNew = CImportHelper.hsmCrossExpGetItemDataString(eCrossDir, unNum, unFloor);
            string strItemNameNew = string.Empty;
            if (itemNamePtrNew != IntPtr.Zero)
            {
                strItemNameNew = Marshal.PtrToStringAnsi(itemNamePtrNew);
            }

            return strItemNameNew;

        }

        /// <summary>
        /// Column and row name getters differ only in the direction they pass; unFloor picks the
        /// level of the name within that direction.
        /// </summary>
        public static string CrossGetColumnName(uint unColNum, uint unFloor)
        {
            return CrossGetName(CImportHelper.ECrossDir.HSM_COL, unColNum, unFloor);
        }

        public static string CrossGetRowName(uint unRowNum, uint unFloor)
        {
            return CrossGetName(CImportHelper.ECrossDir.HSM_ROW, unRowNum, unFloor);
        }

        public static string CrossExpGetColumnName(uint unColNum, uint unFloor)
        {
            return CrossExpGetName(CImportHelper.ECrossDir.HSM_COL, unColNum, unFloor);
        }

        public static string CrossExpGetRowName(uint unRowNum, uint unFloor)
        {
            return CrossExpGetName(CImportHelper.ECrossDir.HSM_ROW, unRowNum, unFloor);
        }

        private static string GetSumItemName(CImportHelper.ECrossDir eCrossDir, uint unCount)
        {
            // Sum item names are looked up by direction and unCount alone; a zero pointer becomes
            // an empty string.
            IntPtr SumItemNamePtrNew = CImportHelper.hsmCrossGetSumItemString(eCrossDir, unCount);

            string strSumItemNameNew = string.Empty;
            if (SumItemNamePtrNew != IntPtr.Zero)
            {
                strSumItemNameNew = Marshal.PtrToStringAnsi(SumItemNamePtrNew);
            }

            return strSumItemNameNew;
        }

        public static string GetColumnSumItemName(uint unCount)
        {
            return GetSumItemName(CImportHelper.ECrossDir.HSM_COL, unCount);
        }

        public static string GetRowSumItemName(uint unCount)
        {
            return GetSumItemName(CImportHelper.ECrossDir.HSM_ROW, unCount);
        }

        private static string GetTotalSumItemName(CImportHelper.ECrossDir eCrossDir, uint unCount)
        {
            // Stays zero when eCrossDir is neither HSM_ROW nor HSM_COL, which makes the method
            // return an empty string.
            IntPtr SumItemNamePtrNew = IntPtr.Zero;

            // Rows and columns use separate native functions, although each still receives the
            // direction value as its first argument.
            switch (eCrossDir)
            {
                case CImportHelper.ECrossDir.HSM_ROW:
                    SumItemNamePtrNew = CImportHelper.hsmCrossGetRowTotalSumItemString(eCrossDir, unCount);
                    break;
                case CImportHelper.ECrossDir.HSM_COL:
                    SumItemNamePtrNew = CImportHelper.hsmCrossGetColTotalSumItemString(eCrossDir, unCount);
                    break;
            }

            string strSumItemNameNew = string.Empty;
            if (SumItemNamePtrNew != IntPtr.Zero)
            {
                strSumItemNameNew = Marshal.PtrToStringAnsi(SumItemNamePtrNew);
            }

            return strSumItemNameNew;          
        }

        public static string GetColumnTotalSumItemName(uint unCount)
        {
            return GetTotalSumItemName(CImportHelper.ECrossDir.HSM_COL, unCount);
        }

        public static string GetRowTotalSumItemName(uint unCount)
        {
            return GetTotalSumItemName(CImportHelper.ECrossDir.HSM_ROW, unCount);
        }

        public static string CrossGetSumValueString(uint unRowNum,
                                                    uint unRowNumericCnt,
                                                    uint unColNum,
                                                    uint unColNumericCnt,
                                                    ref CImportHelper.EHorizontalAlign eHAlign,
                                                    ref Color cColor)
        {
            // eHAlign and cColor are in-out: alignment may be updated by the native call, while
            // cColor is replaced only on success and otherwise keeps the caller's value.
            IntPtr ptrCellData;
            string strData = string.Empty;
            int iColorAttr = 0;
            // The argument order differs from this method's signature: row and column numbers are
            // passed first and the two numeric counts after, so reorder with care when editing
            // either side.
            if (CImportHelper.hsmCrossGetSumValueStringAndColor(
                    unRowNum, unColNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHAlign, ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                // Color.FromArgb(int) reads the whole int as a 32-bit ARGB value, so the high byte
                // of the native colour becomes the alpha channel.
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        public static string CrossExpGetSumValueString(uint unRowNum,
                                                    uint unRowNumericCnt,
                                                    uint unColNum,
                                                    uint unColNumericCnt,
                                                    ref CImportHelper.EHorizontalAlign eHAlign,
                                                    ref Color cColor)
        {
            IntPtr ptrCellData;
            string strData = string.Empty;
            int iColorAttr = 0;
            // Same flow as CrossGetSumValueString through the CrossExp entry point, with the same
            // reordering of row, column and count arguments.
            if (CImportHelper.hsmCrossExpGetSumValueStringAndColor(
                    unRowNum, unColNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHAlign, ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        public static bool ListGetColDataStringAndColor(uint unRowNo, uint unColNo, out string CellData,
                                                        ref CImportHelper.EHorizontalAlign eHalign, ref Color cColor)
        {
            // Returns true only when a non-zero text pointer came back; CellData is then its text
            // and cColor the native colour, otherwise CellData is empty and cColor is left as
            // passed in.
            bool iRet = false;
            int iColorAttr = 0;
            CellData = string.Empty;

            IntPtr ptrCellData = IntPtr.Zero;

            // The five-argument helper with the same name is called here; both its result and the
            // pointer must be good before anything is converted.
            if (CImportHelper.ListGetColDataStringAndColor(unRowNo, unColNo, out ptrCellData, ref eHalign, ref iColorAttr) && ptrCellData != IntPtr.Zero)
            {
                CellData = Marshal.PtrToStringAnsi(ptrCellData);
                cColor = Color.FromArgb(iColorAttr);
                iRet = true;
            }

            return iRet;
        }

        private static string CrossGetTotalValueString(CImportHelper.ECrossDir eCrossDir,
                                                      uint unNum,
                                                      uint unRowNumericCnt,
                                                      uint unColNumericCnt,
                                                      ref CImportHelper.EHorizontalAlign eHalign,
                                                      ref Color cColor)
        {
            // Shared worker for the row and column total value getters; the direction chooses
            // which totals the native call reads and unNum chooses the entry in that direction.
            IntPtr ptrCellData;
            int iColorAttr = 0;
            string strData = string.Empty;
            if (CImportHelper.hsmCrossGetTotalValueStringAndColor(
                    eCrossDir, unNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                // The colour changes only on success, so a failed lookup leaves the caller's
                // cColor untouched.
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        private static string CrossExpGetTotalValueString(CImportHelper.ECrossDir eCrossDir,
                                                      uint unNum,
                                                      uint unRowNumericCnt,
                                                      uint unColNumericCnt,
                                                      ref CImportHelper.EHorizontalAlign eHalign,
                                                      ref Color cColor)
        {
            // CrossExp counterpart of CrossGetTotalValueString with identical fallback behaviour:
            // empty text and an unchanged colour on failure.
            IntPtr ptrCellData;
            string strData = string.Empty;
            int iColorAttr = 0;
            if (CImportHelper.hsmCrossExpGetTotalValueStringAndColor(
                    eCrossDir, unNum, unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign, ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        public static string CrossGetAllTotalValueString(uint unRowNumericCnt,
                                                      uint unColNumericCnt,
                                                      ref CImportHelper.EHorizontalAlign eHalign,
                                                      ref Color cColor)
        {
            // Reads the single grand-total cell, which needs no row or column number, only the two
            // numeric counts.
            IntPtr ptrCellData;
            int iColorAttr = 0;
            string strData = string.Empty;
            if (CImportHelper.hsmCrossGetAllTotalValueStringAndColor(unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign,
                                                                     ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        public static string CrossExpGetAllTotalValueString(uint unRowNumericCnt,
                                                      uint unColNumericCnt,
                                                      ref CImportHelper.EHorizontalAlign eHalign,
                                                      ref Color cColor)
        {
            // CrossExp counterpart of CrossGetAllTotalValueString with the same fallback of empty
            // text and an unchanged colour.
            IntPtr ptrCellData;
            int iColorAttr = 0;
            string strData = string.Empty;
            if (CImportHelper.hsmCrossExpGetAllTotalValueStringAndColor(unRowNumericCnt, unColNumericCnt, out ptrCellData, ref eHalign,
                                                                     ref iColorAttr)
                && ptrCellData != IntPtr.Zero)
            {
                strData = Marshal.PtrToStringAnsi(ptrCellData);
                cColor = Color.FromArgb(iColorAttr);
            }
            return strData;
        }

        public static string CrossGetColumnTotalValueString(uint unRowNum,
                                               uint unRowNumericCnt,
                                               uint unColNumericCnt,
                                               ref CImportHelper.EHorizontalAlign eHalign,
                                               ref Color cColor)
        {
            // A column total is addressed by row number: the HSM_COL direction is paired with
            // unRowNum, the mirror of the row variant below.
            return CrossGetTotalValueString(CImportHelper.ECrossDir.HSM_COL, unRowNum, unRowNumericCnt, unColNumericCnt, ref eHalign, ref cColor);
        }

        public static string CrossGetRowTotalValueString(uint unColNum,
                                        uint unRowNumericCnt,
                                        uint unColNumericCnt,
                                        ref CImportHelper.EHorizontalAlign eHalign,
                                        ref Color cColor)
        {
            // A row total is addressed by column number: the HSM_ROW direction is paired with
            // unColNum.
            return CrossGetTotalValueString(CImportHelper.ECrossDir.HSM_ROW, unColNum, unRowNumericCnt, unColNumericCnt, ref eHalign, ref cColor);
        }

        public static string CrossExpGetColumnTotalValueString(uint unRowNum,
                                               uint unRowNumericCnt,
                                               uint unColNumericCnt,
                                               ref CImportHelper.EHorizontalAlign eHalign,
                                               ref Color cColor)
        {
            // CrossExp form of the column total; the same HSM_COL and row-number pairing applies.
            return CrossExpGetTotalValueString(CImportHelper.ECrossDir.HSM_COL, unRowNum, unRowNumericCnt, unColNumericCnt, ref eHalign, ref cColor);
        }

        public static string CrossExpGetRowTotalValueString(uint unColNum,
                                        uint unRowNumericCnt,
                                        uint unColNumericCnt,
                                        ref CImportHelper.EHorizontalAlign eHalign,
                                        ref Color cColor)
        {
            // CrossExp form of the row total; the same HSM_ROW and column-number pairing applies.
            return CrossExpGetTotalValueString(CImportHelper.ECrossDir.HSM_ROW, unColNum, unRowNumericCnt, unColNumericCnt, ref eHalign, ref cColor);
        }

        //指定したセルの参照項目を取得する関数(参照項目は１つ以上となることがある)
        public static bool ListGetColRefDataString(uint unRowNo, uint unColNo, out string RefDataString1, out string RefDataString2)
        {
            // True when either reference slot of the list cell yielded text; both outs start empty
            // so a failed slot stays empty.
            bool flgRet = false;

            RefDataString1 = RefDataString2 = string.Empty;
            IntPtr ptr = IntPtr.Zero;

            // Slot index 0 is the first reference text, slot index 1 the second, looked up
            // independently of each other.
            if (CImportHelper.ListGetColManyRefDataString(unRowNo, unColNo, 0, out ptr) && (ptr != IntPtr.Zero))
            {
                RefDataString1 = Marshal.PtrToStringAnsi(ptr);
                flgRet = true;
            }

            // Reset so that slot 0's pointer is not mistaken for slot 1's result.
            ptr = IntPtr.Zero;
            if (CImportHelper.ListGetColManyRefDataString(unRowNo, unColNo, 1, out ptr) && (ptr != IntPtr.Zero))
            {
                RefDataString2 = Marshal.PtrToStringAnsi(ptr);
                flgRet = true;
            }

            return flgRet;
        }

        /// <summary>
        /// Builds a map from a hierarchy level's displayed column index to the one-based row
        /// numbers of that level's total lines, then drops rows that are not total lines or that
        /// sit on an expandable cell with no more than one child.
        /// </summary>
        public static Dictionary<int, List<uint>> GetTotalRowNoList()
        {
            Dictionary<int, List<uint>> TotalRowNoList = new Dictionary<int, List<uint>>();

            uint unCellIndex = 0;
            // eLinesType and unCellIndex are shared by every ListGetRowType call in the pruning
            // loop and are overwritten by each call.
            CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
            uint unDisplayColCount = 0;
            // First pass records the button class id behind each displayed column, so that list
            // position equals display column index.
            CImportHelper.ListGetDisplayItemsCount(ref unDisplayColCount);
            List<uint> ColOrderBtnIdList = new List<uint>();
            for (uint unDisplayColIndex = 0; unDisplayColIndex < unDisplayColCount; unDisplayColIndex++)
            {
                CImportHelper.EItemAtrb eItemAtrb = CImportHelper.EItemAtrb.HSM_ATRB_BTN;
                // Preset before the call; this value is what gets recorded if ListGetColItemId
                // does not write the id.
                uint unBtnClsId = 0xFFFFFFFF;
                CImportHelper.ListGetColItemId(unDisplayColIndex, ref unBtnClsId, ref eItemAtrb);
                ColOrderBtnIdList.Add(unBtnClsId);
            }

            uint unHierarchyCount = CImportHelper.ListGetHierarchyCount();
            uint[] unHBtnCls = new uint[unHierarchyCount];
            // The array is sized from ListGetHierarchyCount before it is filled, so the count and
            // the fill call must see the same hierarchy.
            CImportHelper.ListGetHierarchy(unHBtnCls, unHierarchyCount);
            uint unRowHierarchyCount = unHierarchyCount;
            // Hierarchy buttons that are not displayed get negative keys -1, -2 and so on, which
            // keeps dictionary keys distinct from display indices, which are 0 or more.
            int iPseudodataIndex = 0;
            List<uint> unRowHierarchyOrder = new List<uint>();
            for (uint unHierarchyIndex = 0; unHierarchyIndex < unRowHierarchyCount; unHierarchyIndex++)
            {
                // Example: displayed ids [7, 3, 5] and hierarchy ids [3, 9, 5] give keys 1, -1 and
                // 2, and unRowHierarchyOrder becomes [1, 2], because only displayed levels are
                // used later for the expandable-cell check.
                int iRowHierarchyIndex = ColOrderBtnIdList.IndexOf(unHBtnCls[unHierarchyIndex]);
                if (0 <= iRowHierarchyIndex)
                {
                    unRowHierarchyOrder.Add((uint)iRowHierarchyIndex);
                }
                else
                {
                    --iPseudodataIndex;
                    iRowHierarchyIndex = iPseudodataIndex;
                }
                uint TotalLinesCount = 0;
                uint checkCount = 0;

                if (CImportHelper.ListGetCountTotalLinesNoCheck(unHierarchyIndex, ref TotalLinesCount, ref checkCount))
                {
                    if (TotalLinesCount != 0)
                    {
                        // The position array is sized from the count just read, and that same
                        // count is passed as its capacity.
                        uint[] unTotalRowList = new uint[TotalLinesCount];
                        if (CImportHelper.ListGetTotalLinesPos(unHierarchyIndex, unTotalRowList, TotalLinesCount))
                        {
                            List<uint> TotalRowList = new List<uint>();
                            foreach (uint unTotalLineNo in unTotalRowList)
                            {
                                // Native positions are zero-based and are stored one-based, so 0,
                                // 4, 9 become 1, 5, 10; the pruning loop subtracts 1 again before
                                // calling back.
                                TotalRowList.Add(unTotalLineNo + 1);
                            }
                            TotalRowNoList.Add(iRowHierarchyIndex, TotalRowList);
                        }
                    }
                    else
                    {
                        // A level with a zero total-line count still gets an empty list, so its
                        // key is present and callers can tell it apart from a level that produced
                        // no entry.
                        List<uint> TotalRowList = new List<uint>();
                        TotalRowNoList.Add(iRowHierarchyIndex, TotalRowList);
                    }
                }
                else
                {
                    // When the count call fails, only displayed levels get an empty entry; a
                    // failed undisplayed level is left out of the map.
                    if (iRowHierarchyIndex >= 0)
                    {
                        List<uint> TotalRowList = new List<uint>();
                        TotalRowNoList.Add(iRowHierarchyIndex, TotalRowList);
                    }
                }
            }

            // Only the lists are changed inside this loop, never the dictionary itself, so
            // enumerating Keys stays valid.
            foreach (int iRowHierarchyIndex in TotalRowNoList.Keys)
            {
                // Walks backwards so that RemoveAt(i) shifts only entries already visited.
                for (int i = TotalRowNoList[iRowHierarchyIndex].Count - 1; 0 <= i; i--)
                {
                    // A row that reports the NORMAL line type is not a total line, so it is
                    // removed; a failed call keeps the row and moves on to the expandable check.
                    if (CImportHelper.ListGetRowType(TotalRowNoList[iRowHierarchyIndex][i] - 1, ref eLinesType, ref unCellIndex)
                        && (eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL))
                    {
                        TotalRowNoList[iRowHierarchyIndex].RemoveAt(i);
                    }
                    else
                    {
                        // The row is dropped as soon as any displayed hierarchy column has an
                        // expandable cell with flgManyChilds false; break stops the loop so the
                        // same index is never removed twice.
                        foreach (uint unRowOrder in unRowHierarchyOrder)
                        {
                            uint unFloor = 0;
                            bool flgExpanableCell = false;
                            bool flgManyChilds = false;
                            CImportHelper.ListIsExpandableCell(
                                TotalRowNoList[iRowHierarchyIndex][i] - 1, unRowOrder, ref unFloor, ref flgExpanableCell, ref flgManyChilds);
                            if (flgExpanableCell && (flgManyChilds == false))
                            {
                                TotalRowNoList[iRowHierarchyIndex].RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
            }

            return TotalRowNoList;
        }

        public static List<uint> GetRowTotalList()
        {
            // Unlike GetTotalRowNoList, this returns one flat, sorted list of zero-based row
            // numbers across all scanned levels.
            List<uint> TotalRowNoList = new List<uint>();

            uint unCellIndex = 0;
            CImportHelper.ELinesType eLinesType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

            uint unRowHierarchyCount = CImportHelper.ListGetHierarchyCount();

            uint TotalLinesCount = 0;
            uint checkCount = 0;

            uint unFloor = 0;
            // When detail rows are hidden or the expand view is on, the last hierarchy level is
            // skipped; for example three levels scan only indices 0 and 1.
            if ((CImportHelper.ListGetFlagShowDetail() == false) || (CImportHelper.ListGetFlagEnableExpandView()))
            {
                // Guards the decrement, because subtracting 1 from a uint of 0 would wrap to
                // uint.MaxValue and make the loop run billions of times.
                if (0 < unRowHierarchyCount)
                {
                    unRowHierarchyCount -= 1;
                }
            }

            for (uint unRowHierarchyIndex = 0; unRowHierarchyIndex < unRowHierarchyCount; unRowHierarchyIndex++)
            {
                // A level is added only when the count call succeeds and reports at least one
                // line; a failed position fetch adds nothing for that level.
                if (CImportHelper.ListGetCountTotalLinesNoCheck(
                    unRowHierarchyIndex, ref TotalLinesCount, ref checkCount) && (TotalLinesCount != 0))
                {
                    uint[] unTotalRowList = new uint[TotalLinesCount];
                    if (CImportHelper.ListGetTotalLinesPos(unRowHierarchyIndex, unTotalRowList, TotalLinesCount))
                    {
                        TotalRowNoList.AddRange(unTotalRowList);
                    }
                }
            }

            // Sorting puts equal row numbers next to each other, which the duplicate check below
            // depends on.
            TotalRowNoList.Sort();

            // Without the expand view the sorted list is returned as collected, duplicates and
            // all.
            if (CImportHelper.ListGetFlagEnableExpandView())
            {
                bool flgExpanableCell = false;
                bool flgManyChilds = false;
                // Runs backwards so removals affect only entries already visited; each pass first
                // drops a duplicate of the current value that sits at i + 1.
                for (int i = TotalRowNoList.Count - 1; 0 <= i; i--)
                {
                    //すでに同じ行番号としてリストに登録されていれば削除
                    if ((i < TotalRowNoList.Count - 1) && (TotalRowNoList[i] == TotalRowNoList[i + 1]))
                    {
                        TotalRowNoList.RemoveAt(i + 1);
                    }

                    // The Plus variant also returns a floor; rows that report the NORMAL type are
                    // not total lines and are removed.
                    if (CImportHelper.ListGetRowTypePlus(TotalRowNoList[i], ref eLinesType, ref unCellIndex, ref unFloor)
                        && (eLinesType == CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL))
                    {
                        TotalRowNoList.RemoveAt(i);
                    }
                    else
                    {
                        // uint.MaxValue in unCellIndex means no cell index was given, so the
                        // expandable check is made by floor instead of by cell.
                        if (unCellIndex != uint.MaxValue)
                        {
                            CImportHelper.ListIsExpandableCell(TotalRowNoList[i], unCellIndex, ref unFloor, ref flgExpanableCell, ref flgManyChilds);
                        }
                        else
                        {
                            CImportHelper.ListIsExpandableCellAtFloor(TotalRowNoList[i], unFloor, ref flgExpanableCell, ref flgManyChilds);
                        }

                        // An expandable cell without many children is removed, the same rule as in
                        // GetTotalRowNoList.
                        if (flgExpanableCell && (flgManyChilds == false))
                        {
                            TotalRowNoList.RemoveAt(i);
                        }
                    }
                }
            }

            return TotalRowNoList;
        }

        //ファイル出力用の関数
        public static bool ListGetColDataStringAndColor(uint unRowNo,
                                                        uint unColNo,
                                                        bool fRowTotal,
                                                        bool fOmitRepetition,
                                                        out string CellData,
                                                        ref CImportHelper.EHorizontalAlign eHalign,
                                                        ref Color cColor,
                                                        ref CImportHelper.ELinesType eRowType)
        {
            // Returns the last native call's result, forced to true when text was read, so it can
            // be true with an empty CellData when the text was suppressed on purpose.
            bool flgRet = false;
            CellData = string.Empty;
            // cColor is reset to black first, so cells that set no colour (key and reference
            // columns, for instance) are exported in black whatever the caller passed.
            cColor = Color.Black;

            IntPtr ptrCellData = IntPtr.Zero;

            uint unItemCount = 0;

            // The third argument receives a value that is later compared with unColNo to find the
            // cell holding the total line's own caption.
            flgRet = CImportHelper.ListGetRowType(unRowNo, ref eRowType, ref unItemCount);

            // If the row type cannot be read the row is treated as ordinary, so the rules for
            // detail rows below apply to it.
            if (!flgRet)
            {
                eRowType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
            }

            CImportHelper.EItemAtrb eItemAtrb = CImportHelper.EItemAtrb.HSM_ATRB_REF;
            // The column attribute decides everything below; if the call does not write it, the
            // HSM_ATRB_REF preset is kept.
            flgRet = CImportHelper.ListGetColItemAtrb(unColNo, ref eItemAtrb);

            int iColorAttr = 0;

            // Grand-total rows fill only two kinds of cell: the caption cell at unItemCount and
            // sum columns; any other column keeps a zero pointer and stays empty.
            if (eRowType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTALALL)
            {
                if (unColNo == unItemCount)
                {
                    uint unTotalBtnCells = 0;
                    flgRet = CImportHelper.ListGetTotalLineInfo(unRowNo, ref unTotalBtnCells, out ptrCellData);//全体X人
                }
                else if (eItemAtrb == CImportHelper.EItemAtrb.HSM_ATRB_SUM)
                {
                    //開拡・交流版には指定できないので仮判定
                    flgRet = CImportHelper.ListGetTotalColDataString(unColNo, out ptrCellData, ref eHalign, ref iColorAttr);//集計結果、比率
                    cColor = Color.FromArgb(iColorAttr);
                }
            }
            else
            {
                // Every row type other than TOTALALL reads the cell text first; the branches below
                // may then discard it by setting the pointer to zero.
                flgRet = CImportHelper.ListGetColDataStringAndColor(unRowNo, unColNo, out ptrCellData, ref eHalign, ref iColorAttr);
                if (eItemAtrb == CImportHelper.EItemAtrb.HSM_ATRB_NUM)
                {
                    cColor = Color.FromArgb(iColorAttr);
                }
                else if (eItemAtrb == CImportHelper.EItemAtrb.HSM_ATRB_SUM)
                {
                    // Sum columns always carry their native colour; the row type passed back is
                    // then downgraded to NORMAL in some cases.
                    cColor = Color.FromArgb(iColorAttr);

                    uint unFloor = 0;
                    bool flgExpanableCell = false;
                    bool flgManyChilds = false;
                    CImportHelper.ListIsExpandableCell(unRowNo, unColNo, ref unFloor,
                                                       ref flgExpanableCell, ref flgManyChilds);
                    // On a total row, an expandable sum cell with only one child is reported as a
                    // normal row, so only the parent level keeps total-row formatting.
                    if ((eRowType == CImportHelper.ELinesType.HSM_ELINETYPE_TOTAL) &&
                        (flgExpanableCell != false) && !flgManyChilds)
                    {
                        //末端だけ、名前を空白扱いにする 親は名前を表示する
                        eRowType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                    }
                    else if (!fRowTotal)
                    {
                        eRowType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                    }
                }
                else if (eRowType == CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL)
                {
                    // fOmitRepetition is a by-value parameter, so changing it here only affects
                    // this call: row 0 has no row above it to repeat, and any other row keeps the
                    // flag only when its cell equals the one above.
                    if (fOmitRepetition)
                    {
                        if (0 == unRowNo)
                        {
                            fOmitRepetition = false;
                        }
                        else
                        {
                            if (!CImportHelper.ListIsSameDataOverheadCell(unRowNo, unColNo))
                            {
                                fOmitRepetition = false;
                            }
                        }
                    }
                    // Omission blanks the text but keeps flgRet from the native call, so callers
                    // see success with an empty CellData.
                    if (fOmitRepetition)
                    {
                        ptrCellData = IntPtr.Zero;
                    }
                } //末端で無い
                else
                {
                    // This branch covers non-normal rows outside sum columns; the expandable flags
                    // are read up front for the caption checks further down.
                    uint unFloor = 0;
                    bool flgExpanableCell = false;
                    bool flgManyChilds = false;
                    CImportHelper.ListIsExpandableCell(unRowNo, unColNo, ref unFloor,
                                                       ref flgExpanableCell, ref flgManyChilds);
                    // Non-key columns on these rows lose their text; without row totals the row is
                    // also reported as normal.
                    if (CImportHelper.EItemAtrb.HSM_ATRB_KEY != eItemAtrb)
                    {
                        ptrCellData = IntPtr.Zero;
                        if (!fRowTotal)
                        {
                            eRowType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;
                        }
                    }
                    else if (!fRowTotal)
                    {
                        // For key columns without row totals the row becomes normal, and the
                        // omit-repetition rule is applied in the same way as for detail rows.
                        eRowType = CImportHelper.ELinesType.HSM_ELINETYPE_NORMAL;

                        if (fOmitRepetition)
                        {
                            if (0 == unRowNo)
                            {
                                fOmitRepetition = false;
                            }
                            else
                            {
                                if (!CImportHelper.ListIsSameDataOverheadCell(unRowNo, unColNo))
                                {
                                    fOmitRepetition = false;
                                }
                            }
                        }
                        if (fOmitRepetition)
                        {
                            ptrCellData = IntPtr.Zero;
                        }
                    }
                    else //行集計結果
                    {
                        // With row totals on, a key column shows only the total line's caption,
                        // and only in the column that matches unItemCount; every other key cell is
                        // blanked.
                        if (unItemCount == unColNo)
                        {
                            // unFloor is reused here as the receiver of the count argument; its
                            // floor value is not needed after this point.
                            CImportHelper.ListGetTotalLineInfo(unRowNo, ref unFloor, out ptrCellData);
                        }
                        else if ((flgExpanableCell != false) && (flgManyChilds != false))
                        {
                            ptrCellData = IntPtr.Zero; //7.0.8.0 ADD
                        }
                        else
                        {
                            ptrCellData = IntPtr.Zero;
                        }
                    }
                }
            }

            // Text is converted only when some branch left a non-zero pointer, and flgRet then
            // becomes true whatever earlier calls returned.
            if (ptrCellData != IntPtr.Zero)
            {
                CellData = Marshal.PtrToStringAnsi(ptrCellData);
                flgRet = true;
            }

            return flgRet;
        }
        #endregion

        #region 列選択子ドロップダウンボタン選択肢取得関数
        /// <summary>
        /// ドロップダウンボタン被選択肢項目取得関数
        /// </summary>
        /// <param name="eSumTable">表番号</param>
        /// <param name="unSelectorTargetBtnClsId">セレクタ対象ボタンクラス番号</param>
        /// <param name="unPartsId">パーツ番号</param>
        /// <param name="TargetItemName">被ドロップダウンボタン項目名</param>
        /// <param name="unOriginalBtnClsId">被ドロップダウンボタン元ボタンクラス番号</param>
        /// <param name="SelectorItemList">被ドロップダウンボタン選択肢名リスト</param>
        /// <param name="SelectorItemIdList">被ドロップダウンボタン選択肢識別IDリスト</param>
        public static void GetSelectorItem(CImportHelper.ESumTable eSumTable,
                                           uint unSelectorTargetBtnClsId,
                                           uint unPartsId,
                                           out string TargetItemName,
                                           out uint unOriginalBtnClsId,
                                           out List<string> SelectorItemList,
                                           out List<uint> SelectorItemIdList)
        {
            // All outs start empty, and unOriginalBtnClsId starts as the target id, so an
            // unhandled item type returns the name and two empty lists.
            TargetItemName = string.Empty;
            unOriginalBtnClsId = unSelectorTargetBtnClsId;
            SelectorItemList = new List<string>();
            SelectorItemIdList = new List<uint>();

            // The target's own item name is read before branching, so it is filled even for item
            // types the switch skips.
            IntPtr ptrTargetItemName = CImportHelper.GetDataItemName(unSelectorTargetBtnClsId);
            if (IntPtr.Zero != ptrTargetItemName)
            {
                TargetItemName = Marshal.PtrToStringAnsi(ptrTargetItemName);
            }

            CImportHelper.EDataItemType eDataItemType = CImportHelper.GetDataItemType(unSelectorTargetBtnClsId);
            uint unBtnCnt = 0;
            switch (eDataItemType)
            {
                case CImportHelper.EDataItemType.HSM_ITMTYP_STRING:
                case CImportHelper.EDataItemType.HSM_ITMTYP_DIGIT:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VIRTUAL:
                case CImportHelper.EDataItemType.HSM_ITMTYP_UNKNOWN:
                    {
                        // unBtnCnt first gets the number of displayed buttons, sizes the array,
                        // and then is passed both as capacity and as the receiver of the count
                        // actually written.
                        CImportHelper.hsmGetDispBtnCountOfDataSelector(eSumTable, unSelectorTargetBtnClsId, ref unBtnCnt);
                        uint[] unBtnClsIDList = new uint[unBtnCnt];
                        if (CImportHelper.hsmGetBtnOrdListOfDataSelector(eSumTable, unSelectorTargetBtnClsId, unBtnClsIDList, unBtnCnt, ref unBtnCnt))
                        {
                            // Names and ids are added in the same order, so index i of
                            // SelectorItemList matches index i of SelectorItemIdList.
                            for (int i = 0; i < unBtnCnt; i++)
                            {
                                SelectorItemList.Add(Marshal.PtrToStringAnsi(CImportHelper.hsmGetBtnDataName(unSelectorTargetBtnClsId, unBtnClsIDList[i])));
                            }
                            SelectorItemIdList.AddRange(unBtnClsIDList);
                        }
                    }
                    break;
                case CImportHelper.EDataItemType.HSM_ITMTYP_DATE:
                case CImportHelper.EDataItemType.HSM_ITMTYP_TIME:
                    {
                        // Date and time items are listed per part through unPartsId, with names
                        // taken from the target button class itself.
                        CImportHelper.hsmGetDispPartsBtnCount(eSumTable, unSelectorTargetBtnClsId, unPartsId, ref unBtnCnt);
                        uint[] unBtnClsIDList = new uint[unBtnCnt];
                        if (CImportHelper.hsmGetPartsBtnOrdList(eSumTable, unSelectorTargetBtnClsId, unPartsId, unBtnClsIDList, unBtnCnt,
                            ref unBtnCnt))
                        {
                            for (int i = 0; i < unBtnCnt; i++)
                            {
                                SelectorItemList.Add(Marshal.PtrToStringAnsi(CImportHelper.hsmGetBtnDataName(unSelectorTargetBtnClsId, unBtnClsIDList[i])));
                            }
                            SelectorItemIdList.AddRange(unBtnClsIDList);
                        }
                    }
                    break;
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_YEAR:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SYEAR:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SHALF:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SQUARTER:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_MONTH:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SMONTH:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_YWEEK:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_MWEEK:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_DAY:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VDT_WEEKDAY:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VTM_AMPM:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VTM_HOUR:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VTM_MINUTE:
                case CImportHelper.EDataItemType.HSM_ITMTYP_VTM_SECOND:
                    {
                        // The case labels share one block, so this test separates the virtual date
                        // types from the virtual time types to pick the matching lookup of the
                        // original class.
                        if ((eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_YEAR) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SYEAR) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SHALF) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SQUARTER) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_MONTH) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_SMONTH) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_YWEEK) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_MWEEK) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_DAY) ||
                            (eDataItemType == CImportHelper.EDataItemType.HSM_ITMTYP_VDT_WEEKDAY))
                        {
                            // Writes the class the virtual date item is based on into
                            // unOriginalBtnClsId, which the caller receives as the original button
                            // class.
                            CImportHelper.GetRefBtnClsIDOfDateVirBtnClass(unSelectorTargetBtnClsId, ref unOriginalBtnClsId);
                        }
                        else
                        {
                            CImportHelper.GetRefBtnClsIDOfTimeVirBtnClass(unSelectorTargetBtnClsId, ref unOriginalBtnClsId);
                        }

                        // Buttons are counted and listed on the resolved original class, not on
                        // the virtual target, using the same count-then-fill sequence.
                        CImportHelper.hsmGetDispPartsBtnCount(eSumTable, unOriginalBtnClsId, unPartsId, ref unBtnCnt);
                        uint[] unBtnClsIDList = new uint[unBtnCnt];
                        if (CImportHelper.hsmGetPartsBtnOrdList(eSumTable, unOriginalBtnClsId, unPartsId, unBtnClsIDList, unBtnCnt, ref unBtnCnt))
                        {
                            for (int i = 0; i < unBtnCnt; i++)
                            {
                                // Virtual items take their display names from the
                                // selector-specific parts lookup, unlike the other branches, which
                                // use hsmGetBtnDataName on the target class.
                                SelectorItemList.Add(Marshal.PtrToStringAnsi(CImportHelper.hsmGetPartsBtnNameInSelector(eSumTable, unOriginalBtnClsId, unPartsId, unBtnClsIDList[i])));
                            }
                            SelectorItemIdList.AddRange(unBtnClsIDList);
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Two-valued switch whose numbering starts at 0 for CLIENT, so SERVER is 1.
        /// </summary>
        public enum EExecuteMode
        {
            CLIENT = 0,///< クライアントで実行
            SERVER     ///< サーバで実行
        }

        /// <summary>
        /// The TypeConverter attribute ties this enum to EnumDisplayNameConverter, and each member
        /// carries its display text through EnumDisplayName.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportExcelKind
        {
            [EnumDisplayName("データのみ出力する")]
            DATA = 0,
            [EnumDisplayName("データと書式を出力する")]
            DATA_FORMAT = 1,
            [EnumDisplayName("Excelテンプレートを使用する")]
            TEMPLATE = 2
        }

        /// <summary>
        /// Shown through the same converter as EExportExcelKind; SAVE is 0 and NONE is 1.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportSaveUserSetting
        {
            [EnumDisplayName("前回の出力時に設定した内容を利用する")]
            SAVE = 0,
            [EnumDisplayName("このダイアログで設定した内容を利用する")]
            NONE = 1
        }

        public enum EFormat
        {
            CSV = 0,
            TEXT = 1
        }

        public enum EListMode
        {
            DETAILS = 0,
            TOTAL = 1
        }

        /// <summary>
        /// The values equal the page counts, so ONE is 1 and TWO is 2 rather than starting at 0.
        /// </summary>
        public enum EPreviewPageMode
        {
            ONE = 1,
            TWO = 2
        }

        public enum EPritDialogMode
        {
            PRINT = 0,
            PRINTER = 1
        }

        /// <summary>
        /// Result codes with ERR_NONE as 0 for success and each failure kind given its own fixed
        /// value from 1 to 4.
        /// </summary>
        public enum ERet
        {
            ERR_NONE = 0,
            ERR_NOT_EXIST_DATA = 1,
            ERR_OUTPUT = 2,
            ERR_CANCEL = 3,
            ERR_OVER_LIMIT = 4
        }
    }
}
