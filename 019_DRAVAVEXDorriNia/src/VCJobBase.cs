/*
 * Shared helpers for job classes that turn a job's settings into HTML table data, plus helpers for
 * per-CSV item-name pages. SetExportOptionInfo and the list overload of SetFileBackupOptionInfo
 * append header and value entries in pairs to two parallel lists. If the lists are index-aligned
 * on entry, each header stays next to its value. The dictionary overload stores the same items as
 * key/value pairs. GetCsvLinkFileName and CreateCsvItemNameHTML form a pair: one builds a link to
 * a page named after the CSV file, and the other writes that page into a folder, so both must
 * receive the same CSV file name.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Declares no abstract members; derived job classes use its protected constants and helpers.
    /// </summary>
    public abstract class VCJobBase
    {
        /// <summary>出力対象のテンプレートがありません</summary>
        protected const string STR_ERROR_GET_TEMPLATE = "出力対象のテンプレートがありませんでした。";
        /// <summary>テンプレートの読み込みが出来ません</summary>
        protected const string STR_ERROR_READ_TEMPLATE = "テンプレートの読み込みが出来ませんでした。";
        /// <summary>テンプレートが存在しません</summary>
        protected const string STR_NONE_TEMPLATE_FILE = "テンプレートファイルが存在しませんでした。";

        /// <summary>
        /// 結合用の文字列
        /// </summary>
        protected const string STR_COMBINE_FORMAT = "{0}:{1}";

        /// <summary>
        /// Noのformat文字列
        /// </summary>
        protected const string STR_FORMAT_NO = "{0:D4}";

        /// <summary>
        /// 出力オプション情報の設定
        /// </summary>
        /// <param name="lstHeader">ヘッダー</param>
        /// <param name="lstData">データ</param>
        protected void SetExportOptionInfo(CExportOption cExportOption, CExportCrossOptionForCooperation cExportCrossOptionForCooperation, CExportListOptionForCooperation cExportListOptionForCooperation, CImportHelper.ETeikeiType eTeikeiType, List<string> lstHeader, List<string> lstData)
        {
            // 出力オプションの取得
            String strTitleString = TypeDescriptor.GetConverter(cExportOption.Title).ConvertToString(cExportOption.Title);
            // Each option is turned into text by its TypeDescriptor converter. The comparisons
            // below depend on that converter returning exactly 出力しない for a disabled option.
            String strDataInfomation = TypeDescriptor.GetConverter(cExportOption.DataInfo).ConvertToString(cExportOption.DataInfo);
            String strUnit = TypeDescriptor.GetConverter(cExportOption.Unit).ConvertToString(cExportOption.Unit);

            // When all three options are disabled they collapse into one 付加情報 column. Otherwise
            // all three columns are emitted, e.g. only the title set gives three headers, two of
            // them with 出力しない.
            if ("出力しない" == strTitleString && "出力しない" == strDataInfomation && "出力しない" == strUnit)
            {
                lstHeader.Add("付加情報");
                lstData.Add("出力しない");
            }
            else
            {
                lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "付加情報", "表題文字列"));
                lstData.Add(strTitleString);
                lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "付加情報", "対象データ情報"));
                lstData.Add(strDataInfomation);
                lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "付加情報", "単位"));
                lstData.Add(strUnit);
            }

            // Only the option object that matches eTeikeiType is read, and any other type adds
            // nothing more. strTitleString and strDataInfomation are reused for the cooperation
            // option's own title and data info. This does not affect the values already appended
            // above.
            switch (eTeikeiType)
            {
                case CImportHelper.ETeikeiType.TEIKEI_CROSS: // クロス集計表
                    {
                        // クロス集計表の場合は、以下のオプションが追加する。
                        // 集計表の行階層数
                        String strRowCount = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.RowCount).ConvertToString(cExportCrossOptionForCooperation.RowCount);
                        String strColCount = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.ColCount).ConvertToString(cExportCrossOptionForCooperation.ColCount);
                        String strRowName = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.RowName).ConvertToString(cExportCrossOptionForCooperation.RowName);
                        String strColName = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.ColName).ConvertToString(cExportCrossOptionForCooperation.ColName);
                        strTitleString = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.Title).ConvertToString(cExportCrossOptionForCooperation.Title);
                        strDataInfomation = TypeDescriptor.GetConverter(cExportCrossOptionForCooperation.DataInfo).ConvertToString(cExportCrossOptionForCooperation.DataInfo);

                        // All six cross options must be 出力しない to collapse into a single 連携用オプション
                        // column; otherwise six columns are added.
                        if ("出力しない" == strRowCount && "出力しない" == strColCount && "出力しない" == strRowName && "出力しない" == strColName && "出力しない" == strTitleString && "出力しない" == strDataInfomation)
                        {
                            lstHeader.Add("連携用オプション");
                            lstData.Add("出力しない");
                        }
                        else
                        {
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計表の行階層数"));
                            lstData.Add(strRowCount);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計表の列階層数"));
                            lstData.Add(strColCount);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計表の行階層項目名"));
                            lstData.Add(strRowName);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計表の列階層項目名"));
                            lstData.Add(strColName);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "表題文字列"));
                            lstData.Add(strTitleString);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "対象データ情報"));
                            lstData.Add(strDataInfomation);
                        }
                    }
                    break;

                // These three list variants share the same five options from
                // cExportListOptionForCooperation. They collapse the same way, into one column
                // only when all five are disabled.
                case CImportHelper.ETeikeiType.TEIKEI_LIST: // リスト一覧表
                case CImportHelper.ETeikeiType.COOP_LIST: // 【連携用】リスト一覧表
                case CImportHelper.ETeikeiType.KDDIMOBILE_LIST:                     // 【モバイル】リスト一覧表
                    {
                        String strMode = TypeDescriptor.GetConverter(cExportListOptionForCooperation.Mode).ConvertToString(cExportListOptionForCooperation.Mode);
                        String strKeyCount = TypeDescriptor.GetConverter(cExportListOptionForCooperation.KeyCount).ConvertToString(cExportListOptionForCooperation.KeyCount);
                        String strKeyPos = TypeDescriptor.GetConverter(cExportListOptionForCooperation.KeyPos).ConvertToString(cExportListOptionForCooperation.KeyPos);
                        strTitleString = TypeDescriptor.GetConverter(cExportListOptionForCooperation.Title).ConvertToString(cExportListOptionForCooperation.Title);
                        strDataInfomation = TypeDescriptor.GetConverter(cExportListOptionForCooperation.DataInfo).ConvertToString(cExportListOptionForCooperation.DataInfo);

                        if ("出力しない" == strMode && "出力しない" == strKeyCount && "出力しない" == strKeyPos && "出力しない" == strTitleString && "出力しない" == strDataInfomation)
                        {
                            lstHeader.Add("連携用オプション");
                            lstData.Add("出力しない");
                        }
                        else
                        {
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "表示モードの種別"));
                            lstData.Add(strMode);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計キー項目数"));
                            lstData.Add(strKeyCount);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "集計キー項目の位置"));
                            lstData.Add(strKeyPos);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "表題文字列"));
                            lstData.Add(strTitleString);
                            lstHeader.Add(String.Format(STR_COMBINE_FORMAT, "連携用オプション", "対象データ情報"));
                            lstData.Add(strDataInfomation);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// リンク生成前のCSVファイル名を生成する 
        /// </summary>
        /// <param name="fIsCreateCsvLinkFile"></param>
        /// <param name="strCsvFileName"></param>
        /// <param name="strCsvItemNameHtmlLinkFolder"></param>
        /// <returns></returns>
        public String GetCsvLinkFileName(bool fIsCreateCsvLinkFile, String strCsvFileName,String strCsvItemNameHtmlLinkFolder)
        {
            String csvLinkFileName = String.Empty;

            // When a link page exists, the result is an anchor whose text is the CSV name. Its
            // target is the link folder plus the CSV file name with an .html extension, passed
            // through ReplaceRelativePath. For example, C:\data\sales.csv with folder csv targets
            // csv\sales.html. Otherwise the name is returned as given.
            if (fIsCreateCsvLinkFile)
            {
                String strHtmlFile = Path.ChangeExtension(Path.GetFileName(strCsvFileName), ".html");
                CAHref cAHrefFrom = new CAHref(SCHtmlDefine.ReplaceRelativePath(Path.Combine(strCsvItemNameHtmlLinkFolder, strHtmlFile)), strCsvFileName);
                csvLinkFileName = cAHrefFrom.CreateHyperLink();
            }
            else
            {
                csvLinkFileName = strCsvFileName;
            }

            return csvLinkFileName;

        }

        /// <summary>
        ///一行目項目名リストのHTML作成をする
        /// </summary>
        /// <param name="eColumnRecordExists"></param>
        /// <param name="strCsvFileName"></param>
        /// <param name="strCsvItemNameHtmlFolder"></param>
        /// <returns></returns>
        public bool CreateCsvItemNameHTML(CJobInfo.EColumnRecordExists eColumnRecordExists, String strCsvFileName,String strCsvItemNameHtmlFolder)
        {
            bool fIsValidated = false;

            // Only EXISTS writes a page. NOT_EXISTS and any other value return false without
            // writing, so false means either no item-name row or a failed write.
            switch (eColumnRecordExists)
            {
                case CJobInfo.EColumnRecordExists.EXISTS:
                    //一行目項目名リスト作成
                    CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                    // The page name is built the same way as in GetCsvLinkFileName, so the written
                    // file matches the link. Two CSV files with the same name in different folders
                    // map to the same page.
                    String htmlFile = Path.ChangeExtension(Path.GetFileName(strCsvFileName), ".html");
                    fIsValidated = cCreateCsvItemNameHTML.CreateHTML(Path.Combine(strCsvItemNameHtmlFolder, htmlFile), strCsvFileName);
                    break;
                case CJobInfo.EColumnRecordExists.NOT_EXISTS:
                default:
                    fIsValidated = false;
                    break;
            }

            return fIsValidated;

        }

        /// <summary>
        /// 一行目項目名リストのHTML作成をする-（処理パターン2）
        /// </summary>
        /// <param name="eColumnRecordExists"></param>
        /// <param name="strCsvFileName"></param>
        /// <param name="strCsvItemNameHtmlFolder"></param>
        /// <param name="eSourceFileType"></param>
        /// <param name="cSepaleter"></param>
        /// <param name="cPreDelimiter"></param>
        /// <param name="cPostDelimiter"></param>
        /// <param name="unStartPos"></param>
        /// <returns></returns>
        public bool CreateCsvItemNameHTML(CJobInfo.EColumnRecordExists eColumnRecordExists, String strCsvFileName, String strCsvItemNameHtmlFolder, CImportHelper.ESourceFileType eSourceFileType, char cSepaleter, char cPreDelimiter, char cPostDelimiter, UInt32 unStartPos)
        {
            bool fIsValidated = false;

            switch (eColumnRecordExists)
            {
                case CJobInfo.EColumnRecordExists.EXISTS:
                    CCreateCsvItemNameHTML cCreateCsvItemNameHTML = new CCreateCsvItemNameHTML();
                    String htmlFile = Path.ChangeExtension(Path.GetFileName(strCsvFileName), ".html");
                    // Same flow as the first overload, but the source file type, cSepaleter, both
                    // delimiters and unStartPos are passed through to the page writer.
                    fIsValidated = cCreateCsvItemNameHTML.CreateHTML(Path.Combine(strCsvItemNameHtmlFolder, htmlFile), strCsvFileName, eSourceFileType, cSepaleter, cPreDelimiter, cPostDelimiter, unStartPos);
                    break;
                case CJobInfo.EColumnRecordExists.NOT_EXISTS:
                default:
                    fIsValidated = false;
                    break;
            }

            return fIsValidated;

        }

        /// <summary>
        /// 出力ファイルのバックアップオプション情報の設定
        /// </summary>
        /// <param name="lstHeader">ヘッダー</param>
        /// <param name="lstData">データ</param>
        protected void SetFileBackupOptionInfo(CFileBackupSettingInfo cBackupOption, List<string> lstHeader, List<string> lstData)
        {
            // 出力ファイルのバックアップ
            lstHeader.Add("出力ファイルのバックアップ");
            // The backup setting itself is always added. The six detail rows follow only when
            // backup is not None, so a disabled backup yields one header/value pair and an enabled
            // one yields seven.
            lstData.Add(CCommon.GetEnumMessage(cBackupOption.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute)));
            if (cBackupOption.IsFileBackupExecute != CFileBackupSettingInfo.EIsFileBackupExecute.None)
            {
                // バックアップ先 
                lstHeader.Add("バックアップ先");
                // A custom location shows the HTML-encoded folder path. Built-in locations show
                // the text that CCommon.GetEnumMessage returns for the enum value.
                if (cBackupOption.FileBackupLocation == CFileBackupSettingInfo.EFileBackupLocation.Customize)
                {
                    lstData.Add(SCHtmlDefine.HtmlEncode(cBackupOption.FileBackupFolder));
                }
                else
                {
                    lstData.Add(CCommon.GetEnumMessage(cBackupOption.FileBackupLocation, typeof(CFileBackupSettingInfo.EFileBackupLocation)));
                }

                // 付加する文字列の位置
                lstHeader.Add("付加する文字列の位置");
                lstData.Add(CCommon.GetEnumMessage(cBackupOption.StringPosition, typeof(CFileBackupSettingInfo.EStringPosition)));

                // 付加する文字列の種類
                lstHeader.Add("付加する文字列の種類");
                lstData.Add(CCommon.GetEnumMessage(cBackupOption.StringKind, typeof(CFileBackupSettingInfo.EStringKind)));

                // 付加する文字列の区切り文字
                lstHeader.Add("付加する文字列の区切り文字");
                lstData.Add(CCommon.GetEnumMessage(cBackupOption.StringDelimiter, typeof(CFileBackupSettingInfo.EStringDelimiter)));

                // 圧縮して保存
                lstHeader.Add("圧縮して保存する");
                lstData.Add(CCommon.GetEnumMessage(cBackupOption.IsCompression, typeof(CFileBackupSettingInfo.EIsCompression)));

                // 同一ファイル名が存在する時の処理
                lstHeader.Add("同一ファイル名が存在する時の処理");
                lstData.Add(CCommon.GetEnumMessage(cBackupOption.WhenSameNameFileExists, typeof(CFileBackupSettingInfo.EWhenSameNameFileExists)));
            }
        }

        /// <summary>
        /// 出力ファイルのバックアップオプション情報の設定
        /// </summary>
        /// <param name="dicData">設定情報のデータ</param>
        protected void SetFileBackupOptionInfo(CFileBackupSettingInfo cBackupOption, Dictionary<string, string> dicData)
        {
            // 出力ファイルのバックアップ
            dicData.Add("出力ファイルのバックアップ", CCommon.GetEnumMessage(cBackupOption.IsFileBackupExecute, typeof(CFileBackupSettingInfo.EIsFileBackupExecute)));
            // Adds the same items as the list overload, but as dictionary keys. Dictionary.Add
            // throws ArgumentException when a key already exists, so calling this twice on one
            // dictionary, or on one that already holds any of these keys, throws.
            if (cBackupOption.IsFileBackupExecute != CFileBackupSettingInfo.EIsFileBackupExecute.None)
            {
                // バックアップ先 
                if (cBackupOption.FileBackupLocation == CFileBackupSettingInfo.EFileBackupLocation.Customize)
                {
                    dicData.Add("バックアップ先", SCHtmlDefine.HtmlEncode(cBackupOption.FileBackupFolder));
                }
                else
                {
                    dicData.Add("バックアップ先", CCommon.GetEnumMessage(cBackupOption.FileBackupLocation, typeof(CFileBackupSettingInfo.EFileBackupLocation)));
                }

                // 付加する文字列の位置
                dicData.Add("付加する文字列の位置", CCommon.GetEnumMessage(cBackupOption.StringPosition, typeof(CFileBackupSettingInfo.EStringPosition)));

                // 付加する文字列の種類
                dicData.Add("付加する文字列の種類", CCommon.GetEnumMessage(cBackupOption.StringKind, typeof(CFileBackupSettingInfo.EStringKind)));

                // 付加する文字列の区切り文字
                dicData.Add("付加する文字列の区切り文字", CCommon.GetEnumMessage(cBackupOption.StringDelimiter, typeof(CFileBackupSettingInfo.EStringDelimiter)));

                // 圧縮して保存
                dicData.Add("圧縮して保存する", CCommon.GetEnumMessage(cBackupOption.IsCompression, typeof(CFileBackupSettingInfo.EIsCompression)));

                // 同一ファイル名が存在する時の処理
                dicData.Add("同一ファイル名が存在する時の処理", CCommon.GetEnumMessage(cBackupOption.WhenSameNameFileExists, typeof(CFileBackupSettingInfo.EWhenSameNameFileExists)));
            }
        }
        
    }
}
