/*
 * Lets a user pick the columns that link a base file with an append file, acting on the
 * CFileAppendInfo behind the edited property. EditValue checks that both files exist; if either is
 * missing, it shows a warning and stops. Otherwise it reads each file's header names and copies
 * them into every relation entry. It then opens a modal column dialog, and only OK writes the
 * dialog's relation info and the export list back. The incoming value is returned unchanged in
 * every case, so the edits land on context.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// 連結マッチングの列選択のためのUITypeEditorクラス
    /// </summary>
    public class CFileAppendRelationColumnEditor : UITypeEditor {
        #region 内部メソッド
        /// <summary>
        /// デフォルト コンストラクタ
        /// </summary>
        private CFileAppendRelationColumnEditor() {
            // Nop
        }
        #endregion

        #region オーバーライドメソッド
        /// <summary>
        /// 「値」を編集する
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <param name="provider">IServiceProvider</param>
        /// <param name="value">編集前の「値」</param>
        /// <returns>編集後の「値」</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            // パスが存在しなければ
            if (!CCommonFile.IsExistsPath(((CFileAppendInfo)context.Instance).PathSource_Absolute)) {
                // 警告メッセージ表示
                SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("基ファイルが見つかりません。" + "\r\n"
                                                               + "ファイル名およびファイルの保管場所が正しいか確認してください。" + "\r\n"
                                                               + "\r\n"
                                                               + "基ファイル：{0}", ((CFileAppendInfo)context.Instance).PathSource_Absolute), "ファイル統合のプロパティ");

                // 編集前の「値」
                return value;
            }

            // パスが存在しなければ
            if (!CCommonFile.IsExistsPath(((CFileAppendInfo)context.Instance).PathAppend_Absolute)) {
                // 警告メッセージ表示
                SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("連結用ファイルが見つかりません。" + "\r\n"
                                                               + "ファイル名およびファイルの保管場所が正しいか確認してください。" + "\r\n"
                                                               + "\r\n"
                                                               + "連結用ファイル：{0}", ((CFileAppendInfo)context.Instance).PathAppend_Absolute), "ファイル統合のプロパティ");

                // 編集前の「値」
                return value;
            }

            // 列ヘッダー行を取得し、列ヘッダー名を取得する(ファイル統合側)
            ((CFileAppendInfo)context.Instance).GetSourceFieldLine();

            // 基ファイルの列ヘッダー名をセットする
            foreach (CFileAppendRelation fileAppendRelation in ((CFileAppendInfo)context.Instance).FileAppendRelationInfo.FileAppendRelation) {
                // Each relation gets its own new list, so later changes to one entry's list do not
                // touch the other entries or Columns_PathSource. GetSourceFieldLine must run first
                // so the names are current.
                fileAppendRelation.RelationalName_PathSource = new List<string>(((CFileAppendInfo)context.Instance).Columns_PathSource);
            }

            // 列ヘッダー行を取得し、列ヘッダー名を取得する(連結用ファイル側)
            ((CFileAppendInfo)context.Instance).GetAppendFieldLine();

            // 連結用ファイルの列ヘッダー名をセットする
            foreach (CFileAppendRelation fileAppendRelation in ((CFileAppendInfo)context.Instance).FileAppendRelationInfo.FileAppendRelation) {
                // Same copy for the append side, taken after GetAppendFieldLine refreshes
                // Columns_PathAppend.
                fileAppendRelation.RelationalName_PathAppend = new List<string>(((CFileAppendInfo)context.Instance).Columns_PathAppend);
            }

            // 列選択ダイアログ
            using (CFileAppendRelationColumnDlg dlg = new CFileAppendRelationColumnDlg((CFileAppendInfo)context.Instance)) {
                // On Cancel the relation info is not replaced. The header lists already written
                // into its entries above still stay in place.
                if (DialogResult.OK == dlg.ShowDialog()) {
                    // FileAppendRelationInfoを更新する
                    ((CFileAppendInfo)context.Instance).FileAppendRelationInfo = dlg.FileAppendRelationInfo;

                    // 「列名称」に指定された列名が吐き出しリストに存在しない場合、
                    // 存在しない列名を吐き出しリストの後ろに追加する
                    ((CFileAppendInfo)context.Instance).VerifyNewColumnsInExportList();
                }
            }

            // 編集後の「値」を返す
            return value;
        }

        /// <summary>
        /// 編集方法を取得する
        /// </summary>
        /// <param name="context">ITypeDescriptorContext</param>
        /// <returns>UITypeEditorEditStyle</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            // EditValue casts context.Instance to CFileAppendInfo, so the modal "…" button is
            // offered only when an instance exists.
            if (context != null && context.Instance != null) {
                // この方法で編集する(結果にModalが分かるように「…」を表示)
                return UITypeEditorEditStyle.Modal;
            }
            // With no context or instance, the base UITypeEditor style applies, which is None, so
            // the editor cannot be opened.
            return base.GetEditStyle(context);
        }
        #endregion
    }
}
