/*
 * Defines a data-filter job that extends CJobInfo with an on/off flag, the file name of its filter
 * settings and a list of target data files. CreateJob names the settings file after the new JobID
 * with a ".fil" extension. LoadElement_Item and SaveElement_Item read and write the flag, the file
 * name, and a TargetDataFile element whose Item children carry each file's virtual path and group
 * ID. Only the bare file name is kept; PathFilterSetting rebuilds the full path under
 * SystemInfo.FolderFilter, and CreateFilterSupplementFile hands that path to CManagedFilterMngr.
 * HasTargetDataFile matches a group ID and path against the list while ignoring case and the first
 * path segment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Drawing.Design;
using System.Xml.Schema;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// ※変更要素比較
	/// フィルター定義クラスです。
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CFilterInfo : CJobInfo
	{
		public const int FILTER_NAME_MAXLEN = 100;
		#region フィルター定義要素・属性
		/// <summary>
		/// フィルター定義要素(ルート)
		/// </summary>
		public const string XML_ELE_ROOT_FILTER = "Root_Filter";
		/// <summary>
		/// フィルター定義要素(フォルダ)
		/// </summary>
		public const string XML_ELE_FOLDER_FILTER = "Folder_Filter";
		/// <summary>
		/// フィルター定義要素(アイテム)
		/// </summary>
		public const string XML_ELE_ITEM_FILTER = "Item_Filter";
		/// <summary>
		/// フィルター定義属性(フィルター有効/無効設定)
		/// </summary>
		public const string XML_ATR_FILTER_EFFECTIVE = "fFilterEffective";
		/// <summary>
		/// フィルター定義属性(フィルター設定ファイル名)
		/// </summary>
		public const string XML_ATR_PTATH_FILTER_SETTING = "pathFilterSetting";
		#endregion

		/// <summary>
		/// フィルター有効/無効フラグ
		/// </summary>
		private bool m_fFilterEffective = false;
		/// <summary>
		/// フィルター設定ファイルパス
		/// </summary>
		private string m_strPathFilterSetting = "";
		/// <summary>
		/// フィルター対象ファイルリスト
		/// </summary>
		private List<CNarrowCndTmpDefDlg.STargetDataFile> m_listTargetDataFile;

		/// <summary>
		/// XDSFパスワード未設定エラーを返します。
		/// </summary>
		public static int INVALID_XDSF_PASSWORD
		{
			// Exposes the filter manager's error code so callers can compare returned results
			// against it.
			get { return CManagedFilterMngr.ERR_INVALID_XDSF_PASSWORD; }
		}

		#region アクセサ
		/// <summary>
		/// フィルター有効/無効フラグを取得／設定します。
		/// </summary>
		[Browsable(false)]
		public bool FilterEffective
		{
			get { return m_fFilterEffective; }
			set { m_fFilterEffective = value; }
		}
		/// <summary>
		/// フィルター設定ファイルパスを取得／設定します。
		/// </summary>
		[Browsable(false)]
		public string PathFilterSetting
		{
			get
			{
				// Rebuilds the full path on every read from the stored file name and
				// SystemInfo.FolderFilter, so SystemInfo must be set; a stored "42.fil" reads back
				// as FolderFilter\42.fil.
				return Path.Combine(SystemInfo.FolderFilter, Path.GetFileName(m_strPathFilterSetting));
			}
			// Drops any directory before storing, so assigning "C:\work\42.fil" stores only
			// "42.fil".
			set { m_strPathFilterSetting = Path.GetFileName(value); }
		}
		/// <summary>
		/// フィルター対象ファイルリストを取得／設定します。
		/// </summary>
		[Browsable(false)]
		public List<CNarrowCndTmpDefDlg.STargetDataFile> TargetDataFile
		{
			// LoadElement_Item clears and refills the list through this getter, so an assigned
			// list must not be null.
			get { return m_listTargetDataFile; }
			set { m_listTargetDataFile = value; }
		}
		#endregion

		/// <summary>
		/// コンストラクタです。new演算で作成されたときは必ず初期化されます。
		/// </summary>
		public CFilterInfo()
		{
			// 各メンバ変数を初期化します
			Name = "新しいデータフィルター";
			Element = XML_ELE_ITEM_FILTER;
			ElementType = EElementType.ITEM;
			FuncKind = EFuncKind.FILTER;
			FuncName = "データフィルター";
			// Overrides the false field initializer, so every newly constructed filter starts
			// enabled, with an empty settings file name and an empty target list.
			m_fFilterEffective = true;
			m_strPathFilterSetting = "";
			m_listTargetDataFile = new List<CNarrowCndTmpDefDlg.STargetDataFile>();
		}
		/// <summary>
		/// 各プロパティをコピーした情報を返します
		/// </summary>
		/// <returns>コピー情報</returns>
		public override object DeepCopy()
		{
            // シャローコピーを作成
            CFilterInfo copy = (CFilterInfo)MemberwiseClone();
            // The copy gets its own list holding the same entries, so adding or removing entries
            // on the copy leaves the source list untouched; a null list stays null in both.
            if (m_listTargetDataFile != null)
            {
                copy.m_listTargetDataFile = new List<CNarrowCndTmpDefDlg.STargetDataFile>(m_listTargetDataFile);
            }
            return copy;
		}
		/// <summary>
		/// ジョブ情報を作成します。
		/// </summary>
		/// <returns>true／false</returns>
		public override bool CreateJob()
		{
			bool fResult;
			// The dates and file name are set only when the base job creation succeeds; otherwise
			// its false result is returned unchanged.
			fResult = base.CreateJob();
			if (fResult == true)
			{
				Expand = false;
				DateCreate = DateTime.Now;
				// Both dates take the same DateTime.Now value, so a newly created job shows
				// identical creation and update times.
				DateUpdate = DateCreate;
				// Goes through the setter, so a JobID of 42 stores "42.fil" and the getter later
				// returns FolderFilter\42.fil.
				PathFilterSetting = string.Format("{0}.fil", JobID);
			}
			return fResult;
		}
		/// <summary>
		/// ジョブ情報を更新します
		/// </summary>
		/// <returns>true／false</returns>
		public override bool UpdateJob()
		{
			bool fResult;
			fResult = base.UpdateJob();
			return fResult;
		}
        #region 設定ファイルからロードする
        /// <summary>
        /// XMLノードからデータ項目情報を取得します
        /// </summary>
        /// <param name="xmlNode">ノード</param>
        /// <param name="treeNode">対応するツリービューノード</param>
        /// <returns></returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool fLret;
            // Filter attributes are read only after the base item has loaded; an absent attribute
            // gives GetAttribute an empty string, and false is passed to the converter as its
            // fallback.
            fLret = base.LoadElement_Item(xmlNode, treeNode);
            if (fLret == true)
            {
                // フィルター有効/無効情報を取得する
                FilterEffective = CCommon.ConvertString2Bool(((XmlElement)xmlNode).GetAttribute(XML_ATR_FILTER_EFFECTIVE), false);
                // フィルター設定情報ファイルパスを取得する
                PathFilterSetting = ((XmlElement)xmlNode).GetAttribute(XML_ATR_PTATH_FILTER_SETTING);

                //フィルター対象ファイルリストを取得する
                if (xmlNode.ChildNodes != null)
                {
                    int iCount = 0;
                    // Each TargetDataFile element clears the list before adding its Items, so when
                    // several such elements appear only the last one's entries remain.
                    foreach (XmlNode xmlChildNode in xmlNode.ChildNodes)
                    {
                        // フィルター対象ファイルノード
                        if ("TargetDataFile" == xmlChildNode.Name)
                        {
                            //カウント数取得
                            iCount = CCommon.ConvertString2int(((XmlElement)xmlChildNode).GetAttribute(CJobInfo.XML_ATR_COUNT), 0);
                            //リスト内容クリア
                            TargetDataFile.Clear();
                            //フィルター対象ファイルノードの子を取得
                            foreach (XmlNode xmlChild in xmlChildNode.ChildNodes)
                            {
                                //該当データ項目ノード
                                if ("Item" == xmlChild.Name)
                                {
                                    // One entry is made for each Item child, holding the
                                    // pathVirtual attribute and the job-ID attribute as its group
                                    // ID, with 0 passed as the fallback.
                                    CNarrowCndTmpDefDlg.STargetDataFile targetDataFile = new CNarrowCndTmpDefDlg.STargetDataFile();
                                    targetDataFile.strFilePath = ((XmlElement)xmlChild).GetAttribute("pathVirtual");
                                    targetDataFile.ullGroupID = CCommon.ConvertString2ulong(((XmlElement)xmlChild).GetAttribute(XML_ATR_JOB_ID), 0);
                                    TargetDataFile.Add(targetDataFile);
                                }
                            }
                        }
                    }
                }
                // Once the base load succeeds the result is true; parsing the children adds no
                // failure case of its own.
                fLret = true;
            }
            return fLret;
        }
        #endregion
        #region 設定ファイルに保存する
        /// <summary>
        /// データ項目情報のXML要素を子ノードに保存します
        /// </summary>
        /// <param name="jobInfo">指定ジョブ情報</param>
        /// <param name="treeNode">対応するツリーノード</param>
        /// <param name="xmlElement">親XML要素</param>
        /// <param name="xmlDoc">XMLドキュメント</param>
        /// <returns></returns>
        public override bool SaveElement_Item(CJobInfo jobInfo, TreeNode treeNode, XmlElement xmlElement, XmlDocument xmlDoc)
        {
            bool fRet;
            fRet = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);
            if (fRet == true)
            {
                // jobInfo must be a CFilterInfo or the cast throws; the flag and target list are
                // read from it, while the settings file name is read from this instance's own
                // field.
                CFilterInfo filterInfo = (CFilterInfo)jobInfo;
                // フィルター有効/無効情報を保存する
                xmlElement.SetAttribute(XML_ATR_FILTER_EFFECTIVE, filterInfo.FilterEffective.ToString());
                // フィルター設定情報ファイルパスを保存する
                xmlElement.SetAttribute(XML_ATR_PTATH_FILTER_SETTING, m_strPathFilterSetting.ToString());

                //フィルター対象ファイルリストを保存する
                if (filterInfo.TargetDataFile.Count > 0)
                {
                    // The element is written only when the list has entries, so saving an empty
                    // list writes no TargetDataFile element, and a later load then leaves the list
                    // as it was.
                    XmlElement copyElement = xmlDoc.CreateElement("TargetDataFile");
                    copyElement.SetAttribute(XML_ATR_COUNT, filterInfo.TargetDataFile.Count.ToString());
                    xmlElement.AppendChild(copyElement);

                    for (int i = 0; i < filterInfo.TargetDataFile.Count; i++)
                    {
                        XmlElement childElement = xmlDoc.CreateElement("Item");
                        childElement.SetAttribute("pathVirtual", filterInfo.TargetDataFile[i].strFilePath);
                        childElement.SetAttribute(XML_ATR_JOB_ID, filterInfo.TargetDataFile[i].ullGroupID.ToString());
                        copyElement.AppendChild(childElement);
                    }
                }
                fRet = true;
            }
            return fRet;
        }
        #endregion
        /// <summary>
        /// フィルター対象ファイルリスト存在チェック
        /// </summary>
        /// <param name="ulGloupID"></param>
        /// <param name="TargetDataFilePath"></param>
        /// <returns></returns>
        public bool HasTargetDataFile(ulong ulGloupID, string TargetDataFilePath)
        {
            bool bRet = false;
            // Cuts everything up to and including the first backslash, then lower-cases the rest;
            // "Data\sub\a.csv" becomes "sub\a.csv", and a path with no backslash is kept whole
            // because IndexOf returns -1.
            int i = TargetDataFilePath.IndexOf('\\') + 1;
            string TargetDataFilePath_Fix = TargetDataFilePath.Substring(i).ToLower();

            foreach (CNarrowCndTmpDefDlg.STargetDataFile sTargetDataFile in m_listTargetDataFile)
            {
                i = sTargetDataFile.strFilePath.IndexOf('\\') + 1;
                string sTargetDataFile_Fix = sTargetDataFile.strFilePath.Substring(i).ToLower();
                // A match needs both the same group ID and the same trimmed, lower-cased path; the
                // loop stops at the first match.
                if (ulGloupID == sTargetDataFile.ullGroupID && sTargetDataFile_Fix == TargetDataFilePath_Fix)
                {
                    bRet = true;
                    break;
                }
            }
            return bRet;
        }
        /// <summary>
        /// フィルター補足ファイル作成
        /// </summary>
        /// <param name="TargetDataFilePath"></param>
        /// <param name="Password"></param>
        /// <param name="FilterSupplementFilePath"></param>
        /// <param name="dwRet"></param>
        /// <param name="enRet"></param>
        /// <param name="pstrErrFilePath"></param>
        /// <returns></returns>
        public bool CreateFilterSupplementFile(string TargetDataFilePath, string Password, string FilterSupplementFilePath,
                                                    ref uint dwRet, ref CImportHelper.EMthRetOfReadXML enRet, ref string pstrErrFilePath)
        {
            bool bRet = false;
            // Passes 0 as the third argument and the full filter settings path from the
            // PathFilterSetting getter; the result and the ref error outputs come back from the
            // manager unchanged.
            bRet = CManagedFilterMngr.WriteNarrowCndSppFile(
                                                TargetDataFilePath,
                                                Password,
                                                0,
                                                PathFilterSetting,
                                                FilterSupplementFilePath,
                                                ref dwRet,
                                                ref enRet,
                                                ref pstrErrFilePath);
            return bRet;
        }
	}
}
