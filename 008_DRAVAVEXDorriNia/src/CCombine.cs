/*
 * Builds one output string from a text recipe by joining quoted text, source columns (RCn),
 * created columns (SDn) and the incoming value (SD0) in the order written. The recipe is held in
 * m_ItemCombineMethod and read from and written to the Combine XML element. MethodAnalysis parses
 * it into m_ItemInfoList, and Prepare, GetUsedCreateIndex and AdjustDeleteCreateColumn each
 * rebuild that list. Processing and CanThread only walk the list as last parsed, so Prepare must
 * run after the recipe changes and before Processing. IsRightCombineMethod checks the recipe's
 * grammar and column numbers on its own, without touching the list.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    public class CCombine : VCProcessing
    {
        //--------------------------------------------------------------------------
        #region 定数
        //--------------------------------------------------------------------------
        private const string XML_ELEMENT = "Combine";
        /// <summary>
        /// Attribute of the Combine element that holds the raw recipe text; Read and Write pass it
        /// through unparsed.
        /// </summary>
        private const string XML_ATTR_ITEM_COMBINE_METHOD = "itemCombineMethod";
        #endregion

        //--------------------------------------------------------------------------
        #region メンバー変数
        //--------------------------------------------------------------------------
        private string m_ItemCombineMethod = String.Empty;
        /// <summary>
        /// Parsed form of m_ItemCombineMethod in recipe order; it is cleared and rebuilt by each
        /// MethodAnalysis call on it, so it matches the recipe only as of the last Prepare,
        /// GetUsedCreateIndex or AdjustDeleteCreateColumn.
        /// </summary>
        private List<CItemInfo> m_ItemInfoList = new List<CItemInfo>();
        /// <summary>
        /// STRING holds quoted text, RESOURCE_COLUMN comes from RCn, CREATOR_COLUMN from SDn with n
        /// of 1 or more, and MYSELF from SD0, which Processing fills with the value passed to it.
        /// </summary>
        public enum EItemType { STRING, RESOURCE_COLUMN, CREATOR_COLUMN, MYSELF }
        public class CItemInfo
        {
            public EItemType ItemType;
            /// <summary>
            /// Set only for STRING items.
            /// </summary>
            public string ItemString;
            /// <summary>
            /// Zero-based column index: RC1 and SD1 both give 0; unused for STRING and left at 0
            /// for MYSELF.
            /// </summary>
            public int Number;
        }
        #endregion

        public CCombine() { }
        /// <summary>
        /// Copies only the recipe text; the new instance's parsed list stays empty until Prepare or
        /// another parsing call fills it.
        /// </summary>
        public CCombine(CCombine cCombine) { m_ItemCombineMethod = cCombine.m_ItemCombineMethod; }

        //--------------------------------------------------------------------------
        #region 列挙子
        //--------------------------------------------------------------------------
        override public SCDefine.EProcessType ProcessType { get { return SCDefine.EProcessType.COMBINE; } }
        #endregion 列挙子

        //--------------------------------------------------------------------------
        #region プロパティ
        //--------------------------------------------------------------------------
        public string ItemCombineMethod
        {
            get { return m_ItemCombineMethod; }
            set { m_ItemCombineMethod = value; }
        }
        #endregion プロパティ

        //--------------------------------------------------------------------------
        /// <summary>
        /// 結合方法を解析し、ItemInfoListに格納する。
        /// </summary>
        /// <param name="Method">結合方法</param>
        /// <param name="ItemInfoList">解析結果格納list</param>
        /// <returns>true:成功 false:失敗</returns>
        //--------------------------------------------------------------------------
        public static bool MethodAnalysis(string Method, List<CItemInfo> ItemInfoList)
        {
            bool bRetValue = true;
            StringBuilder sbBuff = new StringBuilder();
            int nLenMethod = Method.Length;
            // The caller's list is emptied first, so afterwards it holds only items from this
            // call.
            ItemInfoList.Clear();

            // bRC and bSD record whether the previous character was R or S, so that a following C
            // or D opens a column number.
            bool bRC = false;
            bool bSD = false;
            for (int i = 0; i < nLenMethod; i++)
            {
                //直接入力
                if ('"' == Method[i])
                {
                    int nRegEndPoint = 0;
                    string sGetString = "";
                    // GetString reads the quoted text starting at i and reports the index where it
                    // ended, and the loop resumes after that index. If the read fails, parsing
                    // stops and the items already found stay in the list.
                    if (SCProcessing.GetString(Method, i, out nRegEndPoint, out sGetString))
                    {
                        CItemInfo ItemInfo = new CItemInfo();
                        ItemInfo.ItemType = EItemType.STRING;
                        ItemInfo.ItemString = sGetString;
                        ItemInfoList.Add(ItemInfo);
                        i = nRegEndPoint;
                    }
                    else
                    {
                        break;
                    }
                }
                //数値
                else if (bRC && ("RC"[1] == Method[i]) ||
                         bSD && ("SD"[1] == Method[i]))
                {
                    // Reached at the C of RC or the D of SD. The digits after it are gathered one
                    // by one, which leaves i on the first non-digit or at the end of the text.
                    sbBuff.Length = 0;
                    i++;
                    for (; i < nLenMethod; i++)
                    {
                        if (Char.IsDigit(Method[i]))
                        {
                            sbBuff.Append(Method[i]);
                        }
                        else
                        {
                            break;
                        }
                    }

                    // With no digits, as in "RC+", no item is added.
                    if (0 < sbBuff.Length)
                    {
                        CItemInfo ItemInfo = new CItemInfo();
                        ItemInfo.Number = Int32.Parse(sbBuff.ToString());
                        // Written numbers are 1-based, so RC1 becomes index 0. For SD, 0 means the
                        // incoming value itself, so SD0 gives MYSELF and SD2 gives creator index
                        // 1.
                        if (bRC)
                        {
                            ItemInfo.ItemType = EItemType.RESOURCE_COLUMN;
                            ItemInfo.Number--;
                        }
                        else
                        {
                            if (ItemInfo.Number == 0)
                            {
                                ItemInfo.ItemType = EItemType.MYSELF;
                            }
                            else
                            {
                                ItemInfo.ItemType = EItemType.CREATOR_COLUMN;
                                ItemInfo.Number--;
                            }
                        }
                        ItemInfoList.Add(ItemInfo);
                    }

                    // At the end of the text, the Method[i] reads below would go past the last
                    // character, so the loop has to stop here.
                    if (i == nLenMethod)
                    {
                        break;
                    }
                }
                else
                {
                    // Any character other than R, S, plus, a half-width space or a quote makes the
                    // result false. Parsing still continues, so the list gets every readable item.
                    // The character that ended a number is not checked here.
                    if ('R' != Method[i] &&
                        'S' != Method[i] &&
                        '+' != Method[i] &&
                        ' ' != Method[i])
                    {
                        bRetValue = false;
                    }
                }

                // The flags are reset on every character, so R or S counts only when it is
                // directly before C or D. The character that ended a number is looked at here too,
                // which lets "RC1SD2" parse into two items.
                bRC = false;
                bSD = false;

                if ('R' == Method[i])
                {
                    bRC = true;
                }
                else if ('S' == Method[i])
                {
                    bSD = true;
                }
            }

            return (bRetValue);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 結合方法で指定されているRCnm列番号を取得する
        /// </summary>
        /// <param name="UsedCreateIndexList">使用されているRCnm列一覧</param>
        /// <returns>RCnmの使用状態</returns>
        //--------------------------------------------------------------------------
        public override bool GetUsedCreateIndex(out List<int> UsedCreateIndexList)
        {
            UsedCreateIndexList = new List<int>();

            //解析
            MethodAnalysis(m_ItemCombineMethod, m_ItemInfoList);

            // Each distinct zero-based creator index is listed once, in first-seen order. For
            // example, "SD2 + SD3 + SD2 + SD0" yields [1, 2], because SD0 is the incoming value
            // and not a creator column.
            foreach (CItemInfo ItemInfo in m_ItemInfoList)
            {
                if (ItemInfo.ItemType == EItemType.CREATOR_COLUMN)
                {
                    if (!UsedCreateIndexList.Contains(ItemInfo.Number))
                    {
                        UsedCreateIndexList.Add(ItemInfo.Number);
                    }
                }
            }

            bool bRetValue = false;
            if (0 < UsedCreateIndexList.Count) { bRetValue = true; }

            return (bRetValue);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// RCnmの列を削除した場合、DeleteCreateIndexListを基にして結合方法にある
        /// RCnmの列番号を調整する。
        /// </summary>
        /// <param name="DeleteCreateIndexList">削除したRCnmの列番号</param>
        //--------------------------------------------------------------------------
        public override void AdjustDeleteCreateColumn(List<int> DeleteCreateIndexList)
        {
            //解析
            MethodAnalysis(m_ItemCombineMethod, m_ItemInfoList);

            // Duplicates are kept, so a column written twice in the recipe gets its own search and
            // rewrite each time.
            List<int> UsedCreateIndexList = new List<int>();
            foreach (CItemInfo ItemInfo in m_ItemInfoList)
            {
                if (ItemInfo.ItemType == EItemType.CREATOR_COLUMN)
                {
                    UsedCreateIndexList.Add(ItemInfo.Number);
                }
            }

            // Sorting ascending makes each rewritten number lower than every number still to be
            // searched for, so a rewritten token never equals a later search target.
            UsedCreateIndexList.Sort();

            foreach (int UsedItemIndex in UsedCreateIndexList)
            {
                // Only deleted indices strictly below this one shift it down; a deleted index
                // equal to it is not counted.
                int nCount = 0;
                foreach (int RetItemIndex in DeleteCreateIndexList)
                {
                    if (RetItemIndex < UsedItemIndex)
                    {
                        nCount++;
                    }
                }

                if (0 < nCount)
                {
                    // The recipe text is 1-based, so index 4 is searched for as "SD5". With
                    // deleted [0, 3] the count is 2, and "SD5" becomes "SD3". Only the first
                    // occurrence found is replaced in each pass.
                    string sSource = "SD" + (UsedItemIndex + 1).ToString();
                    int nIndex = SCProcessing.IndexOfString(m_ItemCombineMethod, sSource);
                    if (0 <= nIndex)
                    {
                        // The token is swapped in place, so the other items, spaces and plus signs
                        // keep their order.
                        m_ItemCombineMethod = m_ItemCombineMethod.Remove(nIndex, sSource.Length);
                        m_ItemCombineMethod = m_ItemCombineMethod.Insert(nIndex, "SD" + (UsedItemIndex + 1 - nCount).ToString());
                    }
                }
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 処理がスレッド化可能かどうかをチェックする。
        /// </summary>
        /// <returns>true:可能 false:不可</returns>
        //--------------------------------------------------------------------------
        public override bool CanThread()
        {
            bool bRetValue = true;

            // Reads the list as last parsed, so the result reflects the recipe only after Prepare
            // or another parsing call. Any creator column reference makes the step not threadable.
            foreach (CItemInfo ItemInfo in m_ItemInfoList)
            {
                if (EItemType.CREATOR_COLUMN == ItemInfo.ItemType)
                {
                    bRetValue = false;
                    break;
                }
            }

            return (bRetValue);
        }

        #region 処理実行
        //--------------------------------------------------------------------------
        /// <summary>
        /// 処理を実行する前に必要であれば、これを呼んで下さい。
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        //--------------------------------------------------------------------------
        override public void Prepare(CExecuteInfo cExecuteInfo)
        {
            // Runs the base preparation first, then rebuilds m_ItemInfoList from the current
            // recipe text for Processing to walk.
            Prepare();
            MethodAnalysis(m_ItemCombineMethod, m_ItemInfoList);
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// 結合処理
        /// </summary>
        /// <param name="cExecuteInfo">実行情報</param>
        /// <param name="RetValue">戻り値</param>
        /// <returns>ERetValue</returns>
        //--------------------------------------------------------------------------
        override public SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, String Value, out String RetValue)
        {
            RetValue = String.Empty;

            try
            {
                // m_sbString outlives this call, so it is emptied before each build.
                m_sbString.Length = 0;
                // For the recipe "RC1 + SD2" the list is resource index 0 followed by creator
                // index 1, and the debug test expects those two column values joined as
                // "2007/04/01T002".
                foreach (CItemInfo ItemInfo in m_ItemInfoList)
                {
                    switch (ItemInfo.ItemType)
                    {
                        case EItemType.STRING:
                            m_sbString.Append(ItemInfo.ItemString);
                            break;
                        case EItemType.CREATOR_COLUMN:
                            // An out-of-range column index adds nothing instead of failing, so a
                            // missing column becomes empty text in the result.
                            if (ItemInfo.Number < cExecuteInfo.CreateColumn.Length)
                            {
                                m_sbString.Append(cExecuteInfo.CreateColumn[ItemInfo.Number]);
                            }
                            break;
                        case EItemType.RESOURCE_COLUMN:
                            if (ItemInfo.Number < cExecuteInfo.ResouceColumn.Count)
                            {
                                m_sbString.Append(cExecuteInfo.ResouceColumn[ItemInfo.Number]);
                            }
                            break;
                        case EItemType.MYSELF:
                            m_sbString.Append(Value);
                            break;
                    }
                }
                RetValue = m_sbString.ToString();
            }
            catch
            {
                // Any exception leaves an empty result, and the return value below is SUCCESS in
                // every case.
                RetValue = String.Empty;
            }

            return (SCProcessing.ERetValue.SUCCESS);
        }
        #endregion 処理実行

        #region XML入出力
        //--------------------------------------------------------------------------
        /// <summary>
        /// タスクファイル(xml)から情報を読込む
        /// </summary>
        /// <param name="cXmlReader">読込む</param>
        //--------------------------------------------------------------------------
        override public void Read(XmlReader cXmlReader)
        {
            // Acts only when the reader is on a Combine element. The recipe text is stored without
            // parsing, so Prepare is still needed before Processing. Unknown attributes are
            // skipped.
            if (cXmlReader.NodeType == XmlNodeType.Element &&
                cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    for (int i = 0; i < cXmlReader.AttributeCount; ++i)
                    {
                        cXmlReader.MoveToAttribute(i);
                        switch (cXmlReader.Name)
                        {
                            case XML_ATTR_ITEM_COMBINE_METHOD:
                                {
                                    m_ItemCombineMethod = cXmlReader.Value;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                    // Moves the reader from the last attribute back to the element.
                    cXmlReader.MoveToElement();
                }
            }
        }

        //--------------------------------------------------------------------------
        /// <summary>
        /// タスクファイル(xml)へ情報を出力する
        /// </summary>
        /// <param name="cXmlWriter">出力する</param>
        //--------------------------------------------------------------------------
        override public void Write(XmlWriter cXmlWriter)
        {
            cXmlWriter.WriteStartElement(XML_ELEMENT);
            {
                // The recipe is written exactly as stored, so reading it back with Read gives the
                // same text.
                cXmlWriter.WriteAttributeString(XML_ATTR_ITEM_COMBINE_METHOD, String.Empty, m_ItemCombineMethod);
            }
            cXmlWriter.WriteEndElement();
        }
        #endregion XML入出力

        #region 入力チェック関係
        //--------------------------------------------------------------------------
        /// <summary>
        /// 結合方法が結合可能な列数をチェックする。
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        //--------------------------------------------------------------------------
        public bool IsRightCombineMethod(UInt32 unSourceDataItemNameCount, UInt32 unCreateDataItemNameCount)
        {
            // Checks that the recipe has the form item, plus, item, and so on, where an item is
            // quoted text, RCn or SDn. It also checks that RCn satisfies 1 ≤ n ≤
            // unSourceDataItemNameCount and that SDn satisfies n ≤ unCreateDataItemNameCount, with
            // SD0 always allowed.
            bool bRetValue = true;

            StringBuilder sbBuff = new StringBuilder();

            //文字列から項目の間の空白を取る。
            for (int i = 0; i < m_ItemCombineMethod.Length; i++)
            {
                // Both half-width and full-width spaces between items are ignored. MethodAnalysis
                // only skips the half-width one. A space before a digit or before the C of RC or
                // the D of SD splits an item that MethodAnalysis does not read, so it is kept and
                // fails the checks below.
                if ((' ' != m_ItemCombineMethod[i] &&     //半角
                     '　' != m_ItemCombineMethod[i]) ||   //全角
                    (i + 1 < m_ItemCombineMethod.Length &&
                     (Char.IsDigit(m_ItemCombineMethod[i + 1]) || 'C' == m_ItemCombineMethod[i + 1] || 'D' == m_ItemCombineMethod[i + 1])))
                {
                    sbBuff.Append(m_ItemCombineMethod[i]);
                }
            }

            // True while an item is expected and false while a plus is expected; it starts true,
            // so the recipe must begin with an item.
            bool bBracketStart = true;//「"」始まりかどうか
            string sCombine = sbBuff.ToString();
            for (int i = 0; i < sCombine.Length; i++)
            {
                bool bRC = false;
                bool bSD = false;

                // Quoted text is accepted only where an item is expected, and a failed quote read
                // rejects the whole recipe.
                if (bBracketStart && '"' == sCombine[i])
                {
                    #region 文字列
                    int nRegEndPoint = 0;
                    string sGetString = "";
                    if (SCProcessing.GetString(sCombine, i, out nRegEndPoint, out sGetString))
                    {
                        i = nRegEndPoint;
                        bBracketStart = false;
                    }
                    else
                    {
                        //文字列がちゃんと取れない。
                        return (false);
                    }
                    #endregion 文字列
                }
                else if (bBracketStart && String.Compare(sCombine, i, "RC", 0, "RC".Length) == 0)
                {
                    #region RC
                    // i now points at the first digit, where the digit loop below starts.
                    i += "RC".Length;
                    bRC = true;
                    bBracketStart = false;
                    #endregion RC
                }
                else if (bBracketStart && String.Compare(sCombine, i, "SD", 0, "SD".Length) == 0)
                {
                    #region SD
                    i += "SD".Length;
                    bSD = true;
                    bBracketStart = false;
                    #endregion SD
                }
                else if (!bBracketStart && '+' == sCombine[i])
                {
                    #region +
                    // A plus is accepted only after an item, so "+RC1" and "RC1++SD2" both fail.
                    bBracketStart = true;
                    #endregion +
                }
                else
                {
                    // Anything else in either state, such as "R1" or a second item with no plus
                    // before it as in "RC1SD2", rejects the recipe.
                    return (false);
                }

                //添え字は2桁に対応させる。
                if (bRC || bSD)
                {
                    #region 添字
                    StringBuilder sbIndex = new StringBuilder();
                    // Digits are read until a non-digit, and then i is stepped back one so the
                    // outer loop's increment lands on that character. For example, "RC12+SD0" with
                    // counts 15 and 3: RC12 stops at the plus, 12 ≤ 15 passes, and SD0 passes as
                    // the incoming value.
                    for (; i < sCombine.Length; i++)
                    {
                        if (Char.IsDigit(sCombine[i]))
                        {
                            sbIndex.Append(sCombine[i]);
                        }
                        else
                        {
                            i--;
                            break;
                        }
                    }
                    if (0 < sbIndex.Length)
                    {
                        int nIndex = Int32.Parse(sbIndex.ToString());
                        // Zero is accepted only for SD, where it means the incoming value; RC0
                        // names no column.
                        if (0 == nIndex)
                        {
                            if (bRC)
                            {
                                //RC0 は無し。
                                return (false);
                            }
                        }
                        else if (bRC)
                        {
                            // Numbers are 1-based here, so an RC number equal to the count is
                            // still valid.
                            if (unSourceDataItemNameCount < nIndex)
                            {
                                return (false);
                            }
                        }
                        else if (bSD)
                        {
                            if (unCreateDataItemNameCount < nIndex)
                            {
                                return (false);
                            }
                        }
                    }
                    else
                    {
                        // RC or SD with no digits after it is rejected.
                        return (false);
                    }
                    #endregion 添字
                }
            }

            // Still expecting an item at the end means the recipe was empty, held only spaces, or
            // ended with a plus.
            if (bBracketStart)
            {
                return (false);
            }

            return (bRetValue);
        }
        #endregion 入力チェック関係

        #region デバッグ用コード
        //--------------------------------------------------------------------------
        /// <summary>
        /// デバッグ用コード
        /// </summary>
        /// <param name="debugString">デバッグ用文字列</param>
        //--------------------------------------------------------------------------
        override public void Debug_TestMethod(StringBuilder debugString)
        {
            // Overwrites m_ItemCombineMethod for three cases and leaves the last recipe in place.
            // Each mismatch appends a line to debugString, so output that holds only the header
            // means every case passed.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            String sRetValue;

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();

            #region combineMethod="「あいうえお」+「かきくけこ」") Return:あいうえおかきくけこ
            m_ItemCombineMethod = "\"あいうえお\" + \"かきくけこ\"";
            Prepare(cExecuteInfo);
            Processing(cExecuteInfo, "さしすせそ", out sRetValue);
            if (sRetValue != "あいうえおかきくけこ")
            {
                debugString.Append(sRetValue + "!=あいうえおかきくけこ");
                debugString.AppendLine();
            }
            #endregion

            #region combineMethod="RC+SD") Return:2007/04/01T002
            m_ItemCombineMethod = "RC1 + SD2";
            Prepare(cExecuteInfo);
            Processing(cExecuteInfo, "さしすせそ", out sRetValue);
            if (sRetValue != "2007/04/01T002")
            {
                debugString.Append(sRetValue + "!=2007/04/01T002");
                debugString.AppendLine();
            }
            #endregion

            #region combineMethod="RC+SD" Return:2007/04/01さしすせそT002
            // The leading and trailing spaces, including the full-width one at the end, must not
            // change the result, and SD0 inserts the passed value between the two columns.
            m_ItemCombineMethod = " RC1 + SD0 + SD2　";
            Prepare(cExecuteInfo);
            Processing(cExecuteInfo, "さしすせそ", out sRetValue);
            if (sRetValue != "2007/04/01さしすせそT002")
            {
                debugString.Append(sRetValue + "!=2007/04/01さしすせそT002");
                debugString.AppendLine();
            }
            #endregion
        }
        #endregion デバッグ用コード
    }
}
