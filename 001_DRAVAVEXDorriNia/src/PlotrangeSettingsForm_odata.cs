/*
 * Two side-panel selectors over the same data lists. CWSideItemSwitcher builds one radio button
 * per item, with an optional trailing total entry, and reports a single selected index.
 * CWSideNumSelector fills a checked list and maps each row to the item's OrderId, for reading and
 * writing selections. Both have a collapsible information label and raise SelectionChanged. Their
 * m_initializing and m_locked flags keep changes made by the code from being reported as user
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class CWSideItemSwitcher : UserControl
	{
		public delegate void SelectionChangedHandler();
		public event SelectionChangedHandler SelectionChanged;

		/// <summary>
		/// Radio buttons in display order. A button's list position is the index stored in
		/// m_selected.
		/// </summary>
		private List<RadioButton> m_radios = new List<RadioButton>();
		/// <summary>
		/// When true, the last radio is the total entry, and SelectedId reports and accepts -1 for
		/// it.
		/// </summary>
		private bool m_totalAdded	= false;
		private int m_selected = -1;
		/// <summary>
		/// Set while the code rebuilds or pre-checks the radios, so radioItem_SelectedIndexChanged
		/// stays silent.
		/// </summary>
		private bool m_initializing = false;
		/// <summary>
		/// Created outside components, so Dispose releases it separately.
		/// </summary>
		private ToolTip m_toolTipInf = new ToolTip();


		public CWSideItemSwitcher()
		{
			InitializeComponent();
			Information = "";
		}

		private void CWSideItemSwitcher_Load(object sender, EventArgs e)
		{

		}

		public void SetEnabled(bool enabled)
		{
			panelMain.Enabled = enabled;
		}

		public string Information
		{
			set
			{
				labelInf.Text = value;
				m_toolTipInf.SetToolTip(labelInf, value);
				// A non-empty text shows the label in a 58-pixel strip. An empty one collapses the
				// strip to 0, which is the state the constructor leaves.
				if (value != "")
				{
					labelInf.Visible = true;
					panelInf.Height = 58;
				}
				else
				{
					labelInf.Visible = false;
					panelInf.Height = 0;
				}
			}
		}

		/// <summary>
		/// Existing radios are reused, and buttons are added or removed only at the end to match
		/// the count. For example, 3 units plus a total need 4 radios. With 2 on hand, 2 more are
		/// stacked below the last one.
		/// </summary>
		public void SetDataUnits(List<CDataUnit> ldataUnits, bool addTotalItem)
		{
			m_initializing = true;
			int num_dataunits = ldataUnits.Count + (addTotalItem ? 1 : 0);

			if (m_radios.Count < num_dataunits)
			{
				// Row pitch is the font height plus 8 pixels, so appended buttons line up under
				// the existing ones.
				int height = (int)(new RadioButton().Font.GetHeight()) + 8;
				int start_top = 0;

				if (0 < m_radios.Count)
				{
					start_top = m_radios[m_radios.Count - 1].Top + height;
				}

				int addCount = num_dataunits - m_radios.Count;
				for (int i = 0; i < addCount; i++)
				{
					RadioButton rad = new RadioButton();
					rad.Parent = panelBase;
					rad.Top = start_top;
					rad.Left = 4;
					rad.AutoSize = true;
					rad.CheckedChanged +=new EventHandler(radioItem_SelectedIndexChanged);
					m_radios.Add(rad);
					start_top += height;
				}
			}
			else if (num_dataunits < m_radios.Count)
			{
				int delCount = m_radios.Count - num_dataunits;
				for (int i = 0; i < delCount; i++)
				{
					// Always removes from the end so the indices of the remaining buttons stay
					// valid.
					int lastInd = m_radios.Count - 1;
					m_radios[lastInd].CheckedChanged -= new EventHandler(radioItem_SelectedIndexChanged);
					m_radios[lastInd].Dispose();
					m_radios.RemoveAt(lastInd);
				}
			}

			for (int i = 0; i < ldataUnits.Count; i++)
			{
				m_radios[i].Text = ldataUnits[i].Name;
				m_toolTipInf.SetToolTip(m_radios[i], m_radios[i].Text);
			}

			m_totalAdded = addTotalItem;
			if (addTotalItem)
			{
				int lastInd = m_radios.Count - 1;
				// With a total item the radios outnumber the units by one, so the loop above never
				// named this last button.
				m_radios[lastInd].Text = "合計";
				m_toolTipInf.SetToolTip(m_radios[lastInd], m_radios[lastInd].Text);
			}

			if (0 < m_radios.Count)
			{
				// Checking the first button resets the selection to index 0 without raising
				// SelectionChanged, because m_initializing is still true.
				m_radios[0].Checked = true;
				m_selected = 0;
			}
			m_initializing = false;
		}

		/// <summary>
		/// Unlike SetDataUnits, this discards all radios and rebuilds them, and it never adds a
		/// total entry.
		/// </summary>
		public void SetNumDataItems(List<CNumDataItem> lnumData)
		{
			m_initializing = true;
			foreach (RadioButton rad in m_radios)
			{
				rad.CheckedChanged -= new EventHandler(radioItem_SelectedIndexChanged);
				rad.Dispose();
			}
			m_radios.Clear();
			m_totalAdded = false;

			int i = 0;
			foreach (CNumDataItem numItem in lnumData)
			{
				RadioButton rad = new RadioButton();
				rad.Parent = panelBase;
				rad.Text = numItem.Name;
				rad.Top = i * ((int)rad.Font.GetHeight() + 8);
				rad.Left = 4;
				rad.CheckedChanged += new EventHandler(radioItem_SelectedIndexChanged);
				rad.AutoSize = true;
				m_radios.Add(rad);
				m_toolTipInf.SetToolTip(rad, rad.Text);

				i++;
			}

			if (0 < m_radios.Count)
			{
				m_radios[0].Checked = true;
				m_selected = 0;
			}
			m_initializing = false;
		}

		public int SelectedId
		{
			get
			{
				// For 3 units plus a total, m_selected 3 is reported as -1.
				if (m_totalAdded && m_selected == (m_radios.Count - 1))
				{
					return -1;
				}
				else
				{
					return m_selected;
				}
			}
			set
			{
				if (m_totalAdded && value == -1)
				{
					if (0 < m_radios.Count)
					{
						m_radios[m_radios.Count - 1].Checked = true;
						m_selected = m_radios.Count - 1;
					}
				}
				else
				{
					// Setting Checked fires CheckedChanged. Outside initialisation that also
					// updates m_selected and raises SelectionChanged.
					if (value < m_radios.Count)
					{
						m_radios[value].Checked = true;
						m_selected = value;
					}
				}
			}
		}

		void radioItem_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_initializing)
			{
				return;
			}
			// Checking one button raises CheckedChanged on the button being unchecked too. Only
			// the newly checked button is handled.
			if (!((RadioButton)sender).Checked)
			{
				return;
			}
			for (int i = 0; i < m_radios.Count; i++)
			{
				if ((RadioButton)sender == m_radios[i])
				{
					m_selected = i;
					SelectionChanged();
					return;
				}
			}
		}

		private void CWSideItemSwitcher_Resize(object sender, EventArgs e)
		{
			// The label sits 8 pixels in from the left, so subtracting 16 leaves an equal right
			// margin.
			labelInf.Width = panelInf.Width - 16;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (m_toolTipInf != null)
			{
				m_toolTipInf.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	partial class CWSideNumSelector : UserControl
	{
		public delegate void SelectionChangedHandler();
		public event SelectionChangedHandler SelectionChanged;
		private bool m_locked = false;
		private bool m_eventHandling = false;
		/// <summary>
		/// Maps a row position to the OrderId of the item shown there. For example, row 0 may map
		/// to OrderId 7.
		/// </summary>
		Dictionary<int, int> dorderToId = new Dictionary<int, int>();
		private ToolTip m_toolTipInf = new ToolTip();
		/// <summary>
		/// The row whose name the tooltip currently shows. -1 means none.
		/// </summary>
		private int		m_nPreItemIndex = -1;

		public CWSideNumSelector()
		{
			InitializeComponent();
			Information = "";
		}

		private void CWSideNumSelector_Load(object sender, EventArgs e)
		{

		}

		public void SetEnabled(bool enabled)
		{
			panelMain.Enabled = enabled;
		}

		public string Information
		{
			set
			{
				labelInf.Text = value;
				m_toolTipInf.SetToolTip(labelInf, value);
				if (value != "")
				{
					labelInf.Visible = true;
					panelInf.Height = 58;
				}
				else
				{
					labelInf.Visible = false;
					panelInf.Height = 0;
				}
			}
		}

		public void SetNumDataItems(List<CNumDataItem> lnumItems)
		{
			m_locked = true;
			checkedListBox.Items.Clear();
			dorderToId.Clear();

			int i = 0;
			foreach (CNumDataItem numItem in lnumItems)
			{
				checkedListBox.Items.Add(numItem.Name);
				dorderToId[i] = numItem.OrderId;

				i++;
			}
			m_locked = false;

			// Rows were replaced, so the next hover must set the tooltip again.
			m_nPreItemIndex = -1;
		}

		public CSpecNumSelection NumSelection
		{
			set
			{
				m_locked = true;
				int comp_num = checkedListBox.Items.Count;
				int order_num = dorderToId.Count();

				// Only rows that have both a list entry and an OrderId mapping are updated.
				int num = comp_num < order_num ? comp_num : order_num;

				for (int i = 0; i < num; i++)
				{
					bool select = value.Selected(dorderToId[i]);
					checkedListBox.SetItemChecked(i, select);
				}
				m_locked = false;
			}
		}

		public CSpecNumSelection GetNumSelection(List<UInt32> NumericIDs)
		{
			CSpecNumSelection numSelection = new CSpecNumSelection(NumericIDs);

			int num = checkedListBox.CheckedIndices.Count;

			for (int i = 0; i < num; i++)
			{
				// Converts each checked row position to its OrderId before adding it.
				numSelection.AddSelectedId(dorderToId[checkedListBox.CheckedIndices[i]]);
			}

			return numSelection;
		}

		private void checkedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (m_locked)
			{
				return;
			}
			// After a user check has been handled, further check changes are reverted until a
			// click or PlotscsNumSelector clears the flag.
			if (m_eventHandling)
			{
				e.NewValue = e.CurrentValue;
				return;
			}
			m_eventHandling = true;

			// ItemCheck fires before the state changes, so a count of 1 here means the user is
			// unchecking the only checked row. That change is refused, keeping at least one row
			// checked.
			if (((CheckedListBox)sender).CheckedIndices.Count == 1 && e.NewValue == CheckState.Unchecked)
			{
				e.NewValue = CheckState.Checked;
				return;
			}

		}

		private void checkedListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_locked)
			{
				return;
			}
			SelectionChanged();
		}

		private void toolStripMenuItemSelectAll_Click(object sender, EventArgs e)
		{
			// m_locked bypasses the one-checked-row guard, so that Clear can uncheck every row.
			// SelectionChanged is raised once after the loop.
			m_locked = true;
			for (int i = 0; i < checkedListBox.Items.Count; i++)
			{
				checkedListBox.SetItemChecked(i, true);
			}
			m_locked = false;
			SelectionChanged();
		}

		private void toolStripMenuItemClearSelection_Click(object sender, EventArgs e)
		{
			m_locked = true;
			for (int i = 0; i < checkedListBox.Items.Count; i++)
			{
				checkedListBox.SetItemChecked(i, false);
			}
			m_locked = false;

			SelectionChanged();
		}

		private void checkedListBox_Click(object sender, EventArgs e)
		{
			if (m_eventHandling)
			{
				m_eventHandling = false;
			}
		}

		private void CWSideNumSelector_Resize(object sender, EventArgs e)
		{
			labelInf.Width = panelInf.Width - 16;
		}

		private void checkedListBox_MouseMove(object sender, MouseEventArgs e)
		{
			int nItemIndex = checkedListBox.IndexFromPoint(e.X, e.Y);
			// Setting the tooltip only when the hovered row changes avoids resetting it on every
			// mouse move. Empty space clears the text.
			if (m_nPreItemIndex != nItemIndex)
			{
				if (0 <= nItemIndex && nItemIndex < checkedListBox.Items.Count)
				{
					m_toolTipInf.SetToolTip(checkedListBox, checkedListBox.Items[nItemIndex].ToString());
					m_nPreItemIndex = nItemIndex;
				}
				else
				{
					m_toolTipInf.SetToolTip(checkedListBox, "");
				}
			}
		}

		public void PlotscsNumSelector(int idx, bool bCheck)
		{
			// Clears the flag so this change is not reverted. The change still goes through the
			// ItemCheck guard, so unchecking the only checked row is refused.
			m_eventHandling = false;
			checkedListBox.SetItemChecked(idx, bCheck);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			if (m_toolTipInf != null)
			{
				m_toolTipInf.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
