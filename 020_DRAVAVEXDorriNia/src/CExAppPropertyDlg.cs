/*
 * Edits an external-application job through a property grid plus name and comment text boxes. The
 * ExAppInfo setter binds the job object to the grid and to the base dialog, and it must run before
 * the form loads, because Load reads its name and comment. OK copies the text boxes back into the
 * object, runs CheckValues, and then creates or updates the job according to Mode. Execute checks
 * the licence and the same validation before launching the job, without saving it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// 外部実行の プロパティ画面
	/// </summary>
	public partial class CExAppPropertyDlg : CPropertyDlg {
        /// <summary>
        /// プロパティ・グリッドの初期の幅[dot]
        /// </summary>
        private const int DEF_SPLITTER_WITDH = 170;
        /// <summary>
        /// 外部アプリケーション・ジョブ情報
        /// </summary>
        private CExAppInfo m_ExAppInfo;
        /// <summary>
        /// 外部アプリケーション・ジョブ情報 (ｾｯﾀ)
        /// </summary>
        public CExAppInfo ExAppInfo {
            set {
                // JobInfo is assigned only for a non-null value, but a null is still stored here
                // and shown in the grid.
                if (null != value) {
                    JobInfo = value;
                }
                m_ExAppInfo = value;
                PropertyGrid.SelectedObject = m_ExAppInfo;
            }
            get {
                return m_ExAppInfo;
            }
        }

        /// <summary>
        /// Constructor, VS Designer Support
        /// </summary>
        public CExAppPropertyDlg() {
            // Designer-only path: Mode, Caption and LogClient stay at their defaults.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="eMode">プロパティ対象ジョブ情報生成モード</param>
        /// <param name="strCaption">ダイアログキャプション</param>
        /// <param name="LogClient">ログクライアント</param>
        public CExAppPropertyDlg(
            EJobPropertyMode eMode, 
            string strCaption,
            CLogClient LogClient
            )
            : base( eMode, strCaption, LogClient ) {
            InitializeComponent();
            // Mode later decides whether btnOK_Click calls CreateJob or UpdateJob, and LogClient
            // is passed on when the job is executed.
            Mode = eMode;
            this.LogClient = LogClient;
        }

        /// <summary>
        /// ﾌｫｰﾑ初期化
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト（未使用・固定値）</param>
        /// <param name="e">EventArgsオブジェクト（未使用・固定値）</param>
        private void CExAppPropertyDlg_Load( object sender, EventArgs e ) {

            this.Text = Caption;
            // m_ExAppInfo is dereferenced here, so ExAppInfo must hold a job before the dialog is
            // shown.
            textboxJobName.Text = m_ExAppInfo.Name;
            textboxComment.Text = m_ExAppInfo.Comment;

            // Anchoring all four sides lets the grid stretch with the form when it is resized.
            PropertyGrid.Anchor = ( ( AnchorStyles.Top | AnchorStyles.Bottom )
                | ( AnchorStyles.Left | AnchorStyles.Right ) );

            SetLocation();

            btnExecute.Left = PropertyGrid.Left;
            // Cancel is right-aligned to the grid, and OK sits just left of it. For example, with
            // grid Right 480, button widths 75 and Margin.Right 3, Cancel.Left is 405 and OK.Left
            // is 327.
            btnCancel.Left = PropertyGrid.Right - btnCancel.Width;
            btnOK.Left = btnCancel.Left - btnOK.Width - Margin.Right;

            // Fixes the grid's label column at 170 dots after layout; Resize repeats this.
            MoveSplitter( DEF_SPLITTER_WITDH );
        }

		/// <summary>
		/// ＯＫボタン押下ハンドラ
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト（未使用・固定値）</param>
		/// <param name="e">EventArgsオブジェクト（未使用・固定値）</param>
		private void btnOK_Click( object sender, EventArgs e ) {

            // Values are written to the job before validation so that CheckValues sees the current
            // input; they stay on the object even if validation fails.
            m_ExAppInfo.FuncName = FuncName;
            m_ExAppInfo.Name = textboxJobName.Text;
            m_ExAppInfo.Comment = textboxComment.Text;

			// 入力値ﾁｪｯｸ
			if ( CheckValues() ) {

				// Any other mode performs neither call but still closes with OK.
				switch ( Mode ) {
				case EJobPropertyMode.JOB_PROPERTY_MODE_CREATE:
					m_ExAppInfo.CreateJob();
					break;
				case EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE:
				case EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE:
					m_ExAppInfo.UpdateJob();
					break;
				}

				DialogResult = DialogResult.OK;

			} else {
				// None keeps the dialog open so the user can correct the input.
				DialogResult = DialogResult.None;
			}
		}

		/// <summary>
		/// 実行ボタン押下ハンドラ
		/// </summary>
		/// <param name="sender">呼出し元オブジェクト（未使用・固定値）</param>
		/// <param name="e">EventArgsオブジェクト（未使用・固定値）</param>
		private void btnExecute_Click( object sender, EventArgs e ) {

			// A failed licence check returns without validating or executing.
			if ( !SCDneSvrMngrCommon.CheckLicense( m_ExAppInfo, m_ExAppInfo.SystemInfo, Text ) ) return;
			// 入力値ﾁｪｯｸ
			if ( CheckValues() ) {
				// ｼﾞｮﾌﾞ実行
                SCDneSvrMngrCommon.ExecuteJobMngr( m_ExAppInfo, CJobInfo.EParentProcessType.SvrMngr, LogClient );
			}
		}

        /// <summary>
        /// 開く、新規フォーム等のサイズ変更ハンドラ
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト（未使用・固定値）</param>
        /// <param name="e">EventArgsオブジェクト（未使用・固定値）</param>
        private void CExAppPropertyDlg_Resize( object sender, EventArgs e ) {

            MoveSplitter( DEF_SPLITTER_WITDH );
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>true：OK、false：NG</returns>
        protected override bool CheckValues() {
            // The base checks run first, and their failure stops the checks that follow.
            if ( !base.CheckValues() ) {
                return false;
            }

            // 実行プログラム
            if ( string.IsNullOrEmpty( m_ExAppInfo.ExecuteProgram.PathApp ) ) {
                SCMessageBoxWrapper.ShowMsgBoxWarning( "実行プログラムを設定してください。", this.Text );
                return false;
            }

            // At least one success return code is required, whereas error codes may be empty.
            if ( 0 >= m_ExAppInfo.RetuenCodeSuccess.Count ) {
                SCMessageBoxWrapper.ShowMsgBoxWarning( "処理成功時のリターンコードを設定してください。", this.Text );
                return false;
            }

            for ( int i = 0; m_ExAppInfo.RetuenCodeSuccess.Count > i; i++ ) {
                if ( string.IsNullOrEmpty( m_ExAppInfo.RetuenCodeSuccess[i].Explanation ) ) {
                    // Messages number entries from 1: index 0 is reported as No｛1｝.
                    SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "処理成功時のリターンコードNo｛{0}｝の説明を設定してください", i + 1 ), this.Text );
                    return false;
                }
            }

            if ( 0 < m_ExAppInfo.RetuenCodeError.Count ) {
                for ( int i = 0; m_ExAppInfo.RetuenCodeError.Count > i; i++ ) {
                    if ( string.IsNullOrEmpty( m_ExAppInfo.RetuenCodeError[i].Explanation ) ) {
                        SCMessageBoxWrapper.ShowMsgBoxWarning( String.Format( "処理失敗時のリターンコードNo｛{0}｝の説明を設定してください", i + 1 ), this.Text );
                        return false;
                    }
                }
            }

            // Reached only when the program path is set, at least one success code exists and
            // every listed code has an explanation.
            return true;
        }

        /// <summary>
        /// ヘルプ押下イベント処理
        /// </summary>
        /// <param name="sender">呼出し元オブジェクト（未使用・null）</param>
        /// <param name="e">引数オブジェクト（未使用・null）</param>
        private void CExAppPropertyDlg_HelpButtonClicked( object sender, CancelEventArgs e ) {
            // 画面へのヘルプメニュー表示
            SCServerHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_External_Prop );	// 外部アプリケーション（ｻｰﾊﾞ設定）画面
        }
    }
}
