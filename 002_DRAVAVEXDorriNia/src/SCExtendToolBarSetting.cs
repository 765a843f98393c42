/*
 * Converts a toolbar category enum value into the Japanese label shown for that toolbar, as an
 * extension method callable as value.ToToolBarNameString(). A single switch picks the label, and
 * any value without a case yields an empty string.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// enumの拡張 定義
    /// ツールバー設定Dataクラスのパブリック拡張クラス
    /// </summary>
    public static class  SCExtendToolBarSetting
    {
         /// <summary>
         /// ツールバー分類使用enumから、ツールバー名表示用文字列に変換
         /// </summary>
         /// <param name="eSelToolBar">ツールバー分類使用enum値</param>
         /// <returns>ツールバー名表示用文字列</returns>
         public static string ToToolBarNameString(this BravoNorBarSettingDataClass.ESelToolBar eSelToolBar)
         {
             // Empty string is the result for any enum value the switch does not list, so unmapped
             // or cast-in values return "" instead of throwing.
             string ret = string.Empty;

             // Each case assigns one fixed label; for example ESEL_TOOLBAR_FILE yields "ファイル" and
             // ESEL_TOOLBAR_HELP yields "ヘルプ". A new enum member shows blank until it gets a case
             // here.
             switch (eSelToolBar)
             {
                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_FILE:
                     ret = "ファイル";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_EDIT:
                     ret = "編集";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_DISPLAY:
                     ret = "表示";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_SCREEN:
                     ret = "画面";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_FONT:
                     ret = "書式";
                     break;


                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_TEMPLATE:
                     ret = "テンプレート";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_TOOL:
                     ret = "ツール";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_GRAPH:
                     ret = "グラフ";
                     break;

                 case BravoNorBarSettingDataClass.ESelToolBar.ESEL_TOOLBAR_HELP:
                     ret = "ヘルプ";
                     break;

             }

             return ret;
         }
    }
}
