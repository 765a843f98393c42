/*
 * Renders one HTML page that summarizes the settings in the COptionInfo passed to the constructor.
 * CreateDetailHTML sets up the page, adds a title heading and a numbered contents list, and then
 * lets SetOptionTable fill four sections in a fixed order: security, file export, schedule and
 * other. It then closes the page with a rule and a footer and writes it to the given path. Each
 * section method builds a label-to-value dictionary, turns it into a table with
 * SCHtmlDefine.CreateTable and appends that table. Every method catches its own exceptions and
 * records the message in the page, so a failing section does not stop the sections after it. The
 * contents links and the section headings use the same numeric ID constants, which is what lets
 * each link jump to its heading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// オプションの詳細画面生成クラス
    /// </summary>
    internal class CHtmlOptionInfo
    {
        /// <summary>
        /// コンストラクタに必要な情報を設定する。
        /// </summary>
        public CHtmlOptionInfo(COptionInfo cOptionInfo)
        {
            // Only the reference is stored; the section methods read its values when
            // CreateDetailHTML runs, so changes made before that call still show up on the page.
            m_cOptionInfo = cOptionInfo;
        }

        /// <summary>
        /// 詳細画面を生成する
        /// </summary>
        /// <param name="strHTMLPath">HTMLPath</param>
        /// <returns>成否</returns>
        public bool CreateDetailHTML(string strHTMLPath)
        {
            // Stays false unless the code runs through WriteHTML; the section methods swallow
            // their own exceptions, so only failures in setup, in the header or footer, or in
            // writing the file reach the catch here.
            bool bResult = false;
            CHtml cHtml = new CHtml();

            try
            {
                //CSSを読み込む
                cHtml.CSSLinkPath = SCHtmlDefine.GetCSSFileLinkPath(1);
                // Sets the body class to the STR_BODY_CLASS_NAME value so that the linked
                // stylesheet can apply page-level rules.
                cHtml.SetBodyClassName(STR_BODY_CLASS_NAME);
                //HTMLのタイトルを設定する。
                cHtml.SetTitle(STR_HTML_TITLE);

                // ページ先頭部
                CHeadLine cHeadline = new CHeadLine(CHeadLine.EHeadLineType.H1, string.Format("-{0}-", STR_SUPPORT_HEADER));
                // The H1 gets the same "Title" class as the H3 section headings added further
                // down.
                cHeadline.SetClassName("Title");
                // Elements appear in the body in the order they are added, so the title comes
                // before the contents list and the sections.
                cHtml.AddBody(cHeadline);

                // 目次
                SetContantsList(cHtml);

                // 詳細画面のテーブル作成する
                SetOptionTable(cHtml);

                //一行線
                CHorizontalRule cRule = new CHorizontalRule();
                // The rule is added after all four sections, which separates them from the footer.
                cHtml.AddBody(cRule);

                // コピーライト
                CSpan cSpanCopyright = new CSpan(@"Copyright &copy 2012 Example Software Corporation");
                // The class name lets the stylesheet style the footer apart from the body text.
                cSpanCopyright.SetClassName("CopyRight");
                cHtml.AddBody(cSpanCopyright);

                //HTMLの詳細画面を出力する。
                cHtml.WriteHTML(strHTMLPath);

                //成否
                bResult = true;
            }
            catch (Exception ex)
            {
                // The message is put into the page object, and false is returned to the caller.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 目次を作成
        /// </summary>
        /// <param name="cHtml">cHtml</param>
        /// <returns>成否</returns>
        private bool SetContantsList(CHtml cHtml)
        {
            // Returns true only after the list has been added to the page; the caller ignores the
            // result.
            bool bResult = false;
            try
            {
                // The links are added in the same order in which SetOptionTable appends the
                // sections.
                CList cList = new CList(CList.EListType.OL);
                cList.SetClassName("Contentslist");

                // With ID_SECURITY = 1 the link target is "#1", which matches the id "1" that
                // SetAuthenticateTable gives its heading.
                CAHref cAHrefSecurity = new CAHref(string.Format("#{0}", ID_SECURITY), STR_TITLE_SECURITY);
                // Each anchor is turned into its hyperlink text and added as one list item.
                cList.Add(cAHrefSecurity.CreateHyperLink());
                // Targets "#2", the file export heading.
                CAHref cAHrefExportFile = new CAHref(string.Format("#{0}", ID_EXPORT_FILE), STR_TITLE_EXPORT_FILE);
                cList.Add(cAHrefExportFile.CreateHyperLink());
                // Targets "#3", the schedule heading.
                CAHref cAHrefSchedule = new CAHref(string.Format("#{0}", ID_SCHEDULE), STR_TITLE_SCHEDULE);
                cList.Add(cAHrefSchedule.CreateHyperLink());
                // Targets "#4", the heading of the other settings section.
                CAHref cAHrefOther = new CAHref(string.Format("#{0}", ID_OTHER), STR_TITLE_OTHER);
                cList.Add(cAHrefOther.CreateHyperLink());

                // Added to the body right after the H1, so the contents list sits above every
                // section.
                cHtml.AddBody(cList);
                bResult = true;
            }
            catch (Exception ex)
            {
                // If a link fails, the list is not added and the message is recorded in the page
                // instead.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// オプションテーブルをHTMLに書き込む
        /// </summary>
        /// <param name="cHtml">HTMLオブジェクト</param>
        /// <returns>成否</returns>
        private bool SetOptionTable(CHtml cHtml)
        {
            // The results of the four calls are not checked; each one handles its own errors, so
            // this method returns true unless an exception escapes.
            bool bResult = false;
            try
            {
                // セキュリティ
                SetAuthenticateTable(cHtml);
                // ファイル出力
                SetExportFileTable(cHtml);
                // スケジュール
                SetScheduleTable(cHtml);
                // その他
                SetOtherTable(cHtml);

                // Reached even when a section failed inside its own method.
                bResult = true;
            }
            catch (Exception ex)
            {
                // Records the message in the page and returns false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// 認証方法をHTMLに書き込む
        /// </summary>
        /// <param name="cHtml">HTMLオブジェクト</param>
        /// <returns>成否</returns>
        private bool SetAuthenticateTable(CHtml cHtml)
        {
            // Security section: authentication kind, Active Directory details when that kind is
            // AD, and the logon and Web report login settings.
            bool bResult = false;
            try
            {
                // セキュリティ
                CHeadLine cHeadlineAuthenticateData = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_SECURITY);
                // All section headings share the "Title" class with the page's H1.
                cHeadlineAuthenticateData.SetClassName("Title");
                // The id "1" is what the "#1" link in the contents list points to.
                cHeadlineAuthenticateData.SetID(string.Format("{0}", ID_SECURITY));
                // The heading goes in before the table, so it appears above its rows.
                cHtml.AddBody(cHeadlineAuthenticateData);

                // Labels are the dictionary keys, so each label must be unique within a section; a
                // repeated label makes Add throw, and the catch then drops this section's table.
                Dictionary<string, string> dicMessage = new Dictionary<string, string>();

                // 認証の種類
                string strAuthKind = TypeDescriptor.GetConverter(m_cOptionInfo.AuthenticationKind).ConvertToString(m_cOptionInfo.AuthenticationKind);
                // Added first, so the authentication kind is the first row of the security table.
                dicMessage.Add(STR_AUTHENTICATE_KIND, strAuthKind);

                // ActiveDirectory設定
                if (COptionInfo.EAuthenticationKind.AD == m_cOptionInfo.AuthenticationKind)
                {
                    // ドメインコントローラー名
                    dicMessage.Add(STR_DOMAIN_CONTROLLER_NAME, m_cOptionInfo.DomainController);
                    // ドメイン名
                    dicMessage.Add(STR_DOMAIN_NAME, m_cOptionInfo.DomainName);
                    // ドメイン管理者のアカウント
                    dicMessage.Add("ドメイン管理者のアカウント", !string.IsNullOrEmpty(m_cOptionInfo.Account_ActiveDirectory) ? "設定済" : "未設定");
                }

                // ログオンユーザー名を保存する
                switch (m_cOptionInfo.SaveLogonAccount)
                {
                    // Only NO and YES add a row; any other value falls to default and the row is
                    // left out.
                    case COptionInfo.ESaveLogonAccount.NO:                          // しない
                        // STR_NONE and STR_DO are the shared "no" and "yes" display texts used
                        // across all sections.
                        dicMessage.Add(STR_SAVE_LOGON_USER_NAME, STR_NONE);
                        break;
                    case COptionInfo.ESaveLogonAccount.YES:                         // する
                        dicMessage.Add(STR_SAVE_LOGON_USER_NAME, STR_DO);
                        break;
                    default:
                        break;
                }

                //Webレポートのログイン認証機能を有効にする
                switch (m_cOptionInfo.SkipWebReportLogin)
                {
                    // Same rule as above: a value other than NO or YES produces no row.
                    case COptionInfo.ESkipWebReportLogin.NO:						// しない
                        dicMessage.Add(STR_SKIP_WEBREPORT_LOGIN, STR_NONE);
                        break;
                    case COptionInfo.ESkipWebReportLogin.YES:					// する
                        dicMessage.Add(STR_SKIP_WEBREPORT_LOGIN, STR_DO);
                        break;
                    default:
                        break;
                }

                // タイムアウトまでの時間(秒)
                dicMessage.Add("タイムアウトまでの時間(秒)", m_cOptionInfo.WebReportLoginTimeout.ToString());

                //Webレポートからのパスワード変更を有効にする
                switch (m_cOptionInfo.ChangeWebReportPassword)
                {
                    // Same rule again for the password change setting.
                    case COptionInfo.EChangeWebReportPassword.NO:						// しない
                        dicMessage.Add(STR_SKIP_CHANGE_WEBREPORT_PASSWORD, STR_NONE);
                        break;
                    case COptionInfo.EChangeWebReportPassword.YES:					// する
                        dicMessage.Add(STR_SKIP_CHANGE_WEBREPORT_PASSWORD, STR_DO);
                        break;
                    default:
                        break;
                }

                // Webアクセスログを出力する
                dicMessage.Add("Webアクセスログを出力する", CCommon.GetEnumMessage(m_cOptionInfo.PutWebAccessLog, typeof(COptionInfo.EPutWebAccessLog)));

                // テーブルを作成
                CTable cTableOption;
                // Turns the collected label/value pairs into a table through the out parameter.
                bResult = SCHtmlDefine.CreateTable(dicMessage, out cTableOption);

                // Applies the Authenticate class name before the table is appended.
                cTableOption.SetClassName(STR_CLASSNAME_AUTHENTICATE);
                cHtml.AddBody(cTableOption);

                bResult = true;
            }
            catch (Exception ex)
            {
                // Records the message in the page and returns false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// ファイル出力をHTMLに書き込む
        /// </summary>
        /// <param name="cHtml">HTMLオブジェクト</param>
        /// <returns>成否</returns>
        private bool SetExportFileTable(CHtml cHtml)
        {
            // File export section; the size rows for the graph, the table area and the chart area
            // are each added only when that kind is CUSTOM.
            bool bResult = false;
            try
            {
                // ファイル出力
                CHeadLine cHeadlineExportFileData = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_EXPORT_FILE);
                // Same heading class as the other sections.
                cHeadlineExportFileData.SetClassName("Title");
                // The id "2" matches the "#2" link in the contents list.
                cHeadlineExportFileData.SetID(string.Format("{0}", ID_EXPORT_FILE));
                cHtml.AddBody(cHeadlineExportFileData);

                // The same unique-label rule applies here: a duplicate key ends the section
                // through the catch.
                Dictionary<string, string> dicMessage = new Dictionary<string, string>();

                //Excelファイルの出力形式
                dicMessage.Add(STR_EXCLE_OUTPUT_FORMAT, TypeDescriptor.GetConverter(m_cOptionInfo.ExcelFileKind).ConvertToString(m_cOptionInfo.ExcelFileKind));

                // グラフサイズ
                dicMessage.Add(STR_GRAPH_SIZE, TypeDescriptor.GetConverter(m_cOptionInfo.DisplaySizeKind).ConvertToString(m_cOptionInfo.DisplaySizeKind));

                // Custom sizes add a proportion row and two dimension rows; for example, an 800 by
                // 600 DisplaySize gives 横 800 and 縦 600.
                if(m_cOptionInfo.DisplaySizeKind == COptionInfo.EDisplaySizeKind.CUSTOM)
                {
                    dicMessage.Add("集計表のサイズの縦横比を固定する", (m_cOptionInfo.IsProportion) ? STR_DO : STR_NONE);

                    System.Drawing.Size cSize = m_cOptionInfo.DisplaySize;            // 表示サイズ
                    dicMessage.Add("横", cSize.Width.ToString());
                    dicMessage.Add("縦", cSize.Height.ToString());
                }

                //Webレポートのルートの名称
                dicMessage.Add("Webレポートのルートの名称", m_cOptionInfo.WebReportRootName);

                // 集計表のサイズ
                dicMessage.Add(STR_CONTENTS_AREA_SIZE, TypeDescriptor.GetConverter(m_cOptionInfo.ContentsAreaSizeKind).ConvertToString(m_cOptionInfo.ContentsAreaSizeKind));

                // Same pattern for the table area size, shown with its own labels so the keys do
                // not collide with the graph rows.
                if(m_cOptionInfo.ContentsAreaSizeKind == COptionInfo.EContentsAreaSizeKind.CUSTOM)
                {
                    // 比率固定比率
                    dicMessage.Add(STR_TITLE_PROPORTION_FIX_CONTENTS_AREA, (m_cOptionInfo.IsProportion_ContentsAreaSize) ? STR_DO : STR_NONE);

                    System.Drawing.Size cSize = m_cOptionInfo.ContentsAreaSize;            // 集計表サイズ
                    dicMessage.Add(STR_TITLE_HORIZONTAL_CONTENTS_AREA, cSize.Width.ToString());
                    dicMessage.Add(STR_TITLE_VERTICAL_CONTENTS_AREA, cSize.Height.ToString());
                }

                // グラフのサイズ
                dicMessage.Add(STR_CONTENTS_AREA_SIZE_CHART, TypeDescriptor.GetConverter(m_cOptionInfo.ChartAreaSizeKind).ConvertToString(m_cOptionInfo.ChartAreaSizeKind));

                // The chart kind is compared against the table-area enum's CUSTOM value, and its
                // rows use the chart labels.
                if(m_cOptionInfo.ChartAreaSizeKind == COptionInfo.EContentsAreaSizeKind.CUSTOM)
                {
                    dicMessage.Add(STR_TITLE_PROPORTION_FIX_CONTENTS_AREA_CHART, (m_cOptionInfo.IsProportion_ChartAreaSize) ? STR_DO : STR_NONE);

                    System.Drawing.Size cSize = m_cOptionInfo.ChartAreaSize;            // グラフサイズ
                    dicMessage.Add(STR_TITLE_HORIZONTAL_CONTENTS_AREA_CHART, cSize.Width.ToString());
                    dicMessage.Add(STR_TITLE_VERTICAL_CONTENTS_AREA_CHART, cSize.Height.ToString());
                }

                //締め日適用種類
                dicMessage.Add(STR_DATEDELAY_TYPE_APPLY, TypeDescriptor.GetConverter(m_cOptionInfo.DateDelayKind).ConvertToString(m_cOptionInfo.DateDelayKind));

                // 日付期間猶予の適用種類"が"締め日を過ぎたらすぐに適用"である場合のみ項目表示
                if (m_cOptionInfo.DateDelayKind == COptionInfo.EContentsDateDelayKind.ACTIVATEALL)
                {
                    // 猶予期間
                    string strContents = string.Format(@"締め日より {0}日間", m_cOptionInfo.DateDelayDays);
                    // With DateDelayDays = 3 the setting reads "締め日より 3日間" followed by " (" plus
                    // the DateDelayDayOffString text plus "曜日を除く)".
                    string strDelayDayOff = string.Format(@" ({0}曜日を除く)", m_cOptionInfo.DateDelayDayOffString());
                    // This grace period row exists only when the delay kind is ACTIVATEALL.
                    dicMessage.Add(STR_DATEDELAY_SETTING, strContents + strDelayDayOff);
                }


                // テーブルを作成
                CTable cTableExportFile;
                // Builds the export table from the collected pairs.
                bResult = SCHtmlDefine.CreateTable(dicMessage, out cTableExportFile);

                // Gets the same class name as the security table.
                cTableExportFile.SetClassName(STR_CLASSNAME_AUTHENTICATE);
                cHtml.AddBody(cTableExportFile);

                bResult = true;
            }
            catch (Exception ex)
            {
                // Records the message in the page and returns false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// スケジュールをHTMLに書き込む
        /// </summary>
        /// <param name="cHtml">HTMLオブジェクト</param>
        /// <returns>成否</returns>
        private bool SetScheduleTable(CHtml cHtml)
        {
            // Schedule section: task account, job interval, mail server settings and alert flags
            // in one table, followed by up to two recipient tables.
            bool bResult = false;
            try
            {
                // スケジュール設定
                CHeadLine cHeadlineScheduleData = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_SCHEDULE);
                // Same heading class as the other sections.
                cHeadlineScheduleData.SetClassName("Title");
                // The id "3" matches the "#3" link in the contents list.
                cHeadlineScheduleData.SetID(string.Format("{0}", ID_SCHEDULE));
                cHtml.AddBody(cHeadlineScheduleData);

                // Free-text values below, such as the server name and the addresses, go through
                // HtmlEncode before insertion, while numbers and fixed texts are added as they
                // are.
                Dictionary<string, string> dicMessage = new Dictionary<string, string>();
                // タスク登録に使用するアカウントを設定する
                dicMessage.Add("タスク登録に使用するアカウントを設定する", TypeDescriptor.GetConverter(m_cOptionInfo.UseTaskAccount).ConvertToString(m_cOptionInfo.UseTaskAccount));

                // 次のジョブを実行する時間(秒)の既定値
                dicMessage.Add(STR_NEXT_JOB_INTERVAL_DEFAULT, string.Format(STR_FORMAT_SECOND, m_cOptionInfo.NextJobIntervalDefault));

                //SMTPサーバー
                dicMessage.Add(@"SMTPサーバー", SCHtmlDefine.HtmlEncode(m_cOptionInfo.SmtpServer));              
                
                // 接続の種類
                dicMessage.Add("接続の種類", SCHtmlDefine.HtmlEncode(CCommon.GetEnumMessage(m_cOptionInfo.SSLKind, typeof(COptionInfo.ESSLKind))));

                //ポート番号
                dicMessage.Add(@"ポート番号", m_cOptionInfo.SmtpPort.ToString());

                //暗号化された接続(SSL)
                dicMessage.Add(@"暗号化された接続(SSL)", SCHtmlDefine.HtmlEncode(CCommon.GetEnumMessage(m_cOptionInfo.UseSSL, typeof(COptionInfo.EUseSSL))));

                //アカウント
                if (m_cOptionInfo.SSLKind != COptionInfo.ESSLKind.NONE)
                {
                    // The SSL account row is added only when SSLKind is not NONE, and it shows
                    // only whether an account is set.
                    dicMessage.Add(@"SSL認証のアカウント", !string.IsNullOrEmpty(m_cOptionInfo.Account_Smtp) ? "設定済" : "未設定");
                }

                //差出人(From)
                dicMessage.Add(@"差出人(From)", SCHtmlDefine.HtmlEncode(m_cOptionInfo.From));

                //返信先(ReplyTo)
                dicMessage.Add(@"返信先(ReplyTo)", SCHtmlDefine.HtmlEncode(m_cOptionInfo.ReplyTo));

                // The two prefixes keep the error and alert rows apart; their labels are otherwise
                // identical, so without them the dictionary keys would collide.
                string strMail = "[エラー通知] ";
                string strMailData = "[アラート通知] ";

                // エラー通知のメール通知設定を有効にする
                COptionInfo.EUseMailAlert euseMailAlert = m_cOptionInfo.UseMailAlert;
                // A value other than NO or YES adds no row.
                switch (euseMailAlert)
                {
                    case COptionInfo.EUseMailAlert.NO:
                        dicMessage.Add((strMail + "メール通知設定を有効にする"), STR_NONE);
                        break;
                    case COptionInfo.EUseMailAlert.YES:
                        dicMessage.Add((strMail + "メール通知設定を有効にする"), STR_DO);
                        break;
                }

                //エラー通知のメール通知設定の既定値
                if (COptionInfo.EUseMailAlert.YES == m_cOptionInfo.UseMailAlert)
                {
                    // The default alert kind is shown only when error mail notification is turned
                    // on.
                    dicMessage.Add((strMail + @"メール通知設定の既定値"), TypeDescriptor.GetConverter(m_cOptionInfo.MailAlertKindDefault).ConvertToString(m_cOptionInfo.MailAlertKindDefault));
                }

                // アラート通知のメール通知設定を有効にする
                COptionInfo.EUseMailAlert eUseMailDataAlert = m_cOptionInfo.UseMailDataAlert;
                // Same two-case switch for the alert notification setting.
                switch (eUseMailDataAlert)
                {
                    case COptionInfo.EUseMailAlert.NO:
                        dicMessage.Add((strMailData + "メール通知設定を有効にする"), STR_NONE);
                        break;
                    case COptionInfo.EUseMailAlert.YES:
                        dicMessage.Add((strMailData + "メール通知設定を有効にする"), STR_DO);
                        break;
                }

                //アラート通知のメール通知設定の既定値
                if (COptionInfo.EUseMailAlert.YES == m_cOptionInfo.UseMailDataAlert)
                {
                    // The default kind for alert mail is shown only when that notification is
                    // turned on.
                    dicMessage.Add((strMailData + "メール通知設定の既定値"), TypeDescriptor.GetConverter(m_cOptionInfo.MailDataAlertKindDefault).ConvertToString(m_cOptionInfo.MailDataAlertKindDefault));
                }

                // テーブルを作成
                CTable cTableScheduleData;
                // The settings table is built and added before the recipient tables, so it appears
                // above them.
                bResult = SCHtmlDefine.CreateTable(dicMessage, out cTableScheduleData);
                // Uses the Schedule class name.
                cTableScheduleData.SetClassName(STR_CLASSNAME_SCHEDULE);
                // Appended to the body at this point, ahead of the recipient tables.
                cHtml.AddBody(cTableScheduleData);

               //宛先(To)
                if (COptionInfo.EUseMailAlert.YES == m_cOptionInfo.UseMailAlert)
                {
                    // The error recipient table exists only when error mail notification is YES.
                    CTable cTableToErrMail = new CTable();
                    cTableToErrMail.SetClassName(STR_CLASSNAME_USE_MAIL_ALERT);
                    CTableRow cTableRowToErrMail = new CTableRow();
                    // The header gets ToInfo.Count + 1 and 1; the +1 covers the header row itself,
                    // so three recipients give 4, matching the header row plus three data rows.
                    cTableRowToErrMail.AddHeader((strMail + "宛先(To)"), m_cOptionInfo.ToInfo.Count + 1, 1);
                    cTableRowToErrMail.AddHeader("名前");
                    cTableRowToErrMail.AddHeader("メールアドレス");
                    cTableRowToErrMail.AddHeader("正常");
                    cTableRowToErrMail.AddHeader("異常");
                    cTableRowToErrMail.AddHeader("無効");
                    cTableToErrMail.Add(cTableRowToErrMail);

                    // Numbering starts at 1, so the first row shows "1." in front of the display
                    // name.
                    int i = 1;
                    foreach (CMailAddressInfo cMailAddressInfo in m_cOptionInfo.ToInfo)
                    {
                        CTableRow cTableRowKeyInfo = new CTableRow();
                        // The number and the display name are encoded together as one cell.
                        cTableRowKeyInfo.AddData(SCHtmlDefine.HtmlEncode(i + "." + cMailAddressInfo.MailAddress.DisplayName));
                        cTableRowKeyInfo.AddData(SCHtmlDefine.HtmlEncode(cMailAddressInfo.MailAddress.Address));
                        // Each flag column shows ○ when the flag is true and - when it is false.
                        string sz = (cMailAddressInfo.Success)? "○" : "-";
                        cTableRowKeyInfo.AddData(sz);
                        sz = (cMailAddressInfo.Error)? "○" : "-";
                        cTableRowKeyInfo.AddData(sz);
                        sz = (cMailAddressInfo.Invalid)? "○" : "-";
                        cTableRowKeyInfo.AddData(sz);
                        cTableToErrMail.Add(cTableRowKeyInfo);
                        ++i;
                    }
                    // Added after the settings table.
                    cHtml.AddBody(cTableToErrMail);
                }

                //宛先マスター
                if (COptionInfo.EUseMailAlert.YES == m_cOptionInfo.UseMailDataAlert)
                {
                    // The recipient master table exists only when alert mail notification is YES.
                    CTable cTableToMaster = new CTable();
                    cTableToMaster.SetClassName(STR_CLASSNAME_TO_MASTER);
                    CTableRow cTableRowToMaster = new CTableRow();
                    // Same Count + 1 rule as the error recipient header.
                    cTableRowToMaster.AddHeader((strMailData + "宛先マスター"), m_cOptionInfo.ToMasterInfo.Count + 1, 1);
                    cTableRowToMaster.AddHeader("名前");
                    cTableRowToMaster.AddHeader("メールアドレス");
                    cTableRowToMaster.AddHeader("無効");
                    cTableToMaster.Add(cTableRowToMaster);

                    // Numbering restarts at 1 for this table.
                    int i = 1;
                    foreach (CMailAddressInfo cMailAddressInfo in m_cOptionInfo.ToMasterInfo)
                    {
                        CTableRow cTableRowKeyInfo = new CTableRow();
                        cTableRowKeyInfo.AddData(SCHtmlDefine.HtmlEncode(i + "." + cMailAddressInfo.MailAddress.DisplayName));
                        cTableRowKeyInfo.AddData(SCHtmlDefine.HtmlEncode(cMailAddressInfo.MailAddress.Address));
                        // This table has a single flag column: ○ when the recipient is marked
                        // invalid, - otherwise.
                        string sz = (cMailAddressInfo.Invalid)? "○" : "-";
                        cTableRowKeyInfo.AddData(sz);
                        cTableToMaster.Add(cTableRowKeyInfo);
                        ++i;
                    }
                    // Added last, after the error recipient table when that one exists.
                    cHtml.AddBody(cTableToMaster);
                }

                // Set only after both optional tables have been handled.
                bResult = true;
            }
            catch (Exception ex)
            {
                // Records the message in the page and returns false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// その他をHTMLに書き込む
        /// </summary>
        /// <param name="cHtml">HTMLオブジェクト</param>
        /// <returns>成否</returns>
        private bool SetOtherTable(CHtml cHtml)
        {
            // Other section: the dialog position setting and the backup settings of
            // FileBackupSettingInfo.
            bool bResult = false;
            try
            {
                // その他設定
                CHeadLine cHeadlineOtherData = new CHeadLine(CHeadLine.EHeadLineType.H3, STR_TITLE_OTHER);
                // Same heading class as the other sections.
                cHeadlineOtherData.SetClassName("Title");
                // The id "4" matches the "#4" link in the contents list.
                cHeadlineOtherData.SetID(string.Format("{0}", ID_OTHER));
                cHtml.AddBody(cHeadlineOtherData);

                // Same unique-label rule as the other sections.
                Dictionary<string, string> dicMessage = new Dictionary<string, string>();

                // プロパティダイアログの大きさと位置を保存する
                dicMessage.Add("ジョブのプロパティダイアログの大きさと位置を保存する", (COptionInfo.ESaveUIPos.YES == m_cOptionInfo.SaveUIPos) ? STR_DO : STR_NONE);

                // 出力ファイルをバックアップする
                dicMessage.Add("出力ファイルをバックアップする", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute)));

                // バックアップ先
                if (m_cOptionInfo.FileBackupSettingInfo.FileBackupLocation == CFileBackupSettingInfo.EFileBackupLocation.SameFolder)
                {
                    // For SameFolder the enum text is shown; any other location shows the encoded
                    // folder path under the same label.
                    dicMessage.Add("バックアップ先", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.FileBackupLocation, typeof(CFileBackupSettingInfo.EFileBackupLocation)));
                }
                else
                {
                    dicMessage.Add("バックアップ先", SCHtmlDefine.HtmlEncode(m_cOptionInfo.FileBackupSettingInfo.FileBackupFolder));
                }

                // 付加する文字列の位置
                dicMessage.Add("付加する文字列の位置", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.StringPosition, typeof(CFileBackupSettingInfo.EStringPosition)));

                // 付加する文字列の種類
                dicMessage.Add("付加する文字列の種類", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.StringKind, typeof(CFileBackupSettingInfo.EStringKind)));

                // 付加する文字列の区切り文字
                dicMessage.Add("付加する文字列の区切り文字", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.StringDelimiter, typeof(CFileBackupSettingInfo.EStringDelimiter)));

                // 圧縮して保存する
                dicMessage.Add("圧縮して保存する", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.IsCompression, typeof(CFileBackupSettingInfo.EIsCompression)));

                // 同一ファイル名が存在する時の処理
                dicMessage.Add("同一ファイル名が存在する時の処理", CCommon.GetEnumMessage(m_cOptionInfo.FileBackupSettingInfo.WhenSameNameFileExists, typeof(CFileBackupSettingInfo.EWhenSameNameFileExists)));

                // テーブルを作成
                CTable cTableOtherData;
                // Builds the table from the collected pairs.
                bResult = SCHtmlDefine.CreateTable(dicMessage, out cTableOtherData);

                // Uses the Other class name.
                cTableOtherData.SetClassName(STR_CLASSNAME_OTHER);
                cHtml.AddBody(cTableOtherData);

                bResult = true;
            }
            catch (Exception ex)
            {
                // Records the message in the page and returns false.
                SCHtmlDefine.SetErrorMessageOfHtml(cHtml, ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        private COptionInfo m_cOptionInfo;

        // html作成時に必要な情報
        private const string STR_SUPPORT_HEADER = "オプション一覧";
        /// <summary>
        /// Text used in the HTML title element.
        /// </summary>
        private const string STR_HTML_TITLE = "オプション";
        private const string STR_BODY_CLASS_NAME = "Option";
        /// <summary>
        /// The following values are CSS class names that the section methods assign to the body or
        /// the tables; they are not visible text.
        /// </summary>
        private const string STR_CLASSNAME_AUTHENTICATE = "Authenticate";
        private const string STR_CLASSNAME_ACTIVE_DIRECTORY = "ActiveDirectory";
        private const string STR_CLASSNAME_EXPORT_FILE = "ExportFile";
        private const string STR_CLASSNAME_SCHEDULE = "Schedule";
        private const string STR_CLASSNAME_USE_MAIL_ALERT = "MailAlert";
        private const string STR_CLASSNAME_TO_MASTER = "ToMaster";
        private const string STR_CLASSNAME_OTHER = "Other";
        // Excelファイル関連
        private const string STR_TITLE_HORIZONTAL_CONTENTS_AREA = "集計表(横) ";	    // 集計表の横幅　　 
        /// <summary>
        /// The labels here end in a space; the key text includes it, so it must stay the same.
        /// </summary>
        private const string STR_TITLE_VERTICAL_CONTENTS_AREA = "集計表(縦) ";   	// 集計表の縦幅　　 
        private const string STR_TITLE_HORIZONTAL_CONTENTS_AREA_CHART = "グラフ(横) ";	// グラフ(横) 　　 
        private const string STR_TITLE_VERTICAL_CONTENTS_AREA_CHART = "グラフ(縦) ";    	// グラフ(縦) 　　 
        private const string STR_TITLE_PROPORTION_FIX_CONTENTS_AREA = "集計表のサイズの縦横比を固定する ";	    // 「集計表のサイズの縦横比を固定する」　　 
        private const string STR_TITLE_PROPORTION_FIX_CONTENTS_AREA_CHART = "グラフのサイズの縦横比を固定する ";// グラフサイズ縦横比固定
        private const string STR_TITLE_SECURITY = "セキュリティ";
        private const string STR_TITLE_AUTHENTICATE = "認証方法";
        private const string STR_AUTHENTICATE_KIND = "認証の種類";

        /// <summary>
        /// ログオンユーザー名を保存する
        /// </summary>
        private const string STR_SAVE_LOGON_USER_NAME = "ログオンユーザー名を保存する";
        private const string STR_SKIP_WEBREPORT_LOGIN = "Webレポートのログイン認証機能を有効にする";
        private const string STR_SKIP_CHANGE_WEBREPORT_PASSWORD = "Webレポートからのパスワード変更を有効にする";


        /// <summary>
        /// Shared yes and no display texts for all boolean-style rows.
        /// </summary>
        private const string STR_DO = "する";
        private const string STR_NONE = "しない";
        private const string STR_TITLE_ACTIVE_DIRECTORY = "ActiveDirectory設定";
        private const string STR_DOMAIN_CONTROLLER_NAME = "ドメインコントローラー名";
        private const string STR_DOMAIN_NAME = "ドメイン名";
        private const string STR_TITLE_EXPORT_FILE = "ファイル出力";
        private const string STR_EXCLE_OUTPUT_FORMAT = "Excelファイルの出力形式";
        private const string STR_GRAPH_SIZE = "グラフサイズ";
        private const string STR_CONTENTS_AREA_SIZE = "集計表のサイズ";
        private const string STR_CONTENTS_AREA_SIZE_CHART = "グラフのサイズ";
        private const string STR_DATEDELAY_TYPE_APPLY = "日付期間猶予の適用種類";
        private const string STR_DATEDELAY_SETTING = "猶予期間";

        //スケジューラー情報
        private const string STR_TITLE_SCHEDULE = "スケジュール";

        //その他
        private const string STR_TITLE_OTHER = "その他";

        /// <summary>
        /// 生成するHTMLの各項目の設定に関する情報
        /// </summary>
        private const string STR_TITLE_JOB_SETTING = "ジョブ設定";
        private const string STR_NEXT_JOB_INTERVAL_DEFAULT = "次のジョブを実行するまでの時間(秒)の既定値";
        private const string STR_FORMAT_SECOND = "{0}秒";

        //各項目のID
        private const int ID_SECURITY = 1;
        /// <summary>
        /// Each ID becomes both a link target "#n" and a heading id "n", so the four values must
        /// stay distinct.
        /// </summary>
        private const int ID_EXPORT_FILE = 2;
        private const int ID_SCHEDULE = 3;
        private const int ID_OTHER = 4;
    }
}
