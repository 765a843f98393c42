/*
 * Keeps the Web report menu tree in step across three forms: a settings XML document, a WinForms
 * TreeView, and a dictionary of menu entries keyed by menu ID. Load reads the MenuSetting element,
 * clears the tree and the dictionary, registers a root entry with ID 0, and then walks the XML
 * depth-first, adding one tree node and one dictionary entry per element. Save and
 * OutputManageTable go the other way: they walk the TreeView, find each node's entry through the
 * ulong menu ID in its Tag, and write either the settings XML or a WebManageTable document.
 * AddMenu, DeleteMenu and the PageID-based methods change only the dictionary. Because of that,
 * the tree and the dictionary must agree before saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
	#region Webレポートメニュー設定情報クラス
	/// <summary>
	/// Webレポートメニュー設定情報クラス
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportMenuSettingInfo : ICloneable
    {
		#region クラス定数

		/// <summary>
		/// These attribute names are shared by Load and Save, so renaming one changes the settings
		/// file format for both reading and writing.
		/// </summary>
		private const string XML_ELE_MENU					= "Menu";
		private const string XML_ATR_currentID				= "currentID";
		private const string XML_ATR_isSortTreeView			= "isSortTreeView";
		private const string XML_ATR_LOCATION_X				= "locationX";
		private const string XML_ATR_LOCATION_Y				= "locationY";
		private const string XML_ATR_WIDTH					= "width";
		private const string XML_ATR_HEIGHT					= "height";
		private const string XML_ATR_splitterDistance		= "splitterDistance";
		public const string XML_ATR_count					= "count";

		// Webレポート各種設定情報画面のディフォルトXML
		public const string XML_DEF_MenuSettingFile			= "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n\r\n<DNApp version=\"1.0\">\r\n  <MenuSetting version=\"1.0\" currentID=\"100\">\r\n  </MenuSetting>\r\n</DNApp>";
		#endregion

		#region クラス変数
		/// <summary>
		/// Maps each menu ID to its entry. ID 0 is reserved for the root entry that Load creates.
		/// Entries are found again through the ulong stored in each TreeNode.Tag.
		/// </summary>
		private Dictionary<UInt64, CExportWebReportMenuInfo> m_dicMenuSetting = new Dictionary<UInt64, CExportWebReportMenuInfo>();

		/// <summary>
		/// Holds the last menu ID that was issued. AddMenu increments it before use, and Save
		/// writes it back, so IDs keep counting up across a save and reload.
		/// </summary>
		private UInt64 m_ulCurrentID;
		/// <summary>
		/// Settable only from outside, and read only by Load as the text of the root entry and root
		/// tree node.
		/// </summary>
		private string m_strWebReportRootName;
		private bool m_IsSortTreeView;

		/// <summary>
		/// Both stay (0,0) until Load reads locationX, locationY, width and height. Save writes
		/// them back unchanged.
		/// </summary>
		private Size m_Size;
		private Point m_Location;	// Webレポート各種設定情報画面の表示位置

		private int m_nSplitterDistance;

	    /// <summary>
	    /// This can be null. RecursiveMenuSetting then skips the web-button icon check and keeps
	    /// the plain page icon.
	    /// </summary>
	    private CDneSvrDataMngr m_cDneSvrDataMngr; //画像データを見るために使う
		#endregion

	    /// <summary>
	    /// Gives out the live dictionary, not a copy. Setting it replaces the storage that every
	    /// method of this class reads and changes.
	    /// </summary>
	    public Dictionary<ulong, CExportWebReportMenuInfo> MenuSetting
	    {
	        get { return m_dicMenuSetting; }
	        set { m_dicMenuSetting = value; }
	    }

        /// <summary>
        /// Has no getter. The value only takes effect at the next Load, which builds the root entry
        /// from it.
        /// </summary>
        public string WebReportRootName {
			set { m_strWebReportRootName = value; }
		}

		public bool IsSortTreeView {
			get { return m_IsSortTreeView; }
			set { m_IsSortTreeView = value; }
		}

		public Point Location {
			get { return m_Location; } 
			set { m_Location = value; }
		}

		public Size Size {
			get { return m_Size; }
			set { m_Size = value; }
		}

		public int SplitterDistance {
			get { return m_nSplitterDistance; }
			set { m_nSplitterDistance = value; }
		}


		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CExportWebReportMenuSettingInfo ( CDneSvrDataMngr cDneSvrDataMngr)
		{
			// The splitter default of 550 matches the fallback Load uses when the splitterDistance
			// attribute is missing, so a new instance and a freshly loaded one start out the same.
			m_strWebReportRootName	= "Webレポート";	// ルートノードのタイトル名
			m_IsSortTreeView		= true;	// ツリービューソートフラグ
			m_nSplitterDistance		= 550;	// スプリッタディスタンス

		    m_cDneSvrDataMngr = cDneSvrDataMngr;
		}


		/// <summary>
		/// オブジェクトのコピーを作成します
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object Clone()
		{
			// This is a shallow copy: the copy shares the dictionary, its entries and the data
			// manager with the source. Use DeepCopy when the menu entries must be independent.
			return MemberwiseClone();
		}


		/// <summary>
		/// オブジェクトのクローンを作成します（ディープコピー）
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object DeepCopy()
		{
            // Starts from the shallow clone and then gives it a new dictionary filled with
            // DeepCopy of each entry. Menu entries are therefore independent, while
            // m_cDneSvrDataMngr is still shared.
            var obj = (CExportWebReportMenuSettingInfo)this.Clone();
            if (obj != null)
		    {
		        obj.MenuSetting = new Dictionary<ulong, CExportWebReportMenuInfo>();
		        foreach (var pair in m_dicMenuSetting)
		        {
                    obj.MenuSetting.Add(pair.Key, (CExportWebReportMenuInfo)pair.Value.DeepCopy());
		        }
		    }
		    return obj;
		}

		// *************************************
		// Webレポートメニュー読込イベントハンドラ
		//	目的:XMLノード情報から、左上ペインのディレクトリツリーの読み込みをする
		// *************************************
		/// <summary>
		/// Webレポートメニュー読込イベントハンドラ
		/// </summary>
		/// <param name="xmlDoc">XMLノード情報</param>
		/// <param name="tvTarget">MenuInfoのツリービュー</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool Load( XmlDocument xmlDoc, TreeView tvTarget, CExportWebReportPageSettingInfo cExportWebReportPageSettingInfo )
        {
			bool		rec	= true;

			try {
				// If the document has no DNApp/MenuSetting element, node is null and the
				// NullReferenceException that follows is rethrown to the caller.
				XmlNode	node	= xmlDoc.SelectSingleNode("DNApp/MenuSetting");
				if ( node.ChildNodes != null ) {
					// A missing or unparsable currentID falls back to 0, so the first AddMenu
					// after such a load issues ID 1. The default document sets 100, so its first
					// new ID is 101.
					m_ulCurrentID				= CCommon.ConvertString2ulong( ((XmlElement)node).GetAttribute( XML_ATR_currentID				), 		   0 );
					m_IsSortTreeView			= CCommon.ConvertString2Bool(  ((XmlElement)node).GetAttribute( XML_ATR_isSortTreeView			), 		true );
					m_Location					= new Point(
															CCommon.ConvertString2int(  ((XmlElement)node).GetAttribute( XML_ATR_LOCATION_X ), 0 ),
															CCommon.ConvertString2int(  ((XmlElement)node).GetAttribute( XML_ATR_LOCATION_Y ), 0 ) );
					m_Size						= new Size(
															CCommon.ConvertString2int(  ((XmlElement)node).GetAttribute( XML_ATR_WIDTH  ), 0 ),
															CCommon.ConvertString2int(  ((XmlElement)node).GetAttribute( XML_ATR_HEIGHT ), 0 ) );
					// The tree and the dictionary are cleared only after all header attributes are
					// read. An exception in the conversions above leaves both unchanged.
					m_nSplitterDistance			= CCommon.ConvertString2int( ( (XmlElement)node ).GetAttribute( XML_ATR_splitterDistance ), 550 );

					// メニュー情報用のディクショナリからルートノードを作る
					tvTarget.Nodes.Clear();	// ツリービューを初期化

					// 設定情報クラスを初期化
					m_dicMenuSetting.Clear();	// ディクショナリをクリア

					// Webレポートルートノードをディクショナリに登録
					CExportWebReportMenuInfo	cInfo		= new CExportWebReportMenuInfo();

					// The root always gets ID 0. LoadElement_Item rejects menuID 0, so no XML
					// element can take over this key.
					cInfo.MenuID						= 0;							// ルートノードのID
					cInfo.Name							= m_strWebReportRootName;		// タイトル名
					cInfo.Element						= "Root";						// 固定
					m_dicMenuSetting.Add( cInfo.MenuID, cInfo );

					// Webレポートルートノードをツリー上に追加
					TreeNode	menuNodeRoot	= new TreeNode( cInfo.Name );
					// Storing the ID as a boxed ulong in Tag is what lets the save and output
					// walks recognise the node. Those walks skip any node whose Tag is not ulong.
					menuNodeRoot.ImageKey		= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_ROOT, typeof(CJobInfo.EImageListIndex));
					menuNodeRoot.SelectedImageKey	= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_ROOT, typeof(CJobInfo.EImageListIndex));
					menuNodeRoot.Tag			= cInfo.MenuID;
					tvTarget.Nodes.Add( menuNodeRoot );

					// 再帰的にツリー情報を作成する
					RecursiveMenuSetting( node, menuNodeRoot, cExportWebReportPageSettingInfo );
				}
			}catch( Exception e ) {
				throw e;
			}
			// rec is never set to false here, so the method returns true whenever no exception
			// escapes.
			return rec;
		}


		// *************************************
		// ディレクトリツリー情報読込メソッド
		//	目的:各ノード情報を左上ペインのディレクトリツリーに展開し、
		//        m_dicMenuSetting（情報クラス格納用ディクショナリ）に設定
		// *************************************
		/// <summary>
		/// ディレクトリツリー情報読込メソッド
		/// </summary>
		/// <param name="Parentnode">XMLノード情報</param>
		/// <param name="ParenttreeNode">TreeView情報</param>
		private void RecursiveMenuSetting( XmlNode Parentnode, TreeNode ParenttreeNode, CExportWebReportPageSettingInfo cExportWebReportPageSettingInfo )
		{

			// Walks the XML children in document order and mirrors each accepted element as a
			// TreeNode under ParenttreeNode. When an element is rejected, its whole subtree is
			// skipped, because the recursive call happens only after acceptance. Non-element
			// children such as whitespace or comments fail the cast inside LoadElement_Item, which
			// returns false for them.
			foreach( XmlNode childnode in Parentnode.ChildNodes ) {

				TreeNode	node			= null;
				CExportWebReportMenuInfo	cInfo			= new CExportWebReportMenuInfo();

				/* Webレポートメニュー各種設定情報部分取得 */
				if( cInfo.LoadElement_Item( childnode ) ) {
					// The first element with a given menu ID wins. A later element with the same
					// ID is skipped along with all of its descendants.
					if (m_dicMenuSetting.ContainsKey(cInfo.MenuID)) {
						continue; // 既に含んで居れば間違っているXMLファイルなので処理をスキップする
					}
						m_dicMenuSetting.Add( cInfo.MenuID, cInfo );	// 情報保持用ディクショナリに登録

						// ツリーノード名
						string strWebReportTitle = "";

						// The displayed title comes from the page setting's PageName when that
						// page exists. Otherwise the stored menu Name is used, so renaming a page
						// changes the tree text at the next Load even if Name is out of date.
						if (cExportWebReportPageSettingInfo.PageSetting.ContainsKey(cInfo.PageID))
						{
							strWebReportTitle = cExportWebReportPageSettingInfo.PageSetting[cInfo.PageID].PageName;
						}
						else
						{
							strWebReportTitle = cInfo.Name;
						}

						node					= new TreeNode( strWebReportTitle );
						node.Tag				= cInfo.MenuID;


                        // Only the exact element name "Folder" gets the folder icon. Every other
                        // accepted element, including "Page", gets the page icon and may then get
                        // the web-button icon.
                        if ("Folder" == cInfo.Element) {
						    node.ImageKey			= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_WEB_FOLDER, typeof(CJobInfo.EImageListIndex));
						    node.SelectedImageKey	= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_WEB_FOLDER, typeof(CJobInfo.EImageListIndex));
						}
                        else
						{
						    node.ImageKey			= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_WEB_PAGE, typeof(CJobInfo.EImageListIndex));
						    node.SelectedImageKey	= CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_WEB_PAGE, typeof(CJobInfo.EImageListIndex));

                            // The web-button check needs both the data manager's job dictionary
                            // and an existing page setting. If either is missing, the plain page
                            // icon set just above stays.
                            if (m_cDneSvrDataMngr != null)
                            {
                                CExportWebReportPageInfo cPage;
                                if (cExportWebReportPageSettingInfo.PageSetting.TryGetValue(cInfo.PageID, out cPage))
                                {
                                    UpdateImageKeyForWebBtn(cPage, node, m_cDneSvrDataMngr.JobInfo);
                                }
                            }
						}

						// The node is added to its parent before the recursion. Children are
						// therefore attached to a node that is already in the tree, and the order
						// matches the XML order.
						ParenttreeNode.Nodes.Add( node );

						// Element Item を展開後、再帰的に処理を行う。
						RecursiveMenuSetting( childnode, node , cExportWebReportPageSettingInfo);
				}
			}
		}

	    //Webボタン対応のためにMenuの画像(ImageKey)を更新する
	    public static void UpdateImageKeyForWebBtn(CExportWebReportPageInfo cPage, TreeNode node, Dictionary<ulong, CJobInfo> dicJobInfo)
	    {
	        // Changes both image keys only when IsWebBtnPage returns true. Otherwise it leaves
	        // whatever icon the caller already set.
	        if (IsWebBtnPage(cPage, dicJobInfo))
            {
                node.ImageKey = CTemplateListView.GetImageKey(CImportHelper.ETeikeiType.TEIKEI_BUTTON);
                node.SelectedImageKey = CTemplateListView.GetImageKey(CImportHelper.ETeikeiType.TEIKEI_BUTTON);
            }
	    }

	    /// <summary>
	    /// A page counts as a web button only when it has at least one part, the job of its first
	    /// part exists in dicJobInfo as a CExportWebReportInfo, and that job's UtilizationForm is
	    /// WEBBTN_HIGH or WEBBTN_LOW. A null page or an empty parts list gives false.
	    /// </summary>
	    public static bool IsWebBtnPage(CExportWebReportPageInfo cPage, Dictionary<ulong, CJobInfo> dicJobInfo)
	    {
	        bool fIsWebBtn = false;
            if (cPage != null && cPage.PartsList.Count > 0)
            {
                CJobInfo cJobInfo = null;
                // Only PartsList[0] is checked. Parts after the first one play no part in the
                // result.
                if (dicJobInfo.TryGetValue(cPage.PartsList[0].JobID, out cJobInfo)
                    && cJobInfo is CExportWebReportInfo)
                {
                    CExportWebReportInfo cWebReport = (CExportWebReportInfo)cJobInfo;
                    if (cWebReport.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH ||
                        cWebReport.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_LOW)
                    {
                        fIsWebBtn = true;
                    }
                }
            }
	        return fIsWebBtn;
	    }


		// *************************************
		// Webレポートメニュー保存イベントハンドラ
		//	目的:左上ペインのディレクトリツリー設定をXMLノード情報に展開する
		// *************************************
		/// <summary>
		/// Webレポートメニュー保存イベントハンドラ
		/// </summary>
		/// <param name="xmlDoc">XMLノード情報</param>
		/// <param name="ParenttreeNode">MenuInfoのツリービュー</param>
		/// <returns></returns>
		public bool Save( XmlDocument xmlDoc, TreeNode ParenttreeNode )
        {
			try {
				// Xmlファイル作成
				// <?xml version="1.0" encoding="UTF-8"?>
				XmlDeclaration	xmldecl		= xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				// XmlDocument accepts only one declaration and one document element. xmlDoc must
				// therefore be empty, or these AppendChild calls throw, and the exception is
				// rethrown.
				xmlDoc.AppendChild(xmldecl);

				// 改行 \r\n
				XmlWhitespace	xmlbr		= xmlDoc.CreateWhitespace(Environment.NewLine);
				xmlDoc.AppendChild(xmlbr);

				// <DNApp version="4.0">
				XmlElement		xmlAppElement	= xmlDoc.CreateElement( "DNApp" );
				// The header is written as version 4.0, while the MenuSetting element is written
				// as 1.0. Load reads neither version attribute.
				xmlAppElement.SetAttribute( "version", "4.0" );
				xmlDoc.AppendChild( xmlAppElement );

				// <MenuSetting version="1.0" currentID="100">
				XmlElement		xmlMenuElement	= xmlDoc.CreateElement( "MenuSetting" );
				xmlMenuElement.SetAttribute( "version", "1.0" );
				// Every attribute written here matches one that Load reads back with the same
				// constant, so currentID, sort flag, window bounds and splitter position survive a
				// round trip.
				xmlMenuElement.SetAttribute( XML_ATR_currentID, m_ulCurrentID.ToString() );
				xmlMenuElement.SetAttribute( XML_ATR_isSortTreeView, m_IsSortTreeView.ToString() );
				xmlMenuElement.SetAttribute( XML_ATR_LOCATION_X, m_Location.X.ToString() );
				xmlMenuElement.SetAttribute( XML_ATR_LOCATION_Y, m_Location.Y.ToString() );
				xmlMenuElement.SetAttribute( XML_ATR_WIDTH,   m_Size.Width.ToString()  );
				xmlMenuElement.SetAttribute( XML_ATR_HEIGHT,  m_Size.Height.ToString() );
				xmlMenuElement.SetAttribute( XML_ATR_splitterDistance, m_nSplitterDistance.ToString() );
				xmlAppElement.AppendChild( xmlMenuElement );

				// Webレポートメニュー設定情報ノード作成
				RecursiveMenuSetting( xmlDoc, ParenttreeNode, xmlMenuElement );

			}catch( Exception e ) {
				throw e;
			}
			return true;
		}


		// *************************************
		// Webレポートメニュー設定情報ノードファイル作成メソッド
		//	目的:左上ペインのディレクトリツリー設定をXMLノード情報に展開する
		// *************************************
		/// <summary>
		/// Webレポートメニュー設定情報ノードファイル作成メソッド
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報</param>
		/// <param name="Parentnode">MenuInfoのツリービュー</param>
		/// <param name="ParentXmlNode">XMLパペレント情報</param>
		private void RecursiveMenuSetting( XmlDocument xmlDoc, TreeNode Parentnode, XmlNode ParentXmlNode )
		{
			// Writes the children of Parentnode, not Parentnode itself. The MenuSetting element
			// stands for the root entry, which is never written as its own element. A child whose
			// Tag is not a ulong, or whose ID is no longer in the dictionary, is left out together
			// with its subtree.
			foreach( TreeNode childnode in Parentnode.Nodes ) {

				// Webレポートメニュー情報とツリーノードの関係チェック
				if (!(childnode.Tag is ulong))	continue; // Webレポートメニューに無いものであれば処理を飛ばす

				if( m_dicMenuSetting.ContainsKey( (UInt64)childnode.Tag ) ) {
					CExportWebReportMenuInfo		cInfo			= m_dicMenuSetting[ (UInt64)childnode.Tag ];
					if (cInfo == null)	continue; // Webレポートメニュー設定情報へのキャストができなければ処理を飛ばす
					XmlElement	wkelement	= xmlDoc.CreateElement( cInfo.Element );

					// 展開フラグ取得
                    if ("Folder" == cInfo.Element) {
						// This changes the stored entry as a side effect of saving: Folder entries
						// take the tree node's current expansion state, and all other entries are
						// reset to false.
						cInfo.Expand = childnode.IsExpanded;
					} else {
						cInfo.Expand = false;
					}

                    // フルパス取得
                    cInfo.FullPath = Parentnode.FullPath;

					// タグ情報
					cInfo.SaveElement_Item( xmlDoc, wkelement );
					// The element is filled and appended before the recursion, so the XML nesting
					// follows the TreeView nesting exactly.
					ParentXmlNode.AppendChild( wkelement );

					// Webレポートメニュー情報ノードに展開する
					RecursiveMenuSetting( xmlDoc, childnode, wkelement );
				}
			}
		}


		// *************************************
		// Webレポートメニュー情報追加メソッド
		//	目的:追加対象のフォルダが選ばれている状態で、新規データを作成する
		//        そのまま登録
		// *************************************
		/// <summary>
		/// Webレポートメニュー情報追加メソッド
		/// </summary>
		/// <param name="cMenuInfo">Webレポート設定情報クラス</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool AddMenu( CExportWebReportMenuInfo cMenuInfo )
        {
			// Example: with m_ulCurrentID at 100 and no key 101, the entry gets MenuID 101 and
			// true is returned. The caller's MenuID is overwritten, and the object itself is
			// stored, not a copy.
			bool	rec	= false;
			try {
				// 情報クラスに格納
				m_ulCurrentID++;
				// The counter is increased even when the key already exists. A collision returns
				// false, and the next call moves on to the next ID.
				if( !m_dicMenuSetting.ContainsKey( m_ulCurrentID ) ) {

					cMenuInfo.MenuID		= m_ulCurrentID;
					m_dicMenuSetting.Add( m_ulCurrentID, cMenuInfo );
					rec = true;
				}

			}catch( Exception e ) {
				throw e;
			}
			return rec ;
		}


		// *************************************
		// Webレポートメニュー情報削除メソッド
		//	目的:左上ペインのダイレクトツリーの削除
		// *************************************
		/// <summary>
		/// Webレポートメニュー情報削除メソッド
		/// </summary>
		/// <param name="ulMenuID">ツリーノードに格納されているメニューID</param>
		/// <returns>結果</returns>
		// 本当は選択されたTreeNodeの子ノードに属するノードもまとめて削除しなければならない
		// だが、AddCopyJob()で作成されるComonentではFolederのみ処理し、Folderに子ノードがあれば
		// （つまりワークフローを保存しているフォルダであれば）エラーを返すようになっているので、
		// このメソッドが処理される際に子ノードは無いはずである
		public bool DeleteMenu( UInt64 ulMenuID )
		{
			// Removes only the one dictionary entry and returns false if the ID is absent. The
			// TreeView is not touched, so the caller must remove the node so that Save does not
			// look for the ID.
			bool rec	= false;
			try {
				// 削除　Dictionaryから特定のノード情報を削除
				if( m_dicMenuSetting.ContainsKey( ulMenuID ) ) {
					rec	= m_dicMenuSetting.Remove( ulMenuID );
				}
			}catch( Exception e ) {
				throw e;
			}
			return rec;
		}

		// *************************************
		// Webレポートメニュー情報削除メソッド（テスト的に使う）
		// 
		// PageIDに該当するメニュー情報を一括削除する
		// メニューページの画面更新処理に使う
		// *************************************
		/// <summary>
		/// Webレポートメニュー情報削除メソッド
		/// </summary>
		/// <param name="ulPageID">削除対象のページID</param>
		/// <returns></returns>
		public bool DeleteMenuInfoByPageID( UInt64 ulPageID )
		{
			// The matching IDs are collected first and removed afterwards, because removing from a
			// Dictionary while enumerating its Values throws. For entries built by Load, PageID 0
			// matches the root and every Folder, since only Page elements read pageID.
			bool rec	= false;
			try {
				// 削除するメニューIDの Listを作成
				List<UInt64>	DelTargetMenuIDList = new List<UInt64>();
				DelTargetMenuIDList.Clear();
				foreach( CExportWebReportMenuInfo cInfo in m_dicMenuSetting.Values )
				{
					if (cInfo.PageID == ulPageID)
					{
						DelTargetMenuIDList.Add(cInfo.MenuID);
					}

				}
				
				// 削除　Dictionaryから特定のノード情報を削除
				foreach( UInt64 ulMenuId in DelTargetMenuIDList )
				{
					// rec holds the result of the last removal only. It is false when no entry had
					// this PageID.
					if( m_dicMenuSetting.ContainsKey( ulMenuId ) ) {
						rec	= m_dicMenuSetting.Remove( ulMenuId );
					}
				}
			}catch( Exception e ) {
				throw e;
			}
			return rec;
		}


		// *************************************
		// Webレポートメニュー情報変更メソッド（テスト的に使う）
		// 
		// Webレポート設定情報のPageTitleを変更した場合など、変更したPageIDに該当する
		// Tree表示名前を変更する
		// この後に ToManagementTable する
		// メニューページの画面更新処理に使う
		// *************************************
		/// <summary>
		/// Webレポートメニュー情報変更メソッド
		/// </summary>
		/// <param name="ulPageID">編集対象のページID</param>
		/// <param name="strPageTitle">変更後のページタイトル</param>
		/// <returns></returns>
		public bool ModifyMenuInfoByPageID( UInt64 ulPageID, string strPageTitle )
		{
			// Every entry with this PageID gets the new Name, and the method returns true even
			// when none matched. The displayed tree text is not changed here.
			bool rec	= true;
			try {
				// 変更するメニューIDの Listを作成
				List<UInt64> ChgTargetMenuIDList = new List<UInt64>();

				ChgTargetMenuIDList.Clear();
				foreach( CExportWebReportMenuInfo cInfo in m_dicMenuSetting.Values )
				{
					if( cInfo.PageID == ulPageID )
					{
						ChgTargetMenuIDList.Add( cInfo.MenuID ) ;
					}
				}
				
				// 変更　Dictionaryの特定のノード情報の名前を変更
				foreach( UInt64 ulMenuId in ChgTargetMenuIDList )
				{
					if( m_dicMenuSetting.ContainsKey( ulMenuId ) ) {
						// Name is the value Save writes as the name attribute and
						// OutputManageTable writes as both name and the last fullpath segment.
						m_dicMenuSetting[ulMenuId].Name  = strPageTitle;
					}
				}
			}catch( Exception e ) {
				rec = false;
				throw e;
			}
			return rec;
		}

		/// <summary>
		/// Webレポート設定情報画面の情報の管理テーブルへ変換する
		/// </summary>
		public bool OutputManageTable(XmlDocument xmlDoc, TreeNode ParenttreeNode, CExportWebReportPageSettingInfo cExportWebReportPageSettingInfo)
        {
			// Like Save, it needs an empty xmlDoc. WebManageTable becomes the document element,
			// and ParenttreeNode provides the title and expansion attributes for the top level.
			try {
				// Xmlファイル作成
				// <?xml version="1.0" encoding="UTF-8"?>
				XmlDeclaration	xmldecl		= xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
				xmlDoc.AppendChild(xmldecl);

				// 改行 \r\n
				XmlWhitespace	xmlbr		= xmlDoc.CreateWhitespace(Environment.NewLine);
				xmlDoc.AppendChild(xmlbr);

				// <WebManageTable version="1.0">
				XmlElement		xmlAppWebManageTabletElement	= xmlDoc.CreateElement( "WebManageTable" );
				xmlAppWebManageTabletElement.SetAttribute( "version", "1.0" );
			    xmlAppWebManageTabletElement.SetAttribute( "title", ParenttreeNode.Text);
                xmlAppWebManageTabletElement.SetAttribute("isExpanded", ParenttreeNode.IsExpanded.ToString());
				xmlDoc.AppendChild( xmlAppWebManageTabletElement );

				// Webレポート設定情報画面のツリー情報から管理テーブルに変換する
				RecursiveOutputManageTable( xmlDoc, ParenttreeNode, xmlAppWebManageTabletElement, cExportWebReportPageSettingInfo );

			}catch( Exception e ) {
				throw e;
			}

			return true;
		}

		/// <summary>
		/// 再帰的にWebレポート設定情報→管理テーブルに変換するメソッド
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報</param>
		/// <param name="Parentnode">TreeView情報</param>
		/// <param name="ParentXmlNode">XMLパペレント情報</param>
		private void RecursiveOutputManageTable( XmlDocument xmlDoc, TreeNode Parentnode, XmlNode ParentXmlNode, CExportWebReportPageSettingInfo cExportWebReportPageSettingInfo )
		{
			// Walks the TreeView with the same Tag and dictionary filter as Save. For each entry
			// it builds a CExportWebReportManageTableInfo that joins the menu entry, its page
			// setting and a web-button flag.
			foreach( TreeNode childnode in Parentnode.Nodes ) {

				// Webレポートメニュー情報とツリーノードの関係チェック
				if (!(childnode.Tag is ulong))	continue; // Webレポートメニューに無いものであれば処理を飛ばす

				if( m_dicMenuSetting.ContainsKey( (UInt64)childnode.Tag ) ) {
					CExportWebReportMenuInfo		cInfo			= m_dicMenuSetting[ (UInt64)childnode.Tag ];
					if (cInfo == null)	continue; // Webレポートメニュー設定情報へのキャストができなければ処理を飛ばす

					CExportWebReportPageInfo		cPage			= null;

					// Only Page entries look up their page setting. Folders always pass a null
					// page to the constructor.
					if( "Page" == cInfo.Element )
					{
						if(cExportWebReportPageSettingInfo.PageSetting.ContainsKey(cInfo.PageID))
						{
							cPage	= cExportWebReportPageSettingInfo.PageSetting[ cInfo.PageID ];
						}
					}
                    // Here a page is a web button when its first part has TemplateId 0. The check
                    // reads the page from PageSetting again by cPage.PageID, which is a different
                    // test from IsWebBtnPage.
                    bool fIsWebBtn = false;
                    if (cPage != null)
                    {
                        CExportWebReportPageInfo cBelongPage = null;
                        cExportWebReportPageSettingInfo.PageSetting.TryGetValue(cPage.PageID, out cBelongPage);
                        if (cBelongPage != null && cBelongPage.PartsList.Count > 0
                            && cBelongPage.PartsList[0].TemplateId == 0)
                        {
                            fIsWebBtn = true;
                        }
                    }
					CExportWebReportManageTableInfo	cManageTableInfo
						= new CExportWebReportManageTableInfo(cInfo,cPage, fIsWebBtn);

					string wkElementName = string.Empty;
					switch(cManageTableInfo.Element)
					{
						// フォルダとページの場合のみ処理をする
						// 削除標識は無視する
					case CExportWebReportManageTableInfo.XML_ELE_FOLDER:	// "Folder"
					// Any element name other than Folder or Page, such as Root, is left out along
					// with its descendants, because the recursion happens only inside this case.
					case CExportWebReportManageTableInfo.XML_ELE_PAGE:		// "Page"
						wkElementName = cManageTableInfo.Element;
						XmlElement	wkelement	= xmlDoc.CreateElement( wkElementName );
						
						cManageTableInfo.SaveElement_Item( xmlDoc, wkelement , childnode.IsExpanded);	// タグ情報
						ParentXmlNode.AppendChild( wkelement );

						// Webレポートメニュー情報ノードに展開する
						RecursiveOutputManageTable( xmlDoc, childnode, wkelement, cExportWebReportPageSettingInfo );

						break;
					}
				}
			}
		}
	}
	#endregion


	#region Webレポート設定情報（メニュー用）
	/// <summary>
	/// Webレポート設定情報（メニュー用）クラス
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportMenuInfo : ICloneable
    {
		#region クラス定数

		/// <summary>
		/// Values are written by name through ToString and read back through ConvertString2Enum.
		/// Renaming a member therefore changes the file format.
		/// </summary>
		public enum EPageAttribute	{
			INVALID	= 0,						// 不明
			PAGE,								// Webレポートページ
			LINK								// 外部リンク
		};

		public const string XML_ELE_ROOT = "Root";
		public const string XML_ELE_FOLDER = "Folder";
		public const string XML_ELE_PAGE = "Page";
		public const string XML_ATR_element = "element";
		public const string XML_ATR_menuID = "menuID";
		public const string XML_ATR_expand = "expand";
		public const string XML_ATR_pageAttribute = "pageAttribute";
		public const string XML_ATR_name = "name";
		public const string XML_ATR_fullPath = "fullPath";
		public const string XML_ATR_pageID = "pageID";
		public const string XML_ATR_groupIdList = "groupIdList";
		public const string XML_ATR_link = "link";
		#endregion

		#region クラス変数
		/// <summary>
		/// This is the XML element name, which LoadElement_Item takes from the node and
		/// SaveElement_Item callers use to create the element. It decides which optional attributes
		/// are read and written.
		/// </summary>
		private string			m_strElement;					// "Folder","Page"
		private EPageAttribute	m_ePageAttribute;				// ページ属性 [ページ、外部リンク]
		private UInt64			m_ulMenuID;						// メニューID
		private bool			m_fExpand;						// 展開フラグ
		private string			m_strName;						// ページ名
		private string			m_strFullPath;					// フルパス
		private string			m_strLink;						// /<リンクURL>（ページ属性に「リンク」を選択したときのみ。）
		private UInt64			m_ulPageID;						// ページID

		/// <summary>
		/// Holds the group IDs with no zero and no duplicates, in their first-seen order, when it
		/// is filled by LoadElement_Item.
		/// </summary>
		private List<UInt64>	m_GroupIdList = new List<UInt64>();	// グループID
		#endregion

		#region アクセサ
		public string Element {
			get { return m_strElement; }
			set { m_strElement = value; }
		}

		public UInt64 MenuID {
			get { return m_ulMenuID; }
			set { m_ulMenuID = value; }
		}

		public bool Expand {
			get { return m_fExpand; }
			set { m_fExpand = value; }
		}

		public EPageAttribute PageAttribute {
			get { return m_ePageAttribute; }
			set { m_ePageAttribute = value; }
		}

		public string Name {
			get { return m_strName; }
			set { m_strName = value; }
		}

		public string FullPath {
			get { return m_strFullPath; }
			set { m_strFullPath = value; }
		}

		public string Link {
			get { return m_strLink; }
			set { m_strLink = value; }
		}

		public List<UInt64> GroupIdList {
			get { return m_GroupIdList; }
			set { m_GroupIdList = value; }
		}

		public UInt64 PageID {
			get { return m_ulPageID; }
			set { m_ulPageID = value; }
		}
		#endregion


		#region 公開メソッド
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CExportWebReportMenuInfo ()
		{
		}


		/// <summary>
		/// オブジェクトのコピーを作成します
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object Clone()
		{
			return MemberwiseClone();
		}


		/// <summary>
		/// オブジェクトのクローンを作成します（ディープコピー）
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object DeepCopy()
		{
            // All other fields are value types or strings, so only the group list needs a fresh
            // copy to keep the clone independent.
            var obj = (CExportWebReportMenuInfo)this.Clone();
            if (obj != null)
		    {
		        obj.GroupIdList = new List<ulong>();
		        foreach (var gpid in m_GroupIdList)
                {
                    obj.GroupIdList.Add(gpid);
		        }
		    }
		    return obj;
		}
		#endregion


		// *************************************
		// XMLノード情報取得メソッド
		//	目的:XMLノードから、Element attribute を取り出す
		// *************************************
		/// <summary>
		/// XMLノード情報取得メソッド
		/// </summary>
		/// <param name="xmlNode">XMLノード情報</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool LoadElement_Item( XmlNode xmlNode )
		{
			// Reads the node's name and attributes into this instance. It returns false when the
			// node is not an XmlElement, which fails the cast and is caught. It also returns false
			// when menuID is missing, unparsable or 0, and then stops before the remaining fields
			// are read.
			try {
				// 要素名取得
				m_strElement	= ((XmlElement)xmlNode).Name;

				// 救済
				m_ulMenuID		= CCommon.ConvertString2ulong( ((XmlElement)xmlNode).GetAttribute( XML_ATR_menuID ), 0 );
				if (m_ulMenuID == 0) { return false; }

				m_strName		= ((XmlElement)xmlNode).GetAttribute( XML_ATR_name		);
				m_strFullPath	= ((XmlElement)xmlNode).GetAttribute( XML_ATR_fullPath	);

				switch( m_strElement )
				{
				// ルート・フォルダ展開フラグ
				case XML_ELE_ROOT:
				case XML_ELE_FOLDER:
					// Expand is read only for Root and Folder. For Page it keeps whatever value
					// this instance already had.
					m_fExpand = CCommon.ConvertString2Bool( ((XmlElement)xmlNode).GetAttribute( XML_ATR_expand ), false );
					break;
				}

				switch( m_strElement )
				{
				// ページID
				case XML_ELE_PAGE:
					m_ulPageID = CCommon.ConvertString2ulong( ((XmlElement)xmlNode).GetAttribute( XML_ATR_pageID ), 0 );
					break;
				}
				switch( m_strElement )
				{
				// ページ属性
				case XML_ELE_PAGE:
					// A Page without a valid pageAttribute defaults to PAGE, not to INVALID.
					m_ePageAttribute	= (EPageAttribute)CCommon.ConvertString2Enum( ((XmlElement)xmlNode).GetAttribute( XML_ATR_pageAttribute ), EPageAttribute.PAGE );
					break;
				}

				// リンクURL
				switch( m_strElement )
				{
				// ページID
				case XML_ELE_PAGE:
					m_strLink		= ((XmlElement)xmlNode).GetAttribute( XML_ATR_link );
					break;
				}

				switch( m_strElement )
				{
				// グループID
				case XML_ELE_FOLDER:
				case XML_ELE_PAGE:
					{
						string	strGroupIDs	= ((XmlElement)xmlNode).GetAttribute( XML_ATR_groupIdList );
						// A Folder or Page without groupIdList loads with an empty group list.
						m_GroupIdList.Clear();

						// Example: "3,5,3,0" gives [3,5]. Zero, unparsable pieces and repeated IDs
						// are dropped, and order is kept by first appearance.
						string[] aGroupIDs	= strGroupIDs.Split(',');
						foreach (string strId in aGroupIDs) {
							uint ulId = CCommon.ConvertString2uint( strId, 0);
							// The parsed value is a uint and is widened to UInt64 when it is
							// stored, so group IDs above the uint range cannot be read back from
							// XML.
							if (ulId > 0 && !m_GroupIdList.Contains(ulId)) {
								m_GroupIdList.Add(ulId);
							}
						}
					}
					break;
				}
			}catch( Exception ) {
				return false;
			}
			return true;
		}


		// *************************************
		// Menu XMLノードファイル保存メソッド
		//	目的:ジョブ内部情報を、XMLファイル情報に保存する
		// *************************************
		/// <summary>
		/// Menu XMLノードファイル保存メソッド
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報</param>
		/// <param name="xmlElement">XMLファイルElement情報</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool SaveElement_Item( XmlDocument xmlDoc ,XmlElement xmlElement )
		{
			// Writes the attributes that LoadElement_Item reads, using the same element-type
			// switches, so one instance round-trips through both methods. It returns false if an
			// exception occurs while setting attributes.
			try {
				// Element情報登録部
                xmlElement.SetAttribute( XML_ATR_menuID,		m_ulMenuID.ToString() );
                xmlElement.SetAttribute(XML_ATR_name, m_strName);
                xmlElement.SetAttribute(XML_ATR_fullPath, m_strFullPath);

				// Each switch below mirrors the matching switch in LoadElement_Item. A change to
				// one side needs the same change on the other.
				switch( m_strElement )
				{
				// ルート・フォルダ展開フラグ
				case XML_ELE_ROOT:
				case XML_ELE_FOLDER:
					xmlElement.SetAttribute( XML_ATR_expand, m_fExpand.ToString() );
					break;
				}

				switch( m_strElement )
				{
				// ページID
				case XML_ELE_PAGE:
					xmlElement.SetAttribute( XML_ATR_pageID, m_ulPageID.ToString() );
					break;
				}
				switch( m_strElement )
				{
				// ページ属性
				case XML_ELE_PAGE:
					xmlElement.SetAttribute( XML_ATR_pageAttribute,	m_ePageAttribute.ToString() );
					break;
				}

				// リンクURL
				switch (m_strElement)
				{
				// ページID
				case XML_ELE_PAGE:
					xmlElement.SetAttribute(XML_ATR_link, m_strLink);
					break;
				}

				switch( m_strElement )
				{
				// グループID
				case XML_ELE_FOLDER:
				case XML_ELE_PAGE:
					{
						// Written for Folder and Page only, never for Root.
						string	strGroupIDs	= "";
						for (Int32 i = 0; i < m_GroupIdList.Count; i++) {
							strGroupIDs	+= m_GroupIdList[i].ToString();
							if (i < m_GroupIdList.Count - 1) {
								// IDs are joined with commas and no trailing comma, so [3,5]
								// becomes "3,5". An empty list is written as an empty attribute,
								// which LoadElement_Item reads back as an empty list.
								strGroupIDs	+= ",";
							}
						}
						xmlElement.SetAttribute( XML_ATR_groupIdList , strGroupIDs );
					}
					break;
				}

			} catch (Exception) {
				return false;
			}
			return true;
		}
	}
	#endregion


	#region Webレポート管理テーブル設定情報クラス（メニュー用）
	/// <summary>
	/// Webレポート管理テーブル設定情報クラス
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebReportManageTableInfo : ICloneable
    {
		#region クラス定数
		public const string XML_ELE_FOLDER = "Folder";
		public const string XML_ELE_PAGE = "Page";
		public const string XML_ATR_name = "name";
		public const string XML_ATR_fullPath = "fullPath";
		public const string XML_ATR_pagefile = "pagefile";
        public const string XML_ATR_IS_WEBBTN   = "isWebBtn";
		public const string XML_ATR_group = "group";
		public const string XML_ATR_isExpanded = "isExpanded";
		#endregion

		#region クラス変数
		/// <summary>
		/// For pages it holds the page file name, and for links the link text. MakePageFileValue
		/// and MakeLinkFileValue later wrap it into a URL fragment.
		/// </summary>
		private string m_strElement;				// "Folder","Page"
		private CExportWebReportMenuInfo.EPageAttribute m_ePageAttribute;			// ページ属性 [ページ、外部リンク]
		private string m_strName;					// ページ名
		private string m_strPageFile;				// Webボタン：Control.aspx?pagefile=＜ページファイル名＞
		private string m_strIsWebBtn;               // Webボタン：isWebBtn=True
		private string m_strFullPath;				// geturl.aspx?fullpath=<laststate>/<folder>
		private List<UInt64> m_GroupIdList = new List<UInt64>(); // グループID
		#endregion

		#region アクセサ
		public string Element {
			get { return m_strElement; }
			set { m_strElement = value; }
		}

		public CExportWebReportMenuInfo.EPageAttribute PageAttribute {
			get { return m_ePageAttribute; }
			set { m_ePageAttribute = value; }
		}

		public string Name {
			get { return m_strName; }
			set { m_strName = value; }
		}

		public string FullPath {
			get { return m_strFullPath; }
			set { m_strFullPath = value; }
		}

		public string PageFile {
			get { return m_strPageFile; }
			set { m_strPageFile = value; }
		}

        public string IsWebBtn {
            get { return m_strIsWebBtn; }
            set { m_strIsWebBtn = value; }
        }

		public List<UInt64> GroupIdList {
			get { return m_GroupIdList; }
			set { m_GroupIdList = value; }
		}
		#endregion


		#region 公開メソッド
		/// <summary>
		/// ユーザーコードで指定するコンストラクタは認めない
		/// </summary>
		private CExportWebReportManageTableInfo ()
		{
		}


        /// <summary>
        /// Copies the display fields from the menu entry. For a Page with the PAGE attribute it
        /// takes the file name from cPage; for any other attribute it takes the entry's Link.
        /// Folders leave PageFile and IsWebBtn null.
        /// </summary>
        public CExportWebReportManageTableInfo(CExportWebReportMenuInfo cMenuInfo, CExportWebReportPageInfo cPage, bool fIsWebBtn)
		{
			m_strElement			= cMenuInfo.Element;
			m_strName				= cMenuInfo.Name;
            m_strFullPath = cMenuInfo.FullPath;
			PageAttribute			= cMenuInfo.PageAttribute;

			switch( m_strElement )
			{
			case XML_ELE_PAGE:		// "Page"
				// When cPage is null, PageFile and IsWebBtn stay null. SaveElement_Item then
				// writes an empty file name after the fixed prefix, because string.Format prints
				// null as empty.
				if (CExportWebReportMenuInfo.EPageAttribute.PAGE == cMenuInfo.PageAttribute)
				{
					if (cPage != null)
					{
						m_strPageFile = cPage.PageFileName;
					    // Example: with fIsWebBtn true, this stores "isWebBtn=True". With false it
					    // stores an empty string, and SaveElement_Item then leaves the attribute
					    // out.
					    m_strIsWebBtn =  fIsWebBtn ? MakeWebBtnFlgValue(fIsWebBtn) : string.Empty;
					}
				}
				else
				{
					m_strPageFile = cMenuInfo.Link;
				}

				break;
			}

			// The IDs are copied into this instance's own list, so later changes to the menu
			// entry's group list have no effect here.
			m_GroupIdList.Clear();
			foreach( UInt64 gpid in cMenuInfo.GroupIdList ) {
				m_GroupIdList.Add( gpid );
			}
		}


		/// <summary>
		/// オブジェクトのコピーを作成します
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object Clone()
		{
			return MemberwiseClone();
		}


		/// <summary>
		/// オブジェクトのクローンを作成します（ディープコピー）
		/// </summary>
		/// <returns>クローンオブジェクト</returns>
		public object DeepCopy()
		{
            var obj = (CExportWebReportManageTableInfo)this.Clone();
            if (obj != null)
		    {
		        obj.GroupIdList = new List<ulong>();
		        foreach (var gpid in m_GroupIdList)
                {
                    obj.GroupIdList.Add(gpid);
		        }
		    }
		    return obj;
		}
		#endregion


		// *************************************
		// XMLノード情報取得メソッド
		//	目的:XMLノードから、Element attribute を取り出す
		// *************************************
		/// <summary>
		/// XMLノード情報取得メソッド
		/// </summary>
		/// <param name="xmlNode">XMLノード情報</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool LoadElement_Item( XmlNode xmlNode )
		{
			// Reads back the attributes as stored: pagefile and isWebBtn keep their
			// "Control.aspx?pagefile=" and "isWebBtn=" prefixes. Non-element nodes fail the cast
			// and return false.
			try {
				// 要素名取得
				m_strElement	= ((XmlElement)xmlNode).Name;

				// 救済
				m_strName		= ((XmlElement)xmlNode).GetAttribute( XML_ATR_name		);
				m_strFullPath	= ((XmlElement)xmlNode).GetAttribute( XML_ATR_fullPath	);
				m_strPageFile	= ((XmlElement)xmlNode).GetAttribute( XML_ATR_pagefile	);
                m_strIsWebBtn = ((XmlElement)xmlNode).GetAttribute(XML_ATR_IS_WEBBTN);

				switch( m_strElement )
				{
				// グループID
				case XML_ELE_FOLDER:
				case XML_ELE_PAGE:
					{
						string	strGroupIDs	= ((XmlElement)xmlNode).GetAttribute( XML_ATR_group );
						// Unlike the menu loader, this returns false for a Folder or Page whose
						// group attribute is missing or empty. Name and paths are already set at
						// that point.
						if (string.IsNullOrEmpty(strGroupIDs)) { return false; }
						m_GroupIdList.Clear();

						string[] aGroupIDs	= strGroupIDs.Split(',');
						foreach (string strId in aGroupIDs) {
							uint ulId = CCommon.ConvertString2uint( strId, 0);
							if (ulId > 0 && !m_GroupIdList.Contains(ulId)) {
								m_GroupIdList.Add(ulId);
							}
						}
					}
					break;
				}

			} catch (Exception) {
				return false;
			}
			return true;
		}


		// *************************************
		// 管理テーブル XMLノードファイル保存メソッド
		//	目的:ジョブ内部情報を、XMLファイル情報に保存する
		// *************************************
		/// <summary>
		/// 管理テーブル XMLノードファイル保存メソッド
		/// </summary>
		/// <param name="xmlDoc">XMLドキュメント情報</param>
		/// <param name="xmlElement">XMLファイルElement情報</param>
		/// <returns>成功した場合：true、　失敗：false</returns>
		public bool SaveElement_Item( XmlDocument xmlDoc, XmlElement xmlElement , bool IsExpanded)
		{
			// IsExpanded is passed in by the caller from the tree node, because this class keeps
			// no expansion state of its own. Name and fullPath are written for every element type.
			try {
				// Element情報登録部
				xmlElement.SetAttribute( XML_ATR_name,		m_strName );
				// The fullPath attribute holds the whole "fullpath=..." fragment built from the
				// parent path and the name, not the raw stored path.
				xmlElement.SetAttribute( XML_ATR_fullPath,	MakeFullPathValue() );

				switch( m_strElement )
				{
				case XML_ELE_PAGE:		// "Page"
					if (CExportWebReportMenuInfo.EPageAttribute.PAGE == PageAttribute)
					{
						// isWebBtn is written only for PAGE pages that were flagged in the
						// constructor. Otherwise the attribute is absent, not set to false.
						xmlElement.SetAttribute( XML_ATR_pagefile,	MakePageFileValue() );
						if (!string.IsNullOrEmpty(m_strIsWebBtn))
						{
						    xmlElement.SetAttribute(XML_ATR_IS_WEBBTN, m_strIsWebBtn);
						}

					}
					else
					{
						// LINK and INVALID pages both take this branch, so the stored Link is
						// written in place of a Control.aspx page file.
						xmlElement.SetAttribute( XML_ATR_pagefile, MakeLinkFileValue());
					}
					break;
				case XML_ELE_FOLDER:
					// Only Folder elements carry isExpanded. Page elements ignore the IsExpanded
					// argument.
					xmlElement.SetAttribute( XML_ATR_isExpanded,IsExpanded.ToString() );
					break;
				}

				switch( m_strElement )
				{
				// グループID
				case XML_ELE_FOLDER:
				case XML_ELE_PAGE:
					{
						// This uses the same comma-joined format as the menu entries but under the
						// attribute name "group", which is the name LoadElement_Item in this class
						// reads.
						string			strGroupIDs	= "";
						for (Int32 i = 0; i < m_GroupIdList.Count; i++) {
							strGroupIDs	+= m_GroupIdList[i].ToString();
							if (i < m_GroupIdList.Count - 1) {
								strGroupIDs	+= ",";
							}
						}
						xmlElement.SetAttribute( XML_ATR_group , strGroupIDs );
					}
					break;
				}

			} catch {
				return false;
			}
			return true;
		}


		// *************************************
		// WebレポートページファイルURL文字列生成メソッド
		//	目的:pageFileValueをOutputDialogのListViewに設定する際の文字列生成を行う共通とする
		// *************************************
		/// <summary>
		/// WebレポートページファイルURL文字列生成メソッド
		/// </summary>
		/// <returns>WebレポートページURL</returns>
		private string MakePageFileValue()
		{
			// Example: PageFile "Report1.html" gives "Control.aspx?pagefile=Report1.html". The
			// name is inserted as is, without URL encoding.
			return string.Format( "Control.aspx?pagefile={0}", this.m_strPageFile );
		}

        private string MakeWebBtnFlgValue(bool fIsWebBtn)
        {
            // bool formats as "True" or "False". The constructor calls this only with true, so the
            // stored value is always "isWebBtn=True".
            return string.Format("isWebBtn={0}", fIsWebBtn);
        }

		/// <summary>
		/// フルパス文字列を作成する
		/// </summary>
		/// <returns></returns>
		private string MakeFullPathValue()
		{
			// Example: FullPath "Webレポート\Sales" (the parent's TreeView path, backslash-separated
			// by default) and Name "Q1" become "fullpath=Webレポート\Sales\Q1", and then
			// "fullpath=Webレポート/Sales/Q1" after the replace.
			string strResult = string.Format( "fullpath={0}\\{1}" , this.m_strFullPath , this.m_strName );
			strResult = strResult.Replace("\\", "/");
			return strResult;
		}


		/// <summary>
		/// リンクURL文字列を作る
		/// </summary>
		/// <returns></returns>
		private string MakeLinkFileValue()
		{
			// Values that CCommon.IsURLLinkForWebReport accepts are written as is, and all others
			// get the "Info/" prefix. Backslashes are then turned into slashes, so "docs\a.pdf",
			// when not accepted, becomes "pagefile=Info/docs/a.pdf".
			string strResult = null;
			if (CCommon.IsURLLinkForWebReport(m_strPageFile))
			{
				strResult = string.Format("pagefile={0}", this.m_strPageFile);
			}
			else
			{
				strResult = string.Format("pagefile=Info/{0}", this.m_strPageFile);
			}

			//DNE-K2S-11069：外部リンクのデータで正しくないデータを持っている場合があるため、入力候補から選択しようとすると、該当パンくずリストの記載で「\」が「¥」に変換されるためこれの修正
			strResult = strResult.Replace("\\", "/");
			return strResult;
		}
	}
	#endregion
}
