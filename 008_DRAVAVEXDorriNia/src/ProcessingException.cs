using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// データ加工エラー情報を取得する例外クラス
	/// </summary>
	class CProcessingException : Exception
	{
		/// <summary>
		/// メッセージボックスを表示するかどうか
		/// </summary>
		public static bool		VisibleMessage = false;

		/// <summary>
		/// 実際に表示される文章
		/// </summary>
		public string			DetailMessage		{ get; set; }

		/// <summary>
		/// メッセージボックスのタイトル
		/// </summary>
		public string			Caption			{ get; set; }

		/// <summary>
		/// メッセージボックスのボタンタイプ
		/// </summary>
		public MessageBoxButtons	ButtonType		{ get; set; }

		/// <summary>
		/// メッセージボックスのアイコンタイプ
		/// </summary>
		public MessageBoxIcon		IconType		{ get; set; }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strCaption">メッセージボックスのタイトル</param>
		/// <param name="strMessage">メッセージボックスの文章</param>
		/// <param name="eButtonType">メッセージボックスのボタンタイプ</param>
		/// <param name="eIconType">メッセージボックスのアイコンタイプ</param>
		public CProcessingException(string strCaption, string strMessage, MessageBoxButtons eButtonType, MessageBoxIcon eIconType)
		{
			Initialize(strCaption, strMessage, eButtonType, eIconType);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strCaption">メッセージボックスのタイトル</param>
		/// <param name="ex">Exceptionクラス</param>
		public CProcessingException(string strCaption, Exception ex)
		{
			// Takes only the inner exception's message and always shows it as an OK button with an
			// error icon; the exception itself is not kept.
			Initialize(strCaption, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="strCaption">メッセージボックスのタイトル</param>
		/// <param name="strMessage">メッセージボックスの文章</param>
		/// <param name="eButtonType">メッセージボックスのボタンタイプ</param>
		/// <param name="eIconType">メッセージボックスのアイコンタイプ</param>
		private void Initialize(string strCaption, string strMessage, MessageBoxButtons eButtonType, MessageBoxIcon eIconType)
		{
			this.Caption		= strCaption;
			this.DetailMessage	= strMessage;
			this.ButtonType		= eButtonType;
			this.IconType		= eIconType;
		}

		/// <summary>
		/// メッセージボックスを表示します
		/// </summary>
		/// <returns>選択ボタンの戻り値</returns>
		public DialogResult ShowMessage()
		{
			DialogResult		eResult	= System.Windows.Forms.DialogResult.OK;

			if (VisibleMessage)
			{
				// When VisibleMessage is false, which is its default, nothing is shown and OK is
				// returned, so callers act as if the user confirmed.
				eResult = MessageBox.Show(DetailMessage, Caption, ButtonType, IconType);
			}

			return(eResult);
		}
	}

	#region エラー用クラス
	/// <summary>
	/// An error box with an OK button only.
	/// </summary>
	class CErrorMassage : CProcessingException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strMessage">表示メッセージ</param>
		public CErrorMassage(string strMessage)
			: base("データ加工設定エラー", strMessage, MessageBoxButtons.OK, MessageBoxIcon.Error)
		{}
	}
	#endregion

	#region 警告用クラス
	/// <summary>
	/// Same caption as the error type, but with a warning icon.
	/// </summary>
	class CWarningMassage : CProcessingException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strMessage">表示メッセージ</param>
		public CWarningMassage(string strMessage)
			: base("データ加工設定エラー", strMessage, MessageBoxButtons.OK, MessageBoxIcon.Warning)
		{}
	}
	#endregion

	#region 情報用クラス
	/// <summary>
	/// A confirmation box; callers should check the returned result for Cancel.
	/// </summary>
	class CInformationMassage : CProcessingException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strMessage">表示メッセージ</param>
		public CInformationMassage(string strMessage)
			: base("確認", strMessage, MessageBoxButtons.OKCancel, MessageBoxIcon.Information)
		{}
	}
	#endregion

	#region 何もなし用クラス
	/// <summary>
	/// Shows Yes, No and Cancel with no icon.
	/// </summary>
	class CNoneMassage : CProcessingException
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="strMessage">表示メッセージ</param>
		public CNoneMassage(string strMessage)
			: base("データ加工設定", strMessage, MessageBoxButtons.YesNoCancel, MessageBoxIcon.None)
		{}
	}
	#endregion

	/// <summary>
	/// データ加工の動作ログ情報を取得する例外クラス
	/// </summary>
	class CProcessingJobLogException : Exception
	{
		/// <summary>
		/// 実際に表示される文章
		/// </summary>
		public string				DetailMessage		{ get; set; }
		/// <summary>
		/// クラス名
		/// </summary>
		public string				ClassName			{ get; set; }
		/// <summary>
		/// メソッド名称
		/// </summary>
		public string				MethodName			{ get; set; }
		/// <summary>
		/// 引数（パラメータ名・値）リスト
		/// </summary>
		public Dictionary<string, string> ArgumentList = new Dictionary<string, string>();

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CProcessingJobLogException(string Message)
		{
			DetailMessage	= Message;
			ClassName		= string.Empty;
			MethodName		= string.Empty;
		}

		/// <summary>
		/// 動作ログ出力用文字列を取得します
		/// </summary>
		public string LogString
		{
			get
			{
				// The message is followed by a blank line before the class and method names, and
				// each argument goes on its own line as name:value, in dictionary order.
				string		Log			= DetailMessage + Environment.NewLine;
				if (!string.IsNullOrEmpty(ClassName))
				{
					Log += Environment.NewLine + ClassName;
				}
				if (!string.IsNullOrEmpty(MethodName))
				{
					Log += Environment.NewLine + MethodName;
				}
				foreach (string strParam in ArgumentList.Keys)
				{
					Log += Environment.NewLine + string.Format("{0}:{1}", strParam, ArgumentList[strParam]);
				}
				return (Log);
			}
		}
	}
}
