/*
 * Shows a borderless drop-down list in a property grid for picking a CWebBtnInfo.EUtilizationForm
 * value. The choices are limited by the UtilizationCtrl setting of the CExportWebReportInfo being
 * edited. Two lists are filled in step: an ArrayList of enum values and a ListBox of their display
 * texts, so an index in one points to the same entry in the other. A click closes the list and the
 * value at the selected index is returned. With no editor service or no selection, the incoming
 * value is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 利用形態の選択リストをドロップダウン表示するエディター
    /// </summary>
    public class CUtilizationEditor : UITypeEditor
    {
        #region パブリック関数
        /// <summary>
        /// ボタンタイプ指定
        /// </summary>
        /// <param name="context">プロパティ</param>
        /// <returns>ボタンタイプ</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // DropDown makes the grid show an arrow button and call EditValue to host the list
            // under the property.
            return UITypeEditorEditStyle.DropDown;
        }
        #endregion

        #region オーバーライド関数
        /// <summary>
        /// リスト 選択変更時処理
        /// </summary>
        /// <param name="context">プロパティ</param>
        /// <param name="provider">サービスプロバイダ</param>
        /// <param name="value">現在値</param>
        /// <returns>選択値</returns>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edsvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            // 利用制御の取得
            CExportWebReportInfo.EUtilizationCtrl eCtrl = CExportWebReportInfo.EUtilizationCtrl.ENABLE_ALL;
            // This is an exact type match, so a subclass of CExportWebReportInfo, or any other
            // instance, keeps ENABLE_ALL and sees all three choices.
            if (context.Instance.GetType() == typeof(CExportWebReportInfo))
            {
                CExportWebReportInfo cInfo = (CExportWebReportInfo)context.Instance;
                eCtrl = cInfo.UtilizationCtrl;
            }

            if (edsvc != null)
            {
                System.Collections.ArrayList 選択肢 = new System.Collections.ArrayList();
                System.Windows.Forms.ListBox 選択肢コントロール = new System.Windows.Forms.ListBox();
                // WEBREPORT_ONLY gives one entry and WEBBTN_ONLY gives two. Every other setting
                // gives all three, in the order report, high, low.
                switch (eCtrl)
                {
                    // Webレポートのみ有効
                    case CExportWebReportInfo.EUtilizationCtrl.WEBREPORT_ONLY:
                        // Webレポート
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBREPORT);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBREPORT, typeof(CWebBtnInfo.EUtilizationForm)));
                        break;

                    // Webボタンのみ有効
                    case CExportWebReportInfo.EUtilizationCtrl.WEBBTN_ONLY:
                        // 出力条件
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH, typeof(CWebBtnInfo.EUtilizationForm)));

                        // 指定条件
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBBTN_LOW);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBBTN_LOW, typeof(CWebBtnInfo.EUtilizationForm)));
                        break;

                    default:

                        //選択肢コントロール 選択肢データセット
                        // Webレポート
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBREPORT);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBREPORT, typeof(CWebBtnInfo.EUtilizationForm)));

                        // 出力条件
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH, typeof(CWebBtnInfo.EUtilizationForm)));

                        // 指定条件
                        選択肢.Add(CWebBtnInfo.EUtilizationForm.WEBBTN_LOW);
                        選択肢コントロール.Items.Add(CCommon.GetEnumMessage(CWebBtnInfo.EUtilizationForm.WEBBTN_LOW, typeof(CWebBtnInfo.EUtilizationForm)));
                        break;
                }

                //選択肢の数に応じてリストのサイズを設定
                選択肢コントロール.Height = (選択肢コントロール.ItemHeight + 6) * 選択肢.Count;
                // The height set just above is (ItemHeight + 6) per entry. If ItemHeight were 13,
                // three entries would give 57 pixels and one would give 19.
                選択肢コントロール.BorderStyle = BorderStyle.None;

                // カーソルの位置を現在値のアイテムに
                int selectedIndex = 選択肢.IndexOf(value);
                // IndexOf compares with Equals, so the current value is found only if it is one of
                // the offered enum values. For example, WEBREPORT under WEBBTN_ONLY is not found
                // and leaves nothing selected.
                if (selectedIndex >= 0)
                {
                    選択肢コントロール.SelectedIndex = selectedIndex;
                }
                else
                {
                    選択肢コントロール.SelectedIndex = -1;
                }

                // アイテム選択時
                EventHandler instanceEventHandler = delegate(object sender, EventArgs e)
                {
                    // Closing the drop-down on Click makes the blocking DropDownControl call below
                    // return.
                    edsvc.CloseDropDown();
                };

                //選択肢リストを閉じるイベント追加
                選択肢コントロール.Click += instanceEventHandler;
                edsvc.DropDownControl(選択肢コントロール);
                選択肢コントロール.Click -= instanceEventHandler;

                // If the list is closed without a click, the selection stays as set above. With no
                // initial match it is null and the original value is returned; otherwise the
                // pre-selected entry, equal to value, is returned.
                if (選択肢コントロール.SelectedItem == null) return value; // 一度も変更しなかったらnull

                //選択項目戻し
                return 選択肢[選択肢コントロール.SelectedIndex];
            }

            // Without an editor service no list can be shown, so the value is returned as is.
            return value;
        }
        #endregion

    }
}
