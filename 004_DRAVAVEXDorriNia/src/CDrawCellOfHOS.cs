/*
 * Renders one table cell into a HOS form document by filling CnText objects from the cell settings
 * inherited from VCBaseDrawCell and passing each one to CnForm.Draw. DrawCell draws three layers
 * in a fixed order: the emphasis frame, then the background with the ordinary cell border, then
 * the text. When the emphasis frame is visible, the frame and the text share a rectangle shrunk by
 * half the combined border and emphasis width on each side, while the background keeps the full
 * cell rectangle. Every drawing method catches all exceptions and reports them as a false return.
 */
using System.Drawing;
using Hos.CnDraw;
using Hos.CnDraw.Constants;
using Hos.CnDraw.Object;

namespace DRAVAVEX.DorriNia
{
    internal class CDrawCellOfHOS : VCBaseDrawCell
    {
        /// <summary>
        /// Fraction of the converted font height used as a horizontal text inset in DrawFront; it
        /// is applied once to StartX and twice to Width, so the text keeps the same gap on the left
        /// and on the right.
        /// </summary>
        private const double POSITION_ADJUST = 0.22666666666666668;
        public int Width { get; set; }
        public int Height { get; set; }
        /*==============================================================================
         * 機    能：コンストラクタ
         * 機能説明：インスタンスの初期化を行います。
         * 引    数：なし
         * 戻 り 値：なし
         * 補    足：なし
         *============================================================================*/
        public CDrawCellOfHOS()
        {
            Initialize();
        }

        /*==============================================================================
         * 機    能：初期化
         * 機能説明：初期化を行います。
         * 引    数：なし
         * 戻 り 値：なし
         * 補    足：なし
         *============================================================================*/
        private void Initialize()
        {
        }

        /*==============================================================================
         * 機    能：既定値設定
         * 機能説明：色、フォント、線等になります。
         * 引    数：なし
         * 戻 り 値：なし
         * 補    足：なし
         *============================================================================*/
        public new void SetDefault()
        {
            // SetDefault is declared with new, so it hides the base method rather than overriding
            // it: a caller holding a VCBaseDrawCell reference runs only the base version and never
            // gets these widths. The base defaults are applied first so the two widths set next
            // are not overwritten, and both take the same value converted from 100 by
            // SCdnaHOSCommon.
            base.SetDefault();
            CellLineWidth = (long)SCdnaHOSCommon.ConvertPixcelToMilimeter(100f);
            CellEmphasisWidth = (long)SCdnaHOSCommon.ConvertPixcelToMilimeter(100f);
        }

