/*
 * Chains a run of data-processing jobs by rewriting each job's source and export paths just before
 * it runs. CheckTaskFlowSetting is called once per job in execution order. Depending on the
 * result-handler options, it points the job's source at the previous job's absolute export path,
 * held in m_strPathInput. It can also replace the export path with a random file name in the
 * auto-output folder and record that path in m_lstAutoOutput. DeleteAutoOutputFile removes the
 * recorded files and is also called from the finalizer. The static EnableAutoInputFile and
 * EnableAutoOutputFile return, per function kind, whether each of those two rewrites applies to
 * it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia{
	/// <summary>
	/// 連続タスク扱い管理
	/// </summary>
	public class CTaskFlowMngr {
		/// <summary>
		/// ログ出力デリゲート
		/// </summary>
		/// <param name="strStatus">ログ状态</param>
		/// <param name="strSummary">ログ概要</param>
		/// <returns>结果</returns>
		public delegate bool	DPugLog(string strStatus, string strSummary, int nLevelExport);

		/// <summary>
		/// Called with no null check from every logging step in CheckTaskFlowSetting and
		/// DeleteAutoOutputFile, so it must be non-null whenever a rewrite or deletion happens.
		/// </summary>
		private DPugLog							m_dPugLog;
		private CJobInfo.EParentProcessType		m_eParentProcessType;

		/// <summary>
		/// Supplies the AutoInputFile and AutoOutputFile options read by CheckTaskFlowSetting. If a
		/// caller sets it to null through ResultHandler, CheckTaskFlowSetting returns without
		/// touching the job or m_strPathInput.
		/// </summary>
		private CResultHandler					m_ResultHandler_Execute;			//最後の正常なジョブの結果処理情報
		/// <summary>
		/// Absolute export path of the most recently processed job, used as the next job's source
		/// when input chaining is on. Conversion kinds reset it to "", so a chained job after one
		/// of them gets an empty source.
		/// </summary>
		private string							m_strPathInput;						//最後の正常なジョブの出力ファイルのパス
		/// <summary>
		/// Every export path generated so far, in generation order. It may hold an empty string
		/// when path generation failed.
		/// </summary>
		private List<string>					m_lstAutoOutput;					//ジョブフローで自動生成された文件のパス
		/// <summary>
		/// Folder that receives generated export names. It is the system temp folder unless the
		/// three-argument constructor was given a folder the helper reports as usable.
		/// </summary>
		private string							m_strFolderAutoOutput;				//自動出力時の出力先フォルダ


		/// <summary>
		/// 結果処理情報 - Set
		/// </summary>
		public CResultHandler ResultHandler{
			// Write-only. A new handler changes the options used by all later CheckTaskFlowSetting
			// calls, but leaves paths already rewritten as they are.
			set{
				m_ResultHandler_Execute = value;
			}
		}

		/// <summary>
		/// プロパティ、変数 - Set
		/// </summary>
		public string PathInput{
			// Lets the caller seed or override the path that the next chained job will take as its
			// source, for example before the first job in a flow.
			set{
				m_strPathInput = value;
			}
		}



		#region コンストラクタ、デストラクタ
		/// <summary>
		/// Private, so every instance is built with a process type and a log delegate.
		/// </summary>
		private CTaskFlowMngr() {
		}
		/// <summary>
		/// 指定されている動作プロセスの種別、ログ出力デリゲートを指定したコンストラクタ
		/// </summary>
		public CTaskFlowMngr(CJobInfo.EParentProcessType eParentProcessType, CTaskFlowMngr.DPugLog dPugLog) {
			m_eParentProcessType	= eParentProcessType;
			m_dPugLog				= dPugLog;

			// A default handler is created so CheckTaskFlowSetting does not take its early return
			// unless a caller later sets null.
			m_ResultHandler_Execute		= new CResultHandler();

			m_lstAutoOutput = new List<string>();
			// Path.GetTempPath returns the current user's temporary folder.
			m_strFolderAutoOutput = Path.GetTempPath();
		}

		/// <summary>
		/// 指定されている動作プロセスの種別、自動出力フォルダ、ログ出力デリゲートを指定したコンストラクタ
		/// </summary>
		public CTaskFlowMngr(CJobInfo.EParentProcessType eParentProcessType, string strAutoOutputFolder, CTaskFlowMngr.DPugLog dPugLog) {
			m_eParentProcessType = eParentProcessType;
			m_dPugLog = dPugLog;

			m_ResultHandler_Execute = new CResultHandler();

			m_lstAutoOutput = new List<string>();
			m_strFolderAutoOutput = strAutoOutputFolder;
			// If the helper reports that the folder neither exists nor could be created, generated
			// files go to the temp folder instead.
			if (!SCDneDataMngrCommon.IsExistsAndCreateDirectory(m_strFolderAutoOutput)) {
				m_strFolderAutoOutput = Path.GetTempPath();
			}
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		~CTaskFlowMngr() {

			//自動出力のファイルを全て削除
			DeleteAutoOutputFile();
		}
		#endregion



		#region 共通処理

		/// <summary>
		/// 連続タスクフローと処理種別に対応する固有の設定を実施する
		/// ＜補足＞
		/// ※前後のジョブ間において常に合わせてほしい設定
		/// ・CExtractResultInfo	：とくに定義しなくても、前後のJobでのデータ連続が担保される。基ファイルを設定しなくても機能する。
		/// ・CCleansingInfo		：入出力できる形式が決まっているため、基ファイルと出力ファイルを必ず入出力形式が合っているファイルを設定する必要がある。a.c.t → a.c.t.c の関係
		/// ・CSummaryInfo			：DataInfoでは基ファイルに仕様のみ入るので、連続するジョブでも基ファイルを設定しても問題ない。
		/// ・CAppendInfo			：基ファイルと登録ファイルは入出力できる形式が共通であるため、制限なく使用してもらって問題ない。
		/// ・CDataMatchingInfo		：同一ファイルのデータマッチングを用いることで、擬似的に独立した複数の処理として使用できる。
		/// 
		/// ※手動設定するのは、以下のもののみ。（特に設定しなくても最低限、機能する。）
		/// ・出力ファイルの自動生成するかどうか
		/// </summary>
		/// <param name="JobInfo_Execute">事前に残っている最新のジョブ情報</param>
		public void CheckTaskFlowSetting(CJobInfo JobInfo_Execute) {

			//エラー判定
			if (m_ResultHandler_Execute == null) {return;}



			//共通処理-変数
			string strBeforeConfig = "";



			//実行ジョブの処理種別、果敢のジョブ出力ファイルの組み合わせで判定する
			switch (JobInfo_Execute.FuncKind) {
			// Each case casts to the concrete info class for its kind, so FuncKind must match the
			// object's actual type or the cast throws. Kinds with no case here (ETL, EXAPP,
			// SCHEDULING and others) leave both the job and m_strPathInput unchanged. EXTRACT
			// never takes the previous output as its source; only its export path may be replaced.
			// For example, an export of C:\data\out.csv with AutoOutputFile set to DO becomes a
			// random .csv name in the auto-output folder, and that path becomes the next job's
			// input.
			case CJobInfo.EFuncKind.EXTRACT:
				#region 切出、最新の出力ファイルを、連続基ファイルとして使用

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CExtractInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CExtractInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CExtractInfo)JobInfo_Execute).PathExport_Absolute));

					//自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CExtractInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CExtractInfo)JobInfo_Execute).PathExport), 90);
				}

				//今後も必要となるため保持しておく
				m_strPathInput = ((CExtractInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				// Even when auto output is off, m_strPathInput is still updated to the
				// user-configured export path, so chaining follows the real output file.
				break;

			// Order matters here. The source is rewritten from m_strPathInput before
			// m_strPathInput is overwritten at the end of the case. The log call comes before the
			// assignment so that it shows the old source and the new one.
			case CJobInfo.EFuncKind.CLEANSING:
				#region クレンジング


				#region 入力ファイル
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CCleansingInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					//クレンジングは唯一入力と出力形式が合うため、前JOBの出力結果をそのまま設定してもうまく動作する。
					((CCleansingInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}
				#endregion



				#region 出力ファイル

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CCleansingInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CCleansingInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CCleansingInfo)JobInfo_Execute).PathExport_Absolute));

					//(共通)自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CCleansingInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CCleansingInfo)JobInfo_Execute).PathExport), 90);
				}
				#endregion


				//今後も必要となるため保持しておく
				m_strPathInput = ((CCleansingInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				// After this point, m_strPathInput is the cleansing output, so the next chained
				// job reads the cleansed file.
				break;

			// The source rewrite applies to every summary kind, while the export rewrite is
			// limited by the check that follows.
			case CJobInfo.EFuncKind.SUMMARY:
				#region 集計

				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CSummaryInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CSummaryInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				// This break leaves the switch early, so for non-SUMMARY kinds the export path is
				// kept. m_strPathInput also still holds the previous job's output, so the next
				// chained job reads the file from before this summary.
				if (((CSummaryInfo)JobInfo_Execute).SummaryKind != CSummaryInfo.ESummaryKind.SUMMARY) {
					//集計一覧表以外は、出力ファイル・登録ファイル を自動設定しない
					break;
				}

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CSummaryInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CSummaryInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CSummaryInfo)JobInfo_Execute).PathExport_Absolute));

					//(共通)自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CSummaryInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CSummaryInfo)JobInfo_Execute).PathExport), 90);
				}

				//今後も必要となるため保持しておく
				m_strPathInput = ((CSummaryInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				break;

			// Same sequence as cleansing: chain the source, optionally replace the export path,
			// then remember the absolute export path for the next job.
			case CJobInfo.EFuncKind.APPEND:
				#region 集約
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CAppendInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CAppendInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CAppendInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CAppendInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CAppendInfo)JobInfo_Execute).PathExport_Absolute));

					//(共通)自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CAppendInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CAppendInfo)JobInfo_Execute).PathExport), 90);
				}

				//今後も必要となるため保持しておく
				m_strPathInput = ((CAppendInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				break;

			// Same sequence as cleansing, applied to CDataMatchingInfo.
			case CJobInfo.EFuncKind.DATA_MATCHING:
				#region データマッチング
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CDataMatchingInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CDataMatchingInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CDataMatchingInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CDataMatchingInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CDataMatchingInfo)JobInfo_Execute).PathExport_Absolute));

					//(共通)自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CDataMatchingInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CDataMatchingInfo)JobInfo_Execute).PathExport), 90);
				}

				//今後も必要となるため保持しておく
				m_strPathInput = ((CDataMatchingInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				break;

			// Same sequence as cleansing, applied to CFileAppendInfo.
			case CJobInfo.EFuncKind.FILE_APPEND:
				#region ファイル集約
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CFileAppendInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CFileAppendInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//オプション判定：出力ファイルを自動で設定
				if (CResultHandler.EAutoOutputFile.DO == m_ResultHandler_Execute.AutoOutputFile) {
					//変更前を取得、保存
					strBeforeConfig = ((CFileAppendInfo)JobInfo_Execute).PathExport_Absolute;

					//自動生成でパスを設定
					((CFileAppendInfo)JobInfo_Execute).PathExport = GetAutoOutputFilePath(Path.GetExtension(((CFileAppendInfo)JobInfo_Execute).PathExport_Absolute));

					//(共通)自動生成したパスを一時的に保持
					m_lstAutoOutput.Add(((CFileAppendInfo)JobInfo_Execute).PathExport);

					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "出力ファイルを自動で設定する", strBeforeConfig, ((CFileAppendInfo)JobInfo_Execute).PathExport), 90);
				}

				//今後も必要となるため保持しておく
				m_strPathInput = ((CFileAppendInfo)JobInfo_Execute).PathExport_Absolute;

				#endregion
				break;

			// Conversion kinds from here to the end of the switch only chain their source. They
			// never get a generated export path, and they reset m_strPathInput to "".
			case CJobInfo.EFuncKind.DATANATURE:
				#region データ性質判定
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportDataNatureInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportDataNatureInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//データ性質判定はファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;

			// Same pattern as data-nature: source chaining only, then m_strPathInput is cleared.
			case CJobInfo.EFuncKind.EXCEL:
				#region エクセル変換
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportExcelInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportExcelInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//エクセル変換はファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;

			// Same pattern as data-nature, applied to CExportCsvInfo.
			case CJobInfo.EFuncKind.CSV:
				#region CSV変換
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportCsvInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportCsvInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//CSV変換はファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;

			// Same pattern as data-nature, applied to CExportPdfInfo.
			case CJobInfo.EFuncKind.PDF:
				#region PDF変換
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportPdfInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportPdfInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//PDF変換はファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;

			// Same pattern as data-nature, applied to CExportHtmlInfo.
			case CJobInfo.EFuncKind.HTML:
				#region HTML変換
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportHtmlInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportHtmlInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//HTML変換はファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;

			// Same pattern as data-nature, applied to CExportWebReportInfo.
			case CJobInfo.EFuncKind.WEBREPORT:
				#region Webレポート
				//オプション判定:前JOBの出力を入力(基ファイル)へ
				if (CResultHandler.EAutoInputFile.DO == m_ResultHandler_Execute.AutoInputFile) {
					//ログを表示
					m_dPugLog("情報", string.Format("{0}\r\n■変更前\r\n{1}\r\n■変更後\r\n{2}", "前のジョブの出力ファイルを基ファイルとして使用する", ((CExportWebReportInfo)JobInfo_Execute).PathSource, m_strPathInput), 90);

					((CExportWebReportInfo)JobInfo_Execute).PathSource = m_strPathInput;
				}

				//Webレポートはファイルを生成しないので、そのあとの機能へ渡すファイルは存在しません。
				m_strPathInput = "";
				#endregion
				break;
			}

			//以下、どれにもマッチしないファイル、未対応のものは連続処理は発生しません。
			//
			//上記のクラスは、連続してデータ処理を行うケースもあるので、連続させる場合は
			//ユーザーの意図した実行順になると想定し、以下の連続データ処理を実装しています。
			//	1.前JOBの出力ファイルを、今のJOBのファイルとして使用する処理
			//	2.JOBの出力ファイル名を、全て『自動で設定する』
			//	3.共通自動生成ファイルリストに保持する
			//	4.自動生成したファイルを実行が終わったら削除する
		}

		
		/// <summary>
		/// ジョブフローで自動で管理しているファイルを削除する
		/// </summary>
		public void DeleteAutoOutputFile() {
			// Deletes the files in the order their paths were generated, logging each one after
			// its delete call.
			foreach (string strAutoOutput in m_lstAutoOutput) {
				CCommonFile.DeleteFile(strAutoOutput);

				//ログを表示
				m_dPugLog("情報", string.Format("自動で設定した出力ファイルを削除します。\r\n{0}", strAutoOutput), 90);
			}

			// Clearing the list means a later call, such as the one from the finalizer after an
			// explicit call, finds nothing left to delete.
			m_lstAutoOutput.Clear();
		}

		/// <summary>
		/// 指定されたフルパスのファイル名部分を重複しないـのようなファイル名にし、そのパスを返します。
		/// </summary>
		/// <param name="strFullPath">指定されたフルパス</param>
		/// <returns>フルパスのファイル名部分を重複しないـのようなファイル名に置換したパス</returns>
		public static string GetRandomFilePath(string strFullPath) {
			// Returns string.Empty only if the try block is never reached; otherwise it returns
			// either the random path or the input path.
			string strResult = string.Empty;
			try {
				// Keeps the directory of the given path and swaps the file name for a random one.
				// For a root such as C:\, GetDirectoryName returns null, Combine throws, and the
				// catch returns C:\ unchanged.
				strResult = Path.Combine(Path.GetDirectoryName(strFullPath), Path.GetRandomFileName());
				// Replaces the random name's own extension with the original one, so C:\work\a.csv
				// becomes C:\work\<random>.csv.
				strResult = Path.ChangeExtension(strResult, Path.GetExtension(strFullPath));
			}
			catch(Exception) {
				//取得できないので、元のパスを返す
				strResult = strFullPath;
			}

			// Because of the catch, callers get either a path in the same folder with the same
			// extension, or the original path itself.
			return strResult;
		}

		/// <summary>
		/// 拡張子から自動で生成されたパスを返します。
		/// </summary>
		/// <param name="strFileExtension">ファイルの拡張子</param>
		/// <returns></returns>
		private string GetAutoOutputFilePath(string strFileExtension) {
			// Generated paths always sit in m_strFolderAutoOutput and carry the extension taken
			// from the job's configured export path.
			string strResult = string.Empty;
			try {
				// Path.GetRandomFileName supplies a random 8.3-style name, so repeated calls in
				// one flow are unlikely to collide.
				strResult = Path.Combine(m_strFolderAutoOutput, Path.GetRandomFileName());
				// For an extension of ".csv", the result is <auto-output folder>\<random>.csv.
				strResult = Path.ChangeExtension(strResult, strFileExtension);
			}
			catch (Exception) {
				//取得できないので空
				strResult = string.Empty;
			}

			// On failure this returns an empty string. CheckTaskFlowSetting still assigns it to
			// PathExport and adds it to m_lstAutoOutput.
			return strResult;
		}

		/// <summary>
		/// 入力ファイルを自動で実装するかどうかを処理種別から判断
		/// </summary>
		/// <param name="JobInfo_Execute">実行するジョブ情報</param>
		/// <returns>自動で入力ファイルを設定可能かどうか</returns>
		public static bool EnableAutoInputFile(CJobInfo JobInfo_Execute) {
			// Returns true for exactly the kinds whose CheckTaskFlowSetting case rewrites
			// PathSource: cleansing, summary, append, data matching, file append and the five
			// conversion kinds.
			bool bResult = false;

			switch (JobInfo_Execute.FuncKind) {
			// EXTRACT has no input-chaining case in CheckTaskFlowSetting, so false matches what
			// that method does.
			case CJobInfo.EFuncKind.EXTRACT:
				//自動で入力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.CLEANSING:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.SUMMARY:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.ETL:
				//自動で入力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.APPEND:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.DATA_MATCHING:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.FILE_APPEND:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.DATANATURE:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.EXCEL:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.CSV:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.PDF:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.HTML:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.WEBREPORT:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.EXAPP:
				//自動で入力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.SCHEDULING:
				//自動で入力できなくします。
				bResult = false;
				break;
			// Any kind not listed falls back to false.
			default:
				bResult = false;
				break;
			}

			return bResult;
		}

		/// <summary>
		/// 出力ファイルを自動で実装するかどうかを処理種別から判断
		/// </summary>
		/// <param name="JobInfo_Execute">実行するジョブ情報</param>
		/// <returns>自動で出力ファイルを設定可能かどうか</returns>
		public static bool EnableAutoOutputFile(CJobInfo JobInfo_Execute) {
			// Returns true for exactly the kinds whose CheckTaskFlowSetting case can replace
			// PathExport: extract, cleansing, append, data matching, file append, and summary only
			// for the SUMMARY kind.
			bool bResult = false;

			switch (JobInfo_Execute.FuncKind) {
			case CJobInfo.EFuncKind.EXTRACT:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.CLEANSING:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.SUMMARY:
				// Mirrors the SummaryKind check in CheckTaskFlowSetting, and the cast likewise
				// requires a SUMMARY job to be a CSummaryInfo.
				if (((CSummaryInfo)JobInfo_Execute).SummaryKind == CSummaryInfo.ESummaryKind.SUMMARY) {
					bResult = true;
				}
				break;
			case CJobInfo.EFuncKind.ETL:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.APPEND:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.DATA_MATCHING:
				bResult = true;
				break;
			case CJobInfo.EFuncKind.FILE_APPEND:
				bResult = true;
				break;
			// Data-nature and the conversion kinds below clear the chained path in
			// CheckTaskFlowSetting rather than generating an export, so they return false.
			case CJobInfo.EFuncKind.DATANATURE:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.EXCEL:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.CSV:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.PDF:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.HTML:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.WEBREPORT:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.EXAPP:
				//自動で出力できなくします。
				bResult = false;
				break;
			case CJobInfo.EFuncKind.SCHEDULING:
				//自動で出力できなくします。
				bResult = false;
				break;
			// Unlisted kinds get no generated export path.
			default:
				bResult = false;
				break;
			}

			return bResult;
		}
		#endregion

	}
}
