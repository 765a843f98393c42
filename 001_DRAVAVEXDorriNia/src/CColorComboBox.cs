/*
 * An owner-drawn drop-down list of colour choices. Items are, in order: the optional no-colour
 * text, the sixteen preset colours, any extra colours added on the fly, and the other-colours
 * entry last. SelectItemFor maps a Color onto an item, inserting it when missing, and sets
 * m_filling so its own index changes are not taken as user choices; OnSelectedIndexChanged turns a
 * user choice into SelectedColor, opening a ColorDialog for the last entry, and raises
 * ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 色を選ぶコンボボックス (色見本の一覧と「その他の色...」)
	/// </summary>
	public class CColorComboBox : ComboBox
	{
		private static readonly Color[] s_colors =
		{
			Color.Black, Color.White, Color.WhiteSmoke, Color.Gray, Color.Silver, Color.Red, Color.Orange, Color.Yellow,
			Color.Lime, Color.Green, Color.Cyan, Color.Blue, Color.Navy, Color.Magenta, Color.Purple, Color.Brown,
		};
		private const string OTHER_TEXT = "その他の色...";

		private Color m_selectedColor = Color.Black;
		private bool m_nonColor;
		private string m_nonColorText = "";
		/// <summary>
		/// True while the code itself changes Items or SelectedIndex; OnSelectedIndexChanged then
		/// does nothing.
		/// </summary>
		private bool m_filling;

		/// <summary>色が変わったとき</summary>
		public event ColorChangedHandler ColorChanged;

		public CColorComboBox()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			DrawMode = DrawMode.OwnerDrawFixed;
			FillItems();
		}

		/// <summary>既定の色</summary>
		public Color DefaultColor { get; set; } = Color.Black;

		/// <summary>「色なし」を選べるようにするか</summary>
		public bool NonColor
		{
			get { return m_nonColor; }
			// Rebuilding drops any extra colours, but SelectItemFor puts the selected one back.
			set { m_nonColor = value; FillItems(); }
		}

		/// <summary>「色なし」の表示文字列</summary>
		public string NonColorText
		{
			get { return m_nonColorText; }
			set { m_nonColorText = value ?? ""; FillItems(); }
		}

		/// <summary>色が選ばれているか (「色なし」でないか)</summary>
		public bool SelectedFlag { get; set; }

		/// <summary>色の設定ダイアログの題名</summary>
		public string WindowTitle { get; set; } = "";

		/// <summary>選ばれている色 (「色なし」は Color.Empty)</summary>
		public Color SelectedColor
		{
			get { return m_selectedColor; }
			set
			{
				// Unlike a user choice, this neither sets SelectedFlag nor raises ColorChanged.
				m_selectedColor = value;
				SelectItemFor(value);
			}
		}

		private void FillItems()
		{
			m_filling = true;
			Items.Clear();
			if (m_nonColor) Items.Add(m_nonColorText);
			foreach (Color c in s_colors) Items.Add(c);
			Items.Add(OTHER_TEXT);
			m_filling = false;
			SelectItemFor(m_selectedColor);
		}

		private void SelectItemFor(Color color)
		{
			m_filling = true;
			int index = -1;
			// An empty colour maps to the no-colour entry only when it exists; otherwise it is not
			// inserted, so unless an item shares its ARGB value the selection ends at -1.
			if (color.IsEmpty && m_nonColor) index = 0;
			for (int i = 0; i < Items.Count && index < 0; i++)
			{
				// Colours match by ARGB value, so a named colour and an unnamed one with the same
				// value count as the same item.
				if (Items[i] is Color && ((Color)Items[i]).ToArgb() == color.ToArgb()) index = i;
			}
			if (index < 0 && !color.IsEmpty)
			{
				// Inserted just before the other-colours entry; with 17 items it goes to index 16
				// and Count becomes 18, hence Count - 2.
				Items.Insert(Items.Count - 1, color);
				index = Items.Count - 2;
			}
			SelectedIndex = index;
			m_filling = false;
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (m_filling || SelectedIndex < 0) return;
			object item = Items[SelectedIndex];
			Color newColor;
			if (item is Color) newColor = (Color)item;
			else if (OTHER_TEXT.Equals(item))
			{
				// The dialog starts from the current colour, or DefaultColor when no colour is
				// chosen.
				using (ColorDialog dlg = new ColorDialog { Color = m_selectedColor.IsEmpty ? DefaultColor : m_selectedColor, FullOpen = true })
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
					{
						// On cancel the previous item is reselected and no event is raised.
						SelectItemFor(m_selectedColor);
						return;
					}
					newColor = dlg.Color;
				}
			}
			else newColor = Color.Empty;
			// The no-colour text arrives here as Color.Empty; a dialog colour not yet listed is
			// added by the SelectItemFor call below.
			m_selectedColor = newColor;
			SelectedFlag = !newColor.IsEmpty;
			SelectItemFor(newColor);
			ColorChanged?.Invoke(this, new ColorChangeArgs(newColor));
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				object item = Items[e.Index];
				Rectangle r = e.Bounds;
				if (item is Color)
				{
					Color c = (Color)item;
					Rectangle sample = new Rectangle(r.X + 2, r.Y + 2, 24, r.Height - 4);
					using (Brush b = new SolidBrush(c)) e.Graphics.FillRectangle(b, sample);
					e.Graphics.DrawRectangle(Pens.Gray, sample);
					// Unnamed colours show as RGB hex with alpha masked off, e.g. FromArgb(255,
					// 18, 52, 86) shows #123456.
					TextRenderer.DrawText(e.Graphics, c.IsNamedColor ? c.Name : "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"), Font, new Point(r.X + 30, r.Y + 1), e.ForeColor);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics, Convert.ToString(item), Font, new Point(r.X + 2, r.Y + 1), e.ForeColor);
				}
			}
			e.DrawFocusRectangle();
		}
	}
}
