/*
 * Static helpers that each build one export dialog (list or cross layout, for clipboard, text,
 * HTML or Excel) or the export options dialog, show it modally and hand its DialogResult back to
 * the caller. Every helper passes its arguments straight to the dialog's constructor and wraps the
 * dialog in a using block, so the form is disposed as soon as it closes. The class also holds
 * user-facing message strings and the enum that picks where clipboard-style output goes.
 */
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// The message fields are public const, so any assembly that uses them compiles the text into
    /// itself and must be rebuilt to pick up a changed message.
    /// </summary>
    public class SCOutputDialog {
        /// <summary>
        /// Tells the user to specify the path of the output file.
        /// </summary>
        public const string MSG_NULL_FILE_PATH       = "出力するファイルのパスを指定してください。";
        /// <summary>
        /// Tells the user to enter the same extension as the file being output.
        /// </summary>
        public const string STR_ERR_INVALID_EXT      = "出力するファイルと同じ拡張子を入力してください。";
        /// <summary>
        /// Holds a {0} placeholder for String.Format, placed after a blank line so the inserted
        /// detail sits apart from the sentence saying output failed because of a system problem.
        /// </summary>
        public const string STR_ERROR_EXCEPTION      = "システム上の問題が検出されたため、出力に失敗しました。\r\n\r\n{0}";
        /// <summary>
        /// Tells the user to set an owner password.
        /// </summary>
        public const string STR_ERROR_PASSWORD_OWNER = "オーナーパスワードを設定してください。";
        /// <summary>
        /// Tells the user that the owner and user passwords must differ.
        /// </summary>
        public const string STR_ERROR_PASSWORD_SAME  = "オーナーパスワードとユーザーパスワードは異なるパスワードを設定してください。";

        //-------------------------------------------------------------------------------
        //  CExportListClipboardDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportListClipboardDialog(SCOutputCommon.EListMode eValue,
            CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm, EClipboardType eClipboardType) {

            // ShowDialog blocks until the form closes, and a form shown modally is not disposed
            // when it closes, so the using block is what releases it; Dispose still runs after the
            // return value is taken.
            using (CExportListClipboardDlg frmExport = new CExportListClipboardDlg(eValue, cRegParamInf, iActionFrm, eClipboardType)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportCrossClipboardDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportCrossClipboardDialog(
            CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm, EClipboardType eClipboardType) {

            // Cross-layout dialogs take no EListMode, unlike their list counterparts; the
            // clipboard pair are the only ones given an EClipboardType.
            using (CExportCrossClipboardDlg frmExport = new CExportCrossClipboardDlg(
                                                                   cRegParamInf, iActionFrm, eClipboardType)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportListTextDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportListTextDialog(SCOutputCommon.EListMode eValue,
                        CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            // Text, HTML and Excel dialogs take no clipboard target, only the list mode, the
            // registry parameters and the action form.
            using (CExportListTextDlg frmExport = new CExportListTextDlg(eValue, cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportCrossTextDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportCrossTextDialog(
                        CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            using (CExportCrossTextDlg frmExport = new CExportCrossTextDlg(cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportListHtmlDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportListHtmlDialog(SCOutputCommon.EListMode eValue,
            CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            using (CExportListHtmlDlg frmExport = new CExportListHtmlDlg(eValue, cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportCrossHtmlDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportCrossHtmlDialog(
                        CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            using (CExportCrossHtmlDlg frmExport = new CExportCrossHtmlDlg(cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportListExcelDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportListExcelDialog(SCOutputCommon.EListMode eValue,
            CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            using (CExportListExcelDlg frmExport = new CExportListExcelDlg(eValue, cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportCrossExcelDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportCrossExcelDialog(
                        CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm) {

            using (CExportCrossExcelDlg frmExport = new CExportCrossExcelDlg(cRegParamInf, iActionFrm)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  CExportOptionDlgダイアログ表示
        //-------------------------------------------------------------------------------
        public static DialogResult ShowExportOptionDialog(CRegistryParameterInf cRegParamInf) {

            // The options dialog needs only the registry parameters, with no list mode or action
            // form.
            using (CExportOptionDlg frmExport = new CExportOptionDlg(cRegParamInf)) {
                return (frmExport.ShowDialog());
            }
        }

        //-------------------------------------------------------------------------------
        //  列挙型: EClipboardType
        //-------------------------------------------------------------------------------
        public enum EClipboardType {
            /// <summary>
            /// As the first member it has the value 0, so a default or zeroed EClipboardType means
            /// the clipboard.
            /// </summary>
            Clipboard,      //クリップボード
            /// <summary>
            /// Being nested, the enum is referred to from outside as SCOutputDialog.EClipboardType.
            /// </summary>
            RegProgram,     //外部プログラム
        }
    } 
}
