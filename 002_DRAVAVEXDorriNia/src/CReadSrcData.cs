// ***********************************************************************
//  ソース概要   : ソースデータファイルの読み込み
//  ファイル     : CReadSrcData.cs
// ***********************************************************************

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;

using System.Runtime.InteropServices;
using System.Threading;
using System.IO;

// dnaCommonから参照

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ソースデータファイルの読み込み
    /// </summary>
    public class CReadSrcData
    {
        static public ECheckFixFileFlg m_enCheckFixFileFlg;

        /// <summary>固定長ファイル情報の読み込み状態</summary>
        public enum ECheckFixFileFlg
        {
            /// <summary>読込み前</summary>
            CHECK_FIXFILE_NONE = 0,
            /// <summary>読込み後</summary>
            CHECK_FIXFILE_READ = 1,
        };

        /// <summary>実行結果状態定数</summary>
		public enum ERet
        {
            /// <summary>成功</summary>
            SUCCESS = 0,
            /// <summary>失敗</summary>
            ERROR = 1,
            /// <summary>キャンセル</summary>
            CANCEL = 2,
            /// <summary>ECOXファイル読み込み失敗</summary>
            ECOX_ERROR = 3,
            /// <summary>ECOX変数情報取得失敗</summary>
            ECOX_VARIABLE_ERROR = 4,
            /// <summary>ファイルが見つからない</summary>
            FILE_NOT_FOUNT = 5,
        };


        /// <summary>エラーメッセージ用（frm.Text）</summary>
        private const string FORM_NAME = "DataNature Smart";
        /// <summary>エラーメッセージ用（システム上の問題が検出されたため、BUIオブジェクト生成に失敗しました。）</summary>
        private const string MAINFORM_ERR_BUI_OBJECT = "システム上の問題が検出されたため、BUIオブジェクト生成に失敗しました。";
        /// <summary>エラーメッセージ用（システム上の問題が検出されたため、データ読み込みに失敗しました。）</summary>
        private const string STR_ERR_DEBUG_DATAREAD = "システム上の問題が検出されたため、データ読み込みに失敗しました。\n";

        /// <summary>
        /// BuildBtnInfoファンクタ
        /// </summary>
        private delegate bool delBuildBtnInfo(bool fValue);


        #region BuildBtnInfo
        /// <summary>
        /// BUIオブジェクトの生成を行う。
        /// </summary>
        /// <param name="fClose">メッセージ表示でOK以外ならメインフォームを閉じるか</param>

        public static bool BuildBtnInfo(Form frm, out bool fClose)
        {
            // The three locals start as null so that the SEHException handler can tell whether the
            // progress dialog was created before it tries to dispose it.
            delBuildBtnInfo dlgBuildBtnInfo = null;
            IAsyncResult iResult = null;
            CProgressDialog cProgressDlg = null;

            try
            {
                //木構造体サイズ、データ項目数チェック
                CImportHelper.EChkStructInfoError eError = CImportHelper.EChkStructInfoError.CHK_STRUCT_INF_ERR_SUCCESS;
                uint nConst = 0;
                // The structure size and data item count are checked before any UI appears. On
                // failure the enum value is turned into a message and the method returns false
                // with fClose false, so the main form stays open.
                eError = CImportHelper.CheckhStructureInfo(ref nConst);
                if (CImportHelper.EChkStructInfoError.CHK_STRUCT_INF_ERR_SUCCESS != eError)
                {
                    MessageBox.Show(CCommon.GetEnumMessage(eError, typeof(CImportHelper.EChkStructInfoError)), FORM_NAME);
                    fClose = false;
                    return false;
                }

                //プログレスバーダイアログオブジェクトの作成
                cProgressDlg = new CProgressDialog();
                // The cancel button is hidden, so in practice the polling loop below ends when the
                // background work completes.
                cProgressDlg.CancelButtonVisible = false;
                // The dialog is shown without blocking so this thread can keep polling progress
                // and pumping messages while the build runs.
                cProgressDlg.Show(frm, true);

                // 非同期メソッド定義
                dlgBuildBtnInfo = new delBuildBtnInfo(CImportHelper.BuildBtnInfo);

                // 非同期メソッド実行
                iResult = dlgBuildBtnInfo.BeginInvoke(true, null, null);

                // プログレス情報の更新
                uint nProgress = 0;
                string strSetName = "";
                
                while (true)
                {
                    // Each pass sleeps 100 ms and then calls Application.DoEvents, so the progress
                    // dialog keeps repainting and stays responsive while this UI thread waits.
                    Thread.Sleep(100);
                    Application.DoEvents();

                    nProgress = CImportHelper.GetProgressStatus();
                    // The raw status is cast to int and then divided by 10 with integer division.
                    // For example, a status of 735 is shown as 73 on the dialog.
                    cProgressDlg.ProgressValue = (int)nProgress / 10;

                    // The helper returns an ANSI string pointer that is marshalled into a managed
                    // string to label the step currently running.
                    strSetName = Marshal.PtrToStringAnsi(CImportHelper.GetNameOfPresentProc());
                    cProgressDlg.ProcessContents = strSetName;

                    // Completion is checked after the progress update, so the dialog gets one
                    // final update before the loop exits.
                    if (true == iResult.IsCompleted)
                    {
                        break;
                    }
                    if (true == cProgressDlg.IsCancel)
                    {
                        break;
                    }
                }

                // 非同期メソッドが終了するのを待ち、戻り値を取得する
                bool bRet = dlgBuildBtnInfo.EndInvoke(iResult);


                cProgressDlg.Dispose();

                // 取り込み失敗
                if (false == bRet)
                {
                    // Errors are reported by priority: a finish-structure error first, then a
                    // build error, and otherwise a generic message. In every case fClose is set to
                    // true.
                    CImportHelper.ECreateTmpFileErr eErrFinish = CImportHelper.ECreateTmpFileErr.CREATE_TMPFILE_ERR_DEFAULT;
                    CImportHelper.EMthRetOfBuildBtnInfo eErrBtn = CImportHelper.EMthRetOfBuildBtnInfo.MRBBI_ERR_NONE;
                    eErrFinish = CImportHelper.GetFinishStructureErr();
                    eErrBtn = CImportHelper.GetBuildBtnErr();
                    if (CImportHelper.ECreateTmpFileErr.CREATE_TMPFILE_ERR_NONE != eErrFinish)
                    {
                        SCMessageBoxWrapper.ShowMsgBoxError(STR_ERR_DEBUG_DATAREAD + eErrFinish.ToString());
                    }
                    else if (CImportHelper.EMthRetOfBuildBtnInfo.MRBBI_ERR_NONE != eErrBtn)
                    {
                        SCMessageBoxWrapper.ShowMsgBoxInformation(MAINFORM_ERR_BUI_OBJECT + eErrBtn.ToString(), FORM_NAME);
                    }
                    else
                    {
                        SCMessageBoxWrapper.ShowMsgBoxInformation(MAINFORM_ERR_BUI_OBJECT, FORM_NAME);
                    }
                    fClose = true;
                    return false;
                }
            }
            catch (SEHException ex)
            {
                // 不正な処理をキャッチして、エラーメッセージを表示する。    

                CCommon.GetLastExceptionMessage(ex);

                if (null != cProgressDlg)
                {
                    cProgressDlg.Dispose();
                }
                // Any SEHException from the native helper is logged, the progress dialog is
                // disposed if it exists, and the caller is told to close the main form.
                fClose = true;
                return false;
            }

            // This point is reached only when the structure check passed and the background build
            // returned true.
            fClose = false;
            return true;
        }

        #endregion


        #region ReadSourceFileType

        /// <summary>
        /// ソースデータファイルの種類を取得する
        /// </summary>
        /// <param name="nFilterIndex">選択しているファイル種類のインデックス(1開始)</param>
        /// <returns>ソースデータファイルの種類</returns>
        public static CImportHelper.ESourceFileType ReadSourceFileType(int nFilterIndex)
        {
            // The index is 1-based, matching the order of the file-open filter. Any value outside
            // 1–6 maps to SRCFILE_TYPE_DEFAULT.
            CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
            switch (nFilterIndex)
            {
                // DataNatureスマート
                case 1:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
                    break;

                // Commma Separated Values(*.csv)
                case 2:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                    break;

                // Text Data(*.txt)
                case 3:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                    break;

                // Fixed File(*.fil)
                case 4:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE;
                    break;

                // Excel Data File(*.xls)
                case 5:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                    break;

                // Access Data File(*.mdb)
                case 6:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                    break;

                default:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                    break;

            }
            return eSourceFileType;
		}

        /// <summary>
        /// ソースデータファイルの種類を取得する(データ追加読み込み時)
        /// </summary>
        /// <param name="nFilterIndex">選択しているファイル種類のインデックス(1開始)</param>
        /// <returns>ソースデータファイルの種類</returns>
        public static CImportHelper.ESourceFileType ReadSourceFileTypeForReadAddFile(int nFilterIndex)
        {
            // This is the add-data variant with no XDSF entry, so CSV is index 1 and MDB is index
            // 5. Index 6 and above, 0 and negatives all give SRCFILE_TYPE_DEFAULT.
            CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
            switch (nFilterIndex)
            {
                // CSV
                case 1:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                    break;

                // テキスト
                case 2:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                    break;

                // 固定長
                case 3:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE;
                    break;

                // Excel
                case 4:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                    break;

                // Access
                case 5:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                    break;

                default:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                    break;

            }
            return eSourceFileType;
        }

        /// <summary>
        /// ソースデータファイルの種類からファイル種類のインデックスを取得する
        /// </summary>
        /// <param name="eSourceFileType">ソースデータファイルの種類</param>
        /// <returns>ファイル種類のインデックス</returns>
        public static int ReadSourceFileType(CImportHelper.ESourceFileType eSourceFileType)
        {
            // This is the reverse of the int overload, but it returns a 0-based index. For
            // example, CSV gives 1 here while ReadSourceFileType(2) gives CSV. Unlisted types also
            // give 0, the same index as XDSF.
            int	nFilterIndex = 0;
            switch (eSourceFileType)
            {
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF:
                    nFilterIndex = 0;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV:
                    nFilterIndex = 1;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT:
                    nFilterIndex = 2;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE:
                    nFilterIndex = 3;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS:
                    nFilterIndex = 4;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB:
                    nFilterIndex = 5;
                    break;

                default:
                    nFilterIndex = 0;
                    break;

            }
            return nFilterIndex;
		}

        /// <summary>
        /// ソースデータファイルの種類からファイル種類のインデックスを取得する (データ追加読込み時)
        /// </summary>
        /// <param name="eSourceFileType">ソースデータファイルの種類</param>
        /// <returns>ファイル種類のインデックス</returns>
        public static int ReadSourceFileTypeForReadAddFile(CImportHelper.ESourceFileType eSourceFileType)
        {
            // This is the reverse of the add-data mapping and is also 0-based: CSV is 0 and MDB is
            // 4. ECOX gets 5 here even though the int overload has no case that yields ECOX.
            int nFilterIndex = 0;
            switch (eSourceFileType)
            {
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV:
                    nFilterIndex = 0;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT:
                    nFilterIndex = 1;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_FIXEDFILE:
                    nFilterIndex = 2;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS:
                    nFilterIndex = 3;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB:
                    nFilterIndex = 4;
                    break;
                case CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX:
                    nFilterIndex = 5;
                    break;

                default:
                    nFilterIndex = 0;
                    break;

            }
            return nFilterIndex;
		}

        /// <summary>
        /// ファイル名からソースデータファイルの種類を取得する
        /// </summary>
        /// <param name="FileName">ソースデータファイル名</param>
        /// <returns>ソースデータファイルの種類</returns>
        public static CImportHelper.ESourceFileType ReadSourceFileType(string FileName)
        {
            CImportHelper.ESourceFileType eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
            string strExtension = string.Empty;

            // A null name leaves the extension empty, which falls to SRCFILE_TYPE_DEFAULT. ToLower
            // makes the match case-insensitive, so "Data.XLSX" is treated as XLS.
            if (FileName != null)
            {
                strExtension = Path.GetExtension(FileName).ToLower();
            }

            switch (strExtension)
            {
                // The match is on the extension only. .xlsx is grouped with XLS and .accdb with
                // MDB. Any extension not listed here, including .fil, gives SRCFILE_TYPE_DEFAULT.
                case ".xdsf":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XDSF;
                    break;
                case ".csv":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
                    break;
                case ".txt":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_TABTXT;
                    break;
                case ".xls":
                case ".xlsx":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS;
                    break;
                case ".mdb":
                case ".accdb":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_MDB;
                    break;
                case ".ecox":
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_ECOX;
                    break;

                default:
                    eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                    break;

            }

            return eSourceFileType;
		}


        #endregion


        /// <summary>
        /// ソースデータファイルを読み込む
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <param name="cSourceDataFileInfo">ソースデータファイル情報</param>
        /// <param name="cRegistryParameterInf">処理の中で使用するレジストリパラメータ情報</param>
        /// <returns>実行結果状態定数</returns>
        public static ERet ReadTheSrcData(Form ownerForm, CSourceDataFileInfo cSourceDataFileInfo, CRegistryParameterInf cRegistryParameterInf, int nSchemaIndex, string strPassWord)
        {
            // ret starts as ERROR, so a fixed-length read cancelled in ReadFixFile returns ERROR
            // to the caller.
            ERet ret = ERet.ERROR;

            // パスワードの確認回数
            int nCheckCount = 0;

			CImportHelper.ESourceFileType	eSourceFileType = cSourceDataFileInfo.SourceFileType;
			CImportHelper.EReadCharSet eReadCharSet = cSourceDataFileInfo.eReadCharSet;
			// A UTF-8 CSV is registered as a plain CSV with the UTF-8 character set forced, so the
			// helper only ever sees the CSV type.
			if(eSourceFileType == CImportHelper.ESourceFileType.SRCFILE_TYPE_UTF8_CSV)
			{
				eReadCharSet = CImportHelper.EReadCharSet.ERDCHRSET_UTF8;
				eSourceFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_CSV;
			}

			CImportHelper.ESourceDataOpen eOpen = CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_DEFAULT;

            try
            {
                // ソースデータのパスとファイルタイプを登録
                CImportHelper.SetPathSourceDataFile(cSourceDataFileInfo.FilePath, eSourceFileType, eReadCharSet);

                // ソースデータの読み込みをチェックフラグ設定(0:読込み前,1:読込み後)
                m_enCheckFixFileFlg = ECheckFixFileFlg.CHECK_FIXFILE_NONE;

                // ソースデータの読み込み
                while (eOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_DBFILE_OK &&
                        eOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_FIXFILE_OK &&
                        eOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_TEXTFILE_OK &&
                        eOpen != CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_DSFFILE_OK)
                {
                    // ソース読み込みのプロローグ処理

                    eOpen = CImportHelper.PrologueReadTheSourceData(CCommon.IsX64Process());

                    // ファイル種類を一時的に補正
                    CImportHelper.ESourceFileType eFileType = CImportHelper.ESourceFileType.SRCFILE_TYPE_DEFAULT;
                    // The type the helper detects overrides the requested one, and it is also
                    // written back into the caller's cSourceDataFileInfo. The Excel check below
                    // therefore uses the detected type.
                    if (CImportHelper.GetSourceDataFileType(ref eFileType) == true)
                    {
						if (eSourceFileType != eFileType)
						{
							cSourceDataFileInfo.SourceFileType = eSourceFileType = eFileType;
						}
                    }

                    switch (eOpen)
                    {
                        case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_FIXFILE_OK:
                            // The loop ends after this break because eOpen equals FIXFILE_OK.
                            // Returning ret here means returning ERROR.
                            if (ReadFixFile(cRegistryParameterInf) == false)
                            {
                                return ret;
                            }
                            break;

                        case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_DBFILE_OK:
                            // A schema must be selected before the DB source counts as open. A
                            // CANCEL or ERROR from the schema step is passed straight back.
                            ret = ReadDBFile(cSourceDataFileInfo.AdoTarget, nSchemaIndex);
                            if (ret != ERet.SUCCESS)
                            {
                                return ret;
                            }
                            break;

                        case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_ERR_PASSWORD_WRONG:
                            // Excelは続行せず終了
                            if (eSourceFileType == CImportHelper.ESourceFileType.SRCFILE_TYPE_XLS || eSourceFileType == CImportHelper.ESourceFileType.SRCFILE_TYPE_XLSX)
                            {
                                SCMessageBoxWrapper.ShowMsgBoxWarning("パスワードで保護されているため読み取れませんでした。" + "\r\n" + "パスワードを解除して再度読み込んでください。", FORM_NAME);
                                return ERet.CANCEL;
                            }

                            // 再取込み時専用
                            // パスワード指定があれば設定
                            if (!string.IsNullOrEmpty(strPassWord))
                            {
                                // A supplied password gets exactly one try. If the prologue
                                // reports a wrong password again after nCheckCount was raised, the
                                // method returns ERROR without prompting.
                                if (nCheckCount > 0 || !CImportHelper.SetSourceDataPassword(strPassWord))
                                {
                                    return ERet.ERROR;
                                }
                                nCheckCount++;
                            }
                            else
                            {
                                if (nCheckCount > 0)
                                {
                                    SCMessageBoxWrapper.ShowMsgBoxError("パスワードが正しくありません。", FORM_NAME);
                                }
                                // Without a supplied password the user is prompted while
                                // nCheckCount is 0, 1 or 2, which means up to three prompts. The
                                // "incorrect" message appears before the second and third prompts.
                                // A fourth wrong result, or a cancelled prompt, returns CANCEL.
                                if (nCheckCount >= 3 ||
                                    InputPasswordDialog(ownerForm) == false)
                                {
                                    return ERet.CANCEL;
                                }
                                nCheckCount++;
                            }
                            // Breaking out of the switch reruns the prologue, which then sees the
                            // password just set.
                            break;

                        case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_TEXTFILE_OK:
                        case CImportHelper.ESourceDataOpen.SOURCEDATA_OPEN_DSFFILE_OK:
                            break;

                        default:
                            // Any other open state is turned into a message and ends the read with
                            // ERROR.
                            MessageBox.Show(SCExtendDataMngr.ToErrorMessageString(eOpen), FORM_NAME, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return ERet.ERROR;
                    }
                }
            }
            catch (SEHException ex)
            {
                // SEHExceptions from the native helper in any step are logged and reported as
                // ERROR.
                CCommon.GetLastExceptionMessage(ex);
                return ERet.ERROR;
            }

            ret = ERet.SUCCESS;
            return ret;
        }

        /// <summary>
        /// 固定長ファイル情報
        /// </summary>
        /// <param name="cRegistryParameterInf">レジストリパラメータ情報</param>
        /// <returns>true:成功 false:キャンセル</returns>
        private static bool ReadFixFile(CRegistryParameterInf cRegistryParameterInf)
        {
            uint nFixFileInfoCount = 0;

            // 固定長取り込み情報設定
            try
            {
                // If the count call throws, the count stays 0, so the definition dialog is shown
                // as if no fixed-length information existed.
                nFixFileInfoCount = CImportHelper.GetFixedFileInfoCount();
            }
            catch (SEHException ex)
            {
                CCommon.GetLastExceptionMessage(ex);
            }
            // The count is unsigned, so this is true only when it is zero. The dialog is needed
            // only when no fixed-length field information is loaded yet.
            if (nFixFileInfoCount <= 0)
            {
                bool bRet = ShowFixFileDialog(cRegistryParameterInf);
                if (bRet == true)
                {
                    // Marking the flag READ after a successful dialog tells later
                    // ShowFixFileDialog calls that the item definition is no longer pending.
                    m_enCheckFixFileFlg = ECheckFixFileFlg.CHECK_FIXFILE_READ;
                }
                return bRet;
            }

            return true;
        }

        /// <summary>
        /// DB情報
        /// </summary>
        /// <param name="AdoTargetName">開くスキーマ名</param>
        /// <param name="nSchemaIndex">スキーマのインデックス(-1:選択ダイアログを表示)</param>
        /// <returns>出力結果状態定数</returns>
        private static ERet ReadDBFile(string AdoTargetName, int nSchemaIndex)
        {
            // This buffer has a capacity of 1025 characters and is reused for every schema name
            // the helper fills in.
            StringBuilder sbName = new StringBuilder(1024 + 1);
            UInt32 nSchemaCount = 0;
            List<string> slSchemaList = new List<string>();
            int nSchemaIndexTmp = nSchemaIndex;

            try
            {
                nSchemaCount = CImportHelper.GetSchemaCount();
            }
            catch (SEHException ex)
            {
                CCommon.GetLastExceptionMessage(ex);
            }
            // The list is built in schema-number order so that a list position can be passed back
            // as the schema index. If GetSchemaInfo throws, the exception is logged and whatever
            // sbName holds is still added, which keeps positions aligned.
            for (UInt32 nSchema = 0; nSchema < nSchemaCount; nSchema++)
            {
                try
                {
                    if (CImportHelper.GetSchemaInfo(nSchema, sbName) == false)
                    {
                        return ERet.ERROR;
                    }
                }
                catch (SEHException ex)
                {
                    CCommon.GetLastExceptionMessage(ex);
                }
                slSchemaList.Add(sbName.ToString());
            }

            // AdoTargetを指定して開く場合
            if (false == string.IsNullOrEmpty(AdoTargetName))
            {
                // The target name and the schema names are both lower-cased, so the match ignores
                // case. The first schema that matches and is selected successfully wins.
                string strAdoTargetName = string.Format("{0}", AdoTargetName.ToLower());
                for (int i = 0; i < slSchemaList.Count; i++)
                {
                    if (strAdoTargetName == slSchemaList[i].ToLower())
                    {
                        try
                        {
                            if (CImportHelper.SetSelectSchemaIndex((UInt32)i) == false)
                            {
                                return ERet.ERROR;
                            }
                        }
                        catch (SEHException ex)
                        {
                            CCommon.GetLastExceptionMessage(ex);
                            // If selecting a matching schema throws, the loop moves on to later
                            // entries. If no entry works, control falls through to the index or
                            // dialog path.
                            continue;
                        }
                        return ERet.SUCCESS;
                    }
                }
            }
            // An index of -1 asks the user to pick a schema. Cancelling the dialog returns CANCEL;
            // otherwise the chosen index replaces -1.
            if (nSchemaIndexTmp == -1)
            {
                CSelectSchemaInfoDlg cSelectSchemaInfoDlg = new CSelectSchemaInfoDlg(slSchemaList);
                cSelectSchemaInfoDlg.ShowInTaskbar = false;
                cSelectSchemaInfoDlg.StartPosition = FormStartPosition.CenterScreen;
                cSelectSchemaInfoDlg.ShowDialog();
                if (cSelectSchemaInfoDlg.DialogResult == DialogResult.OK)
                {
                    nSchemaIndexTmp = cSelectSchemaInfoDlg.GetSelectSchemaIndex;
                }
                else
                {
                    return ERet.CANCEL;
                }
                cSelectSchemaInfoDlg.Dispose();
            }

            try
            {
                // The index is cast to UInt32 here. If this call throws, the exception is logged
                // and the method still returns SUCCESS.
                if (CImportHelper.SetSelectSchemaIndex((UInt32)nSchemaIndexTmp) == false)
                {
                    return ERet.ERROR;
                }
            }
            catch (SEHException ex)
            {
                CCommon.GetLastExceptionMessage(ex);
            }

            return ERet.SUCCESS;
		}

        /// <summary>
        /// パスワード入力ダイアログ
        /// </summary>
        /// <param name="ownerForm">親フォーム</param>
        /// <returns>true:成功 false:キャンセル</returns>
        private static bool InputPasswordDialog(Form ownerForm)
        {
            bool ret = false;
            using (CPasswordDlg cPasswordDlg = new CPasswordDlg())
            {
                cPasswordDlg.ShowInTaskbar = false;

                // 親画面をセットする。
                cPasswordDlg.Owner = ownerForm;

                // 開始位置を手動で決める
                cPasswordDlg.StartPosition = FormStartPosition.CenterScreen;
                // The dialog is centred on the owner only when the owner is visible. Otherwise it
                // is centred on the screen.
                if (ownerForm != null && ownerForm.Visible)
                {
                    cPasswordDlg.StartPosition = FormStartPosition.CenterParent;
                }

                // 存在確認
                while (true)
                {
                    cPasswordDlg.ShowDialog();
                    if (cPasswordDlg.DialogResult == DialogResult.OK)
                    {
                        if (cPasswordDlg.GetPasswordText != "")
                        {
                            try
                            {
                                if (CImportHelper.SetSourceDataPassword(cPasswordDlg.GetPasswordText) == true)
                                {
                                    // true is returned only after the helper has accepted the
                                    // text, so callers can rerun the prologue with the password in
                                    // place.
                                    ret = true;
                                    break;
                                }
                            }
                            catch (SEHException ex)
                            {
                                CCommon.GetLastExceptionMessage(ex);
                                continue;
                            }
                        }
                    }
                    if (cPasswordDlg.DialogResult == DialogResult.Cancel)
                    {
                        break;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// 固定長ファイル情報取込みダイアログの表示
        /// </summary>
        /// <returns>true:成功 false:キャンセル</returns>
        static public bool ShowFixFileDialog(CRegistryParameterInf cRegistryParameterInf)
        {
            bool ret = false;
            bool bExist = false;
            bool bFixFileItemExists = false;
            uint uiFixedFileInfoCount;

            // 項目定義ファイル等が読み込まれていなかったら、ReadSrcDataが飛ばないようにする。
            try
            {
                // If this call throws, bFixFileItemExists stays false, just as it does when
                // information is already loaded.
                uiFixedFileInfoCount = CImportHelper.GetFixedFileInfoCount();

                // The dialog is told that item definitions are still needed only when no
                // fixed-length read has finished since the last ReadTheSrcData and the helper
                // holds no field info.
                if ((int)m_enCheckFixFileFlg == (int)ECheckFixFileFlg.CHECK_FIXFILE_NONE && uiFixedFileInfoCount <= 0)
                {
                    bFixFileItemExists = true;
                }
                else
                {
                    bFixFileItemExists = false;
                }
            }
            catch (SEHException ex)
            {
                CCommon.GetLastExceptionMessage(ex);
            }

            // The initial result comes from the registry item-name lookup. Cancelling the dialog
            // then forces false, whatever that lookup returned.
            ret = cRegistryParameterInf.GetExistItemName(out bExist);

            CFixFileDlg cFixFileDlg = new CFixFileDlg(bFixFileItemExists, bExist);
            cFixFileDlg.StartPosition = FormStartPosition.CenterParent;
            cFixFileDlg.ShowInTaskbar = false;
            cFixFileDlg.ShowDialog();
            if (cFixFileDlg.DialogResult == DialogResult.Cancel)
            {
                ret = false;
            }
            cFixFileDlg.Dispose();
            return ret;
        }

    }
}
