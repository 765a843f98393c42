/*
 * Declares two contracts used across the program. ICReader is a disposable line reader: callers
 * pull text one line at a time, probe with Peek, ask for a progress figure and rewind with
 * MoveBegin. IActionFrm is the set of calls other modules make on the main form. Through it they
 * push status and data-structure counts into the form, open private or public source and theme
 * files through dialogs, record history and client logs, and toggle tool strip items named by a
 * string argument. The open-dialog methods share one pattern: a bool result, with the chosen file
 * handed back through out parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Management;
using System.DirectoryServices;
using System.Drawing.Printing;
using System.Web;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Extends IDisposable, so whoever creates a reader should dispose it when reading ends, for
    /// example in a using block.
    /// </summary>
    public interface ICReader : IDisposable
    {
        string ReadLine(); //1行読み取って返す
        /// <summary>
        /// Returns only a bool, not the upcoming line, so it works as a check before calling
        /// ReadLine.
        /// </summary>
        bool Peek(); //Enumeratorでないのは逆戻りさせたいので

        /// <summary>
        /// The interface fixes no scale for this int, so callers must take its range from the
        /// implementation in use.
        /// </summary>
        int GetRatioOfRead();
        /// <summary>
        /// Goes with the backward movement Peek allows: it lets the same reader be read again from
        /// the first line.
        /// </summary>
        void MoveBegin();
    }

    //HTML本文要素の出力インタフェース ICBodyElement: CDataHtmlTag.cs

    //フォームの入力インタフェース
    public interface IActionFrm
    {
        #region フォームへの出力
        /// <summary>
        /// Every member in this region pushes state into the form, and none returns a value.
        /// </summary>
        void ChangeStatusStrip(string strMessage);
        /// <summary>
        /// Both counts are unsigned, so a negative count cannot be passed.
        /// </summary>
        void ShowDataSuructureInfo(uint unBtnAtrCnt, uint unNumAtrCnt);
        void SetReadFilePattern(bool fExistThemeFile, bool fExistSourceFile); //ファイル指定時のフォーム状態
        #endregion


        #region Formの外部インタフェースのStartup.csとの調整用 順不同
        bool GetAllowOnMemModeFlg();
        string GetShowDataFilePath();
        string GetShowThemeFilePath();
        void NotifyCreateDataStruct();
        void DataStructVisibleChange(bool fVisible);
        /// <summary>
        /// Returns CReadSrcData.ERet rather than a bool, so callers get that type's result code for
        /// the open.
        /// </summary>
        CReadSrcData.ERet OpenSouceFile(CSourceDataFileInfo cSourceDataFileInfo);

        //PGReExeChk.csとの表示処理の同期用
        bool PrivateFileOpenShowDialog(out COpenFileInfo cOpenFileInfo, out CImportHelper.ESourceFileType eSourceFileType, string strDefaultFilePath);
        /// <summary>
        /// Only the private non-wizard variant above takes a default path. The wizard and public
        /// variants let the implementation choose where the dialog starts.
        /// </summary>
        bool PrivateFileOpenShowDialogForWiz(out COpenFileInfo cOpenFileInfo, out CImportHelper.ESourceFileType eSourceFileType);
        /// <summary>
        /// C# requires an implementation to assign both out parameters on every return path, even
        /// when it returns false.
        /// </summary>
        bool PublicFileOpenShowDialog(out COpenFileInfo cOpenFileInfo, out CImportHelper.ESourceFileType eSourceFileType);
        bool PublicFileOpenShowDialogForWiz(out COpenFileInfo cOpenFileInfo, out CImportHelper.ESourceFileType eSourceFileType);
        /// <summary>
        /// Cancellation comes back through the separate fCancel flag, apart from the bool result.
        /// </summary>
        bool GetPublicFile(string PublicVirtualPath, UInt64 ulGroupID, out COpenFileInfo cOpenFileInfo, out bool fCancel);
        /// <summary>
        /// Because the list is passed by ref, the implementation may add to it or replace it
        /// outright, and the caller sees either change.
        /// </summary>
        bool GetPublicFileList(CCommon.EPublicFileType enPubFileType, ref List<COpenFileInfo> lstPubFiles);

        //ダイアログの派生先と排他制御用
        bool IsExist(COpenFileInfo cOpenFileInfo, out bool fCancel);
        void SetReadDataFile(COpenFileInfo cOpenFileInfo);    //次回起動で読むファイル用
        void SetReadThemeFile(COpenFileInfo cOpenFileInfo);
        string GetDataFolder(); //MDIウィンドウからFileDialog初期Dir用
        /// <summary>
        /// Theme-file counterpart of GetDataFolder.
        /// </summary>
        string GetThemeFolder();
        //データ構造の更新通知
        CImportHelper.ECreateTmpFileErr NotifyUpdateDataStruct();
        /// <summary>
        /// Unlike NotifyUpdateDataStruct above, this returns nothing, so the caller has no error
        /// code to check.
        /// </summary>
        void NotifyUpdateData();

        //リロード
        void ReCreateMainFormObject();

        //処理のキャンセル
        void DoCancel();
        /// <summary>
        /// Lets a caller test whether cancelling is available before it calls DoCancel.
        /// </summary>
        bool CanUseCancel();

        //集計パターンファイル開くダイアログ
        bool PrivateThemeFileOpenShowDialog(out COpenFileInfo cOpenFileInfo, string strDefaultFilePath);
        /// <summary>
        /// Like the public source-file dialog, this takes no default path, unlike its private
        /// counterpart.
        /// </summary>
        bool PublicThemeFileOpenShowDialog(out COpenFileInfo cOpenFileInfo);

        //共有ディレクトリの情報取得
        string GetPublicDirInfoFile(Boolean fRenewal);

        //テーマファイルチェック、開く
        bool OpenThemeFile(string strThemeFilePath);

        //集計画面開始
        void StartAnalysisForm();

        //集計画面の表示initial時の初期化
        bool GetDefaultShowForm();

        //CDataStructurform終了処理
        void DataStructFinish();

        //ファイル履歴作成
        void CreateFileHistory(COpenFileInfo cSourceFile, COpenFileInfo cThemeFile);
        /// <summary>
        /// Parameterless overload; the one above is given the source and theme files explicitly.
        /// </summary>
        void CreateFileHistory();

        //クライアントログの出力
        void OutPutClientLog(COpenFileInfo cOpenFileInfo, CClientLogInfo cClientLogInfo, bool fIsOutputLog);
        /// <summary>
        /// These overloads drop fIsOutputLog and then the COpenFileInfo. The interface does not say
        /// what an implementation uses in their place.
        /// </summary>
        void OutPutClientLog(COpenFileInfo cOpenFileInfo, CClientLogInfo cClientLogInfo);
        void OutPutClientLog(CClientLogInfo cClientLogInfo);

        //最新読込ファイル管理用フィールドへの設定
        void SetOpenFileInfo(COpenFileInfo cOpenFileInfo);

        //フォーム閉じる
        void FormClose();

        //ボタン登録用クラスのメンバー初期化
        void DestoryBtnClassMember();

        //共有フォルダ情報を表示するか
        bool GetPublicFolderVisible();

        //共有フォルダ情報を使用可能にするか
        bool GetPublicFolderEnable();

        //変換指示から読取ファイルの形式をセットする。
        void SetFileSaveExceType(CImportHelper.ESourceFileType enSourceFileType);

        //指定したツールストリップを、チェックを入れる
        void CheckToolStrip(string strValue, bool fValue);

        //指定したツールストリックを使用可能にするかどうか
        void EnableToolStrip(string strValue, bool fValue);

        //指定したツールストリップに対して文字列を設定する
        void SetTextToolStrip(string strValue, string strText);

        //アップロードとパラメータ取込のメニューの状態テーマの状態から設定
        void RestoreUploadAndParamMenuItemStatus();

        //サイレント実行用(ビューワで実行したときに、現在読んでいる文字コードを渡す。)
        void SetReadCharSet(CImportHelper.EReadCharSet eCharSet);

        //文字コードを取り出す。
        CImportHelper.EReadCharSet GetReadCharSet();

        //ズームバーの表示切替
        void ChangeZoomBarVisible();

        //検索機能の表示切替
        void ChangeSearchVisible();

        //プライベートフォルダの登録情報を取得する。
        void GetPrivateFolderRegisterInfo(out string PrivateFolder);

        //テーマファイルプロパティダイアログ表示
        bool ShowThemePropertyDialog(int nFirstDisp);

        //呼出元を確かめて、メニュー項目のチェックの切り替え行う。
        void NotifyCheckReadSourceData();

        //silent実行時の追加読込
        void ExecuteAppendFile(CImportHelper.ESourceFileType eSourceFileType, COpenFileInfo cOpenFileInfo, bool fSilent, uint nStartRow);

        //集計ボタンの階層位置情報を書く
        void SetBtnHierMsg(string strHierMsg);

        //プログラム連動のプロパティ情報を取得する。
        void GetProgramRegisterInfo(out int nProgramRegNum, ref List<string> strProgramRegNameList, ref List<string> strProgramRegExeList, ref List<string> strProgramRegCommandList);

        //オプションダイアログ表示
        bool ShowOptionDialog(bool fValue);

        //連動モード変更の確認
        bool NotifyCheckChangeRelationMode();

        //集計画面のステータスバーラベル出力
        void NotifyShowStatusBarLabel_SumFrm(int nTsLblIndex, string strText);

        //建設業集計表固定帳票機能から呼び出す 固定帳票の一覧を閉じる
        void CloseFixFormList();

        //建設業集計表固定帳票機能から呼び出す 固定帳票の一覧を開く
        void OpenFixFormList();

        //建設業集計表固定帳票機能から呼び出す 固定帳票の一覧を、ひな形の幅に設定する
        void SetFixFormListWidthInTemplate();

        //集計を行ったかどうか
        void NotifyBuildBtnInfo(bool fResultBuild);

        //差分確認メッセージ変更
        void SetShowChangeToolTipText(bool fValue);

        //集計終了メッセージ出力機能
        void SetShowChangeEndMessage(bool fValue);

        //履歴ファイル削除
        void HistoryFileDelete(bool fValue);
        #endregion
    }
}
