/*
 * Renders one table cell onto a GDI+ Graphics surface, using the same VCBaseDrawCell settings that
 * the HOS renderer reads. DrawCell paints the emphasis frame, then the background and border, then
 * the text. Each step creates its brushes, pens and font inside using blocks, so they are disposed
 * right after drawing. When the emphasis frame is visible, the emphasis fill and the text are
 * placed in a rectangle shrunk by half the combined border and emphasis width on each side, while
 * the background and border keep the full cell rectangle. An exception inside a drawing method
 * becomes a false result.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;

namespace DRAVAVEX.DorriNia
{
    class CDrawCellOfNET : VCBaseDrawCell
    {
        /*==============================================================================
         * 機    能：コンストラクタ
         * 機能説明：インスタンスの初期化を行います。
         * 引    数：なし
         * 戻 り 値：なし
         * 補    足：なし
         *============================================================================*/
        public CDrawCellOfNET()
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
         * 機    能：セル背景描画
         * 機能説明：Graphicsオブジェクトにセル背景を描画します。
         * 引    数：[IN] Graphics   : Graphicsオブジェクト
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawBack(Graphics g)
        {
            bool ret = true;

            try
            {
                Rectangle rSelection = new Rectangle(this.Rectangle.X,
                                 this.Rectangle.Y,
                                 this.Rectangle.Width,
                                 this.Rectangle.Height);

                // With the emphasis frame visible, the cell background is not filled and the fill
                // painted by DrawRowEmphasis stays; otherwise the full cell rectangle is filled
                // with CellBackColor.
                if (!CellEmphasisVisible)
                {
                    using (SolidBrush brush = new SolidBrush(this.CellBackColor))
                    {
                        g.FillRectangle(brush, rSelection);
                    }
                }
                // The border is drawn whether or not emphasis is on. CellLineWidth is used
                // directly as the pen width in the Graphics object's world units, and the dash
                // style comes from CellLineStyle.ToNET.
                if (this.CellLineVisible)
                {
                    using (Pen pen = new Pen(this.CellLineColor, this.CellLineWidth))
                    {
                        pen.DashStyle = this.CellLineStyle.ToNET();
                        g.DrawRectangle(pen, rSelection);
                    }
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /*==============================================================================
         * 機    能：セル表示内容描画
         * 機能説明：Graphicsオブジェクトにセル表示内容を描画します。
         * 引    数：[IN] Graphics   : Graphicsオブジェクト
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawFront(Graphics g)
        {
            bool ret = true;

            try
            {
                // セル境界線、強調線のマージンを反映した矩形を作成
                Rectangle REmphasis = new Rectangle(this.Rectangle.X,
                                 this.Rectangle.Y,
                                 this.Rectangle.Width,
                                 this.Rectangle.Height);

                // Same inset as the HOS renderer: half of CellLineWidth + CellEmphasisWidth is
                // added to X and Y, and the full sum comes off Width and Height, with integer
                // division. Example: widths 4 and 6 give an offset of 5 and a size loss of 10. No
                // further horizontal inset is applied; the rectangle goes to
                // CCommon.DrawString_Custom as it is.
                if (CellEmphasisVisible)
                {
                    REmphasis.X += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Y += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Height -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                    REmphasis.Width -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                }

                // 標準データ設定
                CImportHelper.EHorizontalAlign eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
                // Unmapped alignments fall back to the DEFAULT members of the CImportHelper enums,
                // not to a fixed left or center.
                switch (Alignment)
                {
                    case SCdnaHOSCommon.EAlignment.CENTER:
                        eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER;
                        break;
                    case SCdnaHOSCommon.EAlignment.LEFT:
                        eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT;
                        break;
                    case SCdnaHOSCommon.EAlignment.RIGHT:
                        eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT;
                        break;
                    default:
                        eHorizontalAlign = CImportHelper.EHorizontalAlign.HSM_HALIGN_DEFAULT;
                        break;
                }

                CImportHelper.EVirticalAlign eVerticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;
                switch (VerticalAlignment)
                {
                    case SCdnaHOSCommon.EVerticalAlignment.BOTTOM:
                        eVerticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM;
                        break;
                    case SCdnaHOSCommon.EVerticalAlignment.CENTER:
                        eVerticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER;
                        break;
                    case SCdnaHOSCommon.EVerticalAlignment.TOP:
                        eVerticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_TOP;
                        break;
                    default:
                        eVerticalAlign = CImportHelper.EVirticalAlign.HSM_VALIGN_DEFAULT;
                        break;
                }

                // Zero means on for these flags: 0 enables line feed and shrink-to-fit, and a
                // nonzero value disables them.
                bool AutoLineFeed = this.AutoLineFeed != 0 ? false : true;
                bool ShrinkToFit = this.ShrinkToFit != 0 ? false : true;

                // Bold and italic follow the same zero-means-on rule and are OR-ed onto Regular,
                // so both can apply at once.
                FontStyle FontStyle = System.Drawing.FontStyle.Regular;
                if (this.Bold == 0)
                { FontStyle |= System.Drawing.FontStyle.Bold; }
                if (this.Italic == 0)
                { FontStyle |= System.Drawing.FontStyle.Italic; }

                using (SolidBrush sb = new SolidBrush(this.CellTextColor))
                {
                    // The new Font takes only the name and size of CellFont plus the computed
                    // style, so any style already on CellFont is ignored. Font and brush are
                    // disposed after the single DrawString_Custom call, which gets Point.Empty as
                    // its last argument.
                    using (Font font = new Font(this.CellFont.Name, this.CellFont.Size, FontStyle))
                    {
                        CCommon.DrawString_Custom(g, this.CellText, font, sb, REmphasis, eHorizontalAlign, eVerticalAlign, AutoLineFeed, ShrinkToFit, Point.Empty);
                    }
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /*==============================================================================
         * 機    能：強調枠描画
         * 機能説明：Graphicsオブジェクトにセルの強調枠を描画します。
         * 引    数：[IN] Graphics   : Graphicsオブジェクト
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawRowEmphasis(Graphics g)
        {
            bool ret = true;

            try
            {
                // セル境界線、強調線のマージンを反映した矩形を作成
                Rectangle REmphasis = new Rectangle(this.Rectangle.X,
                                                       this.Rectangle.Y,
                                                       this.Rectangle.Width,
                                                       this.Rectangle.Height);

                // Only a visible emphasis frame draws anything: the inset rectangle is filled with
                // CellEmphasisBackColor and then outlined with a CellEmphasisWidth pen in
                // CellEmphasisLineColor.
                if (CellEmphasisVisible)
                {
                    REmphasis.X += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Y += (int)((this.CellLineWidth + this.CellEmphasisWidth) / 2);
                    REmphasis.Height -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                    REmphasis.Width -= (int)(this.CellLineWidth + this.CellEmphasisWidth);
                    using (SolidBrush brush = new SolidBrush(this.CellEmphasisBackColor))
                    {
                        g.FillRectangle(brush, REmphasis);
                    }
                    using (Pen pen = new Pen(this.CellEmphasisLineColor, this.CellEmphasisWidth))
                    {
                        // The outline's dash style is taken from the ordinary cell line style.
                        pen.DashStyle = this.CellLineStyle.ToNET();
                        g.DrawRectangle(pen, REmphasis);
                    }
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
         * 機能説明：Graphicsオブジェクトにセルを描画します。
         * 引    数：[IN] Graphics   : Graphicsオブジェクト
         * 戻 り 値：true  : 成功
         *           false : 失敗
         * 補    足：なし
         *============================================================================*/
        public bool DrawCell(Graphics g)
        {
            // The order matters: the emphasis fill goes down first, DrawBack then skips its own
            // fill when emphasis is visible and draws the border, and the text comes last. The
            // three results are not read, so ret becomes false only if a call throws out of its
            // own handler.
            bool ret = false;

            try
            {
                DrawRowEmphasis(g);
                DrawBack(g);
                DrawFront(g);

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
