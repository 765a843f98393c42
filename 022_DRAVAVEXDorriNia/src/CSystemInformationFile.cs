/*
 * Saves and loads database connection settings in an XML file whose DBMSInformation element holds
 * ConnectionInformation children, each an AES-encrypted text line. Writing builds that line behind
 * a timestamp from four format strings in a fixed order: ODBC, SQL Server, Oracle, DB2. Reading
 * recognises the line with regular expressions joined in the same order, so the format and pattern
 * constants must change together. Both methods encrypt and decrypt with the same STR_KEYWORD
 * value. Writing replaces the first entry that fits the full pattern or appends a new one; reading
 * takes the first entry that fits the full pattern or the older ODBC-only pattern.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Has no instance state: both public methods are static and work only on the file path and
    /// connection info passed in.
    /// </summary>
    class CSystemInformationFile
    {
        #region 各要素の名前を定義
        /// <summary>
        /// XML文書のルート要素
        /// </summary>
        private const string ELEMENT_XML_DOCUMENT_ROOT = "SystemInformation";
        /// <summary>
        /// DBMSの情報を登録する要素
        /// </summary>
        private const string ELEMENT_DBMS_INFORMATION = "DBMSInformation";
        /// <summary>
        /// 接続情報を登録する要素
        /// </summary>
        private const string ELEMENT_CONNECTION_INFORMATION = "ConnectionInformation";
        /// <summary>
        /// 子ノードの数を登録する属性の名前
        /// </summary>
        private const string ATTR_COUNT = "count";
        #endregion

        /// <summary>
        /// キーワード
        /// </summary>
        private const string STR_KEYWORD = "ConnectionKeyword";
        /// <summary>
        /// 旧接続情報ファイルフォーマット
        /// </summary>
        private const string STR_CONNECTION_INFORMATION_FORMAT = "{0}"
                                                                + "<DataSourceName=\"{1}\">"
                                                                + "<UserName=\"{2}\">"
                                                                + "<LoginInformation=\"{3}\">"
                                                                + "<IsSaveLoginInfo=\"{4}\">"
                                                                + "<OpenSchema=\"{5}\">"
                                                                + "<IsOpenSchema=\"{6}\">";
        /// <summary>
        /// 旧接続情報ファイル正規表現
        /// </summary>
        private const string STR_CONNECTION_INFORMATION_REGULAR = "<DataSourceName=\"(?<DataSourceName>.*?)\">"
                                                                + "<UserName=\"(?<UserName>.*?)\">"
                                                                + "<LoginInformation=\"(?<LoginInformation>.*?)\">"
                                                                + "<IsSaveLoginInfo=\"(?<IsSaveLoginInfo>.*?)\">"
                                                                + "<OpenSchema=\"(?<OpenSchema>.*?)\">"
                                                                + "<IsOpenSchema=\"(?<IsOpenSchema>.*?)\">";
        /// <summary>
        /// キーワード：DSN名称
        /// </summary>
        private const string STR_DATASOURCENAME = "DataSourceName";
        /// <summary>
        /// キーワード：ユーザー名
        /// </summary>
        private const string STR_USER_NAME = "UserName";
        /// <summary>
        /// キーワード：ログイン情報
        /// </summary>
        private const string STR_LOGIN_INFORMATION = "LoginInformation";
        /// <summary>
        /// キーワード：ログイン情報を保存するかどうか
        /// </summary>
        private const string STR_IS_SAVE_LONGIN_INFO = "IsSaveLoginInfo";
        /// <summary>
        /// キーワード：スキーマ名称
        /// </summary>
        private const string STR_OPEN_SCHEMA = "OpenSchema";
        /// <summary>
        /// キーワード：スキーマ名を開くかどうか
        /// </summary>
        private const string STR_IS_OPEN_SCHEMA = "IsOpenSchema";

        /// <summary>
        /// Oracle接続情報ファイルフォーマット
        /// </summary>
        private const string STR_ORACLE_CONNECTION_INFORMATION_FORMAT = "<OracleUserName=\"{0}\">"
                                                                      + "<OraclePassword=\"{1}\">"
                                                                      + "<ConnectType=\"{2}\">"
                                                                      + "<HostName=\"{3}\">"
                                                                      + "<PortNumber=\"{4}\">"
                                                                      + "<ServiceName=\"{5}\">";
        /// <summary>
        /// Oracle接続情報ファイル正規表現
        /// </summary>
        private const string STR_ORACLE_CONNECTION_INFORMATION_REGULAR = "<OracleUserName=\"(?<OracleUserName>.*?)\">"
                                                                       + "<OraclePassword=\"(?<OraclePassword>.*?)\">"
                                                                       + "<ConnectType=\"(?<ConnectType>.*?)\">"
                                                                       + "<HostName=\"(?<HostName>.*?)\">"
                                                                       + "<PortNumber=\"(?<PortNumber>.*?)\">"
                                                                       + "<ServiceName=\"(?<ServiceName>.*?)\">";

        /// <summary>
        /// キーワード：接続タイプ
        /// </summary>
        private const string STR_CONNECT_TYPE = "ConnectType";
        /// <summary>
        /// キーワード：OracleユーザーID
        /// </summary>
        private const string STR_ORACLE_USER_NAME = "OracleUserName";
        /// <summary>
        /// キーワード：Oracleパスワード
        /// </summary>
        private const string STR_ORACLE_PASSWORD = "OraclePassword";
        /// <summary>
        /// キーワード：ホスト名
        /// </summary>
        private const string STR_HOST_NAME = "HostName";
        /// <summary>
        /// キーワード：ポート番号
        /// </summary>
        private const string STR_PORT_NUMBER = "PortNumber";
        /// <summary>
        /// キーワード：サービス名
        /// </summary>
        private const string STR_SERVICE_NAME = "ServiceName";

        /// <summary>
        /// SQL Server接続情報ファイルフォーマット
        /// </summary>
        private const string STR_SQL_SERVER_CONNECTION_INFORMATION_FORMAT = "<SQLServerUserName=\"{0}\">"
                                                                          + "<SQLServerPassword=\"{1}\">"
                                                                          + "<SQLServerName=\"{2}\">"
                                                                          + "<SQLServerDatabaseName=\"{3}\">";
        /// <summary>
        /// SQL Server接続情報ファイル正規表現
        /// </summary>
        private const string STR_SQL_SERVER_CONNECTION_INFORMATION_REGULAR = "<SQLServerUserName=\"(?<SQLServerUserName>.*?)\">"
                                                                          + "<SQLServerPassword=\"(?<SQLServerPassword>.*?)\">"
                                                                          + "<SQLServerName=\"(?<SQLServerName>.*?)\">"
                                                                          + "<SQLServerDatabaseName=\"(?<SQLServerDatabaseName>.*?)\">";
        /// <summary>
        /// キーワード：SQL ServerユーザーID
        /// </summary>
        private const string STR_SQL_SERVER_USER_NAME = "SQLServerUserName";
        /// <summary>
        /// キーワード：SQL Serverパスワード
        /// </summary>
        private const string STR_SQL_SERVER_PASSWORD = "SQLServerPassword";
        /// <summary>
        /// キーワード：SQL Serverサーバー名
        /// </summary>
        private const string STR_SQL_SERVER_SERVER_NAME = "SQLServerName";
        /// <summary>
        /// キーワード：SQL Serverデータベース名
        /// </summary>
        private const string STR_SQL_SERVER_DATABASE_NAME = "SQLServerDatabaseName";

        /// <summary>
        /// DB2接続情報ファイルフォーマット
        /// </summary>
        private const string STR_DB2_CONNECTION_INFORMATION_FORMAT = "<DB2UserName=\"{0}\">"
                                                                   + "<DB2Password=\"{1}\">"
                                                                   + "<DB2ServerName=\"{2}\">"
                                                                   + "<DB2DatabaseName=\"{3}\">";
        /// <summary>
        /// DB2接続情報ファイル正規表現
        /// </summary>
        private const string STR_DB2_CONNECTION_INFORMATION_REGULAR = "<DB2UserName=\"(?<DB2UserName>.*?)\">"
                                                                   + "<DB2Password=\"(?<DB2Password>.*?)\">"
                                                                   + "<DB2ServerName=\"(?<DB2ServerName>.*?)\">"
                                                                   + "<DB2DatabaseName=\"(?<DB2DatabaseName>.*?)\">";
        /// <summary>
        /// キーワード：DB2ユーザーID
        /// </summary>
        private const string STR_DB2_USER_NAME = "DB2UserName";
        /// <summary>
        /// キーワード：DB2パスワード
        /// </summary>
        private const string STR_DB2_PASSWORD = "DB2Password";
        /// <summary>
        /// キーワード：DB2サーバー名
        /// </summary>
        private const string STR_DB2_SERVER_NAME = "DB2ServerName";
        /// <summary>
        /// キーワード：DB2データベース名
        /// </summary>
        private const string STR_DB2_DATABASE_NAME = "DB2DatabaseName";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSystemInformationFile()
        {
        }

        /// <summary>
        /// システム情報ファイルに接続情報を書き込む
        /// </summary>
        /// <param name="WriteFilePath">書取るシステム情報ファイル</param>
        /// <param name="sODBCConnectInfo">書き込む接続情報</param>
        /// <returns></returns>
        public static bool WriteConnectInformation(string WriteFilePath, SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo)
        {
            // Stays false until the update branch has saved the file; the create branch below runs
            // whenever it is still false.
            bool bRet = false;

            DateTime dtm = DateTime.Now;

            // Produces fourteen zero-padded digits: year(4), month(2), day(2), hour(2), minute(2),
            // second(2). They sit before the first tag, and the read patterns do not capture them
            // because Regex.Match searches for the first tag anywhere in the text.
            string strDateTime = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}",
                                                dtm.Year,
                                                dtm.Month,
                                                dtm.Day,
                                                dtm.Hour,
                                                dtm.Minute,
                                                dtm.Second);

            // 情報保存を行わない設定の場合は、ユーザーID、パスワードを空文字列で上書きを行う
            if (false == sODBCConnectInfo.fIsSave)
            {
                // When saving is turned off, the ODBC, SQL Server, Oracle and DB2 user names and
                // passwords are all cleared.
                sODBCConnectInfo.UserName = "";
                sODBCConnectInfo.PassWord = "";
                sODBCConnectInfo.SqlUserName = "";
                sODBCConnectInfo.SqlPassWord = "";
                sODBCConnectInfo.OracleUserName = "";
                sODBCConnectInfo.OraclePassWord = "";
                sODBCConnectInfo.DB2UserName = "";
                sODBCConnectInfo.DB2PassWord = "";
            }

            // 旧接続情報フォーマットを作成
            string OldConnectInformation = string.Format(STR_CONNECTION_INFORMATION_FORMAT,
                                                strDateTime,
                                                sODBCConnectInfo.DataSourceName,
                                                sODBCConnectInfo.UserName,
                                                sODBCConnectInfo.PassWord,
                                                SCDBAccessCommon.BoolValueToString(sODBCConnectInfo.fIsSave),
                                                sODBCConnectInfo.OwnerName,
                                                SCDBAccessCommon.BoolValueToString(sODBCConnectInfo.fOwnerChecked));
            // SQL Server接続情報フォーマットを作成
            OldConnectInformation += string.Format(STR_SQL_SERVER_CONNECTION_INFORMATION_FORMAT,
                                                    sODBCConnectInfo.SqlUserName,
                                                    sODBCConnectInfo.SqlPassWord,
                                                    sODBCConnectInfo.SqlServerName,
                                                    sODBCConnectInfo.SqlDataBaseName);
            // Oracle接続情報フォーマットを作成
            OldConnectInformation += string.Format(STR_ORACLE_CONNECTION_INFORMATION_FORMAT,
                                                    sODBCConnectInfo.OracleUserName,
                                                    sODBCConnectInfo.OraclePassWord,
                                                    sODBCConnectInfo.ConnectType.ToString(),
                                                    sODBCConnectInfo.OracleHostName,
                                                    sODBCConnectInfo.OraclePortNumber,
                                                    sODBCConnectInfo.OracleServiceName);

            // DB2接続情報フォーマットを作成
            OldConnectInformation += string.Format(STR_DB2_CONNECTION_INFORMATION_FORMAT,
                                                    sODBCConnectInfo.DB2UserName,
                                                    sODBCConnectInfo.DB2PassWord,
                                                    sODBCConnectInfo.DB2ServerName,
                                                    sODBCConnectInfo.DB2DataBaseName);

            // システム情報ファイルを開く
            if (File.Exists(WriteFilePath))
            {
                // XmlDocument.Load throws for a malformed file and nothing here catches it, so
                // such a file reaches the caller as an exception instead of being rebuilt.
                XmlDocument doc = new XmlDocument();
                doc.Load(WriteFilePath);

                const string XPath = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_DBMS_INFORMATION;

                // When the SystemInformation/DBMSInformation path is absent, bRet stays false and
                // the create branch below writes a fresh file over the existing one.
                XmlNode xNode = doc.SelectSingleNode(XPath);
                if (xNode != null)
                {
                    // 同じ設定情報がDBMS情報に存在するかどうか
                    bool SameOldInformationExists = false;

                    // 正規表現オブジェクトを作成します。
                    Regex r = new Regex(
                                        STR_CONNECTION_INFORMATION_REGULAR
                                        + STR_SQL_SERVER_CONNECTION_INFORMATION_REGULAR
                                        + STR_ORACLE_CONNECTION_INFORMATION_REGULAR
                                        + STR_DB2_CONNECTION_INFORMATION_REGULAR,
                                        RegexOptions.IgnoreCase);

                    // Each child is decrypted with the shared keyword and tested against the full
                    // four-part pattern. Entries that hold only the older ODBC part do not match
                    // and are left as they are.
                    foreach (XmlNode xChildNode in xNode.ChildNodes)
                    {
                        // DBMS情報から旧接続情報フォーマットに一致する箇所を取得
                        var MatchResult = r.Match(SCEncryptionencrypt.DecryptStringOfAES(xChildNode.InnerText, STR_KEYWORD));
                        // The first entry that fits the full pattern is replaced whatever its
                        // stored values are, and the loop stops, so later entries are never
                        // examined.
                        if (MatchResult.Success)
                        {
                            // 既に存在していた場合は新接続情報フォーマットを上書き
                            xChildNode.InnerText = SCEncryptionencrypt.EncryptStringOfAES(OldConnectInformation, STR_KEYWORD);
                            SameOldInformationExists = true;
                            break;
                        } // end if (MatchResult.Success)
                    } // end foreach() child nodes

                    // 一致するものが無かった場合
                    if (false == SameOldInformationExists)
                    {
                        // 旧接続情報を追加
                        XmlElement MyCoonectInfoElement = doc.CreateElement(ELEMENT_CONNECTION_INFORMATION);
                        // 接続情報をテキストノードで追加
                        MyCoonectInfoElement.AppendChild(doc.CreateTextNode(SCEncryptionencrypt.EncryptStringOfAES(OldConnectInformation, STR_KEYWORD)));

                        // Appended when no child fitted the pattern, for example when the file
                        // held only ODBC-only entries; the parent's count attribute is not changed
                        // here.
                        xNode.AppendChild(MyCoonectInfoElement);
                    } // end if (false == SameOldInformationExists)

                    // 保存
                    doc.Save(WriteFilePath);
                    // Set only after the save, so the create branch is skipped for an existing,
                    // well-formed file.
                    bRet = true;
                } // end if (xNode != null)
            } // end if (System.IO.File.Exists(WriteFilePath))

            // Reached when the file is missing or lacks the DBMSInformation element. It builds a
            // new document with a single entry and saves it, replacing any file already at that
            // path.
            if (false == bRet)
            {
                // システム情報ファイル作成
                XmlDocument doc = new XmlDocument();
                // XML宣言作成
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", null);
                // XMLにXML宣言を追加
                doc.AppendChild(dec);

                // ドキュメント要素
                XmlElement SystemInformationElement = doc.CreateElement(ELEMENT_XML_DOCUMENT_ROOT);
                // ドキュメント要素をXMLに追加.
                doc.AppendChild(SystemInformationElement);

                // The fixed dataVersion attribute is written only when the file is created, and
                // the read path does not check it.
                SystemInformationElement.SetAttribute("dataVersion", "1.0");

                // DBMS情報
                XmlElement DBMSInformationElement = doc.CreateElement(ELEMENT_DBMS_INFORMATION);
                SystemInformationElement.AppendChild(DBMSInformationElement);

                // The count attribute is written only here, as 1 for the single entry created.
                DBMSInformationElement.SetAttribute(ATTR_COUNT, "1");

                XmlElement MyCoonectInfoElement = doc.CreateElement(ELEMENT_CONNECTION_INFORMATION);
                // 接続情報要素を追加
                DBMSInformationElement.AppendChild(MyCoonectInfoElement);

                // 接続情報を要素に設定
                MyCoonectInfoElement.InnerText = SCEncryptionencrypt.EncryptStringOfAES(OldConnectInformation, STR_KEYWORD);

                // システム情報ファイルを保存する
                doc.Save(WriteFilePath);
                bRet = true;
            } // end fi if (false == bRet)

            // Returns true on every normal exit; failures surface as exceptions from the load,
            // encryption or save calls above.
            return (bRet);
        } // end WriteConnectInformation()

        /// <summary>
        /// システム情報ファイルから接続情報を呼び込む
        /// </summary>
        /// <param name="ReadFilePath">読み込むシステム情報ファイル</param>
        /// <param name="sODBCConnectInfo">接続情報</param>
        /// <returns></returns>
        public static bool ReadConnectInformation(string ReadFilePath, ref SCDBAccessCommon.SODBCConnectInfo sODBCConnectInfo)
        {
            // Stays false unless some entry matches. The ref argument is changed only inside a
            // match branch, so on false the caller keeps its own values.
            bool bRet = false;

            // A missing file is not an error: the method returns false without touching the ref
            // argument.
            if (File.Exists(ReadFilePath))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ReadFilePath);

                const string XPath = ELEMENT_XML_DOCUMENT_ROOT + "/" + ELEMENT_DBMS_INFORMATION;

                XmlNode xNode = doc.SelectSingleNode(XPath);
                if (xNode != null)
                {
                    // Entries are tried in document order. For each one the full four-part pattern
                    // is tried first and the ODBC-only pattern second, and a child that fits
                    // neither is skipped.
                    foreach (XmlNode xChildNode in xNode.ChildNodes)
                    {
                        // 正規表現オブジェクトを作成します。
                        Regex r = new Regex(
                                            STR_CONNECTION_INFORMATION_REGULAR
                                            + STR_SQL_SERVER_CONNECTION_INFORMATION_REGULAR
                                            + STR_ORACLE_CONNECTION_INFORMATION_REGULAR
                                            + STR_DB2_CONNECTION_INFORMATION_REGULAR,
                                            RegexOptions.IgnoreCase);

                        // DBMS情報から旧接続情報フォーマットに一致する箇所を取得
                        string strAesDecryption = SCEncryptionencrypt.DecryptStringOfAES(xChildNode.InnerText, STR_KEYWORD);

                        // Each lazy .*? capture stops at the first quote-and-bracket after its
                        // name, and IgnoreCase lets tag names differ in case. A value that itself
                        // contains that pair ends its capture early and can make the whole match
                        // fail.
                        var MatchResult = r.Match(strAesDecryption);
                        if (MatchResult.Success)
                        {
                            // 接続タイプを設定
                            sODBCConnectInfo.ConnectType = Extensions.ToConnectType(MatchResult.Groups[STR_CONNECT_TYPE].Value);

                            // ユーザー名取得
                            sODBCConnectInfo.UserName = MatchResult.Groups[STR_USER_NAME].Value;
                            // パスワード取得
                            sODBCConnectInfo.PassWord = MatchResult.Groups[STR_LOGIN_INFORMATION].Value;
                            // DSN名称
                            sODBCConnectInfo.DataSourceName = MatchResult.Groups[STR_DATASOURCENAME].Value;

                            // SQL Serverユーザー名取得
                            sODBCConnectInfo.SqlUserName = MatchResult.Groups[STR_SQL_SERVER_USER_NAME].Value;
                            // SQL Serverパスワード取得
                            sODBCConnectInfo.SqlPassWord = MatchResult.Groups[STR_SQL_SERVER_PASSWORD].Value;
                            // SQL Serverサーバー名取得
                            sODBCConnectInfo.SqlServerName = MatchResult.Groups[STR_SQL_SERVER_SERVER_NAME].Value;
                            // SQL Serverデータベース名取得
                            sODBCConnectInfo.SqlDataBaseName = MatchResult.Groups[STR_SQL_SERVER_DATABASE_NAME].Value;

                            // Oracleユーザー名取得
                            sODBCConnectInfo.OracleUserName = MatchResult.Groups[STR_ORACLE_USER_NAME].Value;
                            // Oracleパスワード取得
                            sODBCConnectInfo.OraclePassWord = MatchResult.Groups[STR_ORACLE_PASSWORD].Value;
                            // ホスト名取得
                            sODBCConnectInfo.OracleHostName = MatchResult.Groups[STR_HOST_NAME].Value;
                            // ポート番号取得
                            sODBCConnectInfo.OraclePortNumber = MatchResult.Groups[STR_PORT_NUMBER].Value;
                            // サービス名取得
                            sODBCConnectInfo.OracleServiceName = MatchResult.Groups[STR_SERVICE_NAME].Value;

                            // DB2ユーザー名取得
                            sODBCConnectInfo.DB2UserName = MatchResult.Groups[STR_DB2_USER_NAME].Value;
                            // DB2パスワード取得
                            sODBCConnectInfo.DB2PassWord = MatchResult.Groups[STR_DB2_PASSWORD].Value;
                            // DB2サーバー名取得
                            sODBCConnectInfo.DB2ServerName = MatchResult.Groups[STR_DB2_SERVER_NAME].Value;
                            // DB2データベース名取得
                            sODBCConnectInfo.DB2DataBaseName = MatchResult.Groups[STR_DB2_DATABASE_NAME].Value;

                            // 接続情報保存設定
                            sODBCConnectInfo.fIsSave = SCDBAccessCommon.StringtoBoolValue(MatchResult.Groups[STR_IS_SAVE_LONGIN_INFO].Value);
                            // スキーマ名取得
                            sODBCConnectInfo.OwnerName = MatchResult.Groups[STR_OPEN_SCHEMA].Value;
                            // スキーマチェック状態取得
                            sODBCConnectInfo.fOwnerChecked = SCDBAccessCommon.StringtoBoolValue(MatchResult.Groups[STR_IS_OPEN_SCHEMA].Value);
                            // 正常
                            bRet = true;
                            // The first fully matching entry wins, and later entries are not read.
                            break;
                        } // end if (MatchResult.Success)

                        // Handles entries written with only the older ODBC segment; such entries
                        // are read as ConnectType Old.
                        r = new Regex(STR_CONNECTION_INFORMATION_REGULAR, RegexOptions.IgnoreCase);

                        // DBMS情報から旧接続情報フォーマットに一致する箇所を取得
                        strAesDecryption = SCEncryptionencrypt.DecryptStringOfAES(xChildNode.InnerText, STR_KEYWORD);

                        MatchResult = r.Match(strAesDecryption);
                        // Only the DSN, login, save flag and schema fields are set here. The SQL
                        // Server, Oracle and DB2 fields of the ref argument keep whatever the
                        // caller passed in.
                        if (MatchResult.Success)
                        {
                            // 接続タイプを設定
                            sODBCConnectInfo.ConnectType = SCDBAccessCommon.EConnectType.Old;

                            // DSN名称
                            sODBCConnectInfo.DataSourceName = MatchResult.Groups[STR_DATASOURCENAME].Value;
                            // ユーザー名取得
                            sODBCConnectInfo.UserName = MatchResult.Groups[STR_USER_NAME].Value;
                            // パスワード取得
                            sODBCConnectInfo.PassWord = MatchResult.Groups[STR_LOGIN_INFORMATION].Value;
                            // 接続情報保存設定
                            sODBCConnectInfo.fIsSave = SCDBAccessCommon.StringtoBoolValue(MatchResult.Groups[STR_IS_SAVE_LONGIN_INFO].Value);
                            // スキーマ名取得
                            sODBCConnectInfo.OwnerName = MatchResult.Groups[STR_OPEN_SCHEMA].Value;
                            // スキーマチェック状態取得
                            sODBCConnectInfo.fOwnerChecked = SCDBAccessCommon.StringtoBoolValue(MatchResult.Groups[STR_IS_OPEN_SCHEMA].Value);

                            // 正常
                            bRet = true;
                            break;
                        } // end if (MatchResult.Success)
                    } // end foreach() child nodes
                } // end if (xNode != null)
            }// end if (System.IO.File.Exists(ReadFilePath))

            // Returns false when the file is missing, lacks DBMSInformation, or has no entry that
            // fits either pattern.
            return (bRet);
        } // end ReadConnectInformation()
    } // end class CSystemInformationFile
} // end namespace DRAVAVEX.DorriNia
