/*
 * Sends plain-text notification mails over SMTP, using settings from the shared COptionInfo held
 * by the instance. There are test mails, job-result mails and data-alert mails. Each public send
 * method chooses recipients, requires a sender address, builds the subject and body, configures an
 * SmtpClient from the same options and sends. Any exception is caught and turned into text for
 * ErrorMessage, and the method returns false. Job-result and test mails take a first recipient
 * from a Get1stTo variant, then add later qualifying entries by scanning the list past that index.
 * Data-alert mails combine group and job items from a system XML document with per-job alert
 * result files, and record the send time after a successful send.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// メール管理クラス
    /// </summary>
    public sealed class CMail : IDisposable
    {

        #region 定数

        /// <summary>
        /// メール種別
        /// </summary>
        private enum EMailType
        {
            /// <summary>
            /// メール種別：エラー通知
            /// </summary>
            MAILTYPE_ALERT      = 1,
            /// <summary>
            /// メール種別：アラート通知
            /// </summary>
            MAILTYPE_DATAALERT  = 2
        }

        /// <summary>
        /// メール種別文字列：エラー通知
        /// </summary>
        private const string STR_MAILTYPE_ALERT     = "エラー通知";
        /// <summary>
        /// メール種別文字列：アラート通知
        /// </summary>
        private const string STR_MAILTYPE_DATAALERT = "アラート通知";

        /// <summary>
        /// 件名フォーマット文字列
        /// </summary>
        private const string STR_FORMAT_TESTMAIL_SUBJECT = "DataNature Smart ver.4 {0}設定のテストメール";
        /// <summary>
        /// 本文フォーマット文字列
        /// </summary>
        private const string STR_FORMAT_TESTMAIL_BODY = "この電子メールは、{0}機能のテストのために、DataNature Smart ver.4 から送信されたものです。";

        /// <summary>
        /// 本文エンコード
        /// </summary>
        private const string STR_BODY_ENCODING = "ISO-2022-JP";

        /// <summary>
        /// メール差出人未設定エラーメッセージ
        /// </summary>
        private const string STR_ERR_EMPTY_FROM = "差出人を設定してください。";
        /// <summary>
        /// メール宛先未設定エラーメッセージ
        /// </summary>
        private const string STR_ERR_INVALID_ADDRESS = "有効な宛先を１つ以上設定してください。";
        /// <summary>
        /// メール宛先マスター未設定エラーメッセージ
        /// </summary>
        private const string STR_ERR_INVALID_ADDRESS_MASTER = "有効な宛先マスターを１つ以上設定してください。";

        /// <summary>
        /// メール本文のタイトル
        /// </summary>
        private const string STR_FORMAT_MAIL_TITLE = "{0} DataNature Smart ver.4 アラートのチェック結果をお知らせ致します。";
        /// <summary>
        /// 本文フォーマット：タスク名
        /// </summary>
        private const string STR_FORMAT_MAIL_TASKNAME = "■タスク名\r\n{0}\r\n\r\n";
        /// <summary>
        /// 本文フォーマット：チェック結果
        /// </summary>
        private const string STR_FORMAT_MAIL_CHECKRESULT = "■チェック結果\r\n{0}\r\n\r\n";
        /// <summary>
        /// 本文フォーマット：コメント
        /// </summary>
        private const string STR_FORMAT_MAIL_COMMENT = "■コメント\r\n{0}\r\n\r\n";
        /// <summary>
        /// 本文フォーマット：ジョブ名
        /// </summary>
        private const string STR_FORMAT_MAIL_JOBNAME = "■ジョブ名\r\n{0}\r\n";
        /// <summary>
        /// 本文フォーマット：ファイルパス
        /// </summary>
        private const string STR_FORMAT_MAIL_FILEPATH = "▼ファイルパス\r\n{0}\r\n";
        /// <summary>
        /// 本文フォーマット：テンプレート名
        /// </summary>
        private const string STR_FORMAT_MAIL_TEMPLATENAME = "  □テンプレート名\r\n  {0}\r\n";
        /// <summary>
        /// 本文フォーマット：アラート名
        /// </summary>
        private const string STR_FORMAT_MAIL_ALERTNAME = "    ▽アラート名\r\n    {0}\r\n";
        /// <summary>
        /// 本文フォーマット：合致データ名
        /// </summary>
        private const string STR_MAIL_HITDATANAME = "    ▽合致データ名\r\n";
        /// <summary>
        /// 本文フォーマット：合致データ：ボタン名リスト
        /// </summary>
        private const string STR_FORMAT_MAIL_HITDATADETAIL = "    {0}\t：{1}\r\n";
        /// <summary>
        /// 本文フォーマット：アラートが発生しました
        /// </summary>
        private const string STR_MAIL_CHECKRESULT_EXIST = "アラートが発生しました";
        /// <summary>
        /// 本文フォーマット：アラートが発生しません
        /// </summary>
        private const string STR_MAIL_CHECKRESULT_NOTEXIST = "アラートは発生しませんでした";
        /// <summary>
        /// 本文フォーマット：あり
        /// </summary>
        private const string STR_MAIL_EXIST = "    あり\r\n";
        /// <summary>
        /// 本文フォーマット：なし
        /// </summary>
        private const string STR_MAIL_NOTEXIST = "    なし\r\n";

        #endregion

        #region メンバ変数
        // 破棄処理実施フラグ
        private bool m_fDisposed;

        // オプション情報
        private COptionInfo m_OptionInfo;

        // エラーメッセージ
        private string m_strErrorMessage;
        #endregion

        #region プロパティ
        /// <summary>
        /// エラーメッセージの取得
        /// </summary>
        public string ErrorMessage
        {
            // Only the catch blocks of the send methods assign this, so it stays null until a send
            // fails. It keeps the last failure's text, because a later successful send does not
            // reset it.
            get { return m_strErrorMessage; }
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CMail()
        {
            // The finalizer passes false. Dispose(bool) releases nothing and only sets the flag,
            // so running it after an explicit Dispose changes nothing.
            Dispose(false);
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CMail(COptionInfo OptionInfo)
        {
            // The options object is kept and read again at every send, so recipient lists, server
            // and SSL settings are taken as they are at call time, not at construction.
            m_OptionInfo = OptionInfo;
        }
        #endregion

        #region 破棄メソッド
        /// <summary>
        /// プロパティの破棄
        /// </summary>
        public void Dispose()
        {
            // Delegates to the private overload with true, marking a call made from code rather
            // than from the finalizer.
            Dispose(true);
        }

        /// <summary>
        /// プロパティの破棄
        /// </summary>
        /// <param name="fDisposing">破棄中かどうか</param>
        private void Dispose(bool fDisposing)
        {
            // The class holds no disposable fields, so both the disposing and finalizer paths only
            // record that disposal happened. Repeated calls leave the state unchanged.
            if (!m_fDisposed)
            {
                // 破棄したいリソースの処理
            }

            // 破棄完了したかのチェック用フラグ
            m_fDisposed = true;
        }
        #endregion

        #region メール送信
        /// <summary>
        /// テストメール送信：エラー通知
        /// </summary>
        /// <returns>処理判定( true:正常 / false:異常 )</returns>
        public bool SendTestAlertMail()
        {
            // Targets the ToInfo list, whose entries qualify only when valid and marked for
            // success or error notification.
            return SendTestMail(EMailType.MAILTYPE_ALERT);
        }

        /// <summary>
        /// テストメール送信：アラート通知
        /// </summary>
        /// <returns>処理判定( true:正常 / false:異常 )</returns>
        public bool SendTestDataAlertMail()
        {
            // Targets the ToMasterInfo list, where only the Invalid flag excludes an entry.
            return SendTestMail(EMailType.MAILTYPE_DATAALERT);
        }

        /// <summary>
        /// ジョブ結果メールの送信
        /// </summary>
        /// <param name="eMailAlertKind">メール通知詳細</param>
        /// <param name="strTaskName">タスク名</param>
        /// <param name="fSuccess">正常終了フラグ</param>
        /// <param name="strDetaiMessage">通知メッセージ</param>
        /// <returns>処理判定( true:正常 / false:異常 )</returns>
        public bool SendJobResultMail(CSchedulingInfo.EMailAlertKind eMailAlertKind, string strTaskName, bool fSuccess, string strDetaiMessage)
        {
            // Every failure below, from address lookup through SMTP delivery, is caught at the
            // end, stored in the error message and reported as false.
            try
            {
                // Decides whether a mail is due at all. NONE never sends; SUCCESS sends only for a
                // successful job and ERROR only for a failed one. ALWAYS and other values fall
                // through and send. For example, kind SUCCESS with fSuccess false returns true
                // without mailing, so a true result does not mean a mail went out.
                switch (eMailAlertKind)
                {
                    case CSchedulingInfo.EMailAlertKind.NONE:
                        return true;
                    case CSchedulingInfo.EMailAlertKind.SUCCESS:
                        if (fSuccess == false)
                        {
                            return true;
                        }
                        break;
                    case CSchedulingInfo.EMailAlertKind.ERROR:
                        if (fSuccess == true)
                        {
                            return true;
                        }
                        break;
                    default:
                        break;
                }

                // Get1stTo leaves nStartIndex at the list position of the chosen entry, because it
                // counts every entry it skips. For example, with kind ERROR and entries [invalid,
                // success-only, error-enabled], it skips two and returns a copy of entry 2 with
                // nStartIndex 2.
                int nStartIndex = 0;
                CMailAddressInfo to = Get1stTo(eMailAlertKind, fSuccess, ref nStartIndex);
                // A null result means no valid entry qualifies for this kind. The exception is
                // caught below, so the caller sees false and the address error text.
                if (null == to)
                {
                    throw new Exception(STR_ERR_INVALID_ADDRESS);
                }

                // The recipient check runs first, so when both recipient and sender are missing,
                // the recipient message is the one reported.
                if (string.IsNullOrEmpty(m_OptionInfo.From) == true)
                {
                    throw new Exception(STR_ERR_EMPTY_FROM);
                }
                // MailAddress throws FormatException on a malformed address. That is caught below
                // like any other failure.
                MailAddress addrFrom = new MailAddress(m_OptionInfo.From);

                // Built from the deep copy's address and display name, so the message does not
                // share that copied object.
                MailAddress addrTo = new MailAddress(to.MailAddress.Address, to.MailAddress.DisplayName);

                // The using block disposes the message once sending finishes or throws.
                using (MailMessage msg = new MailMessage(addrFrom, addrTo))
                {
                    // メール件名
                    msg.Subject = string.Format("{0} {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), "DataNature Smart ver.4 スケジュールの実行をお知らせ致します。");

                    // メール本文
                    msg.BodyEncoding = Encoding.GetEncoding(STR_BODY_ENCODING);
                    // The result section depends only on fSuccess. Lines end with CRLF, plus a
                    // lone CR between sections.
                    msg.Body = string.Format("■タスク名\r\n{0}\r\n\r■実行結果\r\n{1}\r\n\r", strTaskName, fSuccess ? "正常に終了しました。" : "エラーが発生しました。");
                    // The log section is added only when detail text is present; null and empty
                    // both omit it.
                    if (!string.IsNullOrEmpty(strDetaiMessage))
                    {
                        msg.Body += string.Format("■ログ\r\n{0}\r\n\r", strDetaiMessage);
                    }

                    // HTMLメールではない
                    msg.IsBodyHtml = false;

                    // 返信アドレス
                    if (string.IsNullOrEmpty(m_OptionInfo.ReplyTo) == false)
                    {
                        // A Reply-To is set only when configured. A malformed value throws and
                        // cancels the whole send.
                        msg.ReplyTo = new MailAddress(m_OptionInfo.ReplyTo);
                    }

                    // Starts just past the first recipient's position so that entry is not added
                    // twice. Later entries go through the same kind filter Get1stTo used, and the
                    // increments of nStartIndex inside the loop do not move ii.
                    for (int ii = nStartIndex + 1; ii < m_OptionInfo.ToInfo.Count; ++ii)
                    {
                        // Disabled entries are skipped regardless of the notification kind.
                        if (m_OptionInfo.ToInfo[ii].Invalid == true)
                        {
                            continue;
                        }
                        switch (eMailAlertKind)
                        {
                            // The first switch already returned for NONE, so this case is not
                            // reached when sending.
                            case CSchedulingInfo.EMailAlertKind.NONE:
                                continue;
                            case CSchedulingInfo.EMailAlertKind.SUCCESS:
                                if (m_OptionInfo.ToInfo[ii].Success == false)
                                {
                                    ++nStartIndex;
                                    continue;
                                }
                                break;
                            case CSchedulingInfo.EMailAlertKind.ERROR:
                                if (m_OptionInfo.ToInfo[ii].Error == false)
                                {
                                    ++nStartIndex;
                                    continue;
                                }
                                break;
                            // Under ALWAYS, an entry needs at least one of its Success or Error
                            // flags set to be added.
                            case CSchedulingInfo.EMailAlertKind.ALWAYS:
                                if ((m_OptionInfo.ToInfo[ii].Success == false) &&
                                    (m_OptionInfo.ToInfo[ii].Error == false))
                                {
                                    ++nStartIndex;
                                    continue;
                                }
                                break;
                        }
                        // Unlike the first recipient, these entries add the list's own MailAddress
                        // object rather than a copy.
                        msg.To.Add(m_OptionInfo.ToInfo[ii].MailAddress);
                    }

                    // SMTPサーバー
                    SmtpClient sc = new SmtpClient(m_OptionInfo.SmtpServer, m_OptionInfo.SmtpPort);
                    // Sets the pooled SMTP connection to close after 1000 ms idle. Type.GetType
                    // returns null when the Mono.Runtime type is absent, so this line runs only
                    // outside that runtime.
                    if (Type.GetType("Mono.Runtime") == null) sc.ServicePoint.MaxIdleTime = 1000;   // Mono's SmtpClient has no service point
                    // With SSLKind NONE, the client connects without credentials or SSL. Any other
                    // value sets credentials, takes EnableSsl from the separate UseSSL option and
                    // sets the protocol set.
                    if (m_OptionInfo.SSLKind != COptionInfo.ESSLKind.NONE)
                    {
                        sc.DeliveryMethod = SmtpDeliveryMethod.Network;
                        // SMTP認証情報を設定
                        sc.Credentials = new NetworkCredential(m_OptionInfo.Account_Smtp, m_OptionInfo.Password_Smtp);
                        sc.EnableSsl = (m_OptionInfo.UseSSL == COptionInfo.EUseSSL.YES) ? true : false;
                        // ServicePointManager.SecurityProtocol is a static, process-wide setting,
                        // so this choice also applies to later connections made elsewhere in the
                        // process.
                        ServicePointManager.SecurityProtocol = ConvertSSLKind2SecurityProtocolType(m_OptionInfo.SSLKind);
                    }

                    //メールを送信
                    sc.Send(msg);
                }   // using (MailMessage msg = new MailMessage(addrFrom, addrTo))
            }
            catch (Exception exp)
            {
                // The exception is turned into message text for ErrorMessage before false is
                // returned.
                m_strErrorMessage = CEventLog.MakeExceptionMessage(exp);
                return false;
            }
            // Reached after a successful send, or earlier through the filter returns above, which
            // also yield true.
            return true;
        }

        /// <summary>
        /// SSL種別をSecurityProtocolTypeクラスに変換する
        /// </summary>
        /// <param name="eSSLKind">SSL種別</param>
        /// <returns>SecurityProtocolType型</returns>
        public static SecurityProtocolType ConvertSSLKind2SecurityProtocolType(COptionInfo.ESSLKind eSSLKind)
        {
            // This starting value is also the result for any value not listed, including NONE.
            SecurityProtocolType sp = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls;

            // Each listed kind replaces the default with exactly one set. For example, TLS12
            // yields Tls12 alone, and SSL3_TLS1 yields the same pair as the default.
            switch (eSSLKind)
            {
                case COptionInfo.ESSLKind.SSL3_TLS1:
                    sp = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls;
                    break;
                case COptionInfo.ESSLKind.SSL3:
                    sp = SecurityProtocolType.Ssl3;
                    break;
                case COptionInfo.ESSLKind.TLS1:
                    sp = SecurityProtocolType.Tls;
                    break;
                case COptionInfo.ESSLKind.TLS11:
                    sp = SecurityProtocolType.Tls11;
                    break;
                case COptionInfo.ESSLKind.TLS12:
                    sp = SecurityProtocolType.Tls12;
                    break;
                default:
                    break;
            }

            return sp;
        }

        /// <summary>
        /// アラートメールの送信
        /// </summary>
        /// <param name="strJobExecutID">ジョブ実行ID</param>
        /// <param name="schedulingInfo">スケジュール情報</param>
        /// <param name="systemFileXML">システムファイルXML</param>
        /// <returns>処理判定( true:正常 / false:異常 )</returns>
        public bool SendDataAlertMail(string strJobExecutID, CSchedulingInfo schedulingInfo, XmlDocument systemFileXML)
        {
            // fRet stays false until the send-time update runs, so only a full send plus a
            // successful update gives true. fHasHitData is the per-job result filled by
            // BuildDataAlertMailBody, and fOneHitData records whether any job had a hit.
            bool fRet = false;
            bool fHasHitData = false;
            bool fOneHitData = false;

            // Declared outside the loop because TryGetValue writes it through out on every
            // iteration.
            CJobInfo jobInfo = null;
            // Each job's alert results are read from this folder, with file names built from the
            // execution ID and the job ID.
            string strResultFilePath = Path.Combine(CCommonFile.GetServerTemporaryFolder(), @"App\dnepOutput\");

            try
            {
                CSchedulingInfo.EMailDataAlertKind eMailDataAlertKind = CSchedulingInfo.EMailDataAlertKind.NONE;
                // Either the option-wide default kind or the schedule's own kind is used, chosen
                // by the schedule's eUseDefault setting.
                if (CSchedulingInfo.EMailAlertDefault.DO == schedulingInfo.MailDataAlert.eUseDefault)
                {
                    eMailDataAlertKind = m_OptionInfo.MailDataAlertKindDefault;
                }
                else
                {
                    eMailDataAlertKind = schedulingInfo.MailDataAlert.eMailDataAlertKind;
                }

                // NONE sends nothing, leaves the send time unchanged and still reports success.
                if (CSchedulingInfo.EMailDataAlertKind.NONE == eMailDataAlertKind)
                {
                    return true;
                }

                // One shared placeholder node is passed to every LoadElement_Item call below.
                TreeNode rootNode = new TreeNode();
                CJobAlertResultXML jobAlertResultXML = new CJobAlertResultXML();
                StringBuilder sbMailBody = new StringBuilder();

                // ジョブリストの作成
                List<CGroupInfo> lstPubDir = new List<CGroupInfo>();

                // Only group items that load and have their public-folder flag set to DO are kept.
                // The list is used later to turn physical paths into public-folder paths.
                XmlNodeList LisfElemGroup = systemFileXML.GetElementsByTagName("Item_Group");
                foreach (XmlNode xmlNod in LisfElemGroup)
                {
                    CGroupInfo gropInfo = new CGroupInfo();
                    if (false == gropInfo.LoadElement_Item(xmlNod, rootNode))
                    {
                        continue;
                    }
                    if (gropInfo.PublicColderControl != CGroupInfo.EPublicColderControl.DO)
                    {
                        continue;
                    }
                    lstPubDir.Add(gropInfo);
                }

                // The dictionary is keyed by job ID. Dictionary.Add throws ArgumentException on a
                // repeated ID, which ends the whole method with false.
                Dictionary<ulong, CJobInfo> dicJobInfo = new Dictionary<ulong, CJobInfo>();

                // Every item here is a CExportDataNatureInfo, so the type test in the selection
                // loop succeeds for each job found.
                XmlNodeList LisfElemDn = systemFileXML.GetElementsByTagName("Item_DataNature");
                foreach (XmlNode xmlNod in LisfElemDn)
                {
                    CExportDataNatureInfo dnJobInfo = new CExportDataNatureInfo(schedulingInfo.SystemInfo);
                    if (false == dnJobInfo.LoadElement_Item(xmlNod, rootNode))
                    {
                        continue;
                    }
                    // Jobs whose action type is FILE_OUTPUT are left out, so their selection
                    // entries are skipped below.
                    if (dnJobInfo.ActionType == CExportDataNatureInfo.EActionType.FILE_OUTPUT)
                    {
                        continue;
                    }
                    dicJobInfo.Add(dnJobInfo.JobID, dnJobInfo);
                }

                // 選択したジョブのアラートチェック結果を走査
                foreach (CSelectedJobInfo selectJobInfo in schedulingInfo.SelectedJobInfo)
                {
                    // Selected jobs not found among the loaded items add nothing to the body.
                    if (true != dicJobInfo.TryGetValue(selectJobInfo.ID, out jobInfo))
                    {
                        continue;
                    }

                    // The file name has the form executionID_jobID.xml. For example, execution
                    // "E1" and job 7 read "E1_7.xml" in the results folder.
                    string strFilePath = Path.Combine(strResultFilePath, strJobExecutID + "_" + selectJobInfo.ID.ToString() + ".xml");
                    // A single result object is reused and reloaded for each job, so each body
                    // section uses only the current job's results.
                    jobAlertResultXML.ReadXMLFile(strFilePath);

                    if(jobInfo is CExportDataNatureInfo)
                    {
                        // メール本文の合致データの部分を作る
                        BuildDataAlertMailBody(schedulingInfo, (CExportDataNatureInfo)jobInfo, jobAlertResultXML, lstPubDir, sbMailBody, ref fHasHitData);
                        // Stays true once any job had a hit. For example, jobs with hit, none,
                        // none leave fOneHitData true, while fHasHitData ends false.
                        fOneHitData = fHasHitData ? fHasHitData : fOneHitData;
                    }

                }

                // チェック結果本文なし＆発生時のみ送信 は送信しないようにする
                if ((eMailDataAlertKind == CSchedulingInfo.EMailDataAlertKind.ALERT) && (false == fOneHitData))
                {
                    // In the alert-only mode, a run with no hits sends nothing and leaves the last
                    // send time unchanged. The other modes send even without hits.
                    return true;
                }

                // The header is built after all jobs are scanned because its check-result line
                // depends on fOneHitData across every job. It is placed before the job sections
                // when the body is joined.
                StringBuilder sbMailFront = new StringBuilder();
                sbMailFront.Append(string.Format(STR_FORMAT_MAIL_TASKNAME, schedulingInfo.Name));
                sbMailFront.Append(string.Format(STR_FORMAT_MAIL_CHECKRESULT, fOneHitData? STR_MAIL_CHECKRESULT_EXIST : STR_MAIL_CHECKRESULT_NOTEXIST));

                // The schedule's comment section appears only when its text is non-empty.
                if (!string.IsNullOrEmpty(schedulingInfo.MailDataAlert.strComment))
                {
                    sbMailFront.Append(string.Format(STR_FORMAT_MAIL_COMMENT, schedulingInfo.MailDataAlert.strComment));
                }

                // Unlike the other two mails, this one gets recipients through To, CC and Bcc, and
                // sets no body encoding.
                using(MailMessage mailMessage = new MailMessage())
                {
                    // メール送信先を設定
                    for (int selectMailSendindex = 0; selectMailSendindex < schedulingInfo.MailDataAlert.lstAddress.Count; ++selectMailSendindex)
                    {
                        // For each selected address, the master list is scanned for the first
                        // entry with the same ID. That entry alone decides the outcome: if it is
                        // disabled, the address is dropped; otherwise its type picks To, CC or
                        // Bcc. Selected IDs with no master entry add nothing.
                        foreach (var toMasterInfo in m_OptionInfo.ToMasterInfo)
                        {
                            if (schedulingInfo.MailDataAlert.lstAddress[selectMailSendindex].ulID != toMasterInfo.ID)
                            {
                                continue;
                            }

                            // 無効化指定されている場合はループを抜ける
                            if (toMasterInfo.Invalid == true)
                            {
                                break;
                            }

                            // An address type other than TO, CC or BCC matches the entry but adds
                            // no recipient.
                            switch (schedulingInfo.MailDataAlert.lstAddress[selectMailSendindex].eAddressType)
                            {
                                case CSchedulingInfo.EAddressType.TO:
                                    mailMessage.To.Add(toMasterInfo.MailAddress);
                                    break;
                                case CSchedulingInfo.EAddressType.CC:
                                    mailMessage.CC.Add(toMasterInfo.MailAddress);
                                    break;
                                case CSchedulingInfo.EAddressType.BCC:
                                    mailMessage.Bcc.Add(toMasterInfo.MailAddress);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    }
                
                    // Any single recipient in To, CC or Bcc is enough to send. The address error
                    // is raised only when all three are empty.
                    if (mailMessage.To.Count == 0 && mailMessage.CC.Count == 0 && mailMessage.Bcc.Count == 0)
                    {
                        throw new Exception(STR_ERR_INVALID_ADDRESS);
                    }
                    // The sender is checked after recipients, so a missing recipient is reported
                    // first.
                    if (string.IsNullOrEmpty(m_OptionInfo.From))
                    {
                        throw new Exception(STR_ERR_EMPTY_FROM);
                    }

                    // The time is taken once so that the subject's timestamp and the stored
                    // last-send time are the same value.
                    DateTime now = DateTime.Now;

                    // 差出人アドレス
                    mailMessage.From = new MailAddress(m_OptionInfo.From);
                    //返信アドレス設定
                    if (string.IsNullOrEmpty(m_OptionInfo.ReplyTo) == false)
                    {
                        mailMessage.ReplyTo = new MailAddress(m_OptionInfo.ReplyTo);
                    }
                    // メール件名
                    mailMessage.Subject = string.Format(STR_FORMAT_MAIL_TITLE, now.ToString("yyyy/MM/dd HH:mm:ss"));
                    // メール本文
                    mailMessage.Body = sbMailFront.ToString() + sbMailBody.ToString();

                    // HTMLメールではない
                    mailMessage.IsBodyHtml = false;

                    // Configured the same way as in the other send methods, including the
                    // process-wide protocol setting.
                    SmtpClient smtpClient = new SmtpClient(m_OptionInfo.SmtpServer, m_OptionInfo.SmtpPort);
                    // Limits idle connection time to 1000 ms, but only outside the Mono runtime,
                    // as in the other send paths.
                    if (Type.GetType("Mono.Runtime") == null) smtpClient.ServicePoint.MaxIdleTime = 1000;   // Mono's SmtpClient has no service point
                    // With SSLKind NONE, this mail goes out without credentials, SSL or a protocol
                    // change.
                    if (m_OptionInfo.SSLKind != COptionInfo.ESSLKind.NONE)
                    {
                        smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                        // SMTP認証情報を設定
                        smtpClient.Credentials = new NetworkCredential(m_OptionInfo.Account_Smtp, m_OptionInfo.Password_Smtp);
                        smtpClient.EnableSsl = (m_OptionInfo.UseSSL == COptionInfo.EUseSSL.YES) ? true : false;
                        ServicePointManager.SecurityProtocol = ConvertSSLKind2SecurityProtocolType(m_OptionInfo.SSLKind);
                    }


                    // If sending throws, control goes straight to the catch, so the last-send time
                    // is not updated.
                    smtpClient.Send(mailMessage);

                    // The result of this update becomes the method's result, so a mail can have
                    // been sent while the method still returns false.
                    CAlertMailXML alertMailXML = new CAlertMailXML();
                    fRet = alertMailXML.UpdateLastSendDatetime(schedulingInfo.JobID, now);
                }
            }
            catch (Exception exp)
            {
                m_strErrorMessage = CEventLog.MakeExceptionMessage(exp);
                return false;
            }

            // Reaching here means the mail was sent, and the value reflects only whether the send
            // time was recorded.
            return fRet;
        }

        /// <summary>
        /// アラートが発生した時のメール本文作成
        /// </summary>
        /// <param name="schedulingInfo">スケジュール情報</param>
        /// <param name="dnJobInfo">DataNatureジョブ情報</param>
        /// <param name="alertResultXML">アラート結果XMLオブジェクト</param>
        /// <param name="lstPubDir">共有フォルダリスト</param>
        /// <param name="sbMailBody">メール本文出力用Sb</param>
        /// <param name="fHasHitData">合致データあり判定返却用ポインタ</param>
        private void BuildDataAlertMailBody(CSchedulingInfo schedulingInfo,
                                                CExportDataNatureInfo dnJobInfo,
                                                CJobAlertResultXML alertResultXML, 
                                                List<CGroupInfo> lstPubDir, 
                                                StringBuilder sbMailBody, 
                                                ref bool fHasHitData)
        {
            // Reset at entry so the caller gets this job's result alone. The flag becomes true if
            // any alert of this job has at least one hit.
            fHasHitData = false;

            // Every job section starts with the job's name, even when none of its alerts have
            // hits.
            sbMailBody.Append(string.Format(STR_FORMAT_MAIL_JOBNAME, dnJobInfo.Name));
            // 保存先パスの付与
            if (schedulingInfo.MailDataAlert.eNotifyPath != CSchedulingInfo.ENotifyPath.NONE)
            {
                // Collects the lines for the path section. With public-folder conversion on, a
                // path may produce one entry per matching public folder, or the physical path when
                // none match.
                List<string> lstStringPath = new List<string>();
                switch (schedulingInfo.MailDataAlert.eNotifyPath)
                {
                    case CSchedulingInfo.ENotifyPath.OUTPUT_FILE_FULLPATH:
                        // データネイチャー書き出しフルパスを添付
                        if (true == schedulingInfo.MailDataAlert.fChangeDataNaturePath)
                        {
                            // If no public folder contains the export path, the physical path is
                            // listed instead.
                            if (false == ConvertPhyPathIntoVirPath(dnJobInfo.PathExport_Absolute, lstPubDir, lstStringPath))
                            {
                                lstStringPath.Add(dnJobInfo.PathExport_Absolute);
                            }
                        }
                        else
                        {
                            lstStringPath.Add(dnJobInfo.PathExport_Absolute);
                        }
                        break;
                    case CSchedulingInfo.ENotifyPath.OUTPUT_FILE_FILENAME:
                        // データネイチャー書き出しファイル名を添付
                        lstStringPath.Add(Path.GetFileName(dnJobInfo.PathExport_Absolute));
                        break;
                    case CSchedulingInfo.ENotifyPath.ORIGINAL_FILE_FULLPATH:
                        // 元コンテンツフルパスを添付
                        if (true == schedulingInfo.MailDataAlert.fChangeDataNaturePath)
                        {
                            // The source and the theme paths are converted separately, and each
                            // falls back to its physical path on its own.
                            if (false == ConvertPhyPathIntoVirPath(dnJobInfo.PathSource_Absolute, lstPubDir, lstStringPath))
                            {
                                lstStringPath.Add(dnJobInfo.PathSource_Absolute);
                            }
                            if (false == ConvertPhyPathIntoVirPath(dnJobInfo.PathTheme_Absolute, lstPubDir, lstStringPath))
                            {
                                lstStringPath.Add(dnJobInfo.PathTheme_Absolute);
                            }
                        }
                        else
                        {
                            lstStringPath.Add(dnJobInfo.PathSource_Absolute);
                            lstStringPath.Add(dnJobInfo.PathTheme_Absolute);
                        }

                        break;
                    case CSchedulingInfo.ENotifyPath.ORIGINAL_FILE_FILENAME:
                        // 元コンテンツファイル名を添付
                        lstStringPath.Add(Path.GetFileName(dnJobInfo.PathSource_Absolute));
                        // For the file-name modes, only Path.GetFileName of each absolute path is
                        // listed, with no conversion.
                        lstStringPath.Add(Path.GetFileName(dnJobInfo.PathTheme_Absolute));
                        break;
                    default:
                        break;
                }

                for (int ii = 0; ii < lstStringPath.Count; ii++)
                {
                    // Only the first path gets the section header. For example, paths A and B
                    // append the header line, then A, then B on its own line, each ending with
                    // CRLF.
                    sbMailBody.Append(ii == 0 ? string.Format(STR_FORMAT_MAIL_FILEPATH, lstStringPath[ii]) : lstStringPath[ii] + "\r\n");
                }

            }

            // The result file nests alerts under templates and hits under alerts. The body mirrors
            // that order: template name, alert names, then hit lines.
            for (int indexTemplate = 0; indexTemplate < alertResultXML.AlertResult.Count; indexTemplate++)
            {
                // テンプレート名の出力
                sbMailBody.Append(string.Format(STR_FORMAT_MAIL_TEMPLATENAME, alertResultXML.AlertResult[indexTemplate].strTemplateName));
                // アラート数走査
                for (int indexAlert = 0; indexAlert < alertResultXML.AlertResult[indexTemplate].lstAlertResult.Count; indexAlert++)
                {
                    // アラート名出力
                    sbMailBody.Append(string.Format(STR_FORMAT_MAIL_ALERTNAME, alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].strAlertName));
                    // ヘッダ部の出力
                    sbMailBody.Append(STR_MAIL_HITDATANAME);
                    // アラートが発生しなかった場合
                    if (alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].lstHitData.Count == 0)
                    {
                        // An alert with no hits gets a "none" line. With hits, fOutputDetail
                        // chooses between a single "present" line and one tab-separated line per
                        // hit.
                        sbMailBody.Append(STR_MAIL_NOTEXIST);
                    }
                    else
                    {
                        // 詳細まで出力しない場合
                        if (schedulingInfo.MailDataAlert.fOutputDetail == false)
                        {
                            sbMailBody.Append(STR_MAIL_EXIST);
                        }
                        else
                        {
                            // 詳細を出力
                            for (int indexHit = 0; indexHit < alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].lstHitData.Count; indexHit++)
                            {
                                sbMailBody.Append(string.Format(STR_FORMAT_MAIL_HITDATADETAIL, alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].lstHitData[indexHit].strBtnClsName, alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].lstHitData[indexHit].strBtnNameList));
                            }
                        }
                    }
                    // A blank line separates each alert block from the next.
                    sbMailBody.Append("\r\n");
                    if (alertResultXML.AlertResult[indexTemplate].lstAlertResult[indexAlert].lstHitData.Count > 0)
                    {
                        // Any alert with at least one hit marks the job as having hit data,
                        // whatever the detail setting.
                        fHasHitData = true;
                    }
                }
            }
        }

        /// <summary>
        /// 正常終了時の最初の宛先を取得
        /// </summary>
        /// <param name="nStartIndex">開始インデックス</param>
        /// <returns>宛先情報</returns>
        private CMailAddressInfo Get1stTo(ref int nStartIndex)
        {
            // Scans the option-wide list and counts every skipped entry, so nStartIndex ends at
            // the match's position. With no match, it ends at the list count and null is returned.
            nStartIndex = 0;
            CMailAddressInfo to = null;

            foreach (CMailAddressInfo addrInfo in m_OptionInfo.ToInfo)
            {
                if (addrInfo.Invalid == true)
                {
                    ++nStartIndex;
                    continue;
                }

                // Entries with neither Success nor Error set do not qualify. This matches the
                // filter SendTestMail uses when adding the remaining recipients.
                if ((addrInfo.Success == false) && (addrInfo.Error == false))
                {
                    ++nStartIndex;
                    continue;
                }

                // Returns a deep copy, so later changes to the result do not touch the stored
                // option list.
                to = (CMailAddressInfo)addrInfo.DeepCopy();
                break;
            }
            return to;
        }

        /// <summary>
        /// メール通知詳細に応じた最初の宛先を取得
        /// </summary>
        /// <param name="eMailAlertKind">メール通知詳細</param>
        /// <param name="fSuccess">正常終了フラグ</param>
        /// <param name="nStartIndex">開始インデックス</param>
        /// <returns>宛先情報</returns>
        private CMailAddressInfo Get1stTo(CSchedulingInfo.EMailAlertKind eMailAlertKind, bool fSuccess, ref int nStartIndex)
        {
            // Starts from zero and counts skipped entries, so on a match nStartIndex equals the
            // returned entry's index.
            nStartIndex = 0;

            CMailAddressInfo to = null;
            foreach (CMailAddressInfo addrInfo in m_OptionInfo.ToInfo)
            {
                if (addrInfo.Invalid == true)
                {
                    ++nStartIndex;
                    continue;
                }

                // SUCCESS and ERROR each require their own flag, and ALWAYS needs either flag.
                // NONE and other values accept any valid entry.
                switch (eMailAlertKind)
                {
                    case CSchedulingInfo.EMailAlertKind.SUCCESS:
                        if (addrInfo.Success == false)
                        {
                            ++nStartIndex;
                            continue;
                        }
                        break;
                    case CSchedulingInfo.EMailAlertKind.ERROR:
                        if (addrInfo.Error == false)
                        {
                            ++nStartIndex;
                            continue;
                        }
                        break;
                    case CSchedulingInfo.EMailAlertKind.ALWAYS:
                        if ((addrInfo.Success == false) &&
                            (addrInfo.Error == false))
                        {
                            ++nStartIndex;
                            continue;
                        }
                        break;
                    case CSchedulingInfo.EMailAlertKind.NONE:
                        break;
                    default:
                        break;
                }
                to = (CMailAddressInfo)addrInfo.DeepCopy();
                break;
            }
            return to;
        }

        /// <summary>
        /// 最初の宛先取得 "マスター"
        /// </summary>
        /// <param name="nStartIndex">開始位置インデックス</param>
        /// <returns>宛先情報</returns>
        private CMailAddressInfo Get1stToMaster(ref int nStartIndex)
        {
            // Any entry not marked invalid qualifies, regardless of its Success or Error flags.
            CMailAddressInfo toMaster = null;
            nStartIndex = 0;

            foreach (CMailAddressInfo addrInfo in m_OptionInfo.ToMasterInfo)
            {
                if (addrInfo.Invalid == true)
                {
                    ++nStartIndex;
                    continue;
                }

                // The skip count leaves nStartIndex at this entry's index, which SendTestMail uses
                // to start its scan just past it.
                toMaster = (CMailAddressInfo)addrInfo.DeepCopy();
                break;
            }
            return toMaster;
        }

        /// <summary>
        /// テストメール送信
        /// </summary>
        /// <param name="enMailType">メール種別</param>
        /// <returns>処理判定( true:正常 / false:異常 )</returns>
        private bool SendTestMail(EMailType enMailType)
        {
            // As in the other send methods, every failure is caught, stored as message text and
            // reported as false.
            try
            {
                int nStartIndex = 0;

                // メール種別により切換
                string strType = string.Empty;
                string strErrTo = string.Empty;
                CMailAddressInfo to = null;
                List<CMailAddressInfo> lstInfo = null;
                // The mail type fixes the first recipient, the label used in subject and body, the
                // list scanned for more recipients, and the error text used when no recipient
                // exists.
                switch (enMailType)
                {
                    case EMailType.MAILTYPE_ALERT:
                        to = Get1stTo(ref nStartIndex);
                        strType = STR_MAILTYPE_ALERT;
                        lstInfo = m_OptionInfo.ToInfo;
                        strErrTo = STR_ERR_INVALID_ADDRESS;
                        break;
                    case EMailType.MAILTYPE_DATAALERT:
                        to = Get1stToMaster(ref nStartIndex);
                        strType = STR_MAILTYPE_DATAALERT;
                        lstInfo = m_OptionInfo.ToMasterInfo;
                        strErrTo = STR_ERR_INVALID_ADDRESS_MASTER;
                        break;
                    // An unknown type returns false without setting the error message, so
                    // ErrorMessage may still hold an earlier failure's text.
                    default:
                        return false;
                }

                // The type-specific message tells whether the option-wide list or the master list
                // had no usable entry.
                if (null == to)
                {
                    throw new Exception(strErrTo);
                }

                if (string.IsNullOrEmpty(m_OptionInfo.From) == true)
                {
                    throw new Exception(STR_ERR_EMPTY_FROM);
                }
                MailAddress addrFrom = new MailAddress(m_OptionInfo.From);

                MailAddress addrTo = new MailAddress(to.MailAddress.Address, to.MailAddress.DisplayName);

                using (MailMessage msg = new MailMessage(addrFrom, addrTo))
                {
                    // メール件名
                    msg.Subject = string.Format(STR_FORMAT_TESTMAIL_SUBJECT, strType);

                    // メール本文
                    msg.Body = string.Format(STR_FORMAT_TESTMAIL_BODY, strType);
                    // The test body uses the same ISO-2022-JP body encoding as job-result mails.
                    msg.BodyEncoding = Encoding.GetEncoding(STR_BODY_ENCODING);

                    // HTMLメールではない
                    msg.IsBodyHtml = false;

                    // 返信アドレス
                    if (string.IsNullOrEmpty(m_OptionInfo.ReplyTo) == false)
                    {
                        msg.ReplyTo = new MailAddress(m_OptionInfo.ReplyTo);
                    }

                    // Starts just past the first recipient, which is already in the message.
                    // Remaining entries need to be valid, and for the error-notification type also
                    // marked for success or error.
                    for (int ii = nStartIndex + 1; ii < lstInfo.Count; ++ii)
                    {
                        if (lstInfo[ii].Invalid == true)
                        {
                            continue;
                        }
                        if ((enMailType == EMailType.MAILTYPE_ALERT) &&
                            (lstInfo[ii].Success == false) &&
                            (lstInfo[ii].Error == false))
                        {
                            continue;
                        }
                        msg.To.Add(lstInfo[ii].MailAddress);
                    }


                    // SMTPサーバー
                    SmtpClient sc = new SmtpClient(m_OptionInfo.SmtpServer, m_OptionInfo.SmtpPort);
                    if (Type.GetType("Mono.Runtime") == null) sc.ServicePoint.MaxIdleTime = 1000;   // Mono's SmtpClient has no service point
                    // The same SMTP and SSL setup as the other send methods, applied only when an
                    // SSL kind is chosen.
                    if (m_OptionInfo.SSLKind != COptionInfo.ESSLKind.NONE) {
                        sc.DeliveryMethod = SmtpDeliveryMethod.Network;
                        // SMTP認証情報を設定
                        sc.Credentials = new NetworkCredential(m_OptionInfo.Account_Smtp, m_OptionInfo.Password_Smtp);
                        sc.EnableSsl = (m_OptionInfo.UseSSL == COptionInfo.EUseSSL.YES) ? true : false;
                        ServicePointManager.SecurityProtocol = ConvertSSLKind2SecurityProtocolType(m_OptionInfo.SSLKind);
                    }

                    //メールを送信
                    sc.Send(msg);
                }   // using (MailMessage msg = new MailMessage(addrFrom, addrTo))
            }
            catch (Exception exp)
            {
                m_strErrorMessage = CEventLog.MakeExceptionMessage(exp);
                return false;
            }

            return true;
        }
        #endregion

        #region パス変換
        /// <summary>
        /// 物理パスを仮想パスに変換
        /// </summary>
        /// <param name="strPhyPath">物理パス</param>
        /// <param name="lstPubDir">共有フォルダリスト</param>
        /// <param name="lstVirPath">仮想パスリスト</param>
        /// <returns>true:成功/false:失敗</returns>
        private bool ConvertPhyPathIntoVirPath(string strPhyPath, List<CGroupInfo> lstPubDir, List<string> lstVirPath)
        {
            // Each public folder whose path is a prefix of the physical path adds one entry: the
            // group name joined to the remaining part of the path. For example, folder "D:\share\"
            // named "Docs" turns "D:\share\a.dn" into "Docs\a.dn".
            bool bRet = false;
            foreach (CGroupInfo gropInfo in lstPubDir)
            {
                // StartsWith here is a case-sensitive, culture-sensitive comparison. A path that
                // differs only in letter case matches no folder and falls back to the physical
                // path in the caller.
                if (strPhyPath.StartsWith(gropInfo.FolderPublic))
                {
                    lstVirPath.Add(Path.Combine(gropInfo.Name, strPhyPath.Substring(gropInfo.FolderPublic.Length)));
                    bRet = true;
                }
            }
            // True if at least one folder matched. The caller adds the physical path only when
            // this is false.
            return bRet;
        }

        #endregion

    }   // public sealed class CMail
}   // namespace DRAVAVEX.DorriNia