        /*==============================================================================
         * 機    能：セル背景描画
         * 機能説明：HOSドキュメントにセル背景を描画します。
         * 引    数：[IN] CnForm   : HOSドキュメント
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawBack(CnForm cnForm)
        {
            // ret turns false only when something inside the try block throws.
            bool ret = true;

            try
            {
                CnText cnText = new CnText();

                // The background uses the full cell rectangle with no emphasis inset, and the
                // frame drawn with it is the ordinary cell border taken from the CellLine
                // settings.
                cnText.StartX = (long)this.Rectangle.X;
                cnText.StartY = (long)this.Rectangle.Y;
                cnText.Height = (long)this.Rectangle.Height;
                cnText.Width = (long)this.Rectangle.Width;

                cnText.Frame = this.CellLineVisible;
                cnText.LineWidth = this.CellLineWidth;
                cnText.LineColor = this.CellLineColor;
                cnText.LineStyle = this.CellLineStyle.ToHos();

                // With an emphasis frame visible, no back color or fill pattern is set, so they
                // stay as a new CnText has them; the emphasis back color is supplied by
                // DrawRowEmphasis in that case.
                if (!CellEmphasisVisible)
                {
                    cnText.BackColor = this.CellBackColor;
                    cnText.FillPattern = ConFillPattern.fpNoneColor;
                }

                // 描画
                cnForm.Draw(cnText);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /*==============================================================================
         * 機    能：セル表示内容描画
         * 機能説明：HOSドキュメントにセル表示内容を描画します。
         * 引    数：[IN] CnForm   : HOSドキュメント
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawFront(CnForm cnForm)
        {
            bool ret = true;

            try
            {
                // セル境界線、強調線のマージンを反映した矩形を作成
                Rectangle REmphasis = new Rectangle(this.Rectangle.X,
                                                    this.Rectangle.Y,
                                                    this.Rectangle.Width,
                                                    this.Rectangle.Height);
                if (CellEmphasisVisible)
                {
                    REmphasis.X += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Y += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Height -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                    REmphasis.Width -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                }

                // CnTextのインスタンスを作成(初期化)
                CnText cnText = new CnText();

                // 描画データ設定
                cnText.Text = this.CellText;
                // Text color and font name are copied straight from the cell, and the same name
                // feeds both ZenFontName and HanFontName.
                cnText.TextColor = this.CellTextColor;

                cnText.ZenFontName = this.CellFont.Name;
                cnText.HanFontName = this.CellFont.Name;

                // Both font heights come from the point size times 100, converted by
                // SCdnaHOSCommon.ConvertPointToMilimeter and truncated to long.
                cnText.ZenFontHeight = cnText.HanFontHeight = (long)SCdnaHOSCommon.ConvertPointToMilimeter(this.CellFont.Size * 100);

                cnText.Frame = false;
                // The text box is narrowed by POSITION_ADJUST times that converted height on each
                // side. Example: if the conversion yields 300, the inset is (int)(300 × 0.2267) =
                // 68, so StartX moves right by 68 and Width shrinks by 136; StartY and Height get
                // no such inset.
                cnText.StartX = REmphasis.X + (int)((double)SCdnaHOSCommon.ConvertPointToMilimeter(this.CellFont.Size * 100) * POSITION_ADJUST);
                cnText.StartY = REmphasis.Y;
                cnText.Width = REmphasis.Width - (int)((double)SCdnaHOSCommon.ConvertPointToMilimeter(this.CellFont.Size * 100) * POSITION_ADJUST) * 2;
                cnText.Height = REmphasis.Height;

                // Any alignment other than the three mapped values falls back to left.
                switch (this.Alignment)
                {
                    case SCdnaHOSCommon.EAlignment.CENTER:
                        cnText.Alignment = ConAlignment.caCenter;
                        break;
                    case SCdnaHOSCommon.EAlignment.LEFT:
                        cnText.Alignment = ConAlignment.caLeft;
                        break;
                    case SCdnaHOSCommon.EAlignment.RIGHT:
                        cnText.Alignment = ConAlignment.caRight;
                        break;
                    default:
                        cnText.Alignment = ConAlignment.caLeft;
                        break;
                }

                // Any vertical alignment other than the three mapped values falls back to center.
                switch (this.VerticalAlignment)
                {
                    case SCdnaHOSCommon.EVerticalAlignment.BOTTOM:
                        cnText.VerticalAlignment = ConVerticalAlignment.vaBottom;
                        break;
                    case SCdnaHOSCommon.EVerticalAlignment.CENTER:
                        cnText.VerticalAlignment = ConVerticalAlignment.vaCenter;
                        break;
                    case SCdnaHOSCommon.EVerticalAlignment.TOP:
                        cnText.VerticalAlignment = ConVerticalAlignment.vaTop;
                        break;
                    default:
                        cnText.VerticalAlignment = ConVerticalAlignment.vaCenter;
                        break;
                }
                // These four cell flags use zero to mean on: a value of 0 enables line feed,
                // shrink-to-fit, bold or italic, and any nonzero value disables it. CDrawCellOfNET
                // reads them the same way.
                cnText.AutoLineFeed = this.AutoLineFeed != 0 ? false : true;
                cnText.ShrinkToFit = this.ShrinkToFit != 0 ? false : true;
                cnText.Bold = this.Bold != 0 ? false : true;
                cnText.Italic = this.Italic != 0 ? false : true;

                // 描画
                cnForm.Draw(cnText);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /*==============================================================================
         * 機    能：強調枠描画
         * 機能説明：HOSドキュメントにセルの強調枠を描画します。
         * 引    数：[IN] CnForm   : HOSドキュメント
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawRowEmphasis(CnForm cnForm)
        {
            bool ret = true;

            try
            {
                // セル境界線、強調線のマージンを反映した矩形を作成
                Rectangle REmphasis = new Rectangle(this.Rectangle.X,
                                                    this.Rectangle.Y,
                                                    this.Rectangle.Width,
                                                    this.Rectangle.Height);
                // Nothing is drawn unless the emphasis frame is visible; the rectangle is then the
                // same inset one DrawFront uses, so frame and text line up.
                if (CellEmphasisVisible)
                {
                    REmphasis.X += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Y += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Height -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                    REmphasis.Width -= (int)(this.CellLineWidth + this.CellEmphasisWidth);

                    CnText cnText = new CnText();
                    cnText.StartX = (long)REmphasis.X;
                    cnText.StartY = (long)REmphasis.Y;
                    cnText.Height = (long)REmphasis.Height;
                    cnText.Width = (long)REmphasis.Width;

                    // Frame is true here because this block runs only when CellEmphasisVisible is
                    // set. The line style is fixed to solid whatever CellLineStyle holds, and the
                    // emphasis back color is set with the same fill pattern DrawBack uses.
                    cnText.Frame = this.CellEmphasisVisible;
                    cnText.LineWidth = this.CellEmphasisWidth;
                    cnText.LineColor = this.CellEmphasisLineColor;
                    cnText.LineStyle = ConLineStyle.Solid;
                    cnText.BackColor = this.CellEmphasisBackColor;
                    cnText.FillPattern = ConFillPattern.fpNoneColor;

                    // 描画
                    cnForm.Draw(cnText);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
        
        /*==============================================================================
         * 機    能：セル描画
         * 機能説明：HOSドキュメントにセルを描画します。
         * 引    数：[IN] CnForm   : HOSドキュメント
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawCell(CnForm cnForm)
        {
            // The three boolean results are not read; because each callee catches its own
            // exceptions, ret here becomes false only if one of the calls throws past its own
            // handler.
            bool ret = false;

            try
            {
                DrawRowEmphasis(cnForm);
                DrawBack(cnForm);
                DrawFront(cnForm);

                ret = true;
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
    }
}
