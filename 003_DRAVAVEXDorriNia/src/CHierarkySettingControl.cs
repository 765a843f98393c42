using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 階層出力方法の設定コントロール（クロス集計表の出力で、階層を集計表どおりに出すか、指定した階層まで一括展開するか）。
    /// Only what the callers name so far: the choice of hierarchy output kind.
    /// </summary>
    public partial class CHierarkySettingControl : UserControl
    {
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportHierarkyKind
        {
            [EnumDisplayName("集計表準拠")]
            BELONGTO_TOTAL_TABLE,
            [EnumDisplayName("階層一括展開")]
            NEW_SETTING
        }
    }
}
