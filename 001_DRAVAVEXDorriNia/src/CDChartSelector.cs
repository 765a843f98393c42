/*
 * Lets the user pick a chart type from a list of every EChartType except CT_NONE and applies each
 * pick at once through m_GraphAdapterEvent with fTypeOnly true. A ChartType set from outside
 * becomes both the shown type and the restore type without raising the callback; ForOwnChartTypes
 * holds a clone of the per-type settings, which GetSpecForOwnChartType copies out by reflection.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// グラフの種類を選ぶダイアログ。選んだ種類はその場でグラフに反映する (m_GraphAdapterEvent)。
	/// </summary>
	public class CDChartSelector : Form
	{
		/// <summary>選択の反映 (fTypeOnly: 種類だけか、種類ごとの設定も写すか)</summary>
		public delegate void GraphAdapter(bool fTypeOnly);

		/// <summary>選択が変わったときに呼ぶ</summary>
		public GraphAdapter m_GraphAdapterEvent = null;

		private readonly ListBox m_listTypes = new ListBox();
		private readonly Button m_buttonOK = new Button();
		private readonly Button m_buttonCancel = new Button();
		/// <summary>
		/// m_chartType follows the list; m_applyChartType changes only through the ChartType
		/// setter.
		/// </summary>
		private EChartType m_chartType = EChartType.CT_2D_BAR_VER;
		private EChartType m_applyChartType = EChartType.CT_2D_BAR_VER;
		private CSpecForOwnChartTypes m_forOwnChartTypes = new CSpecForOwnChartTypes();
		/// <summary>
		/// Set while ChartType selects the list item, so that selection does not call the adapter.
		/// </summary>
		private bool m_filling = false;

		public CDChartSelector()
		{
			Text = "グラフの種類";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new System.Drawing.Size(300, 360);

			m_listTypes.SetBounds(12, 12, 276, 300);
			// Items are the enum values themselves, so the list shows their names and SelectedItem
			// casts straight back to EChartType.
			foreach (EChartType type in Enum.GetValues(typeof(EChartType)))
			{
				if (type != EChartType.CT_NONE) m_listTypes.Items.Add(type);
			}
			m_listTypes.SelectedIndexChanged += listTypes_SelectedIndexChanged;

			m_buttonOK.Text = "OK";
			m_buttonOK.DialogResult = DialogResult.OK;
			m_buttonOK.SetBounds(132, 322, 75, 26);
			m_buttonCancel.Text = "キャンセル";
			m_buttonCancel.DialogResult = DialogResult.Cancel;
			m_buttonCancel.SetBounds(213, 322, 75, 26);
			AcceptButton = m_buttonOK;
			CancelButton = m_buttonCancel;

			Controls.Add(m_listTypes);
			Controls.Add(m_buttonOK);
			Controls.Add(m_buttonCancel);
		}

		/// <summary>選ばれている種類。外から設定した値は、キャンセル時に戻す種類 (ApplyChartType) にもなる</summary>
		public EChartType ChartType
		{
			get { return m_chartType; }
			set
			{
				m_chartType = value;
				m_applyChartType = value;
				m_filling = true;
				m_listTypes.SelectedItem = value;
				m_filling = false;
			}
		}

		/// <summary>ダイアログを開いたときの種類</summary>
		public EChartType ApplyChartType
		{
			get { return m_applyChartType; }
		}

		/// <summary>種類ごとの設定 (写しを持つ)</summary>
		public CSpecForOwnChartTypes ForOwnChartTypes
		{
			get { return m_forOwnChartTypes; }
			// Stores value.Clone(), not value itself.
			set { m_forOwnChartTypes = (CSpecForOwnChartTypes)value.Clone(); }
		}

		/// <summary>ダイアログの種類ごとの設定を dest へ写す</summary>
		public void GetSpecForOwnChartType(CSpecForOwnChartTypes dest)
		{
			// Copies every public readable, writable, non-indexed property; reference-typed values
			// are assigned, not cloned, so dest and this dialog then share them.
			foreach (PropertyInfo p in typeof(CSpecForOwnChartTypes).GetProperties())
			{
				if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
				{
					p.SetValue(dest, p.GetValue(m_forOwnChartTypes));
				}
			}
		}

		private void listTypes_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_filling || m_listTypes.SelectedItem == null) return;
			// The adapter runs for every user selection, before OK or Cancel is pressed.
			m_chartType = (EChartType)m_listTypes.SelectedItem;
			m_GraphAdapterEvent?.Invoke(true);
		}
	}
}
