/*
 * Presents one Web-button field, stored in an owned CWebBtnFldInfo, in a property grid. Most
 * properties forward to that object, and the numeric display properties turn stored zero-based
 * values into one-based strings and back. Five Unknown flags replace a displayed value with a
 * neutral one (COLDISP_NO, CNDAPPMTH_NONE or an empty string) until that property is set, and
 * setting it clears the flag. Clear, Copy, DeepCopy and CreateWebBtnFldInfo move state between
 * instances and the inner object, while Clone shares the inner object.
 */
using System.Drawing.Design;
using System.ComponentModel;
using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Webボタン出力情報管理（プロパティグリッド表示用）クラス
	/// </summary>
	[TypeConverter(typeof(CPropertyDisplayConverter))]
	public class CExportWebBtnDetailedInfo : ICloneable
	{
		/// <summary>
		/// Created in the constructor and never replaced afterwards except in a DeepCopy result;
		/// Copy writes into it rather than swapping it.
		/// </summary>
		private CWebBtnFldInfo			m_WebBtnFldInfo;
		private CSystemInfo				m_SystemInfo	    = null;

		/// <summary>
		/// 列ID
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0)]
		public uint FieldID
		{
			get { return (m_WebBtnFldInfo.FieldID); }
			set { m_WebBtnFldInfo.FieldID = value; }
		}

		/// <summary>
		/// 列番号（表示用）
		/// </summary>
		[Browsable(false)]
		[DefaultValue(0)]
		public uint FieldNum
		{
			get { return (m_WebBtnFldInfo.FieldNum); }
			set { m_WebBtnFldInfo.FieldNum = value; }
		}

		/// <summary>
		/// 表示順
		/// </summary>
		/// <remarks>
		/// 0オリジン。
		/// </remarks>
		[Browsable(false)]
		[DefaultValue(0)]
		public uint OrderNum
		{
			get { return (m_WebBtnFldInfo.OrderNum); }
			set { m_WebBtnFldInfo.OrderNum = value; }
		}

		/// <summary>
		/// No.
		/// </summary>
		[CPropertyDisplayName("No.")]
		[CPropertyOrder(1)]
		[ReadOnly(true)]
		public string OrderNum_Disp
		{
			get 
			{
				// FieldID 0 stands for an empty row and shows blank; otherwise the zero-based
				// order is shown one-based, so OrderNum 0 shows "1".
				if (m_WebBtnFldInfo.FieldID == 0)
					return string.Empty;
				else
					return ((m_WebBtnFldInfo.OrderNum + 1).ToString());
			}
		}

		/// <summary>
		/// 列番号（表示用）
		/// </summary>
		[CPropertyDisplayName("列番号")]
		[CPropertyOrder(2)]
		[ReadOnly(true)]
		public string FieldNum_Disp
		{
			get
			{
				// Same rule as the order number: blank when FieldID is 0, otherwise FieldNum + 1,
				// so 4 shows "5".
				if (m_WebBtnFldInfo.FieldID == 0)
					return string.Empty;
				else
					return ((m_WebBtnFldInfo.FieldNum + 1).ToString());
			}
		}

		/// <summary>
		/// 項目名称
		/// </summary>
		[CPropertyDisplayName("項目名称")]
		[CPropertyOrder(3)]
		[ReadOnly(true)]
		public string FieldName
		{
			get { return (m_WebBtnFldInfo.FieldName); }
			set { m_WebBtnFldInfo.FieldName = value; }
		}

		/// <summary>
		/// 条件入力欄を表示する
		/// </summary>
		[CPropertyDisplayName("条件入力欄を表示する")]
		[CPropertyOrder(10)]
		[DefaultValue(CWebBtnFldInfo.EColumnDisplay.COLDISP_YES)]
		public CWebBtnFldInfo.EColumnDisplay ColumnDisplay
		{
			get 
			{
				// While the flag is set, the grid shows "no" whatever the stored value is.
				if (this.UnknownColumnDisplay)
					return (CWebBtnFldInfo.EColumnDisplay.COLDISP_NO);
				else
					return (m_WebBtnFldInfo.ColumnDisplay);
			}
			set 
			{ 
				m_WebBtnFldInfo.ColumnDisplay = value;
				// An explicit assignment makes the value known again.
				this.UnknownColumnDisplay = false;
			}
		}

		/// <summary>
		/// 条件入力欄を表示する情報が不明か
		/// </summary>
		[Browsable(false)]
		public bool UnknownColumnDisplay
		{
			get;
			set;
		}

		/// <summary>
		/// 条件指定方法
		/// </summary>
		[CPropertyDisplayName("条件指定方法")]
		[CPropertyOrder(11)]
		public CWebBtnFldInfo.ECndAppMethod CndAppMethod
		{
			get
			{
				// An unknown method shows as CNDAPPMTH_NONE until a value is assigned.
				if (this.UnknownCndAppMethod)
					return (CWebBtnFldInfo.ECndAppMethod.CNDAPPMTH_NONE);
				else
					return (m_WebBtnFldInfo.CndAppMethod);
			}
			set
			{
				m_WebBtnFldInfo.CndAppMethod = value;
				this.UnknownCndAppMethod = false;
			}
		}

		/// <summary>
		/// 条件指定方法情報が不明か
		/// </summary>
		[Browsable(false)]
		public bool UnknownCndAppMethod
		{
			get;
			set;
		}

		/// <summary>
		/// 選択条件ファイル
		/// </summary>
		[CPropertyDisplayName("選択条件ファイル")]
		[CPropertyOrder(12)]
		[Editor(typeof(CFileNameEditorCsvWebBtnMaster), typeof(UITypeEditor))]
		[DefaultValue("")]
		public string MasterFilePath
		{
			get 
			{
				// An unknown path shows as empty rather than as the stored path.
				if (this.UnknownMasterFilePath)
					return (string.Empty); 
				else
					return (m_WebBtnFldInfo.MasterFilePath);
			}
			set 
			{ 
				m_WebBtnFldInfo.MasterFilePath = value;
				this.UnknownMasterFilePath = false;
			}
		}

		/// <summary>
		/// 選択条件ファイル情報が不明か
		/// </summary>
		[Browsable(false)]
		public bool UnknownMasterFilePath
		{
			get;
			set;
		}

		/// <summary>
		/// ファイルの対象列番号（ファイル格納値をUI保持に使用する場合）
		/// </summary>
		[Browsable(false)]
		public uint MasterFile_FieldNum
		{
			get { return (m_WebBtnFldInfo.MasterFile_FieldNum); }
			set { m_WebBtnFldInfo.MasterFile_FieldNum = value; }
		}

		/// <summary>
		/// ファイルの対象列番号（表示用）
		/// </summary>
		[CPropertyDisplayName("ファイルの対象列番号")]
		[CPropertyOrder(13)]
		[DefaultValue("1")]
		public string MasterFile_FieldNum_Disp
		{
			get 
			{
				if (this.UnknownMasterFile_FieldNum)
					return (string.Empty);
				else
					return ((m_WebBtnFldInfo.MasterFile_FieldNum + 1).ToString()); 
			}
			set 
			{
				// uint.Parse throws on text that is not a number or is negative, and 0 is rejected
				// explicitly, so only values of 1 or more get through. The value is stored
				// zero-based, so "3" becomes 2.
				uint unFieldNum = uint.Parse(value);
				if (unFieldNum == 0)
					throw (new FormatException());

				m_WebBtnFldInfo.MasterFile_FieldNum = unFieldNum - 1;
				this.UnknownMasterFile_FieldNum = false;
			}
		}

		/// <summary>
		/// ファイルの対象列番号が不明か
		/// </summary>
		[Browsable(false)]
		public bool UnknownMasterFile_FieldNum
		{
			get;
			set;
		}

		/// <summary>
		/// ファイルのデータ開始行（ファイル格納値をUI保持に使用する場合）
		/// </summary>
		[Browsable(false)]
		public uint MasterFile_RecordNum
		{
			get { return (m_WebBtnFldInfo.MasterFile_RecordNum); }
			set { m_WebBtnFldInfo.MasterFile_RecordNum = value; }
		}

		/// <summary>
		/// ファイルのデータ開始行（表示用）
		/// </summary>
		[CPropertyDisplayName("ファイルのデータ開始行")]
		[CPropertyOrder(14)]
		[DefaultValue("2")]
		public string MasterFile_RecordNum_Disp
		{
			get
			{
				if (this.UnknownMasterFile_RecordNum)
					return (string.Empty);
				else
					return ((m_WebBtnFldInfo.MasterFile_RecordNum + 1).ToString()); 
			}
			set
			{
				// Same conversion as the field number: the default "2" is stored as 1, and "0"
				// raises FormatException.
				uint unRecordNum = uint.Parse(value);
				if (unRecordNum == 0)
					throw (new FormatException());

				m_WebBtnFldInfo.MasterFile_RecordNum = unRecordNum - 1;
				this.UnknownMasterFile_RecordNum = false;
			}
		}

		/// <summary>
		/// ファイルのデータ開始行が不明か
		/// </summary>
		[Browsable(false)]
		public bool UnknownMasterFile_RecordNum
		{
			get;
			set;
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
		/// コンストラクタ
		/// </summary>
		public CExportWebBtnDetailedInfo()
		{
			//m_WebBtnFldInfo はこのまま使う
			m_WebBtnFldInfo = new CWebBtnFldInfo();

			//設定情報をクリアする
			this.Clear();
		}

		/// <summary>
		/// 設定情報をクリアする
		/// </summary>
		public void Clear()
		{
			m_WebBtnFldInfo.Clear();
			// Also drops the SystemInfo reference, so it has to be assigned again after Clear.
			m_SystemInfo = null;
			this.UnknownColumnDisplay = false;
			this.UnknownCndAppMethod = false;
			this.UnknownMasterFilePath = false;
			this.UnknownMasterFile_FieldNum = false;
			this.UnknownMasterFile_RecordNum = false;
		}

		/// <summary>
		/// 複製する
		/// </summary>
		/// <param name="detailInfo">複製元</param>
		public void Copy(CExportWebBtnDetailedInfo detailInfo)
		{
			// Copies into the existing inner object, so this instance keeps its own
			// CWebBtnFldInfo, but SystemInfo ends up shared with the source.
			m_WebBtnFldInfo.Copy(detailInfo.m_WebBtnFldInfo);
			m_SystemInfo = detailInfo.m_SystemInfo;
			this.UnknownColumnDisplay = detailInfo.UnknownColumnDisplay;
			this.UnknownCndAppMethod = detailInfo.UnknownCndAppMethod;
			this.UnknownMasterFilePath = detailInfo.UnknownMasterFilePath;
			this.UnknownMasterFile_FieldNum = detailInfo.UnknownMasterFile_FieldNum;
			this.UnknownMasterFile_RecordNum = detailInfo.UnknownMasterFile_RecordNum;
		}

		/// <summary>
		/// Webボタン列情報を作成する
		/// </summary>
		/// <returns>Webボタン列情報</returns>
		public CWebBtnFldInfo CreateWebBtnFldInfo()
		{
			CWebBtnFldInfo webBtnFldInfo = new CWebBtnFldInfo();
			// Returns an independent copy, so the caller's edits do not reach this wrapper.
			webBtnFldInfo.Copy(m_WebBtnFldInfo);

			return (webBtnFldInfo);
		}

		/// <summary>
		/// クローン作成
		/// </summary>
		/// <returns>作成したクローン</returns>
		public object Clone()
		{
			// Shallow copy: the clone shares m_WebBtnFldInfo, so setting a forwarded property on
			// either instance changes both.
			return (this.MemberwiseClone());
		}

		/// <summary>
		/// ディープコピー作成
		/// </summary>
		/// <returns>作成したクローン</returns>
		public object DeepCopy()
		{
			CExportWebBtnDetailedInfo cloned = (CExportWebBtnDetailedInfo)this.MemberwiseClone();

			// Gives the copy its own inner object, so forwarded edits stay separate; SystemInfo is
			// still shared.
			cloned.m_WebBtnFldInfo = new CWebBtnFldInfo();
			cloned.m_WebBtnFldInfo.Copy(this.m_WebBtnFldInfo);

			return (cloned);
		}

		/// <summary>
		/// 指定したプロパティが表示に加えられるべきか判定する
		/// </summary>
		/// <param name="desc">属性呼び出し用のためのクラス</param>
		/// <returns>判定した結果</returns>
		public bool IsAddProperty(PropertyDescriptor desc)
		{
			// Every property of this class is shown; no row is filtered out.
			bool isAdd = true;

			return (isAdd);
		}

		/// <summary>
		/// 設定情報の文字列を作成する
		/// </summary>
		/// <returns>テンプレート毎の設定情報</returns>
		public string GetDetailedInfoString()
		{
			string strInfo = "";

			try
			{
				// Reports the raw stored values: the numbers are zero-based and the Unknown flags
				// are ignored, so this text can differ from what the grid displays.
				strInfo = string.Format(
							"\r\n■列ID\r\n{0}" +
							"\r\n■列番号\r\n{1}" +
							"\r\n■列名称\r\n{2}" +
							"\r\n■表示順\r\n{3}" +
							"\r\n■条件入力欄を表示する\r\n{4}" +
							"\r\n■条件指定方法\r\n{5}" +
							"\r\n■選択条件ファイル\r\n{6}" +
							"\r\n■ファイルの対象列番号\r\n{7}" +
							"\r\n■ファイルのデータ開始行\r\n{8}\r\n",
							m_WebBtnFldInfo.FieldID,
							m_WebBtnFldInfo.FieldNum,
							m_WebBtnFldInfo.FieldName,
							m_WebBtnFldInfo.OrderNum,
							CCommon.GetEnumMessage(m_WebBtnFldInfo.ColumnDisplay, typeof(CWebBtnFldInfo.EColumnDisplay)),
							CCommon.GetEnumMessage(m_WebBtnFldInfo.CndAppMethod, typeof(CWebBtnFldInfo.ECndAppMethod)),
							m_WebBtnFldInfo.MasterFilePath,
							m_WebBtnFldInfo.MasterFile_FieldNum,
							m_WebBtnFldInfo.MasterFile_RecordNum
							);
			}
			catch (Exception exp)
			{
				// On failure, the whole summary is replaced by the exception message.
				strInfo = CEventLog.MakeExceptionMessage("Webボタンの設定情報出力時に例外が発生しました。", exp);
			}

			return (strInfo);
		}
	}
}
