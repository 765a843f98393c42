using System.Windows.Forms;
using System.Drawing;


namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// メニュー項目の背景色設定用
    /// </summary>
    /// <remarks>
    /// 作成日 2009/07/28
    /// </remarks>
    public class CCustomRenderer : ProfessionalColorTable {
        
        /// <summary>
        /// GradientBegin
        /// </summary>
        private Color GradientBegin = Color.Gainsboro;
        /// <summary>
        /// GradientMiddle 
        /// </summary>
        private Color GradientMiddle = Color.WhiteSmoke;

        /// <summary>
        /// GradientEnd
        /// </summary>
        private Color GradientEnd = Color.Linen;

        /// <summary>
        /// ToolStrip バックグランド開始色
        /// </summary>
        public override Color ToolStripGradientBegin {
            // The ToolStrip gradient uses fixed colours, unlike the panel, menu and content areas,
            // which share the fields above.
            get { return Color.WhiteSmoke; }
        }
        /// <summary>
        /// ToolStrip バックグランド終了色
        /// </summary>
        public override Color ToolStripGradientEnd {
            get { return Color.Silver; }
        }

        /// <summary>
        /// ToolStripPanel バックグラウンド開始色
        /// </summary>
        public override Color ToolStripPanelGradientBegin {
            // The panel, menu strip and content panel all return the same begin and end fields, so
            // changing one field recolours all three.
            get { return GradientBegin; }
        }

        /// <summary>
        /// ToolStripPanel バックグラウンド終了色
        /// </summary>
        public override Color ToolStripPanelGradientEnd {
            get { return GradientEnd; }
        }

        /// <summary>
        /// MenuStrip バックグラウンド開始色
        /// </summary>
        public override Color MenuStripGradientBegin {
            get { return GradientBegin; }
        }
        /// <summary>
        /// MenuStrip バックグラウンド終了色
        /// </summary>
        public override Color MenuStripGradientEnd {
            get { return GradientEnd; }
        }

        /// <summary>
        /// ToolStripContentPanel バックグラウンド開始色
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin {
            get { return GradientBegin; }
        }

        /// <summary>
        /// ToolStripContentPanel バックグラウンド終了色
        /// </summary>
        public override Color ToolStripContentPanelGradientEnd {
            get { return GradientEnd; }
        }

    }
}
