/*
 * Keeps the web report's page model and menu model in memory and moves them to and from XML files
 * whose paths come from CSystemInfo. The menu side also reads from and writes to a TreeView, using
 * its first root node. Save writes the page file, then the menu file, then the management table,
 * and stops at the first step that reports false. Deleting or updating a job follows a two-step
 * order: CheckBeforeDeleteJob or CheckBeforeUpdateJob rereads the page file, collects the affected
 * page ids and loads the menu into the tree; Delete then removes the job's parts, drops emptied
 * pages with their page files and menu entries, and saves what changed. The window location, size
 * and splitter positions are forwarded to the two model objects rather than stored here.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CExportWebReport環境情報クラス
    /// </summary>
    /// <remarks>画面レイアウトやタブの状態など、保存される情報を管理する</remarks>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CExportWebReportEnvironmentInfo : ICloneable
    {
        #region メンバ変数
        /// <summary>
        /// Only set by the data-manager constructor. It stays null when the object is built from a
        /// CSystemInfo, and LoadMenuSetting then leaves the menu's root name unchanged.
        /// </summary>
        private CDneSvrDataMngr m_cDneSvrDataMngr = null;
        /// <summary>
        /// Supplies every file and folder path this class reads or writes, so it must be non-null
        /// before any load or save.
        /// </summary>
        private CSystemInfo m_SystemInfo = null;
        /// <summary>
        /// Tree used by Save, Delete and the job checks. SaveMenuSetting and SaveManageTable read
        /// Nodes[0], so the tree needs at least one root node by then.
        /// </summary>
        private TreeView m_tvMenuSetting = null;

        /// <summary>
        /// Reused on every load, so each load replaces the previously loaded XML content.
        /// </summary>
        private XmlDocument m_xdocPageSetting = new XmlDocument();
        private XmlDocument m_xdocMenuSetting = new XmlDocument();
        private XmlDocument m_xdocManageTable = new XmlDocument();

        /// <summary>
        /// ページ構成情報
        /// </summary>
        private CExportWebReportPageSettingInfo m_cExportWebReportPageSettingInfo =
            new CExportWebReportPageSettingInfo();

        /// <summary>
        /// メニュー構成情報
        /// </summary>
        private CExportWebReportMenuSettingInfo m_cExportWebReportMenuSettingInfo =
            new CExportWebReportMenuSettingInfo(null);
        #endregion


        #region プロパティ
        /// <summary>
        /// ソートの有無
        /// </summary>
        public bool IsSortTreeView
        {
            get
            {
                // Forwarded to the menu-setting object. Because Clone shares that object, setting
                // this on a clone also changes the original.
                return this.m_cExportWebReportMenuSettingInfo.IsSortTreeView;
            }
            set
            {
                this.m_cExportWebReportMenuSettingInfo.IsSortTreeView = value;
            }
        }

        public Point Location
        {
            get
            {
                // Location and Size live on the menu-setting object, not on this instance.
                return this.m_cExportWebReportMenuSettingInfo.Location;
            }
            set
            {
                this.m_cExportWebReportMenuSettingInfo.Location = value;
            }
        }

        public Size Size
        {
            get
            {
                return this.m_cExportWebReportMenuSettingInfo.Size;
            }
            set
            {
                this.m_cExportWebReportMenuSettingInfo.Size = value;
            }
        }

        /// <summary>
        /// 左右ペインのメニュー管理のスプリッター情報
        /// </summary>
        public int SplitterDistanceMenuSetting
        {
            get
            {
                return this.m_cExportWebReportMenuSettingInfo.SplitterDistance;
            }
            set
            {
                this.m_cExportWebReportMenuSettingInfo.SplitterDistance = value;
            }
        }

        public int SplitterDistancePageSetting
        {
            get
            {
                // The page-setting splitter lives on the page-setting object, while the menu
                // splitter above lives on the menu-setting object.
                return this.m_cExportWebReportPageSettingInfo.SplitterDistance;
            }
            set
            {
                this.m_cExportWebReportPageSettingInfo.SplitterDistance = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private CExportWebReportEnvironmentInfo()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSystemInfo">System.SystemInfo</param>
        public CExportWebReportEnvironmentInfo(CSystemInfo cSystemInfo, TreeView tvMenuSetting)
        {
            // The menu model keeps the one created with a null argument at field initialisation.
            m_SystemInfo = cSystemInfo;
            m_tvMenuSetting = tvMenuSetting;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cDneSvrDataMngr">データマネージャクラス</param>
        public CExportWebReportEnvironmentInfo(CDneSvrDataMngr cDneSvrDataMngr, TreeView tvMenuSetting)
        {
            m_cDneSvrDataMngr = cDneSvrDataMngr;
            m_SystemInfo = cDneSvrDataMngr.System;
            m_tvMenuSetting = tvMenuSetting;
            // Replaces the field-initialised menu model with one bound to the data manager.
            m_cExportWebReportMenuSettingInfo = new CExportWebReportMenuSettingInfo(cDneSvrDataMngr);
        }
        #endregion

        #region 公開メンバ関数
        /// <summary>
        /// クローン
        /// </summary>
        /// <returns>object  (外部でCExportWebReportEnvironmentInfo型にキャスト必要)</returns>
        public object Clone()
        {
            // MemberwiseClone shares the page and menu models, the XML documents and the tree with
            // the original, so edits through the clone change the same data.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// ディープコピー
        /// </summary>
        /// <returns></returns>
        public object DeepCopy()
        {
            return (CExportWebReportEnvironmentInfo)this.Clone();
        }

        /// <summary>
        /// ファイル保存処理
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            bool blRslt = false;

            try
            {
                // 設定ファイルを保存する
                if (this.SavePageSetting() && this.SaveMenuSetting(m_tvMenuSetting))
                {
                    blRslt = this.SaveManageTable(m_tvMenuSetting);
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }
        #endregion

        #region ページ構成処理
        /// <summary>
        /// ページ構成情報を読み込む
        /// </summary>
        /// <returns></returns>
        public bool LoadPageSetting()
        {
            bool blRslt = false;
            try
            {
                // ページ構成情報を切り替える
                if (File.Exists(m_SystemInfo.PathPageSetting))
                {
                    // Exceptions are rethrown to the caller, so a malformed file surfaces as an
                    // exception rather than as false.
                    this.m_xdocPageSetting.Load(m_SystemInfo.PathPageSetting);

                    // XMLロード
                    blRslt = this.m_cExportWebReportPageSettingInfo.Load(this.m_xdocPageSetting);
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }
        
        /// <summary>
        /// ページ構成情報を保存する
        /// </summary>
        /// <returns></returns>
        private bool SavePageSetting()
        {
            bool blRslt = false;

            try
            {
                XmlDocument xd = new XmlDocument();
                // Serialises into a fresh document, so the file is overwritten with the current
                // in-memory model only when the model reports success.
                if (this.m_cExportWebReportPageSettingInfo.Save(xd))
                {
                    xd.Save(this.m_SystemInfo.PathPageSetting);
                    blRslt = true;
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }

        /// <summary>
        /// ページ情報を追加する
        /// </summary>
        /// <param name="cPageInfo"></param>
        /// <returns></returns>
        public bool AddPageInfo(CExportWebReportPageInfo cPageInfo)
        {
            return this.m_cExportWebReportPageSettingInfo.AddPage(cPageInfo);
        }

        /// <summary>
        /// ページ情報を削除する
        /// </summary>
        /// <param name="ulPageID"></param>
        /// <returns></returns>
        public bool DeletePageInfo(ulong ulPageID)
        {
            // ページ構成ファイルを削除
            this.DeletePageFile(ulPageID);

            // ページ情報を削除
            bool blRslt = this.m_cExportWebReportPageSettingInfo.DeletePage(ulPageID);

            return blRslt;
        }

        /// <summary>
        /// ページ情報を取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<ulong, CExportWebReportPageInfo> GetPageInfo()
        {
            // Returns the live dictionary, not a copy, so changes made through it alter the model
            // directly.
            return this.m_cExportWebReportPageSettingInfo.PageSetting;
        }

        /// <summary>
        /// ページ情報を取得する
        /// </summary>
        /// <param name="ulPageID"></param>
        /// <returns>ページ情報</returns>
        public CExportWebReportPageInfo GetPageInfo(ulong ulPageID)
        {
            CExportWebReportPageInfo cRslt = null;
            if (this.m_cExportWebReportPageSettingInfo.PageSetting.ContainsKey(ulPageID))
            {
                cRslt = new CExportWebReportPageInfo();
                // A deep copy is returned, so editing it does not affect the stored page until it
                // is passed back through MdodifyPageInfo. An unknown id gives null.
                cRslt = (CExportWebReportPageInfo)this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].DeepCopy();
            }
            return cRslt;
        }

        /// <summary>
        /// ページ情報を変更する
        /// </summary>
        /// <param name="ulPageID"></param>
        /// <param name="cPageInfo"></param>
        /// <returns>変更成功フラグ(true:成功、false:失敗)</returns>
        public bool MdodifyPageInfo(ulong ulPageID, CExportWebReportPageInfo cPageInfo)
        {
            bool bRslt = false;
            if (this.m_cExportWebReportPageSettingInfo.PageSetting.ContainsKey(ulPageID))
            {
                // The update time is stamped on the caller's object as well, and a deep copy of it
                // is stored. An unknown id returns false and nothing is added.
                cPageInfo.DateUpdate = DateTime.Now;
                this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID] = (CExportWebReportPageInfo)cPageInfo.DeepCopy();
                bRslt = true;
            }
            return bRslt;
        }

        /// <summary>
        /// 指定したページ名称で登録されているページが存在しているかチェック
        /// </summary>
        /// <param name="strPageName"></param>
        /// <param name="ulPageID"></param>
        /// <returns></returns>
        public bool ExistsPageInfo(string strPageName, out ulong ulPageID)
        {
            ulPageID = 0;
            // Returns the first page whose name compares equal with string.CompareTo, in
            // dictionary enumeration order. When there is no match, the out id is 0.
            foreach (CExportWebReportPageInfo cPageInfo in this.m_cExportWebReportPageSettingInfo.PageSetting.Values)
            {
                if (strPageName.CompareTo(cPageInfo.PageName) == 0)
                {
                    ulPageID = cPageInfo.PageID;
                    return true;
                }
            }

            // 該当のページが見つからない場合
            return false;
        }

        /// <summary>
        /// ジョブ削除実行前にページリストとかして使用中かチェックする
        /// </summary>
        /// <param name="ulJobID"></param>
        /// <param name="listPageID"></param>
        /// <returns></returns>
        public bool CheckBeforeDeleteJob(ulong ulJobID, List<ulong> listPageID)
        {
            // Rereads the page file first, so the check reflects what is on disk rather than
            // unsaved in-memory edits.
            listPageID.Clear();

            // ページ構成情報を取得する
            if (this.LoadPageSetting())
            {
                foreach (CExportWebReportPageInfo cPageInfo in this.m_cExportWebReportPageSettingInfo.PageSetting.Values)
                {
                    foreach (CExportWebReportPartInfo cPartInfo in cPageInfo.PartsList)
                    {
                        if (cPartInfo.JobID == ulJobID)
                        {
                            // A page is added once for each matching part. For example, a page
                            // holding two parts of the job appears twice in the list, and Delete
                            // skips the second occurrence because the page is already gone by
                            // then.
                            listPageID.Add(cPageInfo.PageID);
                        }
                    }
                }
            }

            if (listPageID.Count > 0)
            {
                // メニュー設定情報を取得する
                this.LoadMenuSetting(this.m_tvMenuSetting);
                return true;
            }

            return false;
        }

        public bool Delete(ulong ulJobID, List<ulong> listPageID)
        {
            bool bRetPageInfo = false;
            bool bRetMenuInfo = false;

            foreach (ulong ulPageID in listPageID)
            {
                if (this.m_cExportWebReportPageSettingInfo.PageSetting.ContainsKey(ulPageID))
                {
                    if (this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].PartsList.Count > 0)
                    {
                        // Iterates backwards so RemoveAt does not shift parts that are still to be
                        // checked. For example, parts with jobs [7, 9, 7] and job 7: index 2 is
                        // removed, index 1 is kept, index 0 is removed, leaving [9].
                        for (int ii = this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].PartsList.Count - 1; ii >= 0 ; ii--)
                        {
                            if (ulJobID == this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].PartsList[ii].JobID)
                            {
                                this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].PartsList.RemoveAt(ii);
                                bRetPageInfo = true;
                            }
                        }
                    }
                    // A page left with no parts, including one that had none before, is deleted
                    // together with its page file and its menu entries.
                    if (0 >= this.m_cExportWebReportPageSettingInfo.PageSetting[ulPageID].PartsList.Count)
                    {
                        this.DeletePageInfo(ulPageID);
                        if (this.DeleteMenuInfoByPageID(ulPageID))
                        {
                            bRetMenuInfo = true;
                        }
                    }
                }
            }
            // Each file is rewritten only if something in it changed. The method returns true
            // either way.
            if (bRetPageInfo)
            {
                this.SavePageSetting();
            }
            if (bRetMenuInfo)
            {
                this.SaveMenuSetting(this.m_tvMenuSetting);
            }

            return true;
        }

        /// <summary>
        /// ジョブ更新前にページリストとかして使用中かチェックする
        /// </summary>
        /// <param name="ulJobID"></param>
        /// <param name="listTemplateID"></param>
        /// <param name="listPageID"></param>
        /// <returns></returns>
        public bool CheckBeforeUpdateJob(ulong ulJobID, List<ulong> listTemplateID, List<ulong> listPageID)
        {
            listPageID.Clear();

            // ページ構成情報を取得する
            if (this.LoadPageSetting())
            {
                foreach (CExportWebReportPageInfo cPageInfo in this.m_cExportWebReportPageSettingInfo.PageSetting.Values)
                {
                    foreach (CExportWebReportPartInfo cPartInfo in cPageInfo.PartsList)
                    {
                        if (cPartInfo.JobID == ulJobID)
                        {
                            foreach (ulong ulTemplateId in listTemplateID)
                            {
                                // Unlike the delete check, a page is added only when a part
                                // matches both the job and one of the given templates, and only
                                // once. For example, job 5 with templates [1, 2], and a page
                                // holding parts (5,1) and (5,2), gives that page id once.
                                if ((ulTemplateId == cPartInfo.TemplateId) && (!listPageID.Contains(cPageInfo.PageID)))
                                {
                                    listPageID.Add(cPageInfo.PageID);
                                }
                            }
                        }
                    }
                }
            }

            //JobIDが一致し、なおかつTemplateIDを書き出す設定の今回登録されているAll使用中のページリストを作る
            //⇒ほぼページリストのみの処理だが、後々、WEB設定の何等かを更新しないといけない可能性がある
            //⇒なので、TemplateIdを区別させました

            if (listPageID.Count > 0)
            {
                // メニュー設定情報を取得する
                this.LoadMenuSetting(this.m_tvMenuSetting);
                return true;
            }

            return false;
        }

        /// <summary>
        /// メニュー設定名からパート単位のファイル名を取得する
        /// </summary>
        /// <param name="ulJobID"></param>
        /// <param name="unTemplateID"></param>
        /// <returns></returns>
        public string GetPartFileName(ulong ulJobID, uint unTemplateID)
        {
            // Delegates the lookup to the page model using the job and template ids.
            return this.m_cExportWebReportPageSettingInfo.GetPartFileName(ulJobID, unTemplateID);
        }
        #endregion

        #region メニュー構成処理
        /// <summary>
        /// メニュー構成情報を読み込む
        /// </summary>
        /// <param name="tvTarget"></param>
        /// <returns></returns>
        public bool LoadMenuSetting(TreeView tvTarget)
        {
            bool blRslt = false;

            try
            {
                // メニュー構成情報を切り替える
                if (File.Exists(m_SystemInfo.PathMenuSetting))
                {
                    this.m_xdocMenuSetting.Load(m_SystemInfo.PathMenuSetting);
                }
                else
                {
                    // 基本フォーマットを取得
                    this.m_xdocMenuSetting.LoadXml(
                        "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\r\n" +
                        "\r\n" +
                        "<DNApp version=\"1.0\">\r\n" +
                        "  <MenuSetting version=\"1.0\" currentID=\"100\">\r\n" +
                        "  </MenuSetting>\r\n" +
                        "</DNApp>");
                }

                // ウェブレポート設定画面を開いたときでないと、インスタンス作成失敗しているので、チェックされてしまう
                if (null != this.m_cDneSvrDataMngr && this.m_cDneSvrDataMngr.Option != null)
                {
                    // The web report root name is copied only when a data manager and its options
                    // exist, which is not the case for an instance built from a CSystemInfo.
                    this.m_cExportWebReportMenuSettingInfo.WebReportRootName = this.m_cDneSvrDataMngr.Option.WebReportRootName;
                }
                    

                // XMLロード
                blRslt = this.m_cExportWebReportMenuSettingInfo.Load(
                    this.m_xdocMenuSetting, tvTarget, this.m_cExportWebReportPageSettingInfo);
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }

        /// <summary>
        /// メニュー構成情報を保存する
        /// </summary>
        /// <param name="tvTarget"></param>
        /// <returns></returns>
        public bool SaveMenuSetting(TreeView tvTarget)
        {
            bool blRslt = false;

            try
            {
                XmlDocument xd = new XmlDocument();
                // The menu is serialised from the tree's first root node, and the file is written
                // only when that succeeds.
                if ( this.m_cExportWebReportMenuSettingInfo.Save(xd, tvTarget.Nodes[0]) )
                {
                    xd.Save(this.m_SystemInfo.PathMenuSetting);
                    blRslt = true;
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }

        /// <summary>
        /// メニュー情報を追加する
        /// </summary>
        /// <param name="cMenuInfo"></param>
        /// <returns></returns>
        public bool AddMenuInfo(CExportWebReportMenuInfo cMenuInfo)
        {
            return this.m_cExportWebReportMenuSettingInfo.AddMenu(cMenuInfo);
        }

        /// <summary>
        /// メニュー情報を削除する
        /// </summary>
        /// <param name="ulMenuID"></param>
        /// <returns></returns>
        public bool DeleteMenuInfo(ulong ulMenuID)
        {
            // The menu operations in this region delegate to the menu model and return its result
            // unchanged.
            return this.m_cExportWebReportMenuSettingInfo.DeleteMenu(ulMenuID);
        }

        /// <summary>
        /// メニュー情報を削除する
        /// </summary>
        /// <param name="ulPageID"></param>
        /// <returns></returns>
        public bool DeleteMenuInfoByPageID(ulong ulPageID)
        {
            return this.m_cExportWebReportMenuSettingInfo.DeleteMenuInfoByPageID(ulPageID);
        }

        /// <summary>
        /// メニュー情報を済名変更する
        /// </summary>
        /// <param name="ulPageID"></param>
        /// <returns></returns>
        public bool ModifyMenuInfoByPageID(ulong ulPageID, string strPageTitle)
        {
            return this.m_cExportWebReportMenuSettingInfo.ModifyMenuInfoByPageID(ulPageID, strPageTitle);
        }

        /// <summary>
        /// メニュー情報を取得する
        /// </summary>
        /// <returns></returns>
        public Dictionary<ulong, CExportWebReportMenuInfo> GetMenuInfo()
        {
            return this.m_cExportWebReportMenuSettingInfo.MenuSetting;
        }

        /// <summary>
        /// メニュー情報を取得する
        /// </summary>
        /// <param name="ulMenuID"></param>
        /// <returns>メニュー情報</returns>
        public CExportWebReportMenuInfo GetMenuInfo(ulong ulMenuID)
        {
            CExportWebReportMenuInfo cRslt = null;
            if (this.m_cExportWebReportMenuSettingInfo.MenuSetting.ContainsKey(ulMenuID))
            {
                cRslt = new CExportWebReportMenuInfo();
                // As with pages, a deep copy is returned so callers cannot alter the stored menu
                // entry directly. An unknown id gives null.
                cRslt = (CExportWebReportMenuInfo)this.m_cExportWebReportMenuSettingInfo.MenuSetting[ulMenuID].DeepCopy();
            }
            return cRslt;
        }

        /// <summary>
        /// メニュー情報を変更する
        /// </summary>
        /// <param name="ulMenuID"></param>
        /// <param name="cMenuInfo"></param>
        public void MdodifyMenuInfo(ulong ulMenuID, CExportWebReportMenuInfo cMenuInfo)
        {
            if (this.m_cExportWebReportMenuSettingInfo.MenuSetting.ContainsKey(ulMenuID))
            {
                // Stores a deep copy of the argument. An unknown id is ignored silently, and no
                // update time is stamped here.
                this.m_cExportWebReportMenuSettingInfo.MenuSetting[ulMenuID] = (CExportWebReportMenuInfo)cMenuInfo.DeepCopy();
            }
        }
        #endregion

        #region ページ構成ファイル処理
        /// <summary>
        /// ページ構成情報をファイルに保存する
        /// </summary>
        /// <returns></returns>
        public bool SavePageFileInfo()
        {
            bool blRslt = false;

            try
            {
                foreach (CExportWebReportPageInfo cPageInfo in this.m_cExportWebReportPageSettingInfo.PageSetting.Values)
                {
                    // Writes one page file per page into FolderPage. A page that SavePageFile
                    // skips does not stop the loop or change the true result.
                    this.SavePageFile(m_SystemInfo.FolderPage, cPageInfo);
                }
                blRslt = true;
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }

        /// <summary>
        /// ページ構成ファイルを出力する
        /// </summary>
        /// <param name="strOutPutDir">パートファイル出力先ディレクトリ</param>
        /// <param name="cPage">CExportWebReportPageInfo</param>
        /// <returns></returns>
        public bool SavePageFile(string strOutPutDir, CExportWebReportPageInfo cPage)
        {
            bool blRslt = false;

            try
            {
                // PageID is unsigned, so the check skips only a null page or a page with id 0.
                if (cPage == null || cPage.PageID <= 0)
                {
                    return blRslt;
                }

                if (string.IsNullOrEmpty(cPage.PageFileName))
                {
                    // Assigns the default file name to the caller's page object, so later saves
                    // and DeletePageFile resolve the same file.
                    cPage.PageFileName = CExportWebReportPageInfo.GetFileName(cPage.PageID);
                }

                string strPageFile = Path.Combine(strOutPutDir, cPage.PageFileName);

                CWebReportPageInfo cPageInfo = new CWebReportPageInfo();

                cPageInfo.Version = "1.0";
                // Count and PartFileList both come from PartsList. For example, a page with three
                // parts records Count 3 and its three part file names in list order.
                cPageInfo.Count = cPage.PartsList.Count;
                cPageInfo.Name = cPage.PageName;
                cPageInfo.LayoutType = "div0";
                cPageInfo.Comment = cPage.Comment;

                // パートファイルリスト
                List<string> lstPartFileList = new List<string>();
                for (int ii = 0; ii < cPage.PartsList.Count; ii++)
                {
                    lstPartFileList.Add(cPage.PartsList[ii].PartFileName);
                }
                cPageInfo.PartFileList = lstPartFileList;

                // XML保存
                cPageInfo.SaveElement_Item(strPageFile);

                blRslt = true;

            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }

        /// <summary>
        /// ページ構成ファイルを削除する
        /// </summary>
        /// <param name="ulPageID"></param>
        public void DeletePageFile(ulong ulPageID)
        {
            try
            {
                string strPageFile = "";
                
                // Looks the page up through the copying GetPageInfo. An unknown id or a file that
                // is already gone ends the method without error.
                CExportWebReportPageInfo pagInfo = this.GetPageInfo(ulPageID);
                if (null == pagInfo)
                {
                    return;
                }

                strPageFile = Path.Combine(m_SystemInfo.FolderPage, pagInfo.PageFileName);

                if (File.Exists(strPageFile))
                {
                    File.Delete(strPageFile);
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }
        }
        #endregion

        #region 管理台帳
        /// <summary>
        /// 管理台帳を出力する
        /// </summary>
        /// <param name="tvTarget"></param>
        private bool SaveManageTable(TreeView tvTarget)
        {
            bool blRslt = true;

            try
            {
                XmlDocument xd = new XmlDocument();
                // The management table is built from the menu tree's first root node together with
                // the page model, and written to PathManageTable when the menu model reports
                // success.
                if (this.m_cExportWebReportMenuSettingInfo.OutputManageTable(
                    xd, tvTarget.Nodes[0], this.m_cExportWebReportPageSettingInfo))
                {
                    xd.Save(this.m_SystemInfo.PathManageTable);
                    blRslt = true;
                }
            }
            catch (Exception cE)
            {
                throw cE;
            }

            return blRslt;
        }
        #endregion
    }
}
