/*
 * Opens an existing workbook in a late-bound Excel instance and saves it back with an open
 * password, reporting the outcome as an ERetCode. SetPassword is the only public entry point: it
 * runs CreateExcel, CanOutput, CreateWorkbooks and Open in that order, each step relying on the
 * COM object or version the previous one stored in the fields, then sets Visible and DisplayAlerts
 * and calls SaveAs. Whatever happens, it then closes the book and calls QuitExcel, which quits
 * Excel and releases and nulls the three COM fields. Failures inside the private steps are caught,
 * kept in m_Exception and exposed through the Exception property.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.ComponentModel;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    public class CExcelObject : IDisposable
    {
        /// <summary>
        /// Also the starting value of m_dVersion, so until CreateExcel reads a real version the
        /// class assumes an Excel that can write OpenXML workbooks.
        /// </summary>
        private const int VERSION_2007 = 12; // Excel2007以上はバージョンが12以上

        //--------------------------------------
        //  定数
        //--------------------------------------
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ERetCode
        {
            /// <summary>
            /// Each member carries a Japanese display text through EnumDisplayName, and the
            /// TypeConverter on the enum lets that text be shown instead of the member name.
            /// </summary>
            [EnumDisplayName("正常終了しました。")]
            SUCCESS,
            [EnumDisplayName("出力先を指定してください。")]
            NULL_PATH,
            [EnumDisplayName("パスワードを指定してください。")]
            NULL_PASSWORD,
            [EnumDisplayName("Excelオブジェクトの生成に失敗しました。")]
            FAILED_CreateExcel,
            [EnumDisplayName("出力可能確認時にエラーが発生しました。")]
            FAILED_CanOutput,
            [EnumDisplayName("ワークブックオブジェクトの生成に失敗しました")]
            FAILED_CreateWorkbooks,
            [EnumDisplayName("Excelファイルのオープンに失敗しました。")]
            FAILED_Open,
            [EnumDisplayName("Excelファイルの保存に失敗しました。")]
            FAILED_SaveAs,
            [EnumDisplayName("パスワード設定中に例外が発生しました。")]
            Exception_SetPassword,
            
        }

        /// <summary>
        /// The numbers are Excel's own file format codes, because SaveAs passes the selected member
        /// straight through as its FileFormat argument; renumbering a member would change the type
        /// of file Excel writes.
        /// </summary>
        public enum EFormat
        {
            Format_97_2003 = -4143,                  // 旧形式ブック(.xls)
            Format_2007_xlOpenXMLWorkbook = 51,     // OpenXML形式ブック(.xlsx)
            Format_2007_xlOpenXMLWorkbookMacroEnabled = 52,     // マクロ有 OpenXML形式ブック(.xlsm)
            Format_2007_xlExcel12 = 50,             // OpenXMLバイナリ形式ブック(.xlsb)、製品紹介時に使用する形式ではないので参考まで
            Format_2007_xlExcel8 = 56,              // Excel97以降の形式ブック(.xls)
        }
         
        //--------------------------------------
        //  メンバ変数
        //--------------------------------------
        private Exception m_Exception;
        /// <summary>
        /// Set when the first Dispose call finishes; later calls skip the QuitExcel step.
        /// </summary>
        private bool m_fDisposed;

        /// <summary>
        /// Late-bound Excel objects (the Application, its Workbooks collection and the opened
        /// Workbook), reached only through InvokeMember. QuitExcel releases them book first, then
        /// collection, then application, and leaves each one null.
        /// </summary>
        private object m_xlsApp;
        private object m_xlsBooks;
        private object m_xlsBook;
        /// <summary>
        /// Excel version parsed in CreateExcel and read by CanOutput to choose the save format; it
        /// starts at 12.
        /// </summary>
        private double m_dVersion;

        //--------------------------------------
        //  プロパティ
        //--------------------------------------
        public EFormat Format { get; set; }
        public bool Visible { get; set; }           // Excelアプリケーションを可視状態で作成するか否か
        public bool DisplayAlerts { get; set; }     // 警告ダイアログを出すか否か
        /// <summary>
        /// Returns the last exception recorded by any private step or by SetPassword's own catch.
        /// Nothing resets it, so its value is meaningful only alongside a failure code from the
        /// same call.
        /// </summary>
        public Exception Exception
        {
            get
            {
                if (m_Exception == null)
                {
                    return null;
                }
                return m_Exception;
            }
        }

        //--------------------------------------
        //  メンバ関数
        //--------------------------------------
        /// <summary>
        /// CExcelObjectのインスタンスを初期化する。
        /// </summary>
        public CExcelObject()
        {
            m_fDisposed = false;
            this.Format = EFormat.Format_2007_xlOpenXMLWorkbook;  // OpenXML形式(.xlsx)が作業しやすいのでデフォルトはOpenXML形式ブック
            this.Visible = false;    // Excelアプリケーションが不可視状態か
            this.DisplayAlerts = false; // 警告ダイアログが出るか

            this.m_dVersion = VERSION_2007; // Excel2007以上のバージョンチェック用初期値
        }

        /// <summary>
        /// 使用するリソースに関連付けられているすべてのリソースを解放する。
        /// </summary>
        public void Dispose()
        {
            // Passes true, the only argument this class ever passes, so the first call always runs
            // QuitExcel.
            Dispose(true);
        }
        /// <summary>
        /// 使用するリソースに関連付けられているアンマネージド リソースを解放し、また、マネージド リソースを解放するかどうかを指定します。
        /// </summary>
        /// <param name="disposing">アンマネージド リソースだけを解放する場合は false。
        /// アンマネージド リソースと、マネージド リソースを解放する場合は true。</param>
        private void Dispose(bool fDisposing)
        {
            /// <remarks>
            /// 解放済みなら何もせずに戻る。
            /// </remarks>
            if (m_fDisposed != true)
            {
                /// <remarks>
                /// マネージリソースの解放処理を行う。
                /// </remarks>
                if (fDisposing)
                {
                    // Excelオブジェクトの解放処理
                    QuitExcel();
                }
                /// <remarks>
                /// アンマネージリソースの解放処理を行う。
                /// </remarks>
                // ********** なし **********
            }
            // Set outside the guard, so a repeated call leaves the flag true without quitting
            // Excel again.
            m_fDisposed = true;
        }

        /// <summary>
        /// _COMにバインドし、新しく作られたオブジェクトと、そのオブジェクトへの参照(インスタンス参照)を返す。
        /// </summary>
        /// <param name="strProgId">オブジェクトのバインドに使用する文字列</param>
        /// <param name="strServerName">オブジェクトが作成されるサーバの名前またはネットワーク アドレス</param>
        /// <returns>新しく作成された COM オブジェクト</returns>
        private object CreateObject(string strProgId, string strServerName)
        {
            Type typProcess;
            // With no server name the ProgID resolves on the local machine; if it is not
            // registered, GetTypeFromProgID returns null and Activator.CreateInstance then throws,
            // which CreateExcel catches.
            if (string.IsNullOrEmpty(strServerName))
            {
                typProcess = Type.GetTypeFromProgID(strProgId);
            }
            else
            {
                // The remote form passes throwOnError as true, so an unknown ProgID throws here
                // instead of returning null.
                typProcess = Type.GetTypeFromProgID(strProgId, strServerName, true);
            }

            return Activator.CreateInstance(typProcess);
        }

        /// <summary>
        /// _COMにバインドし、新しく作られたオブジェクトと、そのオブジェクトへの参照(インスタンス参照)を返す。
        /// </summary>
        /// <param name="strProgId">オブジェクトのバインドに使用する文字列</param>
        /// <returns>新しく作成された COM オブジェクト</returns>
        private object CreateObject(string strProgId)
        {
            return CreateObject(strProgId, null);
        }

        /// <summary>
        /// _COMオブジェクトの解放
        /// </summary>
        /// <param name="objCom">解放するCOMオブジェクト</param>
        /// <returns>なし</returns>
        private void MarshalReleaseComObject(ref object objCom)
        {
            try
            {
                int nRet = 1;
                // Null and non-COM objects are skipped, but the field is still nulled in the
                // finally block.
                if (objCom != null && Marshal.IsComObject(objCom))
                {
                    while ((nRet = Marshal.ReleaseComObject(objCom)) > 0) ;
                    //参照カウンタが0になるまで解放処理を繰り返す。
                }
            }
            finally
            {
                // Because objCom is passed by ref, this clears the caller's field itself, so the
                // null checks in QuitExcel and the other steps see that the object is gone.
                objCom = null;
            }
        }

        /// <summary>
        /// Excelオブジェクトを生成する。
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        private bool CreateExcel()
        {
            // try-catch構文
            try
            {
                // Starts a new Excel instance through its ProgID; every later step reaches Excel
                // through this object.
                m_xlsApp = CreateObject("Excel.Application");

                if (m_xlsApp == null)
                {
                    return false;
                }
                // Reads Application.Version, which Excel returns as a string such as "16.0"; a
                // non-string result leaves m_dVersion and Format as they were.
                object version = m_xlsApp.GetType().InvokeMember(
                                        "Version"
                                        , BindingFlags.GetProperty
                                        , null
                                        , m_xlsApp
                                        , null
                                        );
                if ( version is string )
                {
                    string strMethod = version.ToString();
                    // Excelのバージョン例はこちらで見つかります。 https://support.microsoft.com/ja-JP/kb/200137
                    m_dVersion = CCommon.ConvertString2double(strMethod, VERSION_2007);
                    // For example, a parsed value of 16 selects the OpenXML workbook format, while
                    // 11 selects the old .xls format. CanOutput later overrides this choice from
                    // the target file's extension.
                    if ( m_dVersion >= VERSION_2007 )
                    {
                        // 共通ルールとしてExcel2007に合わせて作成したほうが
                        // 画像が自動リサイズされても、実用性がある。
                        // Excel97だと見切れてしまい、見づらい。
                        Format = CExcelObject.EFormat.Format_2007_xlOpenXMLWorkbook;
                    }
                    else
                    {
                        Format = CExcelObject.EFormat.Format_97_2003;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, including an unregistered Excel, is recorded and reported as false,
                // which SetPassword turns into FAILED_CreateExcel.
                this.m_Exception = e;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Excelオブジェクトを破棄する
        /// </summary>
        /// <returns>なし</returns>
        private void QuitExcel()
        {
            try
            {
                if (m_xlsApp != null)
                {
                    // Excel is told to quit first, and the references are released after that,
                    // child before parent: workbook, then collection, then application.
                    m_xlsApp.GetType().InvokeMember(
                        "Quit"
                        , BindingFlags.InvokeMethod
                        , null
                        , m_xlsApp
                        , null
                        );
                    if (m_xlsBook != null)
                    {
                        MarshalReleaseComObject(ref m_xlsBook);
                    }
                    if (m_xlsBooks != null)
                    {
                        MarshalReleaseComObject(ref m_xlsBooks);
                    }
                    if (m_xlsApp != null)
                    {
                        MarshalReleaseComObject(ref m_xlsApp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here only overwrite m_Exception; QuitExcel returns nothing, so
                // SetPassword's result code is not changed by them.
                this.m_Exception = ex;
            }
        }

        /// <summary>
        /// Excelファイル操作の起点となるWorkbooksオブジェクトを生成する。
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        private bool CreateWorkbooks()
        {
            try
            {
                // Requires CreateExcel to have succeeded.
                if (m_xlsApp == null)
                {
                    return false;
                }

                // The collection is kept for Open, which refuses to run while this field is null.
                m_xlsBooks = m_xlsApp.GetType().InvokeMember(
                                        "Workbooks"
                                        , BindingFlags.GetProperty
                                        , null
                                        , m_xlsApp
                                        , null
                                        );
            }
            catch (Exception ex)
            {
                this.m_Exception = ex;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Excelブックのオープンを行う。
        /// </summary>
        /// <param name="strPath">Excelブックのオープンを行うファイルパス</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool Open(string strPath)
        {
            try
            {
                if (m_xlsBooks == null)
                {
                    return false;
                }

                // Workbooks.Open is called positionally: only the first argument, the path, is
                // set, and Type.Missing marks each of the other twelve optional parameters as
                // omitted so that Excel applies its defaults.
                object[] aryArgFileName = new object[13];
                aryArgFileName[0] = strPath;        // 開くファイルのフルパス
                aryArgFileName[1] = System.Type.Missing;
                aryArgFileName[2] = System.Type.Missing;
                aryArgFileName[3] = System.Type.Missing;
                aryArgFileName[4] = System.Type.Missing;
                aryArgFileName[5] = System.Type.Missing;
                aryArgFileName[6] = System.Type.Missing;
                aryArgFileName[7] = System.Type.Missing;
                aryArgFileName[8] = System.Type.Missing;
                aryArgFileName[9] = System.Type.Missing;
                aryArgFileName[10] = System.Type.Missing;
                aryArgFileName[11] = System.Type.Missing;
                aryArgFileName[12] = System.Type.Missing;

                // The returned Workbook is kept for SaveAs and Close; a missing or unreadable file
                // makes Excel throw, which is recorded and turned into false.
                m_xlsBook = m_xlsBooks.GetType().InvokeMember(
                                        "Open"
                                        , BindingFlags.InvokeMethod
                                        , null
                                        , m_xlsBooks
                                        , aryArgFileName
                                        );
            }
            catch (Exception ex)
            {
                this.m_Exception = ex;
                return false;
            }

            return true;
        }
        /// <summary>
        /// ブックに出力可能か
        /// </summary>
        /// <param name="strPath">確認するExcelブックのパス</param>
        /// <returns>出力可能：true、不可能：false</returns>
        private bool CanOutput(string strPath)
        {
            try
            {
                // Path.GetExtension yields the text from the last dot, so "Book.XLS" gives ".xls";
                // a name with no extension gives an empty string and falls through to the final
                // else.
                string strExtension = Path.GetExtension(strPath).ToLowerInvariant();
                // The extension comparison ignores case, and an extension such as ".xlsm" is
                // rejected as not writable.
                if (".xlsx" == strExtension)
                {
                    // Excel2007以降の場合はxlOpenXMLWorkbook
                    if (m_dVersion >= VERSION_2007)
                    {
                        // Overrides whatever CreateExcel chose, so the saved format follows the
                        // target extension and not the Excel version alone.
                        Format = EFormat.Format_2007_xlOpenXMLWorkbook;
                    }
                    else
                    {
                        // An .xlsx target is refused when the parsed Excel version is below 12.
                        return false;
                    }
                }
                else if (".xls" == strExtension)
                {
                    // Excel2007以降の場合はxlExcel8を使用するとExcel2007以降でファイルが開ける
                    if (m_dVersion >= VERSION_2007)
                    {
                        // Example: with version 16 and "report.xls", Format becomes
                        // Format_2007_xlExcel8, code 56.
                        Format = EFormat.Format_2007_xlExcel8;
                    }
                    else
                    {
                        // With an Excel version below 12, .xls output uses code -4143.
                        Format = EFormat.Format_97_2003;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.m_Exception = ex;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Excelファイルとしてパスワードを設定した上で保存する。
        /// </summary>
        /// <param name="strPath">Excelファイルの出力先のパス</param>
        /// <param name="strPassword">開くためのパスワード</param>
        /// <returns>成功：true、失敗：false</returns>
        private bool SaveAs(string strPath, string strPassword)
        {
            try
            {
                // Requires Open to have succeeded.
                if (m_xlsBook == null)
                {
                    return false;
                }

                // The three arguments reach SaveAs positionally as Filename, FileFormat and
                // Password. The target is the same path that was opened, so the file is rewritten
                // in place with the password added, and the boxed EFormat reaches Excel as its
                // numeric code.
                m_xlsBook.GetType().InvokeMember(
                                        "SaveAs"
                                        , BindingFlags.InvokeMethod
                                        , null
                                        , m_xlsBook
                                        , new object[3]{
                                                        strPath         // 保存するファイル名
                                                        ,Format         // ファイルフォーマット
                                                        ,strPassword    // 開くためのパスワード
                                                        }
                                        );
            }
            catch (Exception ex)
            {
                this.m_Exception = ex;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Excelファイルを閉じる。
        /// </summary>
        /// <returns>成功：true、失敗：false</returns>
        private bool Close()
        {
            try
            {
                // Close is called with no arguments. The field is not cleared here; QuitExcel
                // releases it afterwards.
                if (m_xlsBook != null)
                {
                    m_xlsBook.GetType().InvokeMember(
                                        "Close"
                                        , BindingFlags.InvokeMethod
                                        , null
                                        , m_xlsBook
                                        , null
                                        );
                }
            }
            catch (Exception ex)
            {
                this.m_Exception = ex;
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Excelファイルとしてパスワードを設定した上で保存する。
        /// </summary>
        /// <param name="strPath">Excelファイルの出力先のパス</param>
        /// <param name="strPassword">開くためのパスワード</param>
        /// <returns>ERetCode参照</returns>
        public ERetCode SetPassword(string strPath, string strPassword)
        {
            ERetCode enumRet = ERetCode.SUCCESS;
            // Empty arguments are rejected before Excel is started, so these two codes are
            // returned without any Excel instance being created.
            if (string.IsNullOrEmpty(strPath))
            {
                return ERetCode.NULL_PATH;
            }

            if (string.IsNullOrEmpty(strPassword))
            {
                return ERetCode.NULL_PASSWORD;
            }

            // The else-if chain stops at the first failing step and maps it to its own code.
            // CanOutput must come after CreateExcel because it reads the version that CreateExcel
            // parsed, and Open needs the collection from CreateWorkbooks.
            try
            {
                // Excelオブジェクトを生成
                if (!CreateExcel())
                {
                    enumRet = ERetCode.FAILED_CreateExcel;
                }
                // Excelブックの出力可能性判断
                else if (!CanOutput(strPath))
                {
                    enumRet = ERetCode.FAILED_CanOutput;
                }
                // ワークブックオブジェクトを生成
                else if (!CreateWorkbooks())
                {
                    enumRet = ERetCode.FAILED_CreateWorkbooks;
                }
                // 指定したExcelブックをオープン
                else if (!Open(strPath))
                {
                    enumRet = ERetCode.FAILED_Open;
                }
                else
                {
                    // 可視性・警告ダイアログ・保存形式／パスワード指定
                    m_xlsApp.GetType().InvokeMember(
                                            "Visible"
                                            , BindingFlags.SetProperty
                                            , null
                                            , m_xlsApp
                                            , new object[1]{this.Visible}
                                            );
                    // DisplayAlerts is applied before SaveAs; when it is false, Excel takes the
                    // default answer to prompts such as overwriting the existing file instead of
                    // showing a dialog.
                    m_xlsApp.GetType().InvokeMember(
                                            "DisplayAlerts"
                                            , BindingFlags.SetProperty
                                            , null
                                            , m_xlsApp
                                            , new object[1]{this.DisplayAlerts}
                                            );
                    // 保存失敗時
                    if (!SaveAs(strPath, strPassword))
                    {
                        enumRet = ERetCode.FAILED_SaveAs;
                    }
                    else
                    {
                        enumRet = ERetCode.SUCCESS;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions from the two property sets above, which no private step
                // wraps.
                enumRet = ERetCode.Exception_SetPassword;
                this.m_Exception = ex;
            }
            finally
            {
                // Excelブックの保存処理が失敗しているとExceLファイルが開いたままになるので強制的に閉じる
                Close();

                // Excelオブジェクトの解放処理
                QuitExcel();
            }

            // Close and QuitExcel have already run by this point, so once QuitExcel's releases
            // complete, the instance holds no Excel objects and a further SetPassword call starts
            // a fresh Excel.
            return enumRet;
        }
    }
}
