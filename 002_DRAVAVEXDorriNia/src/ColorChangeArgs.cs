/*
 * Carries one Color, fixed at construction, to handlers of a colour-change event; the private
 * setter keeps it read-only for them.
 */
using System;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 色の変更イベントの引数
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        public ColorChangeArgs(Color color)
        {
            this.Color = color;
        }

        /// <summary>変更後の色</summary>
        public Color Color { get; private set; }
    }
}
