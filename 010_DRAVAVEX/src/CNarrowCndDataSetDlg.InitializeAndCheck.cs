/*
 * Sets up the condition-value dialog and turns its inputs into native condition-value objects.
 * Initialize records the paths and the group and picks a free name for the input-history file.
 * BuildNarrowCndDataSetCtrls creates the per-condition controls from a template and its
 * supplement, and CreateNarrowCndDataObject gathers their values together with the record limit.
 * IsValidData and the check-count button each create such an object, use it, and free it in a
 * finally block. Input errors are reported with a one-based condition number.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class CNarrowCndDataSetDlg
	{
		/// <summary>
		/// strDispName: 表示名(一意な仮想パス)、strDataFilePath: 対象データファイルのパス、strTmpDirPath: 一時フォルダ(入力履歴ファイルの作成先)、ullGroupID: グループID
		/// </summary>
		private void Initialize(string strDispName, string strDataFilePath, string strTmpDirPath, ulong ullGroupID)
		{
			InitializeComponent();
			m_pstrDataFilePath = strDataFilePath;
			m_pstrDataFilePassword = null;
			m_ullGroupID = ullGroupID;
			// A null or empty folder falls back to the system temp path, which is where the
			// history and check files are created.
			m_pstrTmpDirPath = string.IsNullOrEmpty(strTmpDirPath) ? Path.GetTempPath() : strTmpDirPath;
			m_pstrNarrowCndTmpFilePath = null;
			m_pNarrowCndDataSetCtrl = null;
			Text = Path.GetFileName(strDispName ?? string.Empty);

			// 入力履歴ファイル: 一時フォルダに重ならない名前で作る
			m_pstrHistoryFilePath = null;
			// Tries names built from the process ID and a counter, such as
			// NarrowCndData_1234_0.xml and then NarrowCndData_1234_1.xml, and takes the first one
			// that does not exist. If every name up to TMPFILE_CREATE_RETRY_CNT exists, the path
			// stays null and IsValidData skips writing history.
			for (uint i = 0; i < TMPFILE_CREATE_RETRY_CNT && m_pstrHistoryFilePath == null; i++)
			{
				string strPath = Path.Combine(m_pstrTmpDirPath, string.Format("NarrowCndData_{0}_{1}.xml", System.Diagnostics.Process.GetCurrentProcess().Id, i));
				if (!File.Exists(strPath))
				{
					m_pstrHistoryFilePath = strPath;
				}
			}
		}

		/// <summary>
		/// 条件ごとの入力コントロールを作成し、コメントを表示します。
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool BuildNarrowCndDataSetCtrls(CNarrowCndTmp* pTmp, CNarrowCndSpp* pSpp)
		{
			m_pNarrowCndDataSetCtrl = new CNarrowCndDataSetCtrl(pTmp, pSpp);
			m_pNarrowCndDataSetCtrl.Parent = gbNarrowCndData;
			m_pNarrowCndDataSetCtrl.Dock = DockStyle.Fill;
			txtComment.Text = CNativeFilterExports.Tmp(pTmp).Comment;
			// Succeeds only when the number of controls created equals the count Module1.dff
			// returns for the same template.
			return m_pNarrowCndDataSetCtrl.GetNarrowCndDataSetCtrlCount() == Module1.dff(pTmp);
		}

		/// <summary>
		/// 入力内容から条件値オブジェクトを作成します。入力に誤りがあれば null(エラーの条件番号は unErrCndIndex)。
		/// </summary>
		private unsafe CNarrowCndData* CreateNarrowCndDataObject(ref uint unErrCndIndex, ref CNarrowCndDataSetCtrl_Base.EMthRetOfGetData enRet)
		{
			// The caller owns the native object this returns on success. On a validation error it
			// is finalized and freed here, and null is returned instead.
			CNarrowCndData* ptr = CNativeFilterExports.NarrowCndDataNew((CNarrowCndData*)AllocateNativeObject(40uL));
			uint unErrIndex = 0;
			// Without a control set no input is checked, and the object comes back holding only
			// the record-limit settings.
			enRet = (m_pNarrowCndDataSetCtrl != null)
				? m_pNarrowCndDataSetCtrl.GetData(ptr, &unErrIndex)
				: CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE;
			// The error index is zero-based, and callers add one when they show it.
			unErrCndIndex = unErrIndex;
			if (enRet != CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE)
			{
				FinalizeNarrowCndData(ptr);
				FreeNativeObject((void*)ptr, 40uL);
				return null;
			}
			CManagedNarrowCndData pData = CNativeFilterExports.Data(ptr);
			pData.RecLimit = chkRecLimit.Checked;
			// The record-limit count is copied from the numeric box whether or not the check box
			// is ticked.
			pData.RecLimitCnt = (uint)nudRecLimit.Value;
			return ptr;
		}

		/// <summary>
		/// Overload for callers that only need the object and discard the error index and the
		/// result code.
		/// </summary>
		private unsafe CNarrowCndData* CreateNarrowCndDataObject()
		{
			uint unErrIndex = 0;
			CNarrowCndDataSetCtrl_Base.EMthRetOfGetData enRet = CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE;
			return CreateNarrowCndDataObject(ref unErrIndex, ref enRet);
		}

		/// <summary>
		/// 入力内容を検査し、正しければ入力履歴ファイルへ書き込みます。誤りはメッセージで知らせます。
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		private unsafe bool IsValidData()
		{
			uint unErrIndex = 0;
			CNarrowCndDataSetCtrl_Base.EMthRetOfGetData enRet = CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE;
			CNarrowCndData* ptr = CreateNarrowCndDataObject(ref unErrIndex, ref enRet);
			if (ptr == null)
			{
				string strTitle = null;
				string strMsg = null;
				GetExecuteFilterErrorMessageString(ref strMsg, ref strTitle);
				// An error at the third condition shows the message text, then a line "3: "
				// followed by the result code's enum name.
				MessageBox.Show(this, string.Format("{0}\n{1}: {2}", strMsg, unErrIndex + 1, enRet), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}
			try
			{
				if (m_pstrHistoryFilePath != null)
				{
					// The path is passed to the native writer as an ANSI string, and that string
					// is freed even if the write throws.
					IntPtr intPtr = Marshal.StringToHGlobalAnsi(m_pstrHistoryFilePath);
					try
					{
						WriteNarrowCndDataFile(ptr, (sbyte*)(void*)intPtr);
					}
					finally
					{
						Marshal.FreeHGlobal(intPtr);
					}
				}
			}
			finally
			{
				// The object is freed whether or not the history write succeeded. True is returned
				// once the input has passed validation.
				FinalizeNarrowCndData(ptr);
				FreeNativeObject((void*)ptr, 40uL);
			}
			return true;
		}

		/// <summary>
		/// 該当件数を確認: 呼び出し元の件数取得処理(なければこの場で対象データファイルにフィルターを実施)の結果を表示します。
		/// </summary>
		private unsafe void btnCheckRec_Click(object sender, EventArgs e)
		{
			uint unErrIndex = 0;
			CNarrowCndDataSetCtrl_Base.EMthRetOfGetData enRet = CNarrowCndDataSetCtrl_Base.EMthRetOfGetData.MRGD_ERR_NONE;
			CNarrowCndData* ptr = CreateNarrowCndDataObject(ref unErrIndex, ref enRet);
			string strTitle = null;
			string strMsg = null;
			if (ptr == null)
			{
				GetExecuteFilterErrorMessageString(ref strMsg, ref strTitle);
				MessageBox.Show(this, string.Format("{0}\n{1}: {2}", strMsg, unErrIndex + 1, enRet), strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// There is one check file per process, and the finally block deletes it on every path,
			// including when it was never written.
			string strDataFile = Path.Combine(m_pstrTmpDirPath, string.Format("NarrowCndCheck_{0}.xml", System.Diagnostics.Process.GetCurrentProcess().Id));
			uint unHitRecCnt = 0;
			bool fRet;
			try
			{
				// The caller's object-based counter is preferred, then the file-based counter.
				// Otherwise a CManagedFilterMngr loads the template, loads the written data and
				// runs the filter here. Every stage must succeed before a count is shown.
				if (m_dpGetHitRecCountByObject != null)
				{
					fRet = m_dpGetHitRecCountByObject(m_pstrDataFilePath, m_pstrNarrowCndTmpFilePath, ptr, ref unHitRecCnt);
				}
				else
				{
					fRet = (WriteNarrowCndDataFile(strDataFile) == 0);
					if (fRet && m_dpGetHitRecCountByFile != null)
					{
						fRet = m_dpGetHitRecCountByFile(m_pstrDataFilePath, m_pstrDataFilePassword, m_ullGroupID, strDataFile, ref unHitRecCnt);
					}
					else if (fRet)
					{
						using (CManagedFilterMngr filterMngr = new CManagedFilterMngr())
						{
							fRet = filterMngr.BuildFilterTmp(m_pstrNarrowCndTmpFilePath) == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE
								&& filterMngr.BuildFilterData(strDataFile) == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE
								&& filterMngr.ExecFilter(m_pstrDataFilePath, m_pstrDataFilePassword, ref unHitRecCnt) == 0;
						}
					}
				}
			}
			finally
			{
				FinalizeNarrowCndData(ptr);
				FreeNativeObject((void*)ptr, 40uL);
				File.Delete(strDataFile);
			}
			if (fRet)
			{
				MessageBox.Show(this, string.Format("該当件数：{0} 件", unHitRecCnt), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				// Any failure, including failing to write the check file, shows the start-filter
				// error message instead of a count.
				GetStartFilterErrorMessageString(ref strMsg, ref strTitle);
				MessageBox.Show(this, strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
