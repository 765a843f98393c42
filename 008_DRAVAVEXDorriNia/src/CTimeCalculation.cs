/*
 * Computes the difference between two time values, taken from a left and a right CTimeItem, and
 * writes it as text in one of four formats, treating the difference as a count of seconds. Prepare
 * readies both items, and the debug cases call it before each Processing run. Processing converts
 * the same input through each item, subtracts right from left, and on failure substitutes 0, an
 * empty string or a FAILED result according to DisableCalculation. GetUsedCreateIndex and
 * AdjustDeleteCreateColumn keep the items' creator-column indexes in step with column deletions,
 * while Read and Write store the settings and both items under one TimeCalculation element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public class CTimeCalculation : VCProcessing
    {
        #region XML用文字列

        //XMLのタグ名称
        private const string XML_ELEMENT = "TimeCalculation";
        private const string XML_ATTR_TIME_FORMAT = "timeFormat";
        private const string XML_ATTR_DISABLE_CALCULATION = "disableCalculation";

        private const string XML_ELEMENT_LEFT_ITEM = "LeftItem";
        private const string XML_ELEMENT_RIGHT_ITEM = "RightItem";

        #endregion

        //---------------------------------------------
        //アクセサ
        //---------------------------------------------
        /// <summary> 左辺時間 </summary>
        public CTimeItem LeftTimeItem
        {
            get { return m_cLeftTimeItem; }
            set { m_cLeftTimeItem = value; }
        }
        /// <summary> 右辺時間 </summary>
        public CTimeItem RightTimeItem
        {
            get { return m_cRightTimeItem; }
            set { m_cRightTimeItem = value; }
        }

        /// <summary> 計算結果フォーマット </summary>
        public SCDefine.ETimeFormat TimeFormat
        {
            get { return m_eTimeFormat; }
            set { m_eTimeFormat = value; }
        }
        
        /// <summary>　計算不可用置換 </summary>
        public SCDefine.EDisableCalculation DisableCalculation
        {
            get { return m_eDisableCalculation; }
            set { m_eDisableCalculation = value; }
        }

        //---------------------------------------------
        //メンバ
        //---------------------------------------------
        /// <summary>
        /// 左辺時間
        /// </summary>
        private CTimeItem m_cLeftTimeItem = new CTimeItem();

        /// <summary>
        /// 右辺時間
        /// </summary>
        private CTimeItem m_cRightTimeItem = new CTimeItem();

        /// <summary>
        /// 結果フォーマット
        /// </summary>
        private SCDefine.ETimeFormat m_eTimeFormat = SCDefine.ETimeFormat.TIME;

        /// <summary>
        /// 計算不可時置換
        /// </summary>
        private SCDefine.EDisableCalculation m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;

        //---------------------------------------------
        // メソッド
        //---------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CTimeCalculation()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cTimeCalculation">コピー元</param>
        public CTimeCalculation(CTimeCalculation cTimeCalculation)
        {
            // The left and right items are copied into new objects, so changing an item on one
            // object, for example through AdjustDeleteCreateColumn, does not affect the other.
            this.m_cLeftTimeItem = new CTimeItem(cTimeCalculation.m_cLeftTimeItem);
            this.m_cRightTimeItem = new CTimeItem(cTimeCalculation.m_cRightTimeItem);
            this.m_eTimeFormat = cTimeCalculation.m_eTimeFormat;
            this.m_eDisableCalculation = cTimeCalculation.m_eDisableCalculation;
        }


        /// <summary>
        /// 該当製作列インデックスリスト取得
        /// </summary>
        /// <param name="UsedCreateIndexList">製作列インデックスリスト</param>
        /// <returns>該当判定</returns>
        public override bool GetUsedCreateIndex(out List<int> UsedCreateIndexList)
        {
            // Only items whose column type is CREATOR contribute, and an index is added once even
            // when both sides point at the same column: left and right both at creator column 3
            // give [3] and true.
            UsedCreateIndexList = new List<int>();
            // 左辺
            if (m_cLeftTimeItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                if (!UsedCreateIndexList.Contains(m_cLeftTimeItem.ItemIndex))
                {
                    UsedCreateIndexList.Add(m_cLeftTimeItem.ItemIndex);
                }
            }
            // 右辺
            if (m_cRightTimeItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                if (!UsedCreateIndexList.Contains(m_cRightTimeItem.ItemIndex))
                {
                    UsedCreateIndexList.Add(m_cRightTimeItem.ItemIndex);
                }
            }
                     
            // Returns false with an empty list when neither side uses a creator column.
            bool Ret = false;
            if (0 < UsedCreateIndexList.Count)
            {
                Ret = true;
            }
            return Ret;
        }



        /// <summary>
        /// 削除製作列インデックスリスト調整
        /// </summary>
        /// <param name="DeleteCreateIndexList">削除製作列インデックスリスト</param>
        public override void AdjustDeleteCreateColumn(List<int> DeleteCreateIndexList)
        {
            // 左辺
            if (m_cLeftTimeItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                // Each side moves down by the number of deleted columns that sit strictly before
                // it. An item at index 5 with deletions 1, 3, 5 and 7 moves to 3, since only 1 and
                // 3 are lower. A deleted index equal to the item's own is not counted, and an
                // index repeated in the list is counted each time.
                int nAdjust = 0;
                foreach (int nIndex in DeleteCreateIndexList)
                {
                    if (nIndex < m_cLeftTimeItem.ItemIndex)
                    {
                        nAdjust++;
                    }
                }
                if (0 < nAdjust)
                {
                    m_cLeftTimeItem.ItemIndex -= nAdjust;
                }
            }
            // 右辺
            if (m_cRightTimeItem.ColumunType == SCDefine.EColumnType.CREATOR)
            {
                // The same adjustment for the right side, counted separately from the left.
                int nAdjust = 0;
                foreach (int nIndex in DeleteCreateIndexList)
                {
                    if (nIndex < m_cRightTimeItem.ItemIndex)
                    {
                        nAdjust++;
                    }
                }
                if (0 < nAdjust)
                {
                    m_cRightTimeItem.ItemIndex -= nAdjust;
                }
            }
        }


        /// <summary>
        /// スレッド可能
        /// </summary>
        /// <returns></returns>
        public override bool CanThread()
        {
            return false;
        }


        /// <summary>
        /// 処理種別
        /// </summary>
        public override SCDefine.EProcessType ProcessType
        {
            get { return SCDefine.EProcessType.TIME_CALCULATION; }
        }

        /// <summary>
        /// 準備
        /// </summary>
        public override void Prepare(CExecuteInfo cExecuteInfo)
        {
            // The base preparation runs first and then each item prepares itself; the debug cases
            // call this again after every settings change, before running Processing.
            Prepare();
            //左辺
            m_cLeftTimeItem.Prepare();
            
            //右辺
            m_cRightTimeItem.Prepare();
        }

        /// <summary>
        /// 処理
        /// </summary>
        /// <param name="cExecuteInfo"></param>
        /// <param name="Value"></param>
        public override SCProcessing.ERetValue Processing(CExecuteInfo cExecuteInfo, string Value, out string RetValue)
        {
            SCProcessing.ERetValue eRet = SCProcessing.ERetValue.SUCCESS;

            // Initialised to empty so that the out value is set on every path, including the
            // FAILED path, where the switch below leaves it untouched.
            RetValue = string.Empty;
            bool bSuccess = false;
            try 
            {
                int nLeftValue = 0;
                int nRightValue = 0;
                // Both sides convert the same input Value; if the left conversion fails, the right
                // one is not attempted because && short-circuits.
                if (m_cLeftTimeItem.ConvertNumericValue(cExecuteInfo, Value, out nLeftValue) &&
                    m_cRightTimeItem.ConvertNumericValue(cExecuteInfo, Value, out nRightValue))
                {
                    // Left minus right keeps its sign here; the formatter works on the absolute
                    // value and adds the minus sign afterwards.
                    eRet = Processing(nLeftValue - nRightValue, m_eTimeFormat, out RetValue);
                    // bSuccess is set even when the formatter returns FAILED for an unknown
                    // format, so that result passes through with an empty string and no
                    // substitution.
                    bSuccess = true;
                }
            }
            catch
            {
                bSuccess = false;
            }
            finally
            {
                // Runs after a failed conversion or any exception: ZERO yields 0, NULL yields an
                // empty string, and any other setting leaves the empty string and returns FAILED.
                if (!bSuccess)
                {
                    switch (this.m_eDisableCalculation)
                    {
                        // "0"で置き換え
                        case SCDefine.EDisableCalculation.ZERO:
                            RetValue = '0'.ToString();
                            break;
                        // NULL(空文字)で置き換え
                        case SCDefine.EDisableCalculation.NULL:
                            RetValue = string.Empty;
                            break;
                        default:
                            eRet = SCProcessing.ERetValue.FAILED;
                            break;
                    }
                }
            }

            return eRet;
        }

        /// <summary>
        /// 処理
        /// </summary>
        /// <param name="Value"></param>
        private SCProcessing.ERetValue Processing(int nDifferent, SCDefine.ETimeFormat eTimeFormat, out string RetValue)
        {
            SCProcessing.ERetValue eRet = SCProcessing.ERetValue.SUCCESS;

            // Formatting uses the magnitude, so the sign is handled once, at the end, for every
            // format.
            int nAbsValue = Math.Abs(nDifferent);

            switch (eTimeFormat)
            {
                case SCDefine.ETimeFormat.TIME:
                    // 3600で割って1時間数
                    int nBase = (nAbsValue % 3600);
                    // Hours are not limited to two digits. 45936 seconds splits into 12 hours with
                    // 2736 seconds left, which is 45 minutes and 36 seconds, giving 12:45:36,
                    // while 360000 gives 100:00:00.
                    RetValue = string.Format("{0:D2}:{1:D2}:{2:D2}", nAbsValue / 3600, nBase / 60, nBase % 60);

                    break;
                case SCDefine.ETimeFormat.HOUR:
                    // Formats two decimals and then trims trailing zeros: 5400 seconds gives 1.50
                    // and then 1.5, and 7200 gives 2.00 and then 2.
                    RetValue = string.Format("{0:F2}", (nAbsValue / 3600.0));
                    RetValue = SimilarteTimeResult(RetValue);
                    break;
                case SCDefine.ETimeFormat.MINUTE:
                    // 90 seconds gives 1.50 minutes, shown as 1.5.
                    RetValue = string.Format("{0:F2}", (nAbsValue / 60.0));
                    RetValue = SimilarteTimeResult(RetValue);
                    break;
                case SCDefine.ETimeFormat.SECOND:
                    RetValue = nAbsValue.ToString();
                    break;
                default:
                    RetValue = string.Empty;
                    eRet = SCProcessing.ERetValue.FAILED;
                    break;
            }

            //値が0より小さい場合は-付き表記
            if (0 > nDifferent && "0" != RetValue)
            {
                // A negative difference gets a leading minus unless the text came out as exactly
                // 0. For example, -10 seconds in HOUR rounds to 0.00, trims to 0 and stays
                // unsigned, while in SECOND it becomes -10.
                RetValue = RetValue.Insert(0, "-");
            }

            return eRet;
        }

        /// <summary>
        /// 数字整形用
        /// </summary>
        /// <param name="TimeResult"></param>
        /// <returns></returns>
        private string SimilarteTimeResult(string TimeResult)
        {
            // Reuses the shared m_sbString buffer and clears it first, so its previous contents
            // are lost on each call.
            m_sbString.Length = 0;
            m_sbString.Append(TimeResult);

            // Walks back from the end, dropping zeros until another digit stops the walk. Only
            // when all the decimals are zero does it reach the point, drop it and reparse the rest
            // as an integer, so 0.00 becomes 0 and 10.00 becomes 10.
            for (int nIndex = m_sbString.Length - 1; 0 <= nIndex; nIndex--)
            {
                if ('0' == m_sbString[nIndex])
                {
                    m_sbString.Remove(nIndex, 1);
                }
                else if ('.' == m_sbString[nIndex])
                {
                    m_sbString.Remove(nIndex, 1);

                    int nValue;
                    // If the remaining text does not parse as an int, the result falls back to 0.
                    if (!int.TryParse(m_sbString.ToString(), out nValue))
                    {
                        nValue = 0;
                    }
                    m_sbString.Length = 0;
                    m_sbString.Append(nValue);
                    break;
                }
                else
                {
                    break;
                }
            }
            return m_sbString.ToString();

        }

        /// <summary>
        /// クラスの読込み
        /// </summary>
        /// <param name="cXmlReader"></param>
        public override void Read(XmlReader cXmlReader)
        {
            // Reads only from a TimeCalculation element, and reads the two items only when that
            // element carries attributes, which Write always writes.
            if (cXmlReader.NodeType == XmlNodeType.Element &&
                cXmlReader.Name == XML_ELEMENT)
            {
                if (cXmlReader.HasAttributes)
                {
                    //属性データ
                    for (int nIndex = 0; nIndex < cXmlReader.AttributeCount; ++nIndex)
                    {
                        // Attributes may come in any order and unknown names are ignored;
                        // Enum.Parse throws for a value that is not an enum member.
                        cXmlReader.MoveToAttribute(nIndex);

                        switch (cXmlReader.Name)
                        {
                            case XML_ATTR_TIME_FORMAT:
                                {
                                    //演算結果の時間フォーマット
                                    m_eTimeFormat = (SCDefine.ETimeFormat)Enum.Parse(typeof(SCDefine.ETimeFormat), cXmlReader.Value);
                                }
                                break;
                            case XML_ATTR_DISABLE_CALCULATION:
                                {
                                    //計算不可時の置換値
                                    m_eDisableCalculation = (SCDefine.EDisableCalculation)Enum.Parse(typeof(SCDefine.EDisableCalculation), cXmlReader.Value);
                                }
                                break;
                        }
                    }

                    bool bLeft = false;
                    bool bRight = false;
                    // Reads forward until both LeftItem and RightItem have been seen, passing each
                    // element to its item's own Read; if one of them is missing, reading continues
                    // to the end of the input.
                    while (cXmlReader.Read())
                    {
                        //要素ノードタイプ
                        if (cXmlReader.NodeType == XmlNodeType.Element)
                        {
                            if (cXmlReader.Name == XML_ELEMENT_LEFT_ITEM)
                            {
                                //左辺時間
                                m_cLeftTimeItem.Read(cXmlReader);
                                bLeft = true;
                            }
                            else if (cXmlReader.Name == XML_ELEMENT_RIGHT_ITEM)
                            {
                                //右辺時間
                                m_cRightTimeItem.Read(cXmlReader);
                                bRight = true;
                            }

                            // 左右共に読込完了したら読込終了
                            if (bLeft && bRight)
                            {
                                break;
                            }
                        }
                    }
                    //属性データへのポインタを要素ノードタイプへ戻す
                    cXmlReader.MoveToElement();
                }
            }
        }

        /// <summary>
        /// クラスの書込み
        /// </summary>
        /// <param name="cXmlWriter"></param>
        public override void Write(XmlWriter cXmlWriter)
        {
            // Writes the two settings as attributes, then each item inside its own LeftItem or
            // RightItem wrapper, matching the names Read searches for.
            cXmlWriter.WriteStartElement(XML_ELEMENT);

            //演算結果の時間フォーマット
            cXmlWriter.WriteAttributeString(XML_ATTR_TIME_FORMAT, string.Empty, m_eTimeFormat.ToString());

            //計算不可時の置換値
            cXmlWriter.WriteAttributeString(XML_ATTR_DISABLE_CALCULATION, string.Empty, m_eDisableCalculation.ToString());

            //左辺時間
            cXmlWriter.WriteStartElement(XML_ELEMENT_LEFT_ITEM);
            m_cLeftTimeItem.Write(cXmlWriter);
            cXmlWriter.WriteEndElement();

            //右辺時間
            cXmlWriter.WriteStartElement(XML_ELEMENT_RIGHT_ITEM);
            m_cRightTimeItem.Write(cXmlWriter);
            cXmlWriter.WriteEndElement();

            cXmlWriter.WriteEndElement();

        }

        #region デバック用メソッド

        /// <summary>
        /// デバック用テストメソッド
        /// </summary>
        public override void Debug_TestMethod(System.Text.StringBuilder debugString)
        {
            // Changes this instance's item column types, format and failure setting for testing,
            // then runs CTimeItem's own tests on a fresh item.
            debugString.AppendLine();
            debugString.Append(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            debugString.AppendLine();

            CExecuteInfo cExecuteInfo = SCProcessing.Debug_GetCExecuteInfo();

            //有効制作列チェック
            {
                // With both sides set to MYSELF, each side reads the same input, so the difference
                // is 0 and every format expects its zero form: 00:00:00 for TIME and 0 for the
                // others.
                m_cLeftTimeItem.ColumunType = SCDefine.EColumnType.MYSELF;
                m_cRightTimeItem.ColumunType = SCDefine.EColumnType.MYSELF;

                //Case01
                {
                    m_eTimeFormat = SCDefine.ETimeFormat.TIME;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "12:45:36", "00:00:00", debugString);
                }
                //Case02
                {
                    m_eTimeFormat = SCDefine.ETimeFormat.HOUR;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "12:45:36", "0", debugString);
                }
                //Case03
                {
                    m_eTimeFormat = SCDefine.ETimeFormat.MINUTE;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "12:45:36", "0", debugString);
                }
                //Case04
                {
                    m_eTimeFormat = SCDefine.ETimeFormat.SECOND;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "12:45:36", "0", debugString);
                }
                //Case05
                {
                    // The format stays SECOND from Case04, and the test expects the text input to
                    // fail conversion, so the result comes from DisableCalculation.
                    m_eDisableCalculation = SCDefine.EDisableCalculation.NULL;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "文字列", string.Empty, debugString);
                }
                //Case06
                {
                    m_eDisableCalculation = SCDefine.EDisableCalculation.ZERO;
                    Prepare(cExecuteInfo);
                    Debug_TestMethod(cExecuteInfo, "文字列", "0", debugString);
                }
            }

            CTimeItem cTimeItem = new CTimeItem();

            cTimeItem.Debug_TestMethod(debugString);
        }

        /// <summary>
        /// デバック用テストメソッド
        /// </summary>
        public void Debug_TestMethod(CExecuteInfo cExecuteInfo,string Value,string Answer,System.Text.StringBuilder debugString)
        {
            string RetValue;
            // The return code is ignored; only the text is compared, and a line is appended on a
            // mismatch.
            Processing(cExecuteInfo, Value, out RetValue);

            if (Answer != RetValue)
            {
                debugString.Append(string.Format("予想結果:{0} 実行結果:{1}", Answer, RetValue));
                debugString.AppendLine();
            }
        }


        #endregion

    }
}
