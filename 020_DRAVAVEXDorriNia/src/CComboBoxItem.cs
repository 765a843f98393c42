/*
 * Wraps enum values as ComboBox entries that pair a display label with a display flag. Each
 * subclass holds one enum value, fixed in its constructor, which also sets the base class's
 * ItemName and IsDisplay. Several subclasses add a static Create that empties a given ComboBox and
 * fills it with one item per enum value, each labelled by CCommon.GetEnumMessage and flagged as
 * displayed. A selected item can be cast back to its subclass to recover the enum value behind the
 * label.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ComboBoxItem用クラスの基底（表示名と表示するかどうか）
    /// </summary>
    class CComboBoxItem
    {
        /// <summary>
        /// Text shown in the list. It is publicly settable, but every constructor in this file sets
        /// it once from its first argument.
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// Every constructor here copies this from its third argument, and each Create passes true,
        /// so items built through Create are always flagged as displayed.
        /// </summary>
        public bool IsDisplay { get; set; }
        /// <summary>
        /// Returns a property name, not a value. Create assigns it to ComboBox.DisplayMember so the
        /// box shows each item's ItemName, which means the string must keep matching the ItemName
        /// property's name if that property is renamed.
        /// </summary>
        public string DisplayMember { get { return "ItemName"; } }
        /// <summary>
        /// Gives the same text as the DisplayMember binding, so the label stays the same wherever
        /// the item is turned into a string. It is null if ItemName was never set.
        /// </summary>
        public override string ToString() { return ItemName; }
    }

    /// <summary>
    /// ファンクション区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxFuncKind : CComboBoxItem
    {
        /// <summary>
        /// Has no setter and is written only by the constructor, so the function kind is fixed for
        /// the item's lifetime.
        /// </summary>
        CJobInfo.EFuncKind m_eFuncKind;
        public CJobInfo.EFuncKind FuncKind {
            get { return m_eFuncKind; }
        }

        /// <summary>
        /// Argument order is label, enum value, display flag. Every subclass constructor in this
        /// file follows this order.
        /// </summary>
        public CComboBoxFuncKind(string strItemName,
                                 CJobInfo.EFuncKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eFuncKind = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// 権限区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxAuthority : CComboBoxItem
    {
        CUserInfo.EAuthority m_eAuthority;
        public CUserInfo.EAuthority Authority {
            get { return m_eAuthority; }
        }

        public CComboBoxAuthority(string strItemName, CUserInfo.EAuthority eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eAuthority = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// トリガー区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemTriggerType : CComboBoxItem
    {
        /// <summary>
        /// Like the other subclasses, it keeps the enum value in a private field that only the
        /// constructor writes and exposes it through a getter-only property.
        /// </summary>
        ETriggerKind m_eTriggerKind;
        public ETriggerKind TriggerKind {
            get { return m_eTriggerKind; }
        }

        public CComboBoxItemTriggerType(string strItemName, ETriggerKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eTriggerKind = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// 週指定 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemWhichWeek : CComboBoxItem
    {
        WhichWeek m_eWhichWeek;
        /// <summary>
        /// The property has the same name as its enum type, which C# allows. Inside this class,
        /// WhichWeek can mean either one depending on context.
        /// </summary>
        public WhichWeek WhichWeek {
            get { return m_eWhichWeek; }
        }

        public CComboBoxItemWhichWeek(string strItemName, WhichWeek eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eWhichWeek = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// 曜日指定 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemDaysOfWeek : CComboBoxItem
    {
        DaysOfWeek m_eDaysOfWeek;
        public DaysOfWeek DaysOfWeek {
            get { return m_eDaysOfWeek; }
        }

        public CComboBoxItemDaysOfWeek(string strItemName, DaysOfWeek eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eDaysOfWeek = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// アラート種別 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemMailAlertKind : CComboBoxItem
    {
        CSchedulingInfo.EMailAlertKind m_eMailAlertKind;
        public CSchedulingInfo.EMailAlertKind MailAlertKind {
            get { return m_eMailAlertKind; }
        }

        public CComboBoxItemMailAlertKind(string strItemName, CSchedulingInfo.EMailAlertKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eMailAlertKind = eValue;
            IsDisplay = fValue;
        }

        /// <summary>
        /// ComboBoxItem作成
        /// </summary>
        public static void Create(ComboBox cComboBox)
        {
            // A null ComboBox is ignored without an error, and nothing is cleared or added.
            if (cComboBox != null) {
                // Clearing first makes repeated calls replace the list instead of appending a
                // second set of entries.
                cComboBox.Items.Clear();
                // Enum.GetValues returns the values sorted by their underlying numbers, so the
                // item order follows that order, not the order of declaration. For example, values
                // 0, 1 and 2 end up at indexes 0, 1 and 2.
                foreach (CSchedulingInfo.EMailAlertKind eValue in
                         Enum.GetValues(typeof(CSchedulingInfo.EMailAlertKind))) {

                    CComboBoxItemMailAlertKind cCBI = null;
                    // The label comes from CCommon.GetEnumMessage, given both the value and its
                    // enum type, and the item is always built with IsDisplay true.
                    cCBI = new CComboBoxItemMailAlertKind(CCommon.GetEnumMessage(eValue,
                                                           typeof(CSchedulingInfo.EMailAlertKind)),
                                	                      eValue, true);
                    // This is assigned inside the loop, so it is only set when the enum has at
                    // least one value. An empty enum leaves the box cleared with whatever
                    // DisplayMember it had before.
                    cComboBox.DisplayMember = cCBI.DisplayMember;
                    cComboBox.Items.Add(cCBI);
                }
            }
        }
    }

    /// <summary>
    /// ＳＳＬ使用 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemSSLKind : CComboBoxItem
    {
        /// <summary>
        /// Like the other subclasses, this is fixed in the constructor and read back through
        /// SSLKind.
        /// </summary>
        COptionInfo.ESSLKind m_eSSLKind;
        public COptionInfo.ESSLKind SSLKind {
            get { return m_eSSLKind; }
        }

        public CComboBoxItemSSLKind(string strItemName, COptionInfo.ESSLKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eSSLKind = eValue;
            IsDisplay = fValue;
        }

        /// <summary>
        /// ComboBoxItem作成
        /// </summary>
        public static void Create(ComboBox cComboBox)
        {
            // Works the same way as CComboBoxItemMailAlertKind.Create: a null box is skipped, the
            // box is cleared, then one item is added per ESSLKind value in ascending numeric
            // order.
            if (cComboBox != null) {
                cComboBox.Items.Clear();
                foreach (COptionInfo.ESSLKind eValue in
                         Enum.GetValues(typeof(COptionInfo.ESSLKind))) {

                    CComboBoxItemSSLKind cCBI = null;
                    cCBI = new CComboBoxItemSSLKind(CCommon.GetEnumMessage(eValue,
                                                           typeof(COptionInfo.ESSLKind)),
                                	                      eValue, true);
                    // Set before the first Add, so the first item is already shown by ItemName.
                    cComboBox.DisplayMember = cCBI.DisplayMember;
                    cComboBox.Items.Add(cCBI);
                }
            }
        }
    }

    /// <summary>
    /// メールデータアラート区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemMailDataAlertKind : CComboBoxItem
    {
        /// <summary>
        /// Unlike the field-backed subclasses, this uses an auto-property with a protected setter,
        /// so derived classes could change it. In this file it is written only by the constructor.
        /// </summary>
        public CSchedulingInfo.EMailDataAlertKind MailDataAlertKind { get; protected set; }

        public CComboBoxItemMailDataAlertKind(string strItemName,
                                              CSchedulingInfo.EMailDataAlertKind eValue,
                                              bool fValue) {
            ItemName  = strItemName;
            MailDataAlertKind = eValue;
            IsDisplay = fValue;
        }

        /// <summary>
        /// コンボボックスアイテム作成
        /// </summary>
        /// <param name="cComboBox">コンボボックス</param>
        public static void Create(ComboBox cComboBox)
        {
            // A null box is skipped without an error.
            if (cComboBox != null) {
                // Clearing first keeps repeated calls from duplicating the list.
                cComboBox.Items.Clear();

                // Adds one item per EMailDataAlertKind value, sorted by underlying number, each
                // labelled by CCommon.GetEnumMessage and flagged as displayed.
                foreach (CSchedulingInfo.EMailDataAlertKind eValue in
                         Enum.GetValues(typeof(CSchedulingInfo.EMailDataAlertKind))) {

                    CComboBoxItemMailDataAlertKind cItemGeneration =
                        new CComboBoxItemMailDataAlertKind(
                            CCommon.GetEnumMessage(eValue, typeof(CSchedulingInfo.EMailDataAlertKind)),
                            eValue, true);

                    // Only reached when the enum has values. Otherwise DisplayMember keeps its
                    // earlier setting.
                    cComboBox.DisplayMember = cItemGeneration.DisplayMember;
                    cComboBox.Items.Add(cItemGeneration);
                }
            }
        }
    }

    /// <summary>
    /// 通知経路 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemNotifyPath : CComboBoxItem
    {
        /// <summary>
        /// Protected setter, written here only by the constructor.
        /// </summary>
        public CSchedulingInfo.ENotifyPath NotifyPath { get; protected set; }

        public CComboBoxItemNotifyPath(string strItemName,
                                       CSchedulingInfo.ENotifyPath eValue,
                                       bool fValue) {
            ItemName  = strItemName;
            NotifyPath = eValue;
            IsDisplay = fValue;
        }

        /// <summary>
        /// コンボボックスアイテム作成
        /// </summary>
        /// <param name="cComboBox">コンボボックス</param>
        public static void Create(ComboBox cComboBox)
        {
            // Same pattern as the other Create methods: a null box is skipped, the old items are
            // removed, then the ENotifyPath values are added in numeric order.
            if (cComboBox != null) {
                cComboBox.Items.Clear();

                foreach (CSchedulingInfo.ENotifyPath eValue in
                         Enum.GetValues(typeof(CSchedulingInfo.ENotifyPath))) {

                    CComboBoxItemNotifyPath cItemGeneration =
                        new CComboBoxItemNotifyPath(
                            CCommon.GetEnumMessage(eValue, typeof(CSchedulingInfo.ENotifyPath)),
                            eValue, true);

                    // Setting DisplayMember before Add makes the box show each item's ItemName
                    // instead of falling back to ToString.
                    cComboBox.DisplayMember = cItemGeneration.DisplayMember;
                    cComboBox.Items.Add(cItemGeneration);
                }
            }
        }
    }

    /// <summary>
    /// 送信インターバル ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemSendInterval : CComboBoxItem
    {
        /// <summary>
        /// Protected setter, assigned once in the constructor.
        /// </summary>
        public CSchedulingInfo.ESendInterval SendInterval { get; protected set; }

        public CComboBoxItemSendInterval(string strItemName,
                                       CSchedulingInfo.ESendInterval eValue,
                                       bool fValue) {
            ItemName  = strItemName;
            SendInterval = eValue;
            IsDisplay = fValue;
        }

        /// <summary>
        /// コンボボックスアイテム作成
        /// </summary>
        /// <param name="cComboBox">コンボボックス</param>
        public static void Create(ComboBox cComboBox)
        {
            // Same pattern as the other Create methods: nothing happens for a null box, otherwise
            // the list is rebuilt from the ESendInterval values in numeric order with every item
            // displayed.
            if (cComboBox != null) {
                cComboBox.Items.Clear();

                foreach (CSchedulingInfo.ESendInterval eValue in
                         Enum.GetValues(typeof(CSchedulingInfo.ESendInterval))) {

                    CComboBoxItemSendInterval cItemGeneration =
                        new CComboBoxItemSendInterval(
                            CCommon.GetEnumMessage(eValue, typeof(CSchedulingInfo.ESendInterval)),
                            eValue, true);

                    // Assigned on each pass with the same fixed name, so the result does not
                    // depend on how many values the enum has, as long as it has at least one.
                    cComboBox.DisplayMember = cItemGeneration.DisplayMember;
                    cComboBox.Items.Add(cItemGeneration);
                }
            }
        }
    }

    /// <summary>
    /// 認証方式 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemAuthenticationKind : CComboBoxItem
    {
        /// <summary>
        /// This class has no Create, so its constructor is the only way to build an item, and the
        /// caller chooses the label and IsDisplay directly.
        /// </summary>
        COptionInfo.EAuthenticationKind m_eAuthenticationKind;
        public COptionInfo.EAuthenticationKind AuthenticationKind {
            get { return m_eAuthenticationKind; }
        }

        public CComboBoxItemAuthenticationKind(string strItemName, COptionInfo.EAuthenticationKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eAuthenticationKind = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// Excelファイル化区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemExcelFileKind : CComboBoxItem
    {
        /// <summary>
        /// This class has no Create, so items are built one at a time with a caller-chosen label
        /// and display flag.
        /// </summary>
        COptionInfo.EExcelFileKind m_eExcelFileKind;
        public COptionInfo.EExcelFileKind ExcelFileKind {
            get { return m_eExcelFileKind; }
        }

        public CComboBoxItemExcelFileKind(string strItemName, COptionInfo.EExcelFileKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eExcelFileKind = eValue;
            IsDisplay = fValue;
        }
    }

    /// <summary>
    /// 表示サイズ ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemDisplaySize : CComboBoxItem
    {
        /// <summary>
        /// This class has no Create, and the enum value is fixed once the constructor has run.
        /// </summary>
        COptionInfo.EDisplaySizeKind m_eDisplaySizeKind;
        public COptionInfo.EDisplaySizeKind DisplaySizeKind {
            get { return m_eDisplaySizeKind; }
        }

        public CComboBoxItemDisplaySize(string strItemName, COptionInfo.EDisplaySizeKind eValue, bool fValue)
        {
            ItemName  = strItemName;
            m_eDisplaySizeKind = eValue;
            IsDisplay = fValue;
        }          
    }

    /// <summary>
    /// コンテンツ領域サイズ ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemContentsAreaSize : CComboBoxItem
    {
        /// <summary>
        /// This class has no Create, and the value is readable through ContentsAreaSizeKind only.
        /// </summary>
        COptionInfo.EContentsAreaSizeKind m_eContentsAreaSizeKind;
        public COptionInfo.EContentsAreaSizeKind ContentsAreaSizeKind {
            get { return m_eContentsAreaSizeKind; }
        }

        public CComboBoxItemContentsAreaSize(string strItemName, COptionInfo.EContentsAreaSizeKind eValue, bool fValue) {
            ItemName  = strItemName;
            m_eContentsAreaSizeKind = eValue;
            IsDisplay = fValue;
        }          
    }

    /// <summary>
    /// コンテンツ表示遅延区分 ComboBoxItem用クラス
    /// </summary>
    class CComboBoxItemContentsDelayType : CComboBoxItem
    {
        /// <summary>
        /// The field and property use EContentsDateDelayKind, while the class is named
        /// ContentsDelayType. Both names are used as they stand.
        /// </summary>
        COptionInfo.EContentsDateDelayKind m_eDateDelayKind;
        public COptionInfo.EContentsDateDelayKind ContentsDateDelayKind {
            get { return m_eDateDelayKind; }
        }

        /// <summary>
        /// This class has no Create, so the caller supplies the label, the value and the display
        /// flag.
        /// </summary>
        public CComboBoxItemContentsDelayType(string strItemName, COptionInfo.EContentsDateDelayKind eValue, bool fValue) {
            ItemName  = strItemName;
            m_eDateDelayKind = eValue;
            IsDisplay = fValue;
        }          
    }
}
