/*
 * Holds the server manager window's per-user layout: window position and size, two splitter
 * positions, the visibility and position of the toolbar button groups, whether button names show,
 * whether the toolbar is fixed, and the last backup folder. The constructor fills in defaults.
 * Load then overwrites them from the UserSetting element found under DNApp/DneSvrMngr in an
 * XmlDocument. Save appends a UserSetting element under a parent the caller gives, so the values
 * round-trip when that parent is the DneSvrMngr element under DNApp. Both methods name elements
 * and attributes through the same constants and store everything as text. InitToolBarSettingInfo
 * resets the toolbar layout, and ContainsToolBarLocationInfo tests whether any group position is
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Xml;                                                               // XmlDocument,XmlNode関係
using System.Collections;                                                       // IEnumerator
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 【DNSvrMngrの設定情報クラス】
    /// </summary>
    /// <remarks>
    /// TypeConverterAttribute:フォームのプロパティに渡して
    /// TypeConverter.EditValueでユーサコントロールを呼ぶのに使います。
    /// </remarks>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CUserSettingInfo : ICloneable
    {
        // ------------------------------
        // 定数定義
        // ------------------------------
        public const int DEF_VALUE_SPLITTER_DISTANCE = 250;
        //【注意】ディフォルトを100にするとlistbox.itemsvisibleを調整できない。
        private const string XML_ELE_USER_SETTING = "UserSetting";
        /// <summary>
        /// The main-window element and the attribute names it carries. Load and Save share these
        /// names, so renaming one changes the stored format, and files written with the old name no
        /// longer supply that value.
        /// </summary>
        private const string XML_ELE_SVRMNGR = "SvrMngr";
        private const string XML_ATR_LOCATION_X = "locationX";
        private const string XML_ATR_LOCATION_Y = "locationY";
        private const string XML_ATR_WIDTH = "width";
        private const string XML_ATR_HEIGHT = "height";
        private const string XML_ATR_SPLITTER_DISTANCE = "splitterDistance";
        private const string XML_ATR_SPLITTER_DISTANCE_RIGHT_PANE = "splitterDistance_RightPane";

        /// <summary>
        /// The ToolBar element has one child element per button group. Each child carries visible,
        /// locationX and locationY, except FindBtnGroup, which Load and Save handle with a location
        /// only.
        /// </summary>
        private const string XML_ELE_TOOLBAR = "ToolBar";
        private const string XML_ELE_FILE_BTN_GROUP = "FileBtnGroup";
        private const string XML_ELE_SECURITY_BTN_GROUP = "SecurityBtnGroup";
        private const string XML_ELE_JOB_BTN_GROUP = "JobBtnGroup";
        private const string XML_ELE_SCHEDULING_BTN_GROUP = "SchedulingBtnGroup";
        private const string XML_ELE_EXECUTE_BTN_GROUP = "ExecuteBtnGroup";
        private const string XML_ELE_EDIT_BTN_GROUP = "EditBtnGroup";
        private const string XML_ELE_DISPLAY_BTN_GROUP = "DisplayBtnGroup";
        private const string XML_ELE_TOOL_BTN_GROUP = "ToolBtnGroup";
        private const string XML_ELE_HELP_BTN_GROUP = "HelpBtnGroup";
        private const string XML_ELE_FIND_BTN_GROUP = "FindBtnGroup";

        /// <summary>
        /// visible sits on each group child, while isShowBtnName and isFixedToolBar sit on the
        /// ToolBar element itself.
        /// </summary>
        private const string XML_ATR_VISIBLE = "visible";
        private const string XML_ATR_IS_SHOW_BTN_NAME = "isShowBtnName";
        private const string XML_ATR_IS_FIXED_TOOL_BAR = "isFixedToolBar";
        
        /// <summary>
        /// The Backup element has a single attribute holding a folder path as plain text.
        /// </summary>
        private const string XML_ELE_BACKUP = "Backup";
        private const string XML_ATR_LATEST_BACKUP_FOLDER = "latestBackupFolder";

        // ------------------------------
        // メンバー変数
        // ------------------------------
        private Exception m_Exception;
        private Size m_Size;                    // ウインドウサイズ Width,Height
        private Point m_Location;               // ウインドウの座標 X,Y
        private int m_nSplitterDistance;          // ナビゲータの幅
        private int m_nSplitterDistance_RightPane;          // 右ペインの分割位置
        /// <summary>
        /// These are visibility flags for nine button groups; the find group has a location but no
        /// flag. Their defaults come from InitToolBarSettingInfo.
        /// </summary>
        private bool m_isFileBtnGroup;
        private bool m_isSecurityBtnGroup;
        private bool m_isJobBtnGroup;
        private bool m_isSchedulingBtnGroup;
        private bool m_isExecuteBtnGroup;
        private bool m_isEditBtnGroup;
        private bool m_isDisplayBtnGroup;
        private bool m_isToolBtnGroup;
        private bool m_isHelpBtnGroup;
        private bool m_isShowBtnName;
        private bool m_isFixedToolBar; 
        /// <summary>
        /// These are the positions of the ten button groups. Point.Empty (0,0) stands for no stored
        /// position, and ContainsToolBarLocationInfo relies on that.
        /// </summary>
        private Point m_Location_FileBtnGroup;
        private Point m_Location_SecurityBtnGroup;
        private Point m_Location_JobBtnGroup;
        private Point m_Location_SchedulingBtnGroup;
        private Point m_Location_ExecuteBtnGroup;
        private Point m_Location_EditBtnGroup;
        private Point m_Location_DisplayBtnGroup;
        private Point m_Location_ToolBtnGroup;
        private Point m_Location_HelpBtnGroup;
        private Point m_Location_FindBtnGroup;

        /// <summary>
        /// This stays null until it is set or a Backup element is loaded. Load assigns the
        /// attribute text, which is an empty string when the attribute is absent.
        /// </summary>
        private string m_strLatestBackupFolder;

        // ------------------------------
        // プロパティ
        // ------------------------------
        public Point Location
        {
            // These are plain pass-through properties with no validation or range checks, so a
            // zero or negative size or position is stored as given and written back by Save.
            set { m_Location = value; }
            get { return m_Location; }
        }
        public Size Size
        {
            set { m_Size = value; }
            get { return m_Size; }
        }
        public int SplitterDistance
        {
            set { m_nSplitterDistance = value; }
            get { return m_nSplitterDistance; }
        }
        public int SplitterDistance_RightPane
        {
            set { m_nSplitterDistance_RightPane = value; }
            get { return m_nSplitterDistance_RightPane; }
        }
        public bool IsFileBtnGroup
        {
            set { m_isFileBtnGroup = value; }
            get { return m_isFileBtnGroup; }
        }
        public bool IsSecurityBtnGroup
        {
            set { m_isSecurityBtnGroup = value; }
            get { return m_isSecurityBtnGroup; }
        }
        public bool IsJobBtnGroup
        {
            set { m_isJobBtnGroup = value; }
            get { return m_isJobBtnGroup; }
        }
        public bool IsSchedulingBtnGroup
        {
            set { m_isSchedulingBtnGroup = value; }
            get { return m_isSchedulingBtnGroup; }
        }
        public bool IsExecuteBtnGroup
        {
            set { m_isExecuteBtnGroup = value; }
            get { return m_isExecuteBtnGroup; }
        }
        public bool IsEditBtnGroup
        {
            set { m_isEditBtnGroup = value; }
            get { return m_isEditBtnGroup; }
        }
        public bool IsDisplayBtnGroup
        {
            set { m_isDisplayBtnGroup = value; }
            get { return m_isDisplayBtnGroup; }
        }
        public bool IsToolBtnGroup
        {
            set { m_isToolBtnGroup = value; }
            get { return m_isToolBtnGroup; }
        }
        public bool IsHelpBtnGroup
        {
            set { m_isHelpBtnGroup = value; }
            get { return m_isHelpBtnGroup; }
        }
        public bool IsShowBtnName
        {
            set { m_isShowBtnName = value; }
            get { return m_isShowBtnName; }
        }
        public bool IsFixedToolBar
        {
            set { m_isFixedToolBar = value; }
            get { return m_isFixedToolBar; }
        }

        /// <summary>
        /// Point is a struct, so these getters return copies. A caller must assign a whole Point to
        /// change a stored group position.
        /// </summary>
        public Point Location_FileBtnGroup
        {
            set { m_Location_FileBtnGroup = value; }
            get { return m_Location_FileBtnGroup; }
        }
        public Point Location_SecurityBtnGroup
        {
            set { m_Location_SecurityBtnGroup = value; }
            get { return m_Location_SecurityBtnGroup; }
        }
        public Point Location_JobBtnGroup
        {
            set { m_Location_JobBtnGroup = value; }
            get { return m_Location_JobBtnGroup; }
        }
        public Point Location_SchedulingBtnGroup
        {
            set { m_Location_SchedulingBtnGroup = value; }
            get { return m_Location_SchedulingBtnGroup; }
        }
        public Point Location_ExecuteBtnGroup
        {
            set { m_Location_ExecuteBtnGroup = value; }
            get { return m_Location_ExecuteBtnGroup; }
        }
        public Point Location_EditBtnGroup
        {
            set { m_Location_EditBtnGroup = value; }
            get { return m_Location_EditBtnGroup; }
        }
        public Point Location_DisplayBtnGroup
        {
            set { m_Location_DisplayBtnGroup = value; }
            get { return m_Location_DisplayBtnGroup; }
        }
        public Point Location_ToolBtnGroup
        {
            set { m_Location_ToolBtnGroup = value; }
            get { return m_Location_ToolBtnGroup; }
        }
        public Point Location_HelpBtnGroup
        {
            set { m_Location_HelpBtnGroup = value; }
            get { return m_Location_HelpBtnGroup; }
        }
        public Point Location_FindBtnGroup
        {
            set { m_Location_FindBtnGroup = value; }
            get { return m_Location_FindBtnGroup; }
        }

        /// <summary>
        /// Holds the path text exactly as stored or loaded, with no check that the folder exists.
        /// </summary>
        public string LatestBackupFolder
        {
            set { m_strLatestBackupFolder = value; }
            get { return m_strLatestBackupFolder; }
        }

        // ------------------------------
        //  コンストラクタ
        // ------------------------------
        public CUserSettingInfo()
        {
            // Both splitters start at 250. Load passes this same constant as the second argument
            // when it reads each splitter attribute.
            m_nSplitterDistance = DEF_VALUE_SPLITTER_DISTANCE;
            m_nSplitterDistance_RightPane = DEF_VALUE_SPLITTER_DISTANCE;
            // Location and Size are left at (0,0) and 0x0, and LatestBackupFolder at null. Only
            // the splitters and the toolbar fields get explicit values here.
            InitToolBarSettingInfo();
        }

        // ----------------------
        // オブジェクトのクローン
        // ----------------------
        public Object Clone()
        {
            // MemberwiseClone copies every field. All fields are value types or strings except
            // m_Exception, whose reference the copy shares with the source.
            return this.MemberwiseClone();
        }
        public object DeepCopy()
        {
            // Returns the result of Clone cast to CUserSettingInfo, so it gives the same
            // memberwise copy, typed as object.
            return (CUserSettingInfo)Clone();
        }

        // ------------------------------
        // XML文書から設定情報を取得する
        // 戻り値　成功：true、失敗：false
        // ------------------------------
        public bool Load(XmlDocument xmlDoc)
        {
            // Returns true unless an exception is thrown. A missing UserSetting element is not a
            // failure: the method returns true and every field keeps its current value.
            bool blRet = true;
            try
            {
                    // This is an absolute XPath from the document root; if any step is missing the
                    // result is null and nothing is read. A null xmlDoc throws here, inside the
                    // try, so it ends as a false return.
                    XmlNode nodeUserSetting = xmlDoc.SelectSingleNode("DNApp/DneSvrMngr/UserSetting");
                    if (nodeUserSetting != null)
                    {
                        // Children are matched by name in any order. Unknown names, comments and
                        // text nodes match no case and are skipped, and a repeated element
                        // overwrites the values from an earlier one.
                        IEnumerator ideUserSetting = nodeUserSetting.ChildNodes.GetEnumerator();
                        while (ideUserSetting.MoveNext())
                        {
                            XmlNode node = (XmlNode)ideUserSetting.Current;
                            switch (node.Name)
                            {
                                case XML_ELE_SVRMNGR:                                    // SvrMngr
                                    {
                                        // GetAttribute returns an empty string for an absent
                                        // attribute. Location and size pass 0 as the second
                                        // argument of CCommon.ConvertString2int.
                                        m_Location = new Point(
                                            CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_LOCATION_X), 0),
                                            CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_LOCATION_Y), 0)
                                        );
                                        m_Size = new Size(
                                            CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_WIDTH), 0),
                                            CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_HEIGHT), 0)
                                        );
                                        // The splitter attributes pass DEF_VALUE_SPLITTER_DISTANCE
                                        // (250) as the second argument, the same value the
                                        // constructor assigns, whereas location and size pass 0.
                                        m_nSplitterDistance = CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_SPLITTER_DISTANCE),
                                            DEF_VALUE_SPLITTER_DISTANCE);
                                        m_nSplitterDistance_RightPane = CCommon.ConvertString2int(((XmlElement)node).GetAttribute(XML_ATR_SPLITTER_DISTANCE_RIGHT_PANE),
                                            DEF_VALUE_SPLITTER_DISTANCE);
                                    }
                                    break;
                                case XML_ELE_TOOLBAR:                                    // ToolBar
                                    {
                                        // The second arguments here (false for button names, true
                                        // for a fixed toolbar) are the same values
                                        // InitToolBarSettingInfo assigns.
                                        m_isShowBtnName = CCommon.ConvertString2Bool(((XmlElement)node).GetAttribute(XML_ATR_IS_SHOW_BTN_NAME), false);
                                        m_isFixedToolBar = CCommon.ConvertString2Bool(((XmlElement)node).GetAttribute(XML_ATR_IS_FIXED_TOOL_BAR), true);

                                        // Each group child is read on its own. A group absent from
                                        // the file keeps its prior visibility and location, which
                                        // for a new instance are the constructor defaults.
                                        IEnumerator ideToolBar = node.ChildNodes.GetEnumerator();
                                        while (ideToolBar.MoveNext())
                                        {
                                            XmlNode nodeEachGroup = (XmlNode)ideToolBar.Current;

                                            // The visible second arguments mirror
                                            // InitToolBarSettingInfo: false for File, Security,
                                            // Tool and Help, and true for Job, Scheduling,
                                            // Execute, Edit and Display.
                                            switch (nodeEachGroup.Name)
                                            {
                                                case XML_ELE_FILE_BTN_GROUP:
                                                    m_isFileBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), false);
                                                    // X and Y can be assigned one at a time because the
                                                    // target is a Point field. The same assignment on a
                                                    // Point property would not compile.
                                                    m_Location_FileBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_FileBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_SECURITY_BTN_GROUP:
                                                    m_isSecurityBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), false);
                                                    m_Location_SecurityBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_SecurityBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_JOB_BTN_GROUP:
                                                    m_isJobBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), true);
                                                    m_Location_JobBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_JobBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_SCHEDULING_BTN_GROUP:
                                                    m_isSchedulingBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), true);
                                                    m_Location_SchedulingBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_SchedulingBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_EXECUTE_BTN_GROUP:
                                                    m_isExecuteBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), true);
                                                    m_Location_ExecuteBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_ExecuteBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_EDIT_BTN_GROUP:
                                                    m_isEditBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), true);
                                                    m_Location_EditBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_EditBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_DISPLAY_BTN_GROUP:
                                                    m_isDisplayBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), true);
                                                    m_Location_DisplayBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_DisplayBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_TOOL_BTN_GROUP:
                                                    m_isToolBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), false);
                                                    m_Location_ToolBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_ToolBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                case XML_ELE_HELP_BTN_GROUP:
                                                    m_isHelpBtnGroup = CCommon.ConvertString2Bool(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_VISIBLE), false);
                                                    m_Location_HelpBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_HelpBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                                // The find group has no visible attribute read; only
                                                // its position is restored, which matches Save
                                                // writing none for it.
                                                case XML_ELE_FIND_BTN_GROUP:
                                                    m_Location_FindBtnGroup.X = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_X), 0);
                                                    m_Location_FindBtnGroup.Y = CCommon.ConvertString2int(((XmlElement)nodeEachGroup).GetAttribute(XML_ATR_LOCATION_Y), 0);
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // Assigns the raw attribute text without conversion. An absent
                                // attribute gives an empty string, which replaces any earlier
                                // value, including null.
                                case XML_ELE_BACKUP:
                                    m_strLatestBackupFolder = ((XmlElement)node).GetAttribute(XML_ATR_LATEST_BACKUP_FOLDER);
                                    break;
                            }
                        }
                    }
            }
            catch (Exception ex)
            {
                // The exception is kept in m_Exception and the method returns false. Fields
                // assigned before the failure keep their new values, so a failed Load can leave a
                // mix of loaded and earlier values.
                m_Exception = ex;
                blRet = false;
            }
            return blRet;
        }

        // ------------------------------------------
        // SettingInfoのデータを、設定情報を出力する
        // XML文書データに追加する。
        // 引数：
        // xmlDoc     ：XML文書
        // ParentNode ：親ノードに当たる文書要素
        // 戻り値　成功：true、失敗：false
        // -------------------------------------------
        public bool Save(XmlDocument xmlDoc, XmlElement ParentNode)
        {
            // Returns true whenever it completes. There is no try block, so a null xmlDoc or
            // ParentNode, or an error from the DOM calls, throws to the caller instead of
            // returning false.
            bool blRet = true;

            // Each call appends a new UserSetting element, so saving twice under one parent leaves
            // two of them. Load's SelectSingleNode reads only the first match.
            XmlElement eleUserSetting = xmlDoc.CreateElement(XML_ELE_USER_SETTING);
            ParentNode.AppendChild(eleUserSetting);

            XmlElement eleSvrMngr = xmlDoc.CreateElement(XML_ELE_SVRMNGR);
            eleUserSetting.AppendChild(eleSvrMngr);

            // Integers are written with plain ToString; for example, a window at (-8, 120) gives
            // locationX "-8" and locationY "120".
            eleSvrMngr.SetAttribute(XML_ATR_LOCATION_X, m_Location.X.ToString());
            eleSvrMngr.SetAttribute(XML_ATR_LOCATION_Y, m_Location.Y.ToString());
            eleSvrMngr.SetAttribute(XML_ATR_WIDTH, m_Size.Width.ToString());
            eleSvrMngr.SetAttribute(XML_ATR_HEIGHT, m_Size.Height.ToString());
            eleSvrMngr.SetAttribute(XML_ATR_SPLITTER_DISTANCE, m_nSplitterDistance.ToString());
            eleSvrMngr.SetAttribute(XML_ATR_SPLITTER_DISTANCE_RIGHT_PANE, m_nSplitterDistance_RightPane.ToString());

            // ToolBar is appended to UserSetting after SvrMngr. Its attributes are set before it
            // is appended, and this ordering does not change the resulting XML.
            XmlElement eleToolBar = xmlDoc.CreateElement(XML_ELE_TOOLBAR);
            // bool.ToString writes True or False, and that text is what Load later passes to
            // CCommon.ConvertString2Bool.
            eleToolBar.SetAttribute(XML_ATR_IS_SHOW_BTN_NAME, m_isShowBtnName.ToString());
            eleToolBar.SetAttribute(XML_ATR_IS_FIXED_TOOL_BAR, m_isFixedToolBar.ToString());
            eleUserSetting.AppendChild(eleToolBar);

            // Every group follows the same steps: create the element, set visible and position,
            // and append it to ToolBar. The order is File, Security, Job, Scheduling, Execute,
            // Edit, Display, Tool, Help, then Find.
            XmlElement eleFileBtnGroup = xmlDoc.CreateElement(XML_ELE_FILE_BTN_GROUP);
            eleFileBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isFileBtnGroup.ToString());
            eleFileBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_FileBtnGroup.X.ToString());
            eleFileBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_FileBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleFileBtnGroup);

            XmlElement eleSecurityBtnGroup = xmlDoc.CreateElement(XML_ELE_SECURITY_BTN_GROUP);
            eleSecurityBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isSecurityBtnGroup.ToString());
            eleSecurityBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_SecurityBtnGroup.X.ToString());
            eleSecurityBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_SecurityBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleSecurityBtnGroup);

            XmlElement eleJobBtnGroup = xmlDoc.CreateElement(XML_ELE_JOB_BTN_GROUP);
            eleJobBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isJobBtnGroup.ToString());
            eleJobBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_JobBtnGroup.X.ToString());
            eleJobBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_JobBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleJobBtnGroup);

            XmlElement eleSchedulingBtnGroup = xmlDoc.CreateElement(XML_ELE_SCHEDULING_BTN_GROUP);
            eleSchedulingBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isSchedulingBtnGroup.ToString());
            eleSchedulingBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_SchedulingBtnGroup.X.ToString());
            eleSchedulingBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_SchedulingBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleSchedulingBtnGroup);

            XmlElement eleExecuteBtnGroup = xmlDoc.CreateElement(XML_ELE_EXECUTE_BTN_GROUP);
            eleExecuteBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isExecuteBtnGroup.ToString());
            eleExecuteBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_ExecuteBtnGroup.X.ToString());
            eleExecuteBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_ExecuteBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleExecuteBtnGroup);

            XmlElement eleEditBtnGroup = xmlDoc.CreateElement(XML_ELE_EDIT_BTN_GROUP);
            eleEditBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isEditBtnGroup.ToString());
            eleEditBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_EditBtnGroup.X.ToString());
            eleEditBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_EditBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleEditBtnGroup);

            XmlElement eleDisplayBtnGroup = xmlDoc.CreateElement(XML_ELE_DISPLAY_BTN_GROUP);
            eleDisplayBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isDisplayBtnGroup.ToString());
            eleDisplayBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_DisplayBtnGroup.X.ToString());
            eleDisplayBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_DisplayBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleDisplayBtnGroup);

            XmlElement eleToolBtnGroup = xmlDoc.CreateElement(XML_ELE_TOOL_BTN_GROUP);
            eleToolBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isToolBtnGroup.ToString());
            eleToolBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_ToolBtnGroup.X.ToString());
            eleToolBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_ToolBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleToolBtnGroup);

            XmlElement eleHelpBtnGroup = xmlDoc.CreateElement(XML_ELE_HELP_BTN_GROUP);
            eleHelpBtnGroup.SetAttribute(XML_ATR_VISIBLE, m_isHelpBtnGroup.ToString());
            eleHelpBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_HelpBtnGroup.X.ToString());
            eleHelpBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_HelpBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleHelpBtnGroup);

            // The find group gets only locationX and locationY and no visible attribute, which
            // matches what Load reads.
            XmlElement eleFindBtnGroup = xmlDoc.CreateElement(XML_ELE_FIND_BTN_GROUP);
            eleFindBtnGroup.SetAttribute(XML_ATR_LOCATION_X, m_Location_FindBtnGroup.X.ToString());
            eleFindBtnGroup.SetAttribute(XML_ATR_LOCATION_Y, m_Location_FindBtnGroup.Y.ToString());
            eleToolBar.AppendChild(eleFindBtnGroup);

            // Backup is the last child of UserSetting. Its attribute is given
            // m_strLatestBackupFolder as is, which is null on an instance that never had the
            // folder set or loaded.
            XmlElement eleBackup = xmlDoc.CreateElement(XML_ELE_BACKUP);
            eleBackup.SetAttribute(XML_ATR_LATEST_BACKUP_FOLDER, m_strLatestBackupFolder);
            eleUserSetting.AppendChild(eleBackup);
            
            return blRet;
        }

        /// <summary>
        /// Resets the nine visibility flags, button-name display and the fixed flag to their
        /// defaults, and all ten positions to Point.Empty. Window size, location, splitters and the
        /// backup folder are untouched. The constructor calls it, and it is public so callers can
        /// run it too.
        /// </summary>
        public void InitToolBarSettingInfo()
        {
            m_isFileBtnGroup = false;
            m_isSecurityBtnGroup = false;
            m_isJobBtnGroup = true;
            m_isSchedulingBtnGroup = true;
            m_isExecuteBtnGroup = true;
            m_isEditBtnGroup = true;
            m_isDisplayBtnGroup = true;
            m_isToolBtnGroup = false;
            m_isHelpBtnGroup = false;
            m_isShowBtnName = false;
            m_isFixedToolBar = true;

            // Point.Empty is (0,0), the value ContainsToolBarLocationInfo treats as no stored
            // position.
            m_Location_FileBtnGroup = Point.Empty;
            m_Location_SecurityBtnGroup = Point.Empty;
            m_Location_JobBtnGroup = Point.Empty;
            m_Location_SchedulingBtnGroup = Point.Empty;
            m_Location_ExecuteBtnGroup = Point.Empty;
            m_Location_EditBtnGroup = Point.Empty;
            m_Location_DisplayBtnGroup = Point.Empty;
            m_Location_ToolBtnGroup = Point.Empty;
            m_Location_HelpBtnGroup = Point.Empty;
            m_Location_FindBtnGroup = Point.Empty;
        }
        public bool ContainsToolBarLocationInfo()
        {
            // Returns false only when all ten group positions equal Point.Empty, and true if any
            // one differs. For example, it is false right after InitToolBarSettingInfo, and
            // loading FindBtnGroup with locationX="5" makes it true. A group actually saved at
            // (0,0) looks the same as no position.
            if (m_Location_FileBtnGroup == Point.Empty &&
                m_Location_SecurityBtnGroup == Point.Empty &&
                m_Location_JobBtnGroup == Point.Empty &&
                m_Location_SchedulingBtnGroup == Point.Empty &&
                m_Location_ExecuteBtnGroup == Point.Empty &&
                m_Location_EditBtnGroup == Point.Empty &&
                m_Location_DisplayBtnGroup == Point.Empty &&
                m_Location_ToolBtnGroup == Point.Empty &&
                m_Location_HelpBtnGroup == Point.Empty &&
                m_Location_FindBtnGroup == Point.Empty)
            {
                return false;
            }
            return true;
        }

    }
}
