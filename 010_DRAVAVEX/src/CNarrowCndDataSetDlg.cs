/*
 * Dialog for editing a set of filter conditions. It loads a template file and a settings file into
 * native objects, builds the condition controls from them, and later writes the edited conditions
 * back to a file through a native writer. The native objects are allocated as raw blocks,
 * constructed in place, then cleared and freed in finally blocks, with each size matched between
 * allocation and release. Closing with OK is refused until the data validates. Record-limit
 * controls and static helpers that read message text from native storage complete the dialog.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class CNarrowCndDataSetDlg : Form
	{
		/// <summary>
		/// Callback type for counting matching records when the conditions are given as a condition
		/// file path; the count comes back through unHitRecCnt.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public delegate bool GetHitRecCountByFile(string strDataFilePath, string strDataFilePassword, ulong ullGroupID, string strNarrowCndDataFilePath, ref uint unHitRecCnt);

		/// <summary>
		/// Callback type for counting matching records when the conditions are passed as a native
		/// condition object instead of a file.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe delegate bool GetHitRecCountByObject(string strDataFilePath, string strNarrowCndTmpFilePath, CNarrowCndData* pData, ref uint unHitRecCnt);

		private Label lblComment;

		private CCustomTextBox txtComment;

		private GroupBox gbNarrowCndData;

		private Button btnOK;

		private Button btnCancel;

		private Button btnClear;

		private CheckBox chkRecLimit;

		private NumericUpDown nudRecLimit;

		private Label lblRecLimit;

		private Button btnCheckRec;

		private static uint TMPFILE_CREATE_RETRY_CNT = 256u;

		private System.ComponentModel.Container components;

		private string m_pstrDataFilePath;

		private string m_pstrDataFilePassword;

		private ulong m_ullGroupID;

		private string m_pstrNarrowCndTmpFilePath;

		private string m_pstrHistoryFilePath;

		private string m_pstrTmpDirPath;

		/// <summary>
		/// Holds the condition controls built by BuildNarrowCndDataSetCtrls; it is disposed and
		/// nulled before each rebuild and on cleanup.
		/// </summary>
		private CNarrowCndDataSetCtrl m_pNarrowCndDataSetCtrl;

		/// <summary>
		/// Assigned only through the write-only GetHitRecCountByFileHandler property.
		/// </summary>
		private GetHitRecCountByFile m_dpGetHitRecCountByFile;

		private GetHitRecCountByObject m_dpGetHitRecCountByObject;

		public string HistoryFilePath
		{
			get
			{
				return m_pstrHistoryFilePath;
			}
		}

		public GetHitRecCountByFile GetHitRecCountByFileHandler
		{
			set
			{
				m_dpGetHitRecCountByFile = value;
			}
		}

		public GetHitRecCountByObject GetHitRecCountByObjectHandler
		{
			set
			{
				m_dpGetHitRecCountByObject = value;
			}
		}

		/// <summary>
		/// The OK and Cancel buttons carry DialogResult values, so clicking either closes the modal
		/// dialog and FormClosing sees that result. nudRecLimit starts disabled with range 1 to
		/// 10000 and value 1, and chkRecLimit_Click enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblComment = new System.Windows.Forms.Label();
			this.gbNarrowCndData = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.chkRecLimit = new System.Windows.Forms.CheckBox();
			this.nudRecLimit = new System.Windows.Forms.NumericUpDown();
			this.lblRecLimit = new System.Windows.Forms.Label();
			this.btnCheckRec = new System.Windows.Forms.Button();
			this.txtComment = new CCustomTextBox();
			((System.ComponentModel.ISupportInitialize)(this.nudRecLimit)).BeginInit();
			this.SuspendLayout();
			this.lblComment.AutoSize = true;
			this.lblComment.Location = new System.Drawing.Point(12, 15);
			this.lblComment.Name = "lblComment";
			this.lblComment.Size = new System.Drawing.Size(52, 15);
			this.lblComment.TabIndex = 98;
			this.lblComment.Text = "コメント：";
			this.gbNarrowCndData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.gbNarrowCndData.Location = new System.Drawing.Point(12, 85);
			this.gbNarrowCndData.Name = "gbNarrowCndData";
			this.gbNarrowCndData.Size = new System.Drawing.Size(488, 249);
			this.gbNarrowCndData.TabIndex = 1;
			this.gbNarrowCndData.TabStop = false;
			this.gbNarrowCndData.Text = "フィルター条件の指定";
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(344, 373);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(425, 373);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClear.Location = new System.Drawing.Point(437, 340);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(63, 23);
			this.btnClear.TabIndex = 6;
			this.btnClear.Text = "クリア";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(btnClear_Click);
			this.chkRecLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.chkRecLimit.AutoSize = true;
			this.chkRecLimit.Location = new System.Drawing.Point(14, 344);
			this.chkRecLimit.Name = "chkRecLimit";
			this.chkRecLimit.Size = new System.Drawing.Size(144, 19);
			this.chkRecLimit.TabIndex = 2;
			this.chkRecLimit.Text = "件数を制限して実行する";
			this.chkRecLimit.UseVisualStyleBackColor = true;
			this.chkRecLimit.Click += new System.EventHandler(chkRecLimit_Click);
			this.nudRecLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nudRecLimit.Enabled = false;
			this.nudRecLimit.Location = new System.Drawing.Point(211, 344);
			this.nudRecLimit.Maximum = new decimal( new int[] { 10000, 0, 0, 0 });
			this.nudRecLimit.Minimum = new decimal( new int[] { 1, 0, 0, 0 });
			this.nudRecLimit.Name = "nudRecLimit";
			this.nudRecLimit.Size = new System.Drawing.Size(58, 23);
			this.nudRecLimit.TabIndex = 4;
			this.nudRecLimit.Value = new decimal( new int[] { 1, 0, 0, 0 });
			this.lblRecLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblRecLimit.AutoSize = true;
			this.lblRecLimit.Enabled = false;
			this.lblRecLimit.Location = new System.Drawing.Point(181, 348);
			this.lblRecLimit.Name = "lblRecLimit";
			this.lblRecLimit.Size = new System.Drawing.Size(111, 15);
			this.lblRecLimit.TabIndex = 3;
			this.lblRecLimit.Text = "最大 \u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000件";
			this.btnCheckRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCheckRec.Location = new System.Drawing.Point(14, 373);
			this.btnCheckRec.Name = "btnCheckRec";
			this.btnCheckRec.Size = new System.Drawing.Size(110, 23);
			this.btnCheckRec.TabIndex = 5;
			this.btnCheckRec.Text = "該当件数を確認";
			this.btnCheckRec.UseVisualStyleBackColor = true;
			this.btnCheckRec.Click += new System.EventHandler(btnCheckRec_Click);
			this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtComment.ImeMode = System.Windows.Forms.ImeMode.On;
			this.txtComment.IntegralByteLength = 256;
			this.txtComment.Location = new System.Drawing.Point(62, 12);
			this.txtComment.MaxLength = 500;
			this.txtComment.Multiline = true;
			this.txtComment.Name = "txtComment";
			this.txtComment.ReadOnly = true;
			this.txtComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComment.Size = new System.Drawing.Size(438, 67);
			this.txtComment.TabIndex = 99;
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.ClientSize = new System.Drawing.Size(512, 408);
			base.Controls.Add(this.btnCheckRec);
			base.Controls.Add(this.nudRecLimit);
			base.Controls.Add(this.lblRecLimit);
			base.Controls.Add(this.chkRecLimit);
			base.Controls.Add(this.btnClear);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.gbNarrowCndData);
			base.Controls.Add(this.txtComment);
			base.Controls.Add(this.lblComment);
			base.Font = new System.Drawing.Font("Meiryo UI", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
			base.HelpButton = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "CNarrowCndDataSetDlg";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CNarrowCndDataSetDlg";
			base.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(CNarrowCndDataSetDlg_HelpButtonClicked);
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CNarrowCndDataSetDlg_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.nudRecLimit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		// dneFilter.dll: the native half of this assembly (stand-in in stubs/dneFilterNative)
		private unsafe static void* AllocateNativeObject(ulong size) => CNativeFilterExports.AllocateNativeObject(size);

		/// <summary>
		/// Callers pass the same size that they used for the matching AllocateNativeObject call.
		/// </summary>
		private unsafe static void FreeNativeObject(void* p, ulong size) => CNativeFilterExports.FreeNativeObject(p, size);

		/// <summary>
		/// Constructs the object in place inside memory already obtained from AllocateNativeObject.
		/// </summary>
		private unsafe static CNarrowCndTmp* NarrowCndTmpNew_CNarrowCndDataSetDlg(CNarrowCndTmp* pTmp) => CNativeFilterExports.NarrowCndTmpNew(pTmp);

		private unsafe static CNarrowCndSpp* NarrowCndSppNew_CNarrowCndDataSetDlg(CNarrowCndSpp* pSpp) => CNativeFilterExports.NarrowCndSppNew(pSpp);

		/// <summary>
		/// A result of 0 is treated as success by BuildNarrowCndDataSetCtrls.
		/// </summary>
		private unsafe static uint ImportNarrowCndSpp(CNarrowCndSpp* pSpp, sbyte* pszFilePath) => CNativeFilterExports.ImportNarrowCndSpp(pSpp, pszFilePath);

		private unsafe static CImportHelper.EMthRetOfReadXML ImportNarrowCndTmp(CNarrowCndTmp* pTmp, sbyte* pszFilePath) => CNativeFilterExports.ImportNarrowCndTmp(pTmp, pszFilePath);

		private unsafe static void ClearNarrowCndTmpData(CNarrowCndTmp* pTmp) => CNativeFilterExports.ClearNarrowCndTmpData(pTmp);

		private unsafe static void ClearNarrowCndSppData(CNarrowCndSpp* pSpp) => CNativeFilterExports.ClearNarrowCndSppData(pSpp);

		private unsafe static uint WriteNarrowCndDataFile(CNarrowCndData* pData, sbyte* pszFilePath) => CNativeFilterExports.WriteNarrowCndDataFile(pData, pszFilePath);

		private unsafe static void FinalizeNarrowCndData(CNarrowCndData* pData) => CNativeFilterExports.FinalizeNarrowCndData(pData);

		/// <summary>
		/// When disposing, the cleanup runs inside try so that base.Dispose still runs if releasing
		/// the condition controls throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					CleanUpComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Nulls each field after disposing it, so a second call disposes nothing twice.
		/// </summary>
		private void CleanUpComponents()
		{
			if (components != null)
			{
				((IDisposable)components).Dispose();
				components = null;
			}
			CNarrowCndDataSetCtrl pNarrowCndDataSetCtrl = m_pNarrowCndDataSetCtrl;
			if (pNarrowCndDataSetCtrl != null)
			{
				((IDisposable)pNarrowCndDataSetCtrl).Dispose();
			}
			m_pNarrowCndDataSetCtrl = null;
		}

		/// <summary>
		/// Resolves a virtual path from the target file and group ID and uses it as the display
		/// name. This overload passes 0 as the group ID to Initialize, unlike the (path, tmpDir,
		/// groupID) overload.
		/// </summary>
		public CNarrowCndDataSetDlg(string strTargetDataFilePath, ulong ullGroupID, string strDataFilePath, string strTmpDirPath)
		{
			// If Initialize or the path lookup throws, flag stays false and the finally disposes
			// the partly built form before the exception propagates.
			bool flag = false;
			try
			{
				string strUniVirPath = string.Empty;
				CCommonFile.GetPublicFileUniVirPath(strTargetDataFilePath, ullGroupID, false, out strUniVirPath);
				Initialize(strUniVirPath, strDataFilePath, strTmpDirPath, 0uL);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		public CNarrowCndDataSetDlg(string strDispName, string strDataFilePath, string strTmpDirPath)
		{
			bool flag = false;
			try
			{
				Initialize(strDispName, strDataFilePath, strTmpDirPath, 0uL);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// One file serves both for the virtual path lookup and as the data file, and the group ID
		/// is passed to Initialize unchanged.
		/// </summary>
		public CNarrowCndDataSetDlg(string strDataFilePath, string strTmpDirPath, ulong ullGroupID)
		{
			bool flag = false;
			try
			{
				string strUniVirPath = string.Empty;
				CCommonFile.GetPublicFileUniVirPath(strDataFilePath, ullGroupID, false, out strUniVirPath);
				Initialize(strUniVirPath, strDataFilePath, strTmpDirPath, ullGroupID);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Here strDataFilePath serves as both the display name and the data file path.
		/// </summary>
		public CNarrowCndDataSetDlg(string strDataFilePath, string strTmpDirPath)
		{
			bool flag = false;
			try
			{
				Initialize(strDataFilePath, strDataFilePath, strTmpDirPath, 0uL);
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Returns true only when the template import gives MRRX_ERR_NONE, the settings import
		/// gives 0 and the inner build succeeds. The previous controls and template path are
		/// dropped first, so any failure leaves the dialog with no controls and a null template
		/// path. Both native objects are freed before return whatever the outcome.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool BuildNarrowCndDataSetCtrls(string strNarrowCndTmpFilePath, string strNarrowCndSppFilePath, ref CImportHelper.EMthRetOfReadXML enTmpRet, ref uint unSppRet)
		{
			bool result = false;
			IntPtr ptrTmpFilePath = IntPtr.Zero;
			IntPtr ptrSppFilePath = IntPtr.Zero;
			CNarrowCndTmp* pOwnedTmp = null;
			CNarrowCndSpp* pOwnedSpp = null;
			CNarrowCndDataSetCtrl pNarrowCndDataSetCtrl = m_pNarrowCndDataSetCtrl;
			if (pNarrowCndDataSetCtrl != null)
			{
				((IDisposable)pNarrowCndDataSetCtrl).Dispose();
			}
			m_pstrNarrowCndTmpFilePath = null;
			m_pNarrowCndDataSetCtrl = null;
			try
			{
				// Each native object is allocated raw and then constructed in place; if the
				// constructor throws, the finally frees the raw block, because pOwnedTmp is still null
				// and the outer finally would not release it.
				CNarrowCndTmp* pTmpMem = (CNarrowCndTmp*)AllocateNativeObject(88uL);
				CNarrowCndTmp* pTmp;
				bool tmpCreated = false;
				try
				{
					pTmp = (pTmpMem != null) ? NarrowCndTmpNew_CNarrowCndDataSetDlg(pTmpMem) : null;
					tmpCreated = true;
				}
				finally
				{
					if (!tmpCreated)
					{
						FreeNativeObject((void*)pTmpMem, 88uL);
					}
				}
				// Ownership passes to pOwnedTmp only after construction finishes, so from here the
				// outer finally clears and frees it.
				pOwnedTmp = pTmp;
				CNarrowCndSpp* pSppMem = (CNarrowCndSpp*)AllocateNativeObject(56uL);
				CNarrowCndSpp* pSpp;
				bool sppCreated = false;
				try
				{
					pSpp = (pSppMem != null) ? NarrowCndSppNew_CNarrowCndDataSetDlg(pSppMem) : null;
					sppCreated = true;
				}
				finally
				{
					if (!sppCreated)
					{
						FreeNativeObject((void*)pSppMem, 56uL);
					}
				}
				pOwnedSpp = pSpp;
				// Both paths are converted to ANSI for the native importers. If a conversion
				// throws, the zero pointer left in the other variable is harmless to FreeHGlobal.
				ptrTmpFilePath = Marshal.StringToHGlobalAnsi(strNarrowCndTmpFilePath);
				ptrSppFilePath = Marshal.StringToHGlobalAnsi(strNarrowCndSppFilePath);
				enTmpRet = ImportNarrowCndTmp(pTmp, (sbyte*)(void*)ptrTmpFilePath);
				if (enTmpRet == CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE)
				{
					// The settings file is imported only when the template imported with MRRX_ERR_NONE.
					// unSppRet receives the settings result; a nonzero value leaves the dialog without
					// controls and returns false.
					unSppRet = ImportNarrowCndSpp(pSpp, (sbyte*)(void*)ptrSppFilePath);
					if (unSppRet == 0)
					{
						// The template path is recorded only once both imports have succeeded.
						m_pstrNarrowCndTmpFilePath = strNarrowCndTmpFilePath;
						result = BuildNarrowCndDataSetCtrls(pTmp, pSpp);
					}
				}
			}
			finally
			{
				Marshal.FreeHGlobal(ptrTmpFilePath);
				Marshal.FreeHGlobal(ptrSppFilePath);
				// Each object's data is cleared before its block is freed with the same size it
				// was allocated with.
				if (pOwnedTmp != null)
				{
					ClearNarrowCndTmpData(pOwnedTmp);
					FreeNativeObject((void*)pOwnedTmp, 88uL);
				}
				if (pOwnedSpp != null)
				{
					ClearNarrowCndSppData(pOwnedSpp);
					FreeNativeObject((void*)pOwnedSpp, 56uL);
				}
			}
			// Keeps this form reachable until the native calls above have returned.
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Writes the current conditions to the file at strFilePath and returns the native result code.
		/// When the condition object cannot be created, 13 is returned without calling the native
		/// writer.
		/// </summary>
		public unsafe uint WriteNarrowCndDataFile(string strFilePath)
		{
			uint result = 0u;
			IntPtr intPtr = IntPtr.Zero;
			CNarrowCndData* ptr = null;
			try
			{
				intPtr = Marshal.StringToHGlobalAnsi(strFilePath);
				// The condition object is released with FinalizeNarrowCndData and then freed as a
				// 40-byte block, in that order.
				ptr = CreateNarrowCndDataObject();
				if (ptr != null)
				{
					result = WriteNarrowCndDataFile(ptr, (sbyte*)(void*)intPtr);
				}
				else
				{
					result = 13u;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(intPtr);
				if (ptr != null)
				{
					FinalizeNarrowCndData(ptr);
					FreeNativeObject((void*)ptr, 40uL);
				}
			}
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// After the user confirms with Yes, clears the conditions and returns the record limit to
		/// its off state: checkbox unchecked, controls disabled, value MIN_REC_LIMIT. Any other
		/// answer changes nothing.
		/// </summary>
		private unsafe void btnClear_Click(object sender, EventArgs e)
		{
			// The caption and message are read as ANSI strings from native message storage.
			IntPtr ptrCaption = new IntPtr((void*)CMessageInfo.WORK_PRIVATE_STRINGS_TO_FILTER);
			string strCaption = Marshal.PtrToStringAnsi(ptrCaption);
			IntPtr ptrMessage = new IntPtr((void*)CMessageInfo.QUES_INITIALIZE_NARROW_CND_LIST);
			if (MessageBox.Show(Marshal.PtrToStringAnsi(ptrMessage), strCaption, MessageBoxButtons.YesNo, MessageBoxIcon.None) != DialogResult.Yes)
			{
				return;
			}
			m_pNarrowCndDataSetCtrl.ClearData();
			chkRecLimit.Checked = false;
			lblRecLimit.Enabled = false;
			nudRecLimit.Enabled = false;
			nudRecLimit.Value = CCommonData.MIN_REC_LIMIT;
		}

		/// <summary>
		/// Setting Checked from code does not raise Click, so btnClear_Click disables these
		/// controls itself. Here Checked already holds the toggled state.
		/// </summary>
		private void chkRecLimit_Click(object sender, EventArgs e)
		{
			lblRecLimit.Enabled = chkRecLimit.Checked;
			nudRecLimit.Enabled = chkRecLimit.Checked;
		}

		private void CNarrowCndDataSetDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Security_DataFilter_Exec);
		}

		/// <summary>
		/// Only an OK close is validated; when IsValidData fails, e.Cancel keeps the dialog open.
		/// Cancel and other closes pass through.
		/// </summary>
		private void CNarrowCndDataSetDlg_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult == DialogResult.OK && !IsValidData())
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// strCaption receives the shared caption and strMessage the message body, both read as ANSI strings from
		/// native message storage.
		/// </summary>
		public static unsafe void GetRetryFilterMessageString(ref string strMessage, ref string strCaption)
		{
			IntPtr intPtr = new IntPtr((void*)CMessageInfo.WORK_PRIVATE_STRINGS_TO_FILTER);
			strCaption = Marshal.PtrToStringAnsi(intPtr);
			intPtr = new IntPtr((void*)CMessageInfo.BODY_RETRY_FILTER);
			strMessage = Marshal.PtrToStringAnsi(intPtr);
		}

		/// <summary>
		/// Same caption as the other helpers, with the start-filter error body as the message.
		/// </summary>
		public static unsafe void GetStartFilterErrorMessageString(ref string strMessage, ref string strCaption)
		{
			IntPtr intPtr = new IntPtr((void*)CMessageInfo.WORK_PRIVATE_STRINGS_TO_FILTER);
			strCaption = Marshal.PtrToStringAnsi(intPtr);
			intPtr = new IntPtr((void*)CMessageInfo.BODY_START_FILTER);
			strMessage = Marshal.PtrToStringAnsi(intPtr);
		}

		/// <summary>
		/// Same caption as the other helpers, with the execute-filter error body as the message.
		/// </summary>
		public static unsafe void GetExecuteFilterErrorMessageString(ref string strMessage, ref string strCaption)
		{
			IntPtr intPtr = new IntPtr((void*)CMessageInfo.WORK_PRIVATE_STRINGS_TO_FILTER);
			strCaption = Marshal.PtrToStringAnsi(intPtr);
			intPtr = new IntPtr((void*)CMessageInfo.BODY_EXECUTE_FILTER);
			strMessage = Marshal.PtrToStringAnsi(intPtr);
		}
	}
}
