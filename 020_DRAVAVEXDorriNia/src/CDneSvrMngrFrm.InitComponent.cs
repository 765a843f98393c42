/*
 * Builds the main window's menu bar and toolbars in one pass. InitMenuItem sets the caption of
 * each menu item and wires its Click or DropDownOpened handler, then places the toolbars side by
 * side on one row and gives each toolbar button the same handler as its matching menu item. The
 * drop-down toolbar buttons and the toolbar-visibility submenu are filled with clones of menu
 * items set up earlier in the method, so those clones depend on that earlier setup. Several
 * handlers are shared by more than one item. Every handler is attached with +=, so running the
 * method a second time would attach each handler again and a click would run it twice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
	public partial class CDneSvrMngrFrm : System.Windows.Forms.Form
	{
		//---------------------------------------------------------------------
		/// <summary>
		/// ユーザー定義メニューアイテムを構成します
		/// </summary>
		//---------------------------------------------------------------------
		private void InitMenuItem()
		{
			//--------------------------------------
			//表示スタイル設定
			ToolStripManager.VisualStylesEnabled = true;

			//--------------------------------------
			//ストリップメニュー表示位置
			toolStripContainer.Location = new System.Drawing.Point(0, menuStripMain.Bottom);
			// The height is the client height minus the menu strip height taken twice, and the top
			// sits at menuStripMain.Bottom. For example, a 600-pixel client area with a 24-pixel
			// menu strip gives a container 552 pixels high.
			toolStripContainer.Size = new System.Drawing.Size(
				 this.ClientRectangle.Width
				, this.ClientRectangle.Height - menuStripMain.Height - menuStripMain.Height);
			// Anchoring to all four sides keeps the container's margins fixed when the form is
			// resized, so the size computed above only sets the starting layout and later resizing
			// follows the form.
			toolStripContainer.Anchor =
						System.Windows.Forms.AnchorStyles.Top |
						System.Windows.Forms.AnchorStyles.Bottom |
						System.Windows.Forms.AnchorStyles.Left |
						System.Windows.Forms.AnchorStyles.Right;

			//--------------------------------------
			//ファイル
			ToolStripMenuFile.Text = "ファイル";

			// Many Click handlers wired in this menu section are reused by the toolbar buttons
			// further down, for example StripMenuLoad_Click also serves tsbtnLoad, so changing one
			// of these handlers changes both the menu item and its button.
			StripMenuLoad.Text = "開く";
			StripMenuLoad.Click += new System.EventHandler(StripMenuLoad_Click);

			StripMenuSave.Text = "上書き保存";
			StripMenuSave.Click += new System.EventHandler(StripMenuSave_Click);

			StripMenuBackup.Text = "バックアップ...";
			// The backup item is wired to StripMenuSaveAs_Click, the same handler used by the
			// hidden tsbtnSaveAs button.
			StripMenuBackup.Click += new System.EventHandler(StripMenuSaveAs_Click);

			StripMenuRestore.Text = "バックアップの復旧...";
			// StripMenuRestore_Click is also attached to tsbtnRestore, which is hidden below but
			// still wired.
			StripMenuRestore.Click += new System.EventHandler(StripMenuRestore_Click);

			//----------
			//パラメーターファイル編集
			//----------
			StripMenuParamFile.Text = "パラメーターファイル設定...";
			StripMenuParamFile.Click += new System.EventHandler(StripMenuParamFile_Click);

			//----------
			//終了
			//----------
			StripMenuExit.Text = "終了";
			// StripMenuExit_Click also serves the tsbtnExit toolbar button, which is hidden below
			// but still wired.
			StripMenuExit.Click += new System.EventHandler(StripMenuExit_Click);


			//--------------------------------------
			//ユーザー管理
			//NSDNセキュリティ：セキュリティ設定
			ToolStripMenuSecurity.Text = "セキュリティ設定";

			//----------
			//ユーザー作成
			//----------
			StripMenuCreateUser.Text = "新しいユーザー...";
			// Each creation handler from here through the table filter item is shared with a
			// toolbar button of the same caption: tsbtnCreateUser, tsbtnCreateGroup,
			// tsbtnCreateFuncButton, tsbtnCreateFilter and tsbtnCreateAutoFilter.
			StripMenuCreateUser.Click += new System.EventHandler(StripMenuCreateUser_Click);

			//----------
			//グループ作成
			//----------
			StripMenuCreateGroup.Text = "新しいグループ...";
			StripMenuCreateGroup.Click += new System.EventHandler(StripMenuCreateGroup_Click);

			//----------
			//機能ボタン作成
			//----------
			StripMenuCreateFuncButton.Text = "新しい機能ボタン...";
			StripMenuCreateFuncButton.Click += new System.EventHandler(StripMenuCreateFuncButton_Click);

			//----------
			//フィルター作成
			//----------
			StripMenuCreateFilter.Text = "新しいデータフィルター...";
			StripMenuCreateFilter.Click += new System.EventHandler(StripMenuCreateFilter_Click);

			StripMenuCreateAutoFilter.Text = "新しいテーブルフィルター...";
			StripMenuCreateAutoFilter.Click += new System.EventHandler(StripMenuCreateAutoFilter_Click);

			//----------
			//一括メンテナンス
			//----------
			StripMenuSecurityMaintenance.Text = "一括メンテナンス";

			//ユーザーのインポート
			StripMenuImportUser.Text = "ユーザー情報のインポート...";
			// None of the six import and export items in this maintenance group has a toolbar
			// counterpart in this method, so their handlers are attached only here.
			StripMenuImportUser.Click += new System.EventHandler(this.ToolStripMenuItemImportUser_Click);

			//ユーザーのエクスポート
			StripMenuExportUser.Text = "ユーザー情報のエクスポート...";
			StripMenuExportUser.Click += new System.EventHandler(this.ToolStripMenuItemExportUser_Click);
			
			//グループのインポート
			StripMenuImportGroup.Text = "グループ情報のインポート...";
			StripMenuImportGroup.Click += new System.EventHandler(this.ToolStripMenuItemImportGroup_Click);

			//グループのエクスポート
			StripMenuExportGroup.Text = "グループ情報のエクスポート...";
			StripMenuExportGroup.Click += new System.EventHandler(this.ToolStripMenuItemExportGroup_Click);
			
			//グループメンバーのインポート
			StripMenuImportMember.Text = "グループメンバーのインポート...";
			StripMenuImportMember.Click += new EventHandler(this.SecurityMenuItemImportMember_Click);

			//グループメンバーのエクスポート
			StripMenuExportMember.Text = "グループメンバーのエクスポート...";
			StripMenuExportMember.Click += new EventHandler(this.SecurityMenuItemExportMember_Click);

			//--------------------------------------
			//NSDNジョブ：ジョブ設定
			ToolStripMenuJob.Text = "ジョブ設定";

			//----------
			//操作系作成
			//----------
			StripMenuCreateFile.Text = "ファイル操作系作成";

			//ファイル操作の作成
			StripMenuCreateExtract.Text = "データ抽出設定...";
			// The eight file-operation items from here through the ETL item are later cloned, in
			// this order, into the tsddbtnCreateFile drop-down, so their captions and handlers
			// have to be set before that point.
			StripMenuCreateExtract.Click += new System.EventHandler(StripMenuCreateExtract_Click);

			StripMenuCreateCleansing.Text = "データ加工設定...";
			StripMenuCreateCleansing.Click += new System.EventHandler(StripMenuCreateCleansing_Click);

			StripMenuCreateSummary.Text = "ファイル加工設定...";
			StripMenuCreateSummary.Click += new System.EventHandler(StripMenuCreateSummary_Click);

			StripMenuCreateDataMatching.Text = "データ結合設定...";
			StripMenuCreateDataMatching.Click += new System.EventHandler(StripMenuCreateDataMatching_Click);

			StripMenuCreateFileAppend.Text = "ファイル統合設定...";
			StripMenuCreateFileAppend.Click += new System.EventHandler(this.StripMenuCreateFileAppend_Click);
			
			//データ連結
			StripMenuCreateAppend.Text = "データ連結設定...";
			StripMenuCreateAppend.Click += new System.EventHandler(this.StripMenuCreateAppend_Click);

			//----
			//外部アプリケーション
			StripMenuCreateExApp.Text = "外部アプリケーション設定...";
			StripMenuCreateExApp.Click += new System.EventHandler(StripMenuCreateExApp_Click);
			//ETL
			StripMenuCreateETL.Text = "ETL機能...";
			StripMenuCreateETL.Click += new System.EventHandler(this.StripMenuCreateETL_Click);
			
			//----------
			//帳票系作成
			//----------
			StripMenuExportData.Text = "データ出力系作成";

			//----
			//原本ファイル出力
			StripMenuCreateDataNature.Text = "オリジナルファイル出力設定...";
			// These six output items, from the original-file output through the Web report, are
			// later cloned in this order into the tsddbtnExportData drop-down.
			StripMenuCreateDataNature.Click += new System.EventHandler(StripMenuCreateDataNature_Click);

			//----
			//Excelファイル
			StripMenuCreateExcel.Text = "Excelファイル出力設定...";
			StripMenuCreateExcel.Click += new System.EventHandler(StripMenuCreateExcel_Click);

			//----
			//CSVファイル
			StripMenuCreateCsv.Text = "CSVファイル出力設定...";
			StripMenuCreateCsv.Click += new System.EventHandler(StripMenuCreateCsv_Click);

			//----
			//PDFファイル
			StripMenuCreatePdf.Text = "PDFファイル出力設定...";
			StripMenuCreatePdf.Click += new System.EventHandler(StripMenuCreatePdf_Click);

			//----
			//HTMLファイル
			StripMenuCreateHtml.Text = "HTMLファイル出力設定...";
			StripMenuCreateHtml.Click += new System.EventHandler(StripMenuCreateHtml_Click);

			//----
			//Webレポート
			StripMenuCreateWebReport.Text = "Webレポート設定...";
			StripMenuCreateWebReport.Click += new System.EventHandler(StripMenuCreateWebReport_Click);

			//----------
			//フォルダー作成
			//----------
			StripMenuCreateJobFolder.Text = "ジョブフォルダーの作成...";
			// StripMenuCreateFolder_Click is wired to four items: this job-folder item, the
			// schedule-folder item below, and the toolbar buttons tsbtnCreateFolder and
			// tsbtnCreateFolderScheduling. Any change to it affects job folders and schedule
			// folders alike.
			StripMenuCreateJobFolder.Click += new System.EventHandler(this.StripMenuCreateFolder_Click);


			//--------------------------------------
			//NSDNスケジュール：スケジュール運用設定
			ToolStripMenuScheduling.Text = "スケジュール運用設定";

			//----------
			//スケジュール作成
			//----------
			StripMenuCreateSchedule.Text = "スケジュール作成...";
			// StripMenuCreateSchedule_Click is shared with tsbtnCreateSchedule, and
			// StripMenuRun_Click below is shared with tsbtnRun.
			StripMenuCreateSchedule.Click += new System.EventHandler(StripMenuCreateSchedule_Click);

			//----------
			//フォルダー作成
			//----------
			StripMenuCreateScheduleFolder.Text = "スケジュールフォルダーの作成...";
			StripMenuCreateScheduleFolder.Click += new System.EventHandler(StripMenuCreateFolder_Click);


			//--------------------------------------
			//NSDN実行：実行
			ToolStripMenuExecute.Text = "実行";

			//----------
			//ジョブ実行
			StripMenuRun.Text = "実行...";
			StripMenuRun.Click += new System.EventHandler(StripMenuRun_Click);


			//--------------------------------------
			//NSDN編集：編集
			ToolStripMenuEdit.Text = "編集";

			//----------
			//切り取り
			//----------
			StripMenuCut.Text = "切り取り";
			// The edit items Cut, Copy, Paste, Delete, rename, Find and Property each share their
			// handler with a toolbar button. The Delete and rename buttons are hidden below but
			// still wired.
			StripMenuCut.Click += new System.EventHandler(StripMenuCut_Click);

			//----------
			//コピー
			//----------
			StripMenuCopy.Text = "コピー";
			StripMenuCopy.Click += new System.EventHandler(StripMenuCopy_Click);

			//----------
			//貼り付け
			//----------
			StripMenuPaste.Text = "貼り付け";
			StripMenuPaste.Click += new System.EventHandler(StripMenuPaste_Click);

			//----------
			//削除
			//----------
			StripMenuDelete.Text = "削除";
			StripMenuDelete.Click += new System.EventHandler(StripMenuDelete_Click);
			
			//----------
			//名前の変更
			//----------
			StripMenuEditName.Text = "名前の変更...";
			StripMenuEditName.Click += new System.EventHandler(StripMenuEditName_Click);

			//----------
			//検索
			//----------
			StripMenuFind.Text = "検索...";
			StripMenuFind.Click += new System.EventHandler(StripMenuItemFind_Click);


			//----------
			//プロパティ
			StripMenuProperty.Text = "プロパティ...";
			StripMenuProperty.Click += new System.EventHandler(StripMenuProperty_Click);


			//--------------------------------------
			//NSDN表示：表示
			ToolStripMenuDisplay.Text = "表示";

			//----------
			//最新の情報に更新
			//----------
			StripMenuItemDispRefresh.Text = "最新の情報に更新";
			StripMenuItemDispRefresh.Click += new System.EventHandler(StripMenuItemDispRefresh_Click);

			//--------------------------------------
			//NSDNツール：ツール
			ToolStripMenuTool.Text = "ツール";
			// Besides its caption, the Tool menu gets a DropDownOpened handler, which runs each
			// time the menu opens rather than on a click.
			ToolStripMenuTool.DropDownOpened += new EventHandler(this.ToolStripMenuTool_DropDownOpened);


			//----------
			//ODBC設定
			//----------
			StripMenuODBC.Text = "ODBC設定...";
			// The ODBC and data source alias handlers are also attached to tsbtnODBC and
			// tsbtnDataSource, both hidden below but wired.
			StripMenuODBC.Click += new System.EventHandler(StripMenuODBC_Click);

			//----------
			//データソース別名設定
			//----------
			stripMenuExtractMngr.Text = "データソースの管理";

			StripMenuDataSource.Text = "別名設定...";
			StripMenuDataSource.Click += new System.EventHandler(StripMenuDataSource_Click);


			StripMenuETLMngr.Text = "ETLの管理";
			// The ETL submenu also reacts when it opens. Its child items below are wired first and
			// then cloned into the tsddbtnETLMngr drop-down.
			StripMenuETLMngr.DropDownOpened += new EventHandler(this.StripMenuETLMngr_DropDownOpened);

			//ETL機能の管理
			StripMenuETLJobMonitor.Text = "ジョブモニター...";
			StripMenuETLJobMonitor.Click += new System.EventHandler(this.StripMenuETLJobMonitor_Click);

			StripMenuETLDocGenerator.Text = "ドキュメントジェネレータ...";
			StripMenuETLDocGenerator.Click += new System.EventHandler(this.StripMenuETLDocGenerator_Click);

			StripMenuETLLogViewer.Text = "ETLログビューア...";
			StripMenuETLLogViewer.Click += new System.EventHandler(this.StripMenuETLLogViewer_Click);

			StripMenuETLSystemTool.Text = "システム設定ツール...";
			StripMenuETLSystemTool.Click += new System.EventHandler(this.StripMenuETLSystemTool_Click);

			StripMenuETLSystemLogViewer.Text = "運用管理ログビューア...";
			StripMenuETLSystemLogViewer.Click += new System.EventHandler(this.StripMenuETLSystemLogViewe_Click);

			StripMenuETLRepoC.Text = "リポジトリメンテナンスツール...";
			// The repository maintenance and job list items are hidden but still get their
			// handlers, so only Visible has to change to offer them. Their clones are still added
			// to the ETL toolbar drop-down further down.
			StripMenuETLRepoC.Visible = false;
			StripMenuETLRepoC.Click += new System.EventHandler(this.StripMenuETLRepoC_Click);

			StripMenuETLExecuteWtgjl.Text = "ジョブリスト作成...";
			StripMenuETLExecuteWtgjl.Visible = false;
			StripMenuETLExecuteWtgjl.Click += new System.EventHandler(this.StripMenuETLExecuteWtgjl_Click);

			StripMenuETLConvertRep.Text = "リポジトリのコンバート";
			// Visible is set to true explicitly here, unlike the two hidden items above it.
			StripMenuETLConvertRep.Visible = true;
			StripMenuETLConvertRep.Click += new System.EventHandler(this.StripMenuETLConvertRep_Click);

			// バージョン切り替えコードを追加
			StripMenuETLVersion.Text = "バージョン";
			//V3.1
			StripMenuETLVersion31.Text = "V3.1";
			StripMenuETLVersion31.Visible = true;
			// Both version items share StripMenuETLVersion_Click, so that handler receives either
			// the V3.1 or the V5.0 item as its sender.
			StripMenuETLVersion31.Click += new EventHandler(this.StripMenuETLVersion_Click);
			//V5.0
			StripMenuETLVersion50.Text = "V5.0";
			StripMenuETLVersion50.Visible = true;
			StripMenuETLVersion50.Click += new EventHandler(this.StripMenuETLVersion_Click);

			//--------------------------------------
			//NSDNツール：Webレポート
			StripMenuWebReport.Text = "Webレポートの管理";

			//----------
			//Webレポート生成環境
			StripMenuExecuteWebReportEnvironment.Text = "ページ設計...";
			// This page-design item has no toolbar button in this method.
			StripMenuExecuteWebReportEnvironment.Click += new System.EventHandler(JobMenuItemJobMenuItemExecuteWebReportEnvironment_Click);

			//--------------------------------------
			//NSDNツール：ログビューアー
			StripMenuLogViewer.Text = "ログビューアー...";
			// StripMenuLogViewer_Click is shared with the visible tsbtnLogViewer button, and
			// StripMenuConvert_Click below is shared with the hidden tsbtnConvert.
			StripMenuLogViewer.Click += new System.EventHandler(StripMenuLogViewer_Click);


			//----------
			//コンバート
			StripMenuConvert.Text = "コンバート...";
			StripMenuConvert.Click += new System.EventHandler(StripMenuConvert_Click);


			//----------
			//接続状態
			StripMenuConnectUsersDialog.Text = "接続状況の確認...";
			// The connection status handler is also attached to tsbtnConnectUsersDialog, which is
			// hidden below.
			StripMenuConnectUsersDialog.Click += new System.EventHandler(this.StripMenuConnectUsersDialog_Click);


			//----------
			//登録情報出力
			StripMenuItemExportJobInfo.Text = "登録情報の出力...";
			// The job-info export item uses StripMenuItemExport_Click. That is a different handler
			// from StripMenuExport_Click, which is wired to the export item two entries below. The
			// hidden tsbtnExportJobInfo shares the former.
			StripMenuItemExportJobInfo.Click += new System.EventHandler(StripMenuItemExport_Click);

			//import
			StripMenuImport.Text = "インポート...";
			StripMenuImport.Click += new System.EventHandler(StripMenuImport_Click);

			//export
			StripMenuExport.Text = "エクスポート...";
			StripMenuExport.Click += new System.EventHandler(StripMenuExport_Click);

			//----------
			//システム環境設定
			StripMenuItemSystem.Text = "環境設定...";
			// StripMenuItemSystem_Click also serves the hidden tsbtnSystem button.
			StripMenuItemSystem.Click += new System.EventHandler(StripMenuItemSystem_Click);


			//----------
			//ツールバー
			ToolStripMenuItemTool.Text = "ツールバー";
			StripMenuItemOption.Text = "オプション...";
			// The option handler is also attached to tsbtnOption, which is hidden further down.
			StripMenuItemOption.Click += new System.EventHandler(StripMenuItemOption_Click);


			//----------
			//ログ出力
			tsmiWriteLog.Visible = false;

			//--------------------------------------
			//NSDNヘルプ：ヘルプ
			ToolStripMenuHelp.Text = "ヘルプ";

			//----------
			//操作のカテゴリから検索
			StripMenuCategory.Visible = false;
			// The category search item is hidden in the menu yet is still wired and later cloned
			// into the help drop-down. The same holds for the hint search, keyword and hint items
			// below.
			StripMenuCategory.Text = "カテゴリから検索";
			StripMenuCategory.Click += new System.EventHandler(StripMenuCategory_Click);

			//----------
			//操作のヒントから検索
			StripMenuFindHint.Visible = false;
			StripMenuFindHint.Text = "検索";
			StripMenuFindHint.Click += new System.EventHandler(StripMenuFindHint_Click);



			//-- HELP
			StripMenuHelp.Text = "ヘルプ";

			//----------
			//ヘルプ
			StripMenuContents.Text = "目次";
			// Contents, the Web site entry and the other help items are cloned into the
			// tsddbtnHelp drop-down near the end of this method.
			StripMenuContents.Click += new System.EventHandler(StripMenuContents_Click);

			//----------
			//Webサイト
			StripMenuWebSite.Text = "Webサイト";

		    //----------
            //製品情報
			StripMenuDataNatureHomePage.Text = "製品情報...";
			StripMenuDataNatureHomePage.Click += new System.EventHandler(StripMenuDataNatureHomePage_Click);

		    //----------
            //マニュアル
			StripMenuDataNatureManualPage.Text = "マニュアル...";
			StripMenuDataNatureManualPage.Click += new System.EventHandler(StripMenuDataNatureManualPage_Click);

			//----------
			//利用ガイド
			StripMenuDataNatureExperiencePage.Text = "利用ガイド...";
			StripMenuDataNatureExperiencePage.Click += new System.EventHandler(StripMenuDataNatureExperiencePage_Click);

			//----------
            //ユーザー登録
			StripMenuDataNatureUserRegistrationPage.Text = "ユーザー登録...";
			StripMenuDataNatureUserRegistrationPage.Click += new System.EventHandler(StripMenuDataNatureUserRegistrationPage_Click);

			//----------
            //キーワード検索
			StripMenuKeyword.Visible = false;
			StripMenuKeyword.Text = "キーワード";
			StripMenuKeyword.Click += new System.EventHandler(StripMenuKeyword_Click);

			
			//----------
			//ETL機能のヘルプ
			StripMenuItemETLHelp.Text = "ETL機能のヘルプ";
			// The ETL help clone is placed between two separators in the help drop-down.
			StripMenuItemETLHelp.Click += new System.EventHandler(this.StripMenuETLHelp_Click);

			//操作のヒント
			StripMenuItemHint.Visible = false;
			StripMenuItemHint.Text = "操作のヒント";
			StripMenuItemHint.Click += new System.EventHandler(this.StripMenuItemHint_Click);

			//----------
			//サポート情報
			StripMenuSupport.Text = "サポート情報...";
			StripMenuSupport.Click += new System.EventHandler(StripMenuSupport_Click);

			//----------
			//バージョン情報
			StripMenuVersion.Text = "バージョン情報...";
			// The clones of the support and version items in the help drop-down get images of
			// their own below.
			StripMenuVersion.Click += new System.EventHandler(StripMenuItemVersion_Click);


			//=============================================
			//ストリップメニュー
			//---------------------------------------------
			//toolStrip
			toolStripContainer.TopToolStripPanel.ContextMenuStrip = ContextMenuFuncButton;

			// This is a chained assignment: ToolStripGripStyle.Hidden is assigned from right to
			// left to all ten toolbars, so none of them shows a grip handle for dragging.
			toolStripFile.GripStyle = toolStripSecurity.GripStyle = toolStripJob.GripStyle
				= toolStripScheduling.GripStyle = toolStripExecute.GripStyle = toolStripEdit.GripStyle
				= toolStripDisplay.GripStyle = toolStripTool.GripStyle = toolStripHelp.GripStyle = toolStripFind.GripStyle
				= ToolStripGripStyle.Hidden;

			// The ten toolbars are laid left to right on one row at y = 26, each starting at the
			// previous one's Right edge. For example, if toolStripFile is 120 pixels wide,
			// toolStripSecurity starts at x = 120. The order of these lines matters because each
			// line reads the Right of the strip placed just before it.
			toolStripFile.Location = new System.Drawing.Point(0, 26);
			toolStripSecurity.Location = new System.Drawing.Point(toolStripFile.Right, 26);
			toolStripJob.Location = new System.Drawing.Point(toolStripSecurity.Right, 26);
			toolStripScheduling.Location = new System.Drawing.Point(toolStripJob.Right, 26);
			toolStripExecute.Location = new System.Drawing.Point(toolStripScheduling.Right, 26);
			toolStripEdit.Location = new System.Drawing.Point(toolStripExecute.Right, 26);
			toolStripDisplay.Location = new System.Drawing.Point(toolStripEdit.Right, 26);
			toolStripTool.Location = new System.Drawing.Point(toolStripDisplay.Right, 26);
			toolStripHelp.Location = new System.Drawing.Point(toolStripTool.Right, 26);
			toolStripFind.Location = new System.Drawing.Point(toolStripHelp.Right, 26);


			//----------
			//開く
			tsbtnLoad.Text = "開く";
			tsbtnLoad.ToolTipText = "開く";
			// The toolbar buttons reuse the menu handlers, so the same action runs whether the
			// user clicks the menu item or the button.
			tsbtnLoad.Click += new System.EventHandler(StripMenuLoad_Click);

			//----------
			//上書き保存
			tsbtnSave.Text = "上書き保存";
			tsbtnSave.ToolTipText = "上書き保存";
			tsbtnSave.Click += new System.EventHandler(StripMenuSave_Click);

			//----------
			//名前を付けて保存
			tsbtnSaveAs.Visible = false;
			tsbtnSaveAs.Text = "バックアップ";
			tsbtnSaveAs.ToolTipText = "バックアップ";
			tsbtnSaveAs.Click += new System.EventHandler(StripMenuSaveAs_Click);

			//----------
			//復旧
			tsbtnRestore.Visible = false;
			tsbtnRestore.Text = "バックアップの復旧";
			tsbtnRestore.ToolTipText = "バックアップの復旧";
			tsbtnRestore.Click += new System.EventHandler(StripMenuRestore_Click);

			//----------
			//終了
			tsbtnExit.Visible = false;
			tsbtnExit.Text = "終了";
			tsbtnExit.ToolTipText = "終了";
			tsbtnExit.Click += new System.EventHandler(StripMenuExit_Click);


			//----------
			//ユーザー作成
			tsbtnCreateUser.Text = "新しいユーザー";
			tsbtnCreateUser.ToolTipText = "新しいユーザー";
			tsbtnCreateUser.Click += new System.EventHandler(StripMenuCreateUser_Click);

			//----------
			//グループ作成
			tsbtnCreateGroup.Text = "新しいグループ";
			tsbtnCreateGroup.ToolTipText = "新しいグループ";
			tsbtnCreateGroup.Click += new System.EventHandler(StripMenuCreateGroup_Click);

			//----------
			//機能ボタン作成
			tsbtnCreateFuncButton.Text = "新しい機能ボタン";
			tsbtnCreateFuncButton.ToolTipText = "新しい機能ボタン";
			tsbtnCreateFuncButton.Click += new System.EventHandler(StripMenuCreateFuncButton_Click);

			//----------
			//フィルター作成
			tsbtnCreateFilter.Text = "新しいデータフィルター";
			tsbtnCreateFilter.ToolTipText = "新しいデータフィルター";
			tsbtnCreateFilter.Click += new System.EventHandler(StripMenuCreateFilter_Click);


			tsbtnCreateAutoFilter.Text = "新しいテーブルフィルター";
			tsbtnCreateAutoFilter.ToolTipText = "新しいテーブルフィルター";
			tsbtnCreateAutoFilter.Click += new System.EventHandler(StripMenuCreateAutoFilter_Click);

			//----------
			//ファイル操作系作成
			tsddbtnCreateFile.Text = "ファイル操作系作成";
			tsddbtnCreateFile.ToolTipText = "ファイル操作系作成";
			// Clearing first means the drop-down holds only the clones added next, whatever was in
			// it before. Each clone is cast to CCustomToolStripMenuItem before it is added, so the
			// object Clone returns must be of that type or the cast throws InvalidCastException.
			tsddbtnCreateFile.DropDownItems.Clear();
			// The clones are taken after the original items' captions and Click wiring above, so
			// whatever Clone copies reflects that setup. This method attaches no handler to these
			// clones itself.
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateExtract.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateCleansing.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateSummary.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateDataMatching.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateFileAppend.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateAppend.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateExApp.Clone());
			tsddbtnCreateFile.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateETL.Clone());

			//----------
			//帳票系作成
			tsddbtnExportData.Text = "データ出力系作成";
			tsddbtnExportData.ToolTipText = "データ出力系作成";
			tsddbtnExportData.DropDownItems.Clear();
			tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateDataNature.Clone());
			tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateExcel.Clone());
			tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateCsv.Clone());
			tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreatePdf.Clone());
            tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateHtml.Clone());
			tsddbtnExportData.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCreateWebReport.Clone());

			//----------
			//ジョブフォルダーの作成
			tsbtnCreateFolder.Text = "ジョブフォルダーの作成";
			tsbtnCreateFolder.ToolTipText = "ジョブフォルダーの作成";
			tsbtnCreateFolder.Click += new System.EventHandler(StripMenuCreateFolder_Click);

			//スケジュール作成
			tsbtnCreateSchedule.Text = "スケジュール作成";
			tsbtnCreateSchedule.ToolTipText = "スケジュール作成";
			tsbtnCreateSchedule.Click += new System.EventHandler(StripMenuCreateSchedule_Click);

			//NSDNスケジュール：スケジュールフォルダーの作成
			tsbtnCreateFolderScheduling.Text = "スケジュールフォルダーの作成";
			tsbtnCreateFolderScheduling.ToolTipText = "スケジュールフォルダーの作成";
			tsbtnCreateFolderScheduling.Click += new System.EventHandler(StripMenuCreateFolder_Click);

			//NSDN実行：実行
			tsbtnRun.Text = "実行";
			tsbtnRun.ToolTipText = "実行";
			tsbtnRun.Click += new System.EventHandler(StripMenuRun_Click);


			//NSDN編集：切り取り
			tsbtnCut.Text = "切り取り";
			tsbtnCut.ToolTipText = "切り取り";
			tsbtnCut.Click += new System.EventHandler(StripMenuCut_Click);

			//NSDN編集：コピー
			tsbtnCopy.Text = "コピー";
			tsbtnCopy.ToolTipText = "コピー";
			tsbtnCopy.Click += new System.EventHandler(StripMenuCopy_Click);

			//NSDN編集：貼り付け
			tsbtnPaste.Text = "貼り付け";
			tsbtnPaste.ToolTipText = "貼り付け";
			tsbtnPaste.Click += new System.EventHandler(StripMenuPaste_Click);

			//----------
			//削除
			tsbtnDelete.Visible = false;
			tsbtnDelete.Text = "削除";
			tsbtnDelete.ToolTipText = "削除";
			tsbtnDelete.Click += new System.EventHandler(StripMenuDelete_Click);

			//----------
			//検索
			tsbtnFind.Text = "検索";
			tsbtnFind.ToolTipText = "検索";
			tsbtnFind.Click += new System.EventHandler(StripMenuItemFind_Click);


			//----------
			//名前の変更
			tsbtnEditName.Visible = false;
			tsbtnEditName.Text = "名前の変更";
			tsbtnEditName.ToolTipText = "名前の変更";
			tsbtnEditName.Click += new System.EventHandler(StripMenuEditName_Click);

			//----------
			//プロパティ
			tsbtnProperty.Text = "プロパティ";
			tsbtnProperty.ToolTipText = "プロパティ";
			tsbtnProperty.Click += new System.EventHandler(StripMenuProperty_Click);

			//----------
			//最新の情報に更新
			tsbtnReflesh.Text = "最新の情報に更新";
			tsbtnReflesh.ToolTipText = "最新の情報に更新";
			tsbtnReflesh.Click += new System.EventHandler(StripMenuItemDispRefresh_Click);


			//----------
			//ODBC設定
			tsbtnODBC.Visible = false;
			tsbtnODBC.Text = "ODBC設定";
			tsbtnODBC.ToolTipText = "ODBC設定";
			tsbtnODBC.Click += new System.EventHandler(StripMenuODBC_Click);

			//----------
			//データソース別名設定
			tsbtnDataSource.Visible = false;
			tsbtnDataSource.Text = "別名設定";
			tsbtnDataSource.ToolTipText = "別名設定";
			tsbtnDataSource.Click += new System.EventHandler(StripMenuDataSource_Click);


			// The ETL drop-down button is hidden, but its drop-down is still filled with clones of
			// the ETL items, in the same order as the menu.
			tsddbtnETLMngr.Visible = false;
			tsddbtnETLMngr.Text = "ETLの管理";
			tsddbtnETLMngr.ToolTipText = "ETLの管理";
			tsddbtnETLMngr.DropDownItems.Clear();

			//ETLの管理
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLJobMonitor.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLDocGenerator.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLLogViewer.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLSystemTool.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLSystemLogViewer.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLRepoC.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLExecuteWtgjl.Clone());
			tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLConvertRep.Clone());
			
			// The version submenu clone is added only when
			// m_SvrDataMngr.Waha.IsWahaVersionMenuVisible() returns true. m_SvrDataMngr and its
			// Waha must therefore be non-null before InitMenuItem runs, or this line throws
			// NullReferenceException.
			if (m_SvrDataMngr.Waha.IsWahaVersionMenuVisible())
			{
				tsddbtnETLMngr.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuETLVersion.Clone());
			}

			//--------
			//ログビューアー
			tsbtnLogViewer.Text = "ログビューアー";
			tsbtnLogViewer.ToolTipText = "ログビューアー";
			tsbtnLogViewer.Click += new System.EventHandler(StripMenuLogViewer_Click);



			//----------
			//コンバート
			tsbtnConvert.Visible = false;
			tsbtnConvert.Text = "コンバート";
			tsbtnConvert.ToolTipText = "コンバート";
			tsbtnConvert.Click += new System.EventHandler(StripMenuConvert_Click);

			//----------
			//接続状況
			tsbtnConnectUsersDialog.Visible = false;
			tsbtnConnectUsersDialog.Text = "接続状況の確認";
			tsbtnConnectUsersDialog.ToolTipText = "接続状況の確認";
			tsbtnConnectUsersDialog.Click += new System.EventHandler(this.StripMenuConnectUsersDialog_Click);

			//----------
			//登録情報出力
			tsbtnExportJobInfo.Visible = false;
			tsbtnExportJobInfo.Text = "登録情報の出力";
			tsbtnExportJobInfo.ToolTipText = "登録情報の出力";
			tsbtnExportJobInfo.Click += new System.EventHandler(StripMenuItemExport_Click);

			//import
			tsbtnImport.Text = "インポート";
			tsbtnImport.ToolTipText = "インポート";
			tsbtnImport.Click += new System.EventHandler(StripMenuImport_Click);

			//export
			tsbtnExport.Text = "エクスポート";
			tsbtnExport.ToolTipText = "エクスポート";
			tsbtnExport.Click += new System.EventHandler(StripMenuExport_Click);


			//----------
			//システム
			tsbtnSystem.Visible = false;
			tsbtnSystem.Text = "環境設定";
			tsbtnSystem.ToolTipText = "環境設定";
			tsbtnSystem.Click += new System.EventHandler(StripMenuItemSystem_Click);

			//----------
			//ツールボタンの表示切替
			ToolStripMenuItemTool.Visible = true;
			ToolStripMenuItemTool.Text = "ツールバー";
			ToolStripMenuItemTool.ToolTipText = "ツールバー";
			ToolStripMenuItemTool.DropDownItems.Clear();
			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemFile.Clone());
			// The clone is found again by its Name through the collection's string indexer, which
			// returns null when no item has that key, so this relies on Clone keeping the Name.
			// Removing ContextMenuFuncButton_Click does nothing if the clone does not carry it,
			// and ToolStripMenuItemTool_Click is attached on the next line. Every entry up to the
			// second separator follows this pattern.
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemFile.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemFile.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemSecurity.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemSecurity.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemSecurity.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemJob.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemJob.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemJob.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemScheduling.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemScheduling.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemScheduling.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemExecute.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemExecute.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemExecute.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemEdit.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemEdit.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemEdit.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemDisplay.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemDisplay.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemDisplay.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemTool.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemTool.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemTool.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemHelp.Clone());
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemHelp.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemHelp.Name].Click += ToolStripMenuItemTool_Click;

			// Separators split the entries into three groups: the per-toolbar entries, the two
			// check items and the reset item.
			ToolStripMenuItemTool.DropDownItems.Add(new ToolStripSeparator());

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemShowBtnName.Clone());
			((CCustomToolStripMenuItem)ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemShowBtnName.Name]).CheckOnClick = true;
			// CheckOnClick was set on the line above, so this entry toggles its own Checked state
			// when clicked. The fixed-toolbar entry below is set up the same way.
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemShowBtnName.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemShowBtnName.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemFixedToolBar.Clone());
			((CCustomToolStripMenuItem)ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemFixedToolBar.Name]).CheckOnClick = true;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemFixedToolBar.Name].Click -= ContextMenuFuncButton_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemFixedToolBar.Name].Click += ToolStripMenuItemTool_Click;

			ToolStripMenuItemTool.DropDownItems.Add(new ToolStripSeparator());

			ToolStripMenuItemTool.DropDownItems.Add((CCustomToolStripMenuItem)FuncButtonMenuItemSetDefaultToolBarInfo.Clone());
			// The same handler is removed and then added, so the clone ends up with
			// FuncButtonMenuItemSetDefaultToolBarInfo_Click attached once, whether or not Clone
			// carried a copy of it.
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemSetDefaultToolBarInfo.Name].Click -= FuncButtonMenuItemSetDefaultToolBarInfo_Click;
			ToolStripMenuItemTool.DropDownItems[FuncButtonMenuItemSetDefaultToolBarInfo.Name].Click += FuncButtonMenuItemSetDefaultToolBarInfo_Click;

			//----------
			//オプション
			tsbtnOption.Visible = false;
			tsbtnOption.Text = "オプション";
			tsbtnOption.ToolTipText = "オプション";
			tsbtnOption.Click += new System.EventHandler(this.StripMenuItemOption_Click);


			//----------
			//ヘルプ
			tsddbtnHelp.Text = "ヘルプ";
			tsddbtnHelp.ToolTipText = "ヘルプ";
			// The help drop-down is rebuilt from clones. The Help clone gets its own nested copies
			// of Contents and of the Web site entry.
			tsddbtnHelp.DropDownItems.Clear();
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuCategory.Clone());
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuFindHint.Clone());
			// インデックス
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuHelp.Clone());
			((CCustomToolStripMenuItem)tsddbtnHelp.DropDownItems[StripMenuHelp.Name]).DropDownItems.Add((CCustomToolStripMenuItem)StripMenuContents.Clone());
			
			// WEBページへ
			((CCustomToolStripMenuItem)tsddbtnHelp.DropDownItems[StripMenuHelp.Name]).DropDownItems.Add((CCustomToolStripMenuItem)StripMenuWebSite.Clone());
			// The Web site clone's children are filled one by one from the original
			// StripMenuWebSite's items, and each is cast to CCustomToolStripMenuItem. A separator
			// or any other item type in that collection would throw InvalidCastException here. The
			// cloned Help and Web site entries are looked up by Name on every pass, so both clones
			// must keep their originals' Names.
			foreach (CCustomToolStripMenuItem webSiteItem in StripMenuWebSite.DropDownItems)
			{
				((CCustomToolStripMenuItem)((CCustomToolStripMenuItem)tsddbtnHelp.DropDownItems[StripMenuHelp.Name]).DropDownItems[StripMenuWebSite.Name]).DropDownItems.Add((CCustomToolStripMenuItem)webSiteItem.Clone());
			}
		
			//キーワード
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuKeyword.Clone());
			//操作のヒント
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuItemHint.Clone());
			// The two separators set the ETL help clone apart from the hint items above and the
			// support items below.
			tsddbtnHelp.DropDownItems.Add(new ToolStripSeparator());
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuItemETLHelp.Clone());
			tsddbtnHelp.DropDownItems.Add(new ToolStripSeparator());
			//サポート情報...
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuSupport.Clone());
			// Count - 1 points to the clone just added, so the image goes on the toolbar copy
			// while the original StripMenuSupport is left unchanged. The version entry below is
			// handled the same way.
			tsddbtnHelp.DropDownItems[tsddbtnHelp.DropDownItems.Count -1].Image = global::DRAVAVEX.DorriNia.Properties.Resources.C80_16px;
			//バージョン情報...
			tsddbtnHelp.DropDownItems.Add((CCustomToolStripMenuItem)StripMenuVersion.Clone());
			tsddbtnHelp.DropDownItems[tsddbtnHelp.DropDownItems.Count - 1].Image = global::DRAVAVEX.DorriNia.Properties.Resources.C81_16px;


			//ツール文字を入力
			toolStripLabelFind.Text = "検索";

			//前を検索...
			toolStripBtnFindBefore.ToolTipText = "前を検索";
			// The previous and next buttons show only images with tooltips, and the search label
			// beside them carries the text.
			toolStripBtnFindBefore.Image = DRAVAVEX.DorriNia.Properties.Resources.img_arrow1;

			//次を検索...
			toolStripBtnFindNext.ToolTipText = "次を検索";
			toolStripBtnFindNext.Image = DRAVAVEX.DorriNia.Properties.Resources.img_arrow2;

			//検索オプション...
			toolStripBtnFindOption.Image = DRAVAVEX.DorriNia.Properties.Resources.img_search;
			// The "\r\n\r\n" sequence puts a blank line between the two parts of the tooltip.
			toolStripBtnFindOption.ToolTipText = "最初に条件に一致するものを検索" + "\r\n\r\n" + "▼で検索オプションを表示";

			//文字列を設定する文字列
			toolStripTextKeyword.Text = "検索文字列を入力";
			// The prompt text is drawn in light gray so it reads as a placeholder rather than a
			// typed keyword.
			toolStripTextKeyword.ForeColor = Color.LightGray;
			toolStripTextKeyword.Tag = true;	//初期設定済み
			// Mono: an auto-sized ToolStripTextBox leaves its text box 0 pixels wide (nothing to click or type in),
			// so the box keeps the designer's size.
			toolStripTextKeyword.AutoSize = false;
			// With AutoSize off, the box keeps the size set here, 150 by 25 pixels.
			toolStripTextKeyword.Size = new Size(150, 25);
		}

	}
}
