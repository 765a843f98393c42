/*
 * Runs the two entry points of a cleansing job. OutPutSpecFile opens the spec editor on the source
 * file and reports whether the user saved, confirmed without saving or cancelled. Execute loads
 * the spec, runs the cleansing and always ends with a job log entry. Both load the spec the same
 * way: a .cle file is converted through CConvertCleansingFile, and any other extension is read
 * directly into CDataProcessingInfo. Debug_TestMethod runs the self-tests of the processing
 * classes into one text file.
 */
using System;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    //-------------------------------------------------------------------------------
    /// <summary>
    /// クリーニング処理
    /// </summary>
    //-------------------------------------------------------------------------------
    public class SCCleaningExport
    {
        /// <summary>クリーニング仕様書出力のリターン値列挙</summary>
        public enum ERetValue
        {
            /// <summary>処理成功</summary>
            SUCCESS = 0,
            /// <summary>処理をキャンセル</summary>
            CANCEL,
            /// <summary>クリーニング仕様書出し失敗</summary>
            FAILED,
            /// <summary>処理成功（仕様書に保存しないパターン）</summary>
            OK,
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// クリーニング仕様書出し処理
        /// cle→cseの変換も行う
        /// </summary>
        /// <param name="cDataCleaningInfo">クリーニングジョブ情報</param>
        /// <returns>成功/キャンセル/失敗</returns>
        public static ERetValue OutPutSpecFile(CDataCleaningInfo cDataCleaningInfo)
        {
            // Stays FAILED when the source path is empty or names no existing file, and in that
            // case no UI is shown.
            ERetValue ret = ERetValue.FAILED;


            /*---------------------*/
            // 画面表示モードに切り替え
            /*---------------------*/
            CProcessingException.VisibleMessage = true;

            /*---------------------*/
            // 基データ情報取得
            /*---------------------*/
            if (false == String.IsNullOrEmpty(cDataCleaningInfo.SourceFilePath) && File.Exists(cDataCleaningInfo.SourceFilePath))
            {
                CReadFileInfo cReadFileInfo = new CReadFileInfo();

                cReadFileInfo.FilePath      = cDataCleaningInfo.SourceFilePath;
                cReadFileInfo.NewLineCode   = cDataCleaningInfo.NewLineCode;
                cReadFileInfo.EncodeType    = cDataCleaningInfo.EncodeType;
                // The separator character comes from the job's enum choice; any choice other than
                // TAB gives a comma.
                cReadFileInfo.Separator     = cDataCleaningInfo.GetSeparatorCodeChar();
                

                CSourceDataMngr cSourceDataMngr = null;

                try
                {
                    // Any exception while loading the source data is shown to the user as a
                    // message and ends the call with FAILED before the spec is read.
                    cSourceDataMngr = new CSourceDataMngr(cReadFileInfo, cDataCleaningInfo.ItemHeaderType, cDataCleaningInfo.ItemHeaderRowNo, 100u);
                }
                catch
                {
                    CErrorMassage cErrorMassage = new CErrorMassage("基ファイルが正常に読み込まれていない可能性があります。\r\n" + "基ファイル情報設定が正しいかご確認ください。");
                    cErrorMassage.ShowMessage();
                    return ERetValue.FAILED;
                }


                /*---------------------*/
                // 処理情報取得
                /*---------------------*/
                CDataProcessingInfo cDataProcessingInfo = new CDataProcessingInfo();

                // With no spec path, or a path to a file that does not exist, the editor opens on
                // an empty CDataProcessingInfo.
                if (false == String.IsNullOrEmpty(cDataCleaningInfo.SpecFilePath) && File.Exists(cDataCleaningInfo.SpecFilePath))
                {
                    // The extension test lower-cases first, so ".CLE" also takes the conversion
                    // path.
                    if (Path.GetExtension(cDataCleaningInfo.SpecFilePath).ToLower() == ".cle")
                    {
                        // cleファイル→cseファイルへのコンバート
                        CConvertCleansingFile cConvertCleansingFile = new CConvertCleansingFile();
                        // cDataCleaningInfo is passed by ref, so any object the converter assigns
                        // replaces this method's local reference for every later step, including
                        // the form and the stored size, position and path.
                        cConvertCleansingFile.ConvertDataProcessingInfo(ref cDataCleaningInfo, out cDataProcessingInfo);
                    }
                    else
                    {
                        // cseファイルの読み込み
                        cDataProcessingInfo.Read(cDataCleaningInfo.SpecFilePath);
                    }
                }


                /*---------------------*/
                // UIの取得（基ファイルと処理情報を取得）
                /*---------------------*/
                MainForm cMainForm = new MainForm(cSourceDataMngr,
                                                  cDataProcessingInfo,
                                                  cDataCleaningInfo);

                /*---------------------*/
                // UIを開く（modal）
                /*---------------------*/
                if (cMainForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // サイズ
                    cDataCleaningInfo.Size_SettingForm     = new  System.Drawing.Size(cMainForm.Size.Width, cMainForm.Size.Height);
                    // The form's size and position are stored whenever the user confirms with OK,
                    // whether or not the spec was saved.
                    cDataCleaningInfo.Location_SettingForm = new  System.Drawing.Point(cMainForm.Location.X, cMainForm.Location.Y);

                    if (cMainForm.IsSave)
                    {
                        // 成功（仕様書保存あり）
                        ret = ERetValue.SUCCESS;
                        // SUCCESS means the spec was saved and its new path replaces SpecFilePath.
                        // OK means the user confirmed without saving, and closing the dialog any
                        // other way gives CANCEL.
                        cDataCleaningInfo.SpecFilePath = cMainForm.SaveFilePath;
                    }
                    else
                    {
                        // 成功（仕様書保存なし）
                        ret = ERetValue.OK;
                    }
                }
                else
                {
                    // 処理をキャンセル
                    ret = ERetValue.CANCEL;
                }
            }

            return ret;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// クレンジング実行処理
        /// </summary>
        /// <param name="cDataCleaningInfo">クリーニングジョブ情報</param>
        /// <returns>成功/キャンセル/失敗</returns>
        public static ERetValue Execute(CDataCleaningInfo cDataCleaningInfo)
        {
            CProcessingException.VisibleMessage = false;

            /*---------------------*/
            // 戻り値
            /*---------------------*/
            ERetValue ret = ERetValue.SUCCESS;

            /*---------------------*/
            // ログの例外・メッセージ
            /*---------------------*/
            Exception LogException = null;
      
            // Builds the detailed log text. Exception text and the final outcome are appended to
            // it, and it is written once in the finally block.
            String LogMassage = "【詳細ログ】\r\n";

            try
            {
                /*---------------------*/
                // 基データ（基データ存在チェック）
                /*---------------------*/
                if (false == File.Exists(cDataCleaningInfo.SourceFilePath))
                {
                    // File.Exists returns false for a null or empty path, so a missing setting
                    // also ends here with this message in the log.
                    throw new CProcessingJobLogException("指定された基ファイルが存在しません。");
                }

                /*---------------------*/
                // 条件ファイル存在チェック
                /*---------------------*/
                if (false == File.Exists(cDataCleaningInfo.SpecFilePath))
                {
                    throw new CProcessingJobLogException("指定された条件ファイルが存在しません。");
                }

                /*---------------------*/
                // 処理情報取得
                /*---------------------*/
                CDataProcessingInfo cDataProcessingInfo = new CDataProcessingInfo();

                // 拡張子を判別
                if (Path.GetExtension(cDataCleaningInfo.SpecFilePath).ToLower() == ".cle")
                {
                    // .cle の場合は専用処理を行う
                    CConvertCleansingFile cConvertCleansingFile = new CConvertCleansingFile();
                    // Uses the same .cle conversion as OutPutSpecFile. Because the job info goes
                    // by ref, the execution and the final log call use whatever object the
                    // converter leaves in the variable.
                    cConvertCleansingFile.ConvertDataProcessingInfo(ref cDataCleaningInfo, out cDataProcessingInfo);
                }
                else
                {
                    cDataProcessingInfo.Read(cDataCleaningInfo.SpecFilePath);
                }



                /*---------------------*/
                // CREの生成
                /*---------------------*/
                CProcessExcute cProcessExcute = new CProcessExcute(cDataProcessingInfo);

                /*---------------------*/
                // クリーニングを実行
                /*---------------------*/
                ret = cProcessExcute.Execute(cDataCleaningInfo);
            }
            catch (CProcessingJobLogException cProcessingJobLogException)
            {
                // A job-log exception carries its own log text, which is appended here; no
                // exception object reaches the log call in this case.
                LogMassage += cProcessingJobLogException.LogString;
                ret = SCCleaningExport.ERetValue.FAILED;
            }
            catch (Exception ex)
            {
                // Any other exception is kept so the log call receives the exception object as
                // well as its message.
                LogException = ex;
                // 失敗した場合はExceptionのMessageをそのまま詳細なログに書き込む。
                LogMassage += ex.Message;
                ret = SCCleaningExport.ERetValue.FAILED;
            }
            finally
            {
                // ジョブ結果
                String SuccessString = "成功";

                /*-------------------------------------*/
                // アクションセンターに結果表示 & 詳細ログ書き込み
                /*-------------------------------------*/
                switch (ret)
                {
                    // SUCCESS appends "成功", FAILED only sets the status, and CANCEL also appends
                    // "キャンセル". OK has no case, so it is logged with the status "成功" and nothing
                    // appended.
                    case ERetValue.SUCCESS:
                        SuccessString = "成功";
                        LogMassage += "成功";
                        break;

                    case ERetValue.FAILED:
                        SuccessString = "エラー";
                        break;

                    case ERetValue.CANCEL:
                        SuccessString = "エラー";
                        LogMassage += "キャンセル";
                        break;
                }

                // The entry is written on every path, including after an exception, because it
                // sits in finally; the result is returned only after it.
                SCLog.WriteJobDetailedLog(cDataCleaningInfo.LogClient,
                                          SuccessString,
                                          CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dneCleansing, typeof(CLogInfo.EServerModuleName)),
                                          LogMassage,
                                          30,
                                          LogException);
            }

            return ret;
        }

        /// <summary>
        /// DEBUGテストメソッド
        /// </summary>
        /// <param name="FilePath"></param>
        public static void Debug_TestMethod(string FilePath)
        {
            // One buffer is reused for every processing type and cleared before each test, so a
            // failing test's partial output still reaches the file ahead of the exception message.
            System.Text.StringBuilder debugString = new System.Text.StringBuilder();

            System.Collections.Generic.List<VCProcessing> cProcessingArray = new System.Collections.Generic.List<VCProcessing>();

            cProcessingArray.Add(new CAssist());
            cProcessingArray.Add(new CCleansing());
            cProcessingArray.Add(new CCombine());
            cProcessingArray.Add(new CRanking());
            cProcessingArray.Add(new CReplace());
            cProcessingArray.Add(new CNumericCalculation());
            cProcessingArray.Add(new CDateCalculation());
            cProcessingArray.Add(new CTimeCalculation());
            cProcessingArray.Add(new CPeriod());

            // Constructing a StreamWriter on a path creates the file or overwrites an existing
            // one.
            using (TextWriter writer = new StreamWriter(FilePath))
            {
                foreach (var cProcessing in cProcessingArray)
                {
                    // An exception in one type's self-test is written to the file, and the loop
                    // continues with the next type.
                    try
                    {
                        debugString.Length = 0;
                        cProcessing.Debug_TestMethod(debugString);
                        writer.Write(debugString.ToString());
                    }
                    catch (Exception ex)
                    {
                        writer.Write(debugString.ToString());
                        writer.Write(Environment.NewLine);
                        writer.WriteLine(ex.Message);
                        writer.Write(Environment.NewLine);
                    }
                }
            }

        }
    }
}
