/*
 * Holds one template's PDF output settings for editing in a property grid. Hidden members carry
 * context such as template ID, form type, type flags, SystemInfo and the default-password mode.
 * The visible members are ordered by CPropertyOrder. The grid calls IsAddProperty, which in turn
 * uses IsAddOptionProperty, to choose which rows appear, based on the default-password mode, the
 * web-report option in SystemInfo and the form-type flags. GetDetailedInfoString turns the
 * settings into a labelled text summary and adds the security and document-property sections only
 * when security is enabled. SystemInfo has to be assigned before the path getters, the ExportKind
 * check or the summary are used, because each of them dereferences it.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 出力ファイル管理PDF形式情報クラス
	/// </summary>
	/// <remarks>
	/// テンプレートごとの出力ファイル管理情報をPDF形式の場合に保存するためのクラス。
	/// </remarks>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportPdfDetailedInfo : ICloneable
	{
		/// <summary>
		/// プロパティ名1
		/// </summary>
		public const string PROPERTY_NAME_OwnerPasswordDisplay = "OwnerPasswordDisplay";
		/// <summary>
		/// プロパティ名2
		/// </summary>
		public const string PROPERTY_NAME_UserPasswordDisplay = "UserPasswordDisplay";
		/// <summary>
		/// プロパティ名3
		/// </summary>
		public const string PROPERTY_NAME_ExportKind = "ExportKind";
		/// <summary>
		/// プロパティ名4
		/// </summary>
		public const string PROPERTY_NAME_PaperForm = "PaperForm";
		/// <summary>
		/// プロパティ名5
		/// </summary>
		public const string PROPERTY_NAME_SettingSecure = "SettingSecure";
		/// <summary>
		/// プロパティ名6
		/// </summary>
		public const string PROPERTY_NAME_UserPassword = "UserPassword";
		/// <summary>
		/// プロパティ名7
		/// </summary>
		public const string PROPERTY_NAME_EncryptionKind = "EncryptionKind";
		/// <summary>
		/// プロパティ名8
		/// </summary>
		public const string PROPERTY_NAME_CanCopy = "CanCopy";
		/// <summary>
		/// プロパティ名9
		/// </summary>
		public const string PROPERTY_NAME_CanEdit = "CanEdit";
		/// <summary>
		/// プロパティ名10
		/// </summary>
		public const string PROPERTY_NAME_CanPrint = "CanPrint";
		/// <summary>
		/// プロパティ名 プロパティ設定
		/// </summary>
		public const string PROP_NAME_PathExport = "PathExport";
		
		#region EExportKind enum
		/// <summary>
		/// 出力種別
		/// </summary>
		/// <remarks>
		/// PDFを作成するために必要な情報の抽出先を表すenum。
		/// </remarks>
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EExportKind
		{
			/// <summary>
			/// 標準
			/// </summary>
			[EnumDisplayName("標準")]
			PDF,
			/// <summary>
			/// Webレポート
			/// </summary>
			[EnumDisplayName("Webレポート")]
			WEBREPORT
		};
		#endregion

		#region EPermit enum
		/// <summary>
		/// アクセス許可
		/// </summary>
		/// <remarks>
		/// コピー、編集、印刷の設定で利用。
		/// </remarks>
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum EPermit
		{
			/// <summary>
			/// 許可する
			/// </summary>
			[EnumDisplayName("許可する")]
			YES,
			/// <summary>
			/// 許可しない
			/// </summary>
			[EnumDisplayName("許可しない")]
			NO
		};
		#endregion

		#region ESettingSecure enum
		/// <summary>
		/// セキュリティ設定
		/// </summary>
		[TypeConverter(typeof(EnumDisplayNameConverter))]
		public enum ESettingSecure
		{
			/// <summary>
			/// する
			/// </summary>
			[EnumDisplayName("する")]
			DO,
			/// <summary>
			/// しない
			/// </summary>
			[EnumDisplayName("しない")]
			NONE
		};
		#endregion

		/// <summary>
		/// Output on/off switch; the constructor starts it as true, and it is exposed only through
		/// the hidden IsExport property.
		/// </summary>
		private bool m_IsExport;
		private CImportHelper.ETeikeiType m_eTeikeiType;
		private uint m_unID;
		private CSystemInfo m_SystemInfo;
		/// <summary>
		/// Form-type flags that drive IsAddOptionProperty; NONE hands the decision to
		/// CExportFileInfo, a set PDF bit switches to a fixed whitelist, and any other value hides
		/// every option row.
		/// </summary>
		private SCDneDataMngrCommon.ETeikeiTypeFlags m_eTeikeiTypeFlags;
		/// <summary>
		/// When this is NONE, IsAddProperty hides both password display rows.
		/// </summary>
		private CExportFileInfo.EApplyDefaultPassword m_eApplyDefaultPassword;
		private string m_strDefaultOwnerPassword;
		private string m_strDefaultUserPassword;

		/// <summary>
		/// データ出力のON/OFF
		/// </summary>
		[Browsable(false)]
		public bool IsExport
		{
			get { return m_IsExport; }
			set { m_IsExport = value; }
		}

		/// <summary>
		/// テンプレートID
		/// </summary>
		[Browsable(false)]
		public uint ID
		{
			get { return m_unID; }
			set { m_unID = value; }
		}

		/// <summary>
		/// フォームの種別
		/// </summary>
		[Browsable(false)]
		public CImportHelper.ETeikeiType TeikeiType
		{
			get { return (m_eTeikeiType); }
			set { m_eTeikeiType = value; }
		}

		/// <summary>
		/// デフォルトのパスワードを適用
		/// </summary>
		[Browsable(false)]
		[DefaultValue(CExportFileInfo.EApplyDefaultPassword.NONE)]
		public CExportFileInfo.EApplyDefaultPassword ApplyDefaultPassword
		{
			get { return (m_eApplyDefaultPassword); }
			set { m_eApplyDefaultPassword = value; }
		}

		/// <summary>
		/// デフォルトのオーナーパスワード
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string DefaultOwnerPassword
		{
			get { return (m_strDefaultOwnerPassword); }
			set { m_strDefaultOwnerPassword = value; }
		}

		/// <summary>
		/// デフォルトのユーザーパスワード
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string DefaultUserPassword
		{
			get {  return (m_strDefaultUserPassword); }
			set { m_strDefaultUserPassword = value; }
		}
		/// <summary>
		/// システム情報
		/// </summary>
		[Browsable(false)]
		public CSystemInfo SystemInfo
		{
			get { return m_SystemInfo; }
			set { m_SystemInfo = value; }
		}

		/// <summary>
		/// 帳票形式フラグ
		/// </summary>
		[Browsable(false)]
		public SCDneDataMngrCommon.ETeikeiTypeFlags TeikeiTypeFlags
		{
			get { return (m_eTeikeiTypeFlags); }
			set { m_eTeikeiTypeFlags = value; }
		}

		private EExportKind m_eExportKind;

		/// <summary>
		/// PDF作成する情報の抽出先選択。
		/// </summary>
		[CPropertyDisplayName("利用形態")]
		[CPropertyOrder(1)]
		[DefaultValue(EExportKind.PDF)]
		public EExportKind ExportKind
		{
			get { return (m_eExportKind); }
			set { m_eExportKind = value; }
		}


		/// <summary>
		/// 出力ファイル名
		/// </summary>
		[CPropertyDisplayName("出力ファイル")]
		[CPropertyOrder(2)]
		[Editor(typeof(CFileNameEditorPdf), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string PathExport
		{
			get
			{
				// Reading the path also rewrites the stored field through
				// CCommonFile.CheckExtension with ".pdf", so a plain getter call changes
				// m_strPathExport before the trimmed result is returned.
				m_strPathExport = CCommonFile.CheckExtension(m_strPathExport, ".pdf");
				return (m_strPathExport.Trim());
			}
			set
			{
				// The incoming value is trimmed before it is stored, so null cannot be assigned
				// here; Trim would throw on it.
				m_strPathExport = value.Trim();
			}
		}
		private string m_strPathExport;

		/// <summary>
		/// 絶対パスに変換した出力ファイル名
		/// </summary>
		[Browsable(false)]
		public string PathExport_Absolute
		{
			// Resolves the checked path from the getter against SystemInfo.FolderPDF, so
			// SystemInfo must be set first.
			get { return (CCommonFile.MakeAbsolutePath(PathExport, SystemInfo.FolderPDF)); }
		}

		/// <summary>
		/// Webレポート用の出力ファイル名
		/// </summary>
		[Browsable(false)]
		public string PathExportForWebReport
		{
			// Uses the raw field rather than the getter, so no extension check happens here; only
			// the file name is kept, for example "out\report.pdf" becomes
			// FolderStaticFile\report.pdf.
			get { return (Path.Combine(SystemInfo.FolderStaticFile, Path.GetFileName(m_strPathExport))); }
		}
		/// <summary>
		/// 印刷に使用する用紙のサイズ。
		/// </summary>
		[CPropertyDisplayName("用紙サイズ")]
		[CPropertyOrder(3)]
		[DefaultValue(SCPrintCommon.EPaperForm.A4)]
		public SCPrintCommon.EPaperForm PaperForm
		{
			get { return (m_PaperForm); }
			set { m_PaperForm = value; }
		}
		private SCPrintCommon.EPaperForm m_PaperForm;

		/// <summary>
		/// セキュリティ設定を有効にする
		/// </summary>
		[CPropertyDisplayName("セキュリティ設定を有効にする")]
		[CPropertyOrder(4)]
		[DefaultValue(ESettingSecure.DO)]
		public ESettingSecure SettingSecure
		{
			get { return m_eSettingSecure; }
			set { m_eSettingSecure = value; }
		}
		private ESettingSecure m_eSettingSecure;

		/// <summary>
		/// オーナーパスワード
		/// </summary>
		[CPropertyDisplayName("オーナーパスワード")]
		[CPropertyOrder(5)]
		[Editor(typeof(CPasswordEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string OwnerPasswordDisplay
		{
			get
			{
				// The grid shows only whether a password exists: a non-empty owner password
				// displays "設定済", while null or empty displays "未設定". The password text itself
				// never reaches the grid through this property.
				if (!String.IsNullOrEmpty(m_strOwnerPassword))
				{
					this.m_strOwnerPasswordDisplay = "設定済";
				}
				else
				{
					this.m_strOwnerPasswordDisplay = "未設定";
				}

				return this.m_strOwnerPasswordDisplay;
			}
		}
		/// <summary>
		/// Holds only the last text the getter produced; the getter recomputes it on every read.
		/// </summary>
		private string m_strOwnerPasswordDisplay;

		/// <summary>
		/// オーナーパスワード
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string OwnerPassword
		{
			get { return m_strOwnerPassword; }
			set { m_strOwnerPassword = value; }
		}
		private string m_strOwnerPassword;

		/// <summary>
		/// ユーザーパスワード
		/// </summary>
		[CPropertyDisplayName("ユーザーパスワード")]
		[CPropertyOrder(6)]
		[Editor(typeof(CPasswordEditor), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string UserPasswordDisplay
		{
			get
			{
				// Same rule as the owner display: a non-empty user password shows "設定済", null or
				// empty shows "未設定".
				if (!String.IsNullOrEmpty(m_strUserPassword))
				{
					this.m_strUserPasswordDisplay = "設定済";
				}
				else
				{
					this.m_strUserPasswordDisplay = "未設定";
				}

				return this.m_strUserPasswordDisplay;
			}
		}
		private string m_strUserPasswordDisplay;

		/// <summary>
		/// ユーザーパスワード
		/// </summary>
		[Browsable(false)]
		[DefaultValue("")]
		public string UserPassword
		{
			get { return m_strUserPassword; }
			set { m_strUserPassword = value; }
		}
		private string m_strUserPassword;

		/// <summary>
		/// 暗号化
		/// </summary>
		[CPropertyDisplayName("暗号化")]
		[CPropertyOrder(7)]
		[DefaultValue(CExportPdfOptionControl.EEncryptionKind.DEFAULT)]
		public CExportPdfOptionControl.EEncryptionKind EncryptionKind
		{
			get { return (m_eEncryptionKind); }
			set { m_eEncryptionKind = value; }
		}
		private CExportPdfOptionControl.EEncryptionKind m_eEncryptionKind;

		/// <summary>
		/// コピー権限
		/// </summary>
		[CPropertyDisplayName("コピー")]
		[CPropertyOrder(8)]
		[DefaultValue(EPermit.NO)]
		public EPermit CanCopy
		{
			get { return m_eCanCopy; }
			set { m_eCanCopy = value; }
		}
		private EPermit m_eCanCopy;

		/// <summary>
		/// 編集権限
		/// </summary>
		[CPropertyDisplayName("編集")]
		[CPropertyOrder(9)]
		[DefaultValue(EPermit.NO)]
		public EPermit CanEdit
		{
			get { return m_eCanEdit; }
			set { m_eCanEdit = value; }
		}
		private EPermit m_eCanEdit;

		/// <summary>
		/// 印刷権限
		/// </summary>
		[CPropertyDisplayName("印刷")]
		[CPropertyOrder(10)]
		[DefaultValue(EPermit.NO)]
		public EPermit CanPrint
		{
			get { return m_eCanPrint; }
			set { m_eCanPrint = value; }
		}
		private EPermit m_eCanPrint;
		
		private EPermit m_eCanHighResolutionPrint;

		private EPermit m_eCanLowResolutionPrint;

		/// <summary>
		/// タイトル
		/// </summary>
		[CPropertyDisplayName("タイトル")]
		[CPropertyOrder(12)]
		[DefaultValue("")]
		public string Title
		{
			get { return m_strTitle; }
			set { m_strTitle = value; }
		}
		private string m_strTitle;

		/// <summary>
		/// 作成者
		/// </summary>
		[CPropertyDisplayName("作成者")]
		[CPropertyOrder(13)]
		[DefaultValue("")]
		public string Creator
		{
			get { return m_strCreator; }
			set { m_strCreator = value; }
		}
		private string m_strCreator;

		/// <summary>
		/// サブジェクト
		/// </summary>
		[CPropertyDisplayName("サブタイトル")]
		[CPropertyOrder(14)]
		[DefaultValue("")]
		public string Subject
		{
			get { return m_strSubject; }
			set { m_strSubject = value; }
		}
		private string m_strSubject;

		/// <summary>
		/// キーワード
		/// </summary>
		[CPropertyDisplayName("キーワード")]
		[CPropertyOrder(15)]
		[DefaultValue("")]
		public string Keyword
		{
			get { return m_strKeyword; }
			set { m_strKeyword = value; }
		}
		private string m_strKeyword;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CExportPdfDetailedInfo()
		{
			// These starting values match the DefaultValue attributes. A new instance therefore
			// has security enabled ("DO") and copy, edit and print all set to NO.
			m_IsExport = true;
			m_unID = 0;
			m_eTeikeiType = CImportHelper.ETeikeiType.SLIP;
			m_eApplyDefaultPassword = CExportFileInfo.EApplyDefaultPassword.NONE;
			m_strDefaultOwnerPassword = "";
			m_strDefaultUserPassword = "";
			m_eExportKind = EExportKind.PDF;
			m_strPathExport = "";
			m_PaperForm = SCPrintCommon.EPaperForm.A4;
			m_eSettingSecure = ESettingSecure.DO;
			m_strOwnerPassword = "";
			m_strUserPassword = "";
			m_eEncryptionKind = CExportPdfOptionControl.EEncryptionKind.DEFAULT;
			m_eCanCopy = EPermit.NO;
			m_eCanEdit = EPermit.NO;
			m_eCanPrint = EPermit.NO;
			m_eCanHighResolutionPrint = EPermit.NO;
			m_eCanLowResolutionPrint = EPermit.NO;
			m_strTitle = "";
			m_strCreator = "";
			m_strSubject = "";
			m_strKeyword = "";
		}

		/// <summary>
		/// クローン作成
		/// </summary>
		/// <returns>クローンされた CExportPdfDetailedInfo クラス</returns>
		public object Clone()
		{
			// Shallow copy: the strings and enums end up effectively independent, but the copy
			// shares the same CSystemInfo object.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// ディープコピー作成
		/// </summary>
		/// <returns>ディープコピーされた CExportPdfDetailedInfo クラス</returns>
		public object DeepCopy()
		{
			// Simply delegates to Clone, so the result shares SystemInfo with the source just like
			// a shallow clone does.
			return (CExportPdfDetailedInfo)this.Clone();
		}

		/// <summary>
		/// 指定したプロパティが表示に加えられるべきか判定する
		/// </summary>
		/// <param name="desc">属性呼び出し用のためのクラス</param>
		/// <returns>判定した結果</returns>
		public bool IsAddProperty(PropertyDescriptor desc)
		{
			bool isAdd = false;
			// Both sides are upper-cased before comparison, so property names match without regard
			// to case.
			string propName = desc.Name.ToUpper();

			if (propName.Equals(PROPERTY_NAME_OwnerPasswordDisplay.ToUpper()) ||
			   propName.Equals(PROPERTY_NAME_UserPasswordDisplay.ToUpper()))
			{
				// Both password display rows follow the same rule: they are hidden when the
				// default-password mode is NONE and shown for any other mode.
				if (this.m_eApplyDefaultPassword == CExportFileInfo.EApplyDefaultPassword.NONE)
					isAdd = false;
				else
					isAdd = true;
			}
			else if(propName.Equals(PROPERTY_NAME_ExportKind.ToUpper()))
			{
				// ExportKind is offered only when SystemInfo enables web-report output; a null
				// SystemInfo would throw here.
				if(m_SystemInfo.Option_OutputWebReport)
					isAdd = true;
				else
					isAdd = false;
			}
			else if (!IsAddOptionProperty(desc))
			{
				// Any property not handled above is decided by IsAddOptionProperty; a false result
				// there hides the row.
				isAdd = false;
			}
			else
			{
				isAdd = true;
			}
			// For example, with ApplyDefaultPassword NONE, OwnerPasswordDisplay returns false,
			// whatever the type flags are.
			return isAdd;
		}

		/// <summary>
		/// 指定したオブジェクト型特有のプロパティが表示に加えられるべきか判定する
		/// </summary>
		/// <param name="desc">属性呼び出し用のためのクラス</param>
		/// <returns>判定した結果</returns>
		public bool IsAddOptionProperty(PropertyDescriptor desc)
		{
			// Upper-cased once so that every comparison below ignores case.
			string strName = desc.Name.ToUpper();
			bool isAdd = false;

			//帳票形式フラグ未指定の場合は個々の判定を行う
			if (this.m_eTeikeiTypeFlags == SCDneDataMngrCommon.ETeikeiTypeFlags.NONE)
			{
				// With no flags set, the decision depends on the single TeikeiType and is made by
				// CExportFileInfo's shared rule.
				return (CExportFileInfo.IsAddOptionProperty(desc, this.TeikeiType));
			}

			//PDFのみの設定
			if ((this.m_eTeikeiTypeFlags & SCDneDataMngrCommon.ETeikeiTypeFlags.PDF) ==
				SCDneDataMngrCommon.ETeikeiTypeFlags.PDF)
			{
				// With the PDF bit set, only ExportKind, PaperForm, SettingSecure, EncryptionKind,
				// CanCopy, CanEdit and CanPrint pass. PathExport, Title, Creator, Subject and
				// Keyword stay hidden.
				if (strName.Equals(PROPERTY_NAME_ExportKind.ToUpper()))
				{
					isAdd = true;
				}
				else if (strName.Equals(PROPERTY_NAME_PaperForm.ToUpper()))
				{
					isAdd = true;
				}
				else if (strName.Equals(PROPERTY_NAME_SettingSecure.ToUpper()))
				{
					isAdd = true;
				}
				else if (strName.Equals(PROPERTY_NAME_EncryptionKind.ToUpper()))
				{
					isAdd = true;
				} 
				else if (strName.Equals(PROPERTY_NAME_CanCopy.ToUpper()))
				{
					isAdd = true;
				} 
				else if (strName.Equals(PROPERTY_NAME_CanEdit.ToUpper()))
				{
					isAdd = true;
				} 
				else if (strName.Equals(PROPERTY_NAME_CanPrint.ToUpper()))
				{
					isAdd = true;
				} 

				// Any name outside the whitelist falls through with isAdd still false.
				return (isAdd);
			}

			// Reached when flags are set but the PDF bit is not, which hides every option
			// property.
			return (isAdd);
		}

		/// <summary>
		/// テンプレート毎の設定情報の文字列を作成する
		/// </summary>
		/// <returns>テンプレート毎の設定情報</returns>
		public string GetDetailedInfoString()
		{
			string strInfo = "";

			try
			{
				// The output file line depends on ExportKind: PDF reports the absolute path under
				// FolderPDF, and WEBREPORT reports the path under FolderStaticFile.
				strInfo = string.Format(
							"\r\n■テンプレートID\r\n{0}" +
							"\r\n■種別\r\n{1}" +
							"\r\n■出力方法\r\n{2}" +
							"\r\n■出力ファイル\r\n{3}" +
							"\r\n■用紙サイズ\r\n{4}" +
							"\r\n■セキュリティ設定を有効にする\r\n{5}\r\n",
							m_unID,
							m_eTeikeiType.ToString(),
							CCommon.GetEnumMessage(this.ExportKind, typeof(EExportKind)),
							(this.ExportKind == EExportKind.PDF) ? PathExport_Absolute : PathExportForWebReport,
							CCommon.GetEnumMessage(this.PaperForm, typeof(SCPrintCommon.EPaperForm)),
							CCommon.GetEnumMessage(m_eSettingSecure, typeof(ESettingSecure))
							);

				//セキュリティ設定を有効にするがしない”の場合は情報を出力する必要がないので”する”の場合のみ情報を追加する
				if (m_eSettingSecure == ESettingSecure.DO)
				{
					// Passwords appear only as their 設定済/未設定 display text, never as the actual
					// password strings.
					strInfo += string.Format(
								"■デフォルトパスワードを使用する\r\n{0}" +
								"\r\n■オーナーパスワード\r\n{1}" +
								"\r\n■ユーザーパスワード\r\n{2}" +
								"\r\n■暗号化\r\n{3}" +
								"\r\n■コピー\r\n{4}" +
								"\r\n■編集\r\n{5}" +
								"\r\n■印刷\r\n{6}\r\n",
								CCommon.GetEnumMessage(this.ApplyDefaultPassword, typeof(CExportFileInfo.EApplyDefaultPassword)),
								this.OwnerPasswordDisplay,
								this.UserPasswordDisplay,
								//暗号化
								CCommon.GetEnumMessage(this.EncryptionKind, typeof(CExportPdfOptionControl.EEncryptionKind)),
								//権限設定制限
								//・コピー
								CCommon.GetEnumMessage(this.CanCopy, typeof(EPermit)),
								//・編集
								CCommon.GetEnumMessage(this.CanEdit, typeof(EPermit)),
								//・印刷
								CCommon.GetEnumMessage(this.CanPrint, typeof(EPermit))
								);

					// Document properties are written only inside the security-enabled branch, so
					// with "NONE" the title, creator, subject and keyword are left out of the
					// summary.
					strInfo += string.Format(
								"■タイトル\r\n{0}" +
								"\r\n■作成者\r\n{1}" +
								"\r\n■サブジェクト\r\n{2}" +
								"\r\n■キーワード\r\n{3}",
								//プロパティ
								//・タイトル
								this.Title,
								//・作成者
								this.Creator,
								//・サブジェクト
								this.Subject,
								//・キーワード
								this.Keyword
								);

				}
			}
			catch (Exception exp)
			{
				// Any exception, such as a null SystemInfo, replaces the whole text with an error
				// message, and partly built content is dropped.
				strInfo = CEventLog.MakeExceptionMessage("テンプレート毎の設定情報出力時に例外が発生しました。", exp);
			}

			return (strInfo);
		}


	}
}
