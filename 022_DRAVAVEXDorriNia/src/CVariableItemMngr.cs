/*
 * Keeps a list of variable definitions and moves it to and from the VariableItemsInformation
 * section under the SelectDefineInformation root of an XML document. Each CVariableItem stores its
 * definition (input type, number, alias, file column settings, fixed choices) plus
 * UseItemInformation, the choices currently offered. The offered choices are derived from the
 * input type: a copy of the fixed list, distinct values of one CSV column, or a single stored
 * common variable value. UpdateOfVariable chains the whole cycle: Read replaces the list, Update
 * recomputes the choices, and Write puts a rebuilt section back into the document. Lookups go by
 * the item's No and return clones, so callers cannot change the stored items through them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public class CVariableItemMngr
    {
        /*****************************************************************************/
        /// XML定義
        /*****************************************************************************/
        // ドキュメント・ルート要素名
        private const string ELEMENT_XML_DOCUMENT_ROOT = "SelectDefineInformation";              // ドキュメント・ルート要素名
                                                                                                 // 変数リスト格納要素名
        private const string ELEMENT_VARIABLE_ITEMS_INFO = "VariableItemsInformation";           // 変数リスト格納要素名
        /// <summary>
        /// Read and Write both use these names, so changing one changes the XML layout in both
        /// directions.
        /// </summary>
        private const string ELEMENT_VARIABLE_INFO = "VariableInformation";                      // 変数定義の要素名
        private const string ATTR_NO = "no";                                                     // 連続番号
        private const string ATTR_ALIAS_NAME = "aliasName";                                      // エイリアス名
        private const string ATTR_ITEM_COMMENT = "itemComment";                                  // 項目コメント
        private const string ATTR_INPUT_TYPE = "inputType";                                      // 入力種別(リスト、ファイル、変数、自由入力)
        private const string ATTR_VALUE_NOCHECK = "valueNocheck";                                // 未チェックを認める変数値についての指定

        // 選択肢格納要素名
        private const string ELEMENT_SELECT_ITEM_INFO = "SelectItemInformation";                 // 選択肢格納要素名
        // ファイル
        private const string ATTR_FILEPATH = "filepath";                                         // ファイルパス
        private const string ATTR_COLUMN_NO = "columnNo";                                        // 列番号
        private const string ATTR_START_ROW = "startRow";                                        // 開始行
        // リスト
        private const string ELEMENT_ITEM_NAME = "ItemName";                                     // 選択肢格納要素名

        // 使用可能選択肢格納要素名
        private const string ELEMENT_USE_ITEM_INFO = "UseItemInformation";                       // 使用可能選択肢格納要素名

        // 共通
        private const string ATTR_COUNT = "count";                                               // 項目数
        /// <summary>
        /// The comment attribute name is shared by the section element and is written by Write.
        /// </summary>
        private const string ATTR_COMMENT = "comment";                                           // コメント

        /*****************************************************************************/
        // 項目メンバ変数
        /*****************************************************************************/
        public string Comment { get; set; }
        /// <summary>
        /// Counts stored entries, not distinct numbers; Read can store several items with the same
        /// No.
        /// </summary>
        public int VariableCount { get { return VariableItemList.Count; } }
        /// <summary>
        /// Insertion order is kept, and lookups by No take the first match.
        /// </summary>
        private List<CVariableItem> VariableItemList = new List<CVariableItem>();

        /*****************************************************************************/
        // 項目クラス定義
        /*****************************************************************************/
        public class CVariableItem
        {
            public SCDBAccessCommon.EInputType InputType { get; set; }
            public int No { get; set; }
            public string FilePath { get; set; }
            public int ColumnNo { get; set; }
            public int StartRow { get; set; }
            public List<string> ItemNameList { get; set; }
            public List<string> UseItemInformation { get; set; }
            public string AliasName { get; set; }
            public string ItemComment { get; set; }
            public bool ValueNoCheck { get; set; }

            /// <summary>
            /// The column number is 1-based, and data is read from row 2 by default; Read applies
            /// the same defaults again after reading the attributes.
            /// </summary>
            public CVariableItem()
            {
                ItemNameList = new List<string>();
                UseItemInformation = new List<string>();
                ColumnNo = 1;
                StartRow = 2;
            }

            /// <summary>
            /// Both lists are copied, so editing the clone's lists leaves this item's lists
            /// unchanged.
            /// </summary>
            public CVariableItem Clone()
            {
                CVariableItem NewVariableItem = new CVariableItem()
                {
                    InputType = this.InputType,
                    No = this.No,
                    FilePath = this.FilePath,
                    ColumnNo = this.ColumnNo,
                    StartRow = this.StartRow,
                    ItemNameList = new List<string>(this.ItemNameList),
                    UseItemInformation = new List<string>(this.UseItemInformation),
                    AliasName = this.AliasName,
                    ItemComment = this.ItemComment,
                    ValueNoCheck = this.ValueNoCheck
                };
                return NewVariableItem;
            }

            /***********************************************************************/
            // 使用可能選択肢格納要素を確定する
            /***********************************************************************/
            public bool SetUseItemInformation()
            {
                // The result is false only when the CSV file is missing or the settings folder
                // cannot be found; List, Free and other type values give true.
                bool bRet = true;
                // Clearing first matters for File, because GetFileItem appends to the existing
                // list.
                UseItemInformation.Clear();
                switch (this.InputType)
                {
                    case SCDBAccessCommon.EInputType.List:
                        // A copy, so later edits to ItemNameList do not show up in the offered
                        // choices.
                        UseItemInformation = new List<string>(ItemNameList);
                        break;
                    case SCDBAccessCommon.EInputType.File:
                        bRet = GetFileItem();
                        break;
                    case SCDBAccessCommon.EInputType.Variable:
                        bRet = GetVariableItem();
                        break;
                    // Free input offers no choices, so the list stays empty.
                    case SCDBAccessCommon.EInputType.Free:
                        break;
                }
                return bRet;
            }

            /***********************************************************************/
            // ファイルから使用可能選択肢格納要素を取得する
            /***********************************************************************/
            private bool GetFileItem()
            {
                bool bRet = false;
                // A missing file returns false and leaves the offered choices empty.
                if (File.Exists(FilePath))
                {
                    string Cells;
                    List<string> CellList = new List<string>();
                    using (CCsvRead cCsvRead = new CCsvRead(new CReadFileInfo(FilePath)))
                    {
                        // Every row is read in turn; the filters below decide which cells are
                        // kept.
                        while (cCsvRead.Peek)
                        {
                            cCsvRead.GetCellData(ref CellList);
                            // 読み込んだ行番号が開始行以上かつタイトル行を除く
                            if ((cCsvRead.CurrentRowIndex - 1) >= StartRow)
                            {
                                // 読み込んだ列数が対象列以上であれば
                                if (-1 < (ColumnNo - 1) && (ColumnNo - 1) < CellList.Count)
                                {
                                    Cells = CellList[ColumnNo - 1];
                                    // Duplicates are dropped and the first occurrence keeps its
                                    // place, so the list follows file order.
                                    if (UseItemInformation.Contains(Cells) == false)
                                    {
                                        UseItemInformation.Add(Cells);
                                    }
                                }
                            }
                        }
                    }
                    bRet = true;
                }
                return bRet;
            }

            /***********************************************************************/
            // DneVariableから使用可能選択肢格納要素を取得する
            /***********************************************************************/
            private bool GetVariableItem()
            {
                string DneSettingPath = "";
                // Without the settings folder the choices stay empty and false is returned.
                if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ClientLocalAppData, out DneSettingPath) == false)
                {
                    return false;
                }
                // The variable store is read from DneVariable.xml in that folder each time this
                // runs.
                CVariableMngr cVariableMngr = new CVariableMngr(Path.Combine(DneSettingPath, "DneVariable.xml"));
                UseItemInformation.Clear();

                string strVarianleValue;
                // At most one value is offered, the common variable stored under this item's No. A
                // missing value still returns true, with an empty list.
                if (cVariableMngr.GetCommonVariableValue(No, out strVarianleValue))
                {
                    UseItemInformation.Add(strVarianleValue);
                }
                return true;
            }
        }

        /*****************************************************************************/
        // コンストラクタ
        /*****************************************************************************/
        public CVariableItemMngr()
        {
        }

        /*****************************************************************************/
        // メソッド
        /*****************************************************************************/

        /***********************************************************************/
        // 使用可能選択肢格納要素の切り替え
        /***********************************************************************/
        public void Update()
        {
            // Return values are ignored, so items whose source is unavailable simply end up with
            // empty choices.
            foreach (CVariableItem cVariableItem in VariableItemList)
            {
                cVariableItem.SetUseItemInformation();
            }
        }

        /***********************************************************************/
        // 変数値取得処理クラスと統合
        /***********************************************************************/
        public void Update(CVariableMngr objVariableMngr)
        {
            // Same recomputation as Update(), but the caller's variable manager replaces the
            // settings file, and each item's ValueNoCheck flag is refreshed from it.
            bool bNoCheckValue = false;
            string strVariableValue = "";
            // With a null manager, no item is touched.
            if (objVariableMngr != null)
            {
                foreach (CVariableItem cVariableItem in VariableItemList)
                {
                    // 未チェックを認める変数値についての指定
                    objVariableMngr.GetValueNoCheckFlag(cVariableItem.No, out bNoCheckValue);
                    // The flag is taken from the manager's out value for this No.
                    cVariableItem.ValueNoCheck = bNoCheckValue;

                    // 選択肢格納要素を確定する
                    cVariableItem.UseItemInformation.Clear();
                    switch (cVariableItem.InputType)
                    {
                        case SCDBAccessCommon.EInputType.List:
                            cVariableItem.UseItemInformation = new List<string>(cVariableItem.ItemNameList);
                            break;
                        case SCDBAccessCommon.EInputType.File:
                            // File items read their CSV as usual, because the manager only
                            // supplies variable values.
                            cVariableItem.SetUseItemInformation();
                            break;
                        case SCDBAccessCommon.EInputType.Variable:
                            if (objVariableMngr.GetCommonVariableValue(cVariableItem.No, out strVariableValue))
                            {
                                cVariableItem.UseItemInformation.Add(strVariableValue);
                            }
                            break;
                        case SCDBAccessCommon.EInputType.Free:
                            break;
                    }
                }
            }
        }

        /***********************************************************************/
        // ITEM取得
        /***********************************************************************/
        public bool GetVariableItem(int nTargetIndex, out CVariableItem cVariableItem)
        {
            bool bRet = false;
            // On a miss the caller still receives a fresh default item along with false.
            cVariableItem = new CVariableItem();

            // 指定されたインデックスに変数指定がある場合
            for (int i = 0; i < VariableItemList.Count; i++)
            {
                // A linear scan; the first item with this No wins when duplicates exist.
                if (nTargetIndex == VariableItemList[i].No)
                {
                    // A clone is returned, so the caller's changes do not reach the stored item.
                    cVariableItem = VariableItemList[i].Clone();
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }

        /***********************************************************************/
        // ITEM登録
        /***********************************************************************/
        public void AddVariableItem(CVariableItem cVariableItem)
        {
            for (int i = 0; i < VariableItemList.Count; i++)
            {
                // An item with the same No is replaced rather than duplicated; otherwise the item
                // is appended at the end.
                if (cVariableItem.No == VariableItemList[i].No)
                {
                    // The passed object itself is stored, not a copy, so the caller's later
                    // changes to it show up here.
                    VariableItemList[i] = cVariableItem;
                    return;
                }
            }
            VariableItemList.Add(cVariableItem);
        }

        /*****************************************************************************/
        // 指定された要素のリストを返す
        /*****************************************************************************/
        public List<string> GetVariableItemList(int nTargetIndex)
        {
            List<string> VariableItemList = new List<string>();
            CVariableItem cVariableItem;
            if (GetVariableItem(nTargetIndex, out cVariableItem))
            {
                // A copy of the offered choices; an unknown No gives an empty list.
                VariableItemList = new List<string>(cVariableItem.UseItemInformation);
            }
            return VariableItemList;
        }

        /*****************************************************************************/
        // 各変数Noリストを返す
        /*****************************************************************************/
        public List<int> GetVariableItemIndexList()
        {
            List<int> nVariableIndexList = new List<int>();
            foreach (CVariableItem cVariableItem in VariableItemList)
            {
                nVariableIndexList.Add(cVariableItem.No);
            }

            // 昇順にソートして、重複削除する
            nVariableIndexList.Sort();
            nVariableIndexList = nVariableIndexList.Distinct().ToList();

            return nVariableIndexList;
        }

        /***********************************************************************/
        // 指定された要素の入力種別を返す
        /***********************************************************************/
        public SCDBAccessCommon.EInputType GetInputType(int nTargetIndex)
        {
            // An unknown No is reported as Free input.
            SCDBAccessCommon.EInputType eInputType = SCDBAccessCommon.EInputType.Free;
            CVariableItem cVariableItem;
            if (GetVariableItem(nTargetIndex, out cVariableItem))
            {
                eInputType = cVariableItem.InputType;
            }
            return eInputType;
        }

        /***********************************************************************/
        //  XMLドキュメントから読み込み
        /***********************************************************************/
        public void Read(XmlDocument ReadXmlDocument)
        {
            // リストを初期化
            VariableItemList.Clear();

            // 変数情報領域の要素
            string xPathVariableItemInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_VARIABLE_ITEMS_INFO;
            // When the section is missing, the list stays empty after the clear above, and Comment
            // keeps its earlier value.
            XmlNode VariableItemsInformation = ReadXmlDocument.SelectSingleNode(xPathVariableItemInfo);
            if (VariableItemsInformation == null)
            {
                return;
            }

            // コメント
            foreach (XmlNode ItemsNode in VariableItemsInformation.Attributes)
            {
                // Comment is only overwritten when the attribute is present.
                if (ItemsNode.Name == ATTR_COMMENT)
                {
                    Comment = ItemsNode.Value;
                }
            }

            //  変数情報を確認
            foreach (XmlNode VariableItemNode in VariableItemsInformation.ChildNodes)
            {
                // Other child nodes, including whitespace and XML comments, are skipped.
                if (VariableItemNode.Name != ELEMENT_VARIABLE_INFO)
                {
                    continue;
                }
                CVariableItem aVariableItem = new CVariableItem();
                // An item without an inputType attribute is treated as Free.
                aVariableItem.InputType = SCDBAccessCommon.EInputType.Free;
                int nWkNum = 0;

                // 変数情報属性を確認
                foreach (XmlNode VariableItemAttribute in VariableItemNode.Attributes)
                {
                    switch (VariableItemAttribute.Name)
                    {
                        case ATTR_INPUT_TYPE:
                            aVariableItem.InputType = VariableItemAttribute.Value.ToInputType();
                            break;
                        case ATTR_NO:
                            // A non-numeric no value moves on to the next attribute, leaving No at
                            // its default of 0.
                            if (!int.TryParse(VariableItemAttribute.Value, out nWkNum))
                            {
                                continue;
                            }
                            aVariableItem.No = nWkNum;
                            break;
                        case ATTR_ALIAS_NAME:
                            aVariableItem.AliasName = VariableItemAttribute.Value;
                            break;
                        case ATTR_ITEM_COMMENT:
                            aVariableItem.ItemComment = VariableItemAttribute.Value;
                            break;
                        case ATTR_VALUE_NOCHECK:
                            aVariableItem.ValueNoCheck = CCommon.ConvertString2Bool(VariableItemAttribute.Value, false);
                            break;
                    }
                }
                // File settings are reset here so values come only from a SelectItemInformation
                // child; FilePath becomes an empty string rather than null.
                aVariableItem.FilePath = string.Empty;
                aVariableItem.ColumnNo = 1;
                aVariableItem.StartRow = 2;

                // 選択肢定義情報を確認
                foreach (XmlNode VariableItemInformation in VariableItemNode.ChildNodes)
                {
                    if (VariableItemInformation.Name == ELEMENT_SELECT_ITEM_INFO)
                    {
                        //  選択肢格納要素を確認
                        foreach (XmlNode aSelectItemInformation in VariableItemInformation.Attributes)
                        {
                            switch (aSelectItemInformation.Name)
                            {
                                case ATTR_FILEPATH:
                                    aVariableItem.FilePath = aSelectItemInformation.Value;
                                    break;
                                case ATTR_COLUMN_NO:
                                    // A non-numeric columnNo keeps ColumnNo at 1.
                                    if (!int.TryParse(aSelectItemInformation.Value, out nWkNum))
                                    {
                                        continue;
                                    }
                                    aVariableItem.ColumnNo = nWkNum;
                                    break;
                                case ATTR_START_ROW:
                                    // A non-numeric startRow keeps StartRow at 2.
                                    if (int.TryParse(aSelectItemInformation.Value, out nWkNum))
                                    {
                                        aVariableItem.StartRow = nWkNum;
                                    }
                                    break;
                            }
                        }

                        //  選択肢格納要素を確認
                        foreach (XmlNode aItemName in VariableItemInformation.ChildNodes)
                        {
                            // Fixed choices are appended; several SelectItemInformation elements
                            // would add to the same list.
                            if (aItemName.Name == ELEMENT_ITEM_NAME)
                            {
                                aVariableItem.ItemNameList.Add(aItemName.InnerText);
                            }
                        }
                    }
                    else if (VariableItemInformation.Name == ELEMENT_USE_ITEM_INFO)
                    {
                        //  選択肢格納要素を確認
                        foreach (XmlNode aUseItemNameList in VariableItemInformation.ChildNodes)
                        {
                            if (aUseItemNameList.Name == ELEMENT_ITEM_NAME)
                            {
                                // The stored offered choices are loaded as saved; they stay in use
                                // until Update recomputes them.
                                aVariableItem.UseItemInformation.Add(aUseItemNameList.InnerText);
                            }
                        }
                    }
                }
                // Appended without checking for an existing No, unlike AddVariableItem.
                VariableItemList.Add(aVariableItem);
            }
        }

        /***********************************************************************/
        //  XMLドキュメントへ書き込み
        /***********************************************************************/
        public void Write(XmlDocument WriteXmlDocument, XmlElement WriteXmlElement)
        {
            //  変数定義情報要素をドキュメントに追加
            XmlElement VariableItemsInfoElement = WriteXmlDocument.CreateElement(ELEMENT_VARIABLE_ITEMS_INFO);
            // The count attributes written here are not read back by Read, which counts child
            // elements instead.
            VariableItemsInfoElement.SetAttribute(ATTR_COUNT, VariableItemList.Count.ToString());
            VariableItemsInfoElement.SetAttribute(ATTR_COMMENT, Comment);

            for (int i = 0; i < VariableItemList.Count; i++)
            {
                //  定義情報要素の属性には、変数定義情報を登録する
                XmlElement Variableelement = WriteXmlDocument.CreateElement(ELEMENT_VARIABLE_INFO);
                // Every item gets all its attributes, together with SelectItemInformation and
                // UseItemInformation children, whatever its input type.
                Variableelement.SetAttribute(ATTR_INPUT_TYPE, VariableItemList[i].InputType.ToInputTypeString());
                Variableelement.SetAttribute(ATTR_NO, VariableItemList[i].No.ToString());
                Variableelement.SetAttribute(ATTR_ALIAS_NAME, VariableItemList[i].AliasName);
                Variableelement.SetAttribute(ATTR_ITEM_COMMENT, VariableItemList[i].ItemComment);
                // bool.ToString() writes "True" or "False".
                Variableelement.SetAttribute(ATTR_VALUE_NOCHECK, VariableItemList[i].ValueNoCheck.ToString());

                //  定義情報要素の子要素には、各変数定義情報を登録する
                XmlElement Itemselement = WriteXmlDocument.CreateElement(ELEMENT_SELECT_ITEM_INFO);
                Itemselement.SetAttribute(ATTR_FILEPATH, VariableItemList[i].FilePath);
                Itemselement.SetAttribute(ATTR_COLUMN_NO, VariableItemList[i].ColumnNo.ToString());
                Itemselement.SetAttribute(ATTR_START_ROW, VariableItemList[i].StartRow.ToString());
                Itemselement.SetAttribute(ATTR_COUNT, VariableItemList[i].ItemNameList.Count.ToString());

                //  定義情報要素の子要素には、各変数の要素を登録する
                for (int j = 0; j < VariableItemList[i].ItemNameList.Count; j++)
                {
                    XmlElement ItemNameElement = WriteXmlDocument.CreateElement(ELEMENT_ITEM_NAME);
                    ItemNameElement.InnerText = VariableItemList[i].ItemNameList[j];
                    Itemselement.AppendChild(ItemNameElement);
                }
                Variableelement.AppendChild(Itemselement);

                //  定義情報要素の子要素には、各変数の要素を登録する
                XmlElement UseItemselement = WriteXmlDocument.CreateElement(ELEMENT_USE_ITEM_INFO);
                UseItemselement.SetAttribute(ATTR_COUNT, VariableItemList[i].UseItemInformation.Count.ToString());

                //  定義情報要素の子要素には、各変数の要素を登録する
                for (int j = 0; j < VariableItemList[i].UseItemInformation.Count; j++)
                {
                    XmlElement UseItemNameElement = WriteXmlDocument.CreateElement(ELEMENT_ITEM_NAME);
                    UseItemNameElement.InnerText = VariableItemList[i].UseItemInformation[j];
                    UseItemselement.AppendChild(UseItemNameElement);
                }
                Variableelement.AppendChild(UseItemselement);

                VariableItemsInfoElement.AppendChild(Variableelement);
            }
            // The section is appended to the given element; an existing section is not removed
            // here, so UpdateOfVariable removes it first.
            WriteXmlElement.AppendChild(VariableItemsInfoElement);
        }

        /*****************************************************************************/
        // ファイルを読み込み、変数情報を更新して出力する
        /*****************************************************************************/
        public bool UpdateOfVariable(string BaseFile, string OutputFile)
        {
            bool bRet = false;
            // A missing base file returns false without creating the output file.
            if (!File.Exists(BaseFile))
            {
                return bRet;
            }

            try
            {
                XmlDocument aXmlDocument = new XmlDocument();
                aXmlDocument.Load(BaseFile);
                this.Read(aXmlDocument);
                // Update() recomputes the offered choices from CSV files and the settings variable
                // file before they are written back.
                this.Update();

                XmlNode RootNode = aXmlDocument.SelectSingleNode(ELEMENT_XML_DOCUMENT_ROOT);
                string xPathVariableItemInfo = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_VARIABLE_ITEMS_INFO;

                XmlNode VariableItemsInformation = aXmlDocument.SelectSingleNode(xPathVariableItemInfo);
                // The document must have the SelectDefineInformation root with the section as a
                // direct child; otherwise nothing is saved.
                if ((RootNode == null) || (VariableItemsInformation == null))
                {
                    return bRet;
                }
                // 一旦消して、新しい情報を入れる
                RootNode.RemoveChild(VariableItemsInformation);
                this.Write(aXmlDocument, aXmlDocument.DocumentElement);
                // The output file can be the same path as the base file, because the whole
                // document is already in memory.
                aXmlDocument.Save(OutputFile);
            }
            catch
            {
                return bRet;
            }
            return true;
        }

    }
}
