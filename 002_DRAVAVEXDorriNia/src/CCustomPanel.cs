/*
 * A Panel that paints itself with double buffering, repaints on every resize, can take focus, and
 * starts with a transparent background. CustomSetStyle exposes the protected SetStyle, so other
 * code can change these control styles after construction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// パネルのカスタムクラス
    /// </summary>
    public class CCustomPanel: Panel {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CCustomPanel() : base() {
            InitializeComponent();
            this.SetStyle (
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |

                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.Selectable |
                ControlStyles.DoubleBuffer |

                ControlStyles.SupportsTransparentBackColor,
                true
            );
            // This must come after SetStyle: a transparent BackColor is accepted only once
            // SupportsTransparentBackColor is on.
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// ControlStylesの設定
        /// </summary>
        /// <param name="ctStyle">設定する値</param>
        /// <param name="fValue">設定値</param>
        public void CustomSetStyle(ControlStyles ctStyle, bool fValue) {
            // Any style can be changed here, including turning off those set in the constructor.
            SetStyle(ctStyle, fValue);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        ///  使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
