/*
 * Lets the user edit the header or footer text shown on the first, middle and last pages, and pick
 * the print date and time formats. Each option panel holds an int Value that the typed properties
 * cast to and from CImportHelper enums, so every option's Value must match its enum member.
 * PrintHeaderInfo gathers the nine CHeaderItemControl instances into a three-entry list ordered
 * start, middle, end, and its setter writes such a list back by index. PrintHeaderType must be
 * assigned before Init, because Init reads it to choose default header strings. The target-page
 * panel's ValueChanged handler shows one, two or three tabs to match the chosen kind.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
	public partial class CHeaderSettingPanalControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Read only inside Init; changing it after Init does not alter the default strings already
		/// given to the item controls.
		/// </summary>
		private CImportHelper.EPrintHeaderType m_PrintHeaderType;

		/// <summary>
		/// Plain stored value with no side effects; Browsable(false) keeps it out of the designer's
		/// property grid, like the other runtime-only properties here.
		/// </summary>
		[Browsable(false)]
		public CImportHelper.EPrintHeaderType PrintHeaderType
		{
			get
			{
				return m_PrintHeaderType;
			}
			set
			{
				m_PrintHeaderType = value;
			}
		}

		/// <summary>
		/// Casts the target-page panel's int Value straight to EPrintHeaderKind, so it relies on
		/// Init giving opTargetPage1..3 the enum's own integer values.
		/// </summary>
		[Browsable(false)]
		public CImportHelper.EPrintHeaderKind PrintHeaderKind
		{
			get
			{
				return (CImportHelper.EPrintHeaderKind)this.opnlTargetPage.Value;
			}
			set
			{
				this.opnlTargetPage.Value = (int)value;
			}
		}

		/// <summary>
		/// One list instance is kept and returned by every read of PrintHeaderInfo, so a list
		/// obtained earlier is emptied and refilled by the next read.
		/// </summary>
		private List<CPrintHeaderPageInfo> m_listPrintHeaderPageInfo = new List<CPrintHeaderPageInfo>();
		[Browsable(false)]
		public List<CPrintHeaderPageInfo> PrintHeaderInfo
		{
			get
			{
				// Clearing first keeps the list at exactly three entries no matter how many times
				// the getter runs.
				this.m_listPrintHeaderPageInfo.Clear();

				// Entry 0 is built from the start-page tab's left, centre and right controls; each
				// side copies HeaderList, FontName, FontSize and TextAlign.
				CPrintHeaderPageInfo cStartHeaderInfo = new CPrintHeaderPageInfo();
				cStartHeaderInfo.Left.HeaderList = this.hicHeaderStartPageLeft.HeaderList;
				cStartHeaderInfo.Left.FontName = this.hicHeaderStartPageLeft.FontName;
				cStartHeaderInfo.Left.FontSize = this.hicHeaderStartPageLeft.FontSize;
				cStartHeaderInfo.Left.TextAlign = this.hicHeaderStartPageLeft.TextAlign;

				cStartHeaderInfo.Center.HeaderList = this.hicHeaderStartPageCenter.HeaderList;
				cStartHeaderInfo.Center.FontName = this.hicHeaderStartPageCenter.FontName;
				cStartHeaderInfo.Center.FontSize = this.hicHeaderStartPageCenter.FontSize;
				cStartHeaderInfo.Center.TextAlign = this.hicHeaderStartPageCenter.TextAlign;

				cStartHeaderInfo.Right.HeaderList = this.hicHeaderStartPageRight.HeaderList;
				cStartHeaderInfo.Right.FontName = this.hicHeaderStartPageRight.FontName;
				cStartHeaderInfo.Right.FontSize = this.hicHeaderStartPageRight.FontSize;
				cStartHeaderInfo.Right.TextAlign = this.hicHeaderStartPageRight.TextAlign;

				this.m_listPrintHeaderPageInfo.Add(cStartHeaderInfo);


				// Entry 1 comes from the middle-page tab, built in the same way as entry 0.
				CPrintHeaderPageInfo cMiddleHeaderInfo = new CPrintHeaderPageInfo();
				cMiddleHeaderInfo.Left.HeaderList = this.hicHeaderMiddlePageLeft.HeaderList;
				cMiddleHeaderInfo.Left.FontName = this.hicHeaderMiddlePageLeft.FontName;
				cMiddleHeaderInfo.Left.FontSize = this.hicHeaderMiddlePageLeft.FontSize;
				cMiddleHeaderInfo.Left.TextAlign = this.hicHeaderMiddlePageLeft.TextAlign;

				cMiddleHeaderInfo.Center.HeaderList = this.hicHeaderMiddlePageCenter.HeaderList;
				cMiddleHeaderInfo.Center.FontName = this.hicHeaderMiddlePageCenter.FontName;
				cMiddleHeaderInfo.Center.FontSize = this.hicHeaderMiddlePageCenter.FontSize;
				cMiddleHeaderInfo.Center.TextAlign = this.hicHeaderMiddlePageCenter.TextAlign;

				cMiddleHeaderInfo.Right.HeaderList = this.hicHeaderMiddlePageRight.HeaderList;
				cMiddleHeaderInfo.Right.FontName = this.hicHeaderMiddlePageRight.FontName;
				cMiddleHeaderInfo.Right.FontSize = this.hicHeaderMiddlePageRight.FontSize;
				cMiddleHeaderInfo.Right.TextAlign = this.hicHeaderMiddlePageRight.TextAlign;

				this.m_listPrintHeaderPageInfo.Add(cMiddleHeaderInfo);


				// Entry 2 comes from the last-page tab; all three entries are filled even when the
				// current kind hides some tabs.
				CPrintHeaderPageInfo cLastHeaderInfo = new CPrintHeaderPageInfo();
				cLastHeaderInfo.Left.HeaderList = this.hicHeaderEndPageLeft.HeaderList;
				cLastHeaderInfo.Left.FontName = this.hicHeaderEndPageLeft.FontName;
				cLastHeaderInfo.Left.FontSize = this.hicHeaderEndPageLeft.FontSize;
				cLastHeaderInfo.Left.TextAlign = this.hicHeaderEndPageLeft.TextAlign;

				cLastHeaderInfo.Center.HeaderList = this.hicHeaderEndPageCenter.HeaderList;
				cLastHeaderInfo.Center.FontName = this.hicHeaderEndPageCenter.FontName;
				cLastHeaderInfo.Center.FontSize = this.hicHeaderEndPageCenter.FontSize;
				cLastHeaderInfo.Center.TextAlign = this.hicHeaderEndPageCenter.TextAlign;

				cLastHeaderInfo.Right.HeaderList = this.hicHeaderEndPageRight.HeaderList;
				cLastHeaderInfo.Right.FontName = this.hicHeaderEndPageRight.FontName;
				cLastHeaderInfo.Right.FontSize = this.hicHeaderEndPageRight.FontSize;
				cLastHeaderInfo.Right.TextAlign = this.hicHeaderEndPageRight.TextAlign;

				this.m_listPrintHeaderPageInfo.Add(cLastHeaderInfo);


				return this.m_listPrintHeaderPageInfo;
			}
			// Expects at least three entries in start, middle, end order, the same order the
			// getter returns, so a getter result can be fed straight back in. Fewer than three
			// entries makes the List indexer throw partway, after the earlier tabs have already
			// been written.
			set
			{
				this.hicHeaderStartPageLeft.HeaderList = value[0].Left.HeaderList;
				this.hicHeaderStartPageLeft.FontName = value[0].Left.FontName;
				this.hicHeaderStartPageLeft.FontSize = value[0].Left.FontSize;
				this.hicHeaderStartPageLeft.TextAlign = value[0].Left.TextAlign;

				this.hicHeaderStartPageCenter.HeaderList = value[0].Center.HeaderList;
				this.hicHeaderStartPageCenter.FontName = value[0].Center.FontName;
				this.hicHeaderStartPageCenter.FontSize = value[0].Center.FontSize;
				this.hicHeaderStartPageCenter.TextAlign = value[0].Center.TextAlign;

				this.hicHeaderStartPageRight.HeaderList = value[0].Right.HeaderList;
				this.hicHeaderStartPageRight.FontName = value[0].Right.FontName;
				this.hicHeaderStartPageRight.FontSize = value[0].Right.FontSize;
				this.hicHeaderStartPageRight.TextAlign = value[0].Right.TextAlign;

				// Index 1 fills the middle-page controls.
				this.hicHeaderMiddlePageLeft.HeaderList = value[1].Left.HeaderList;
				this.hicHeaderMiddlePageLeft.FontName = value[1].Left.FontName;
				this.hicHeaderMiddlePageLeft.FontSize = value[1].Left.FontSize;
				this.hicHeaderMiddlePageLeft.TextAlign = value[1].Left.TextAlign;

				this.hicHeaderMiddlePageCenter.HeaderList = value[1].Center.HeaderList;
				this.hicHeaderMiddlePageCenter.FontName = value[1].Center.FontName;
				this.hicHeaderMiddlePageCenter.FontSize = value[1].Center.FontSize;
				this.hicHeaderMiddlePageCenter.TextAlign = value[1].Center.TextAlign;

				this.hicHeaderMiddlePageRight.HeaderList = value[1].Right.HeaderList;
				this.hicHeaderMiddlePageRight.FontName = value[1].Right.FontName;
				this.hicHeaderMiddlePageRight.FontSize = value[1].Right.FontSize;
				this.hicHeaderMiddlePageRight.TextAlign = value[1].Right.TextAlign;

				// Index 2 fills the last-page controls.
				this.hicHeaderEndPageLeft.HeaderList = value[2].Left.HeaderList;
				this.hicHeaderEndPageLeft.FontName = value[2].Left.FontName;
				this.hicHeaderEndPageLeft.FontSize = value[2].Left.FontSize;
				this.hicHeaderEndPageLeft.TextAlign = value[2].Left.TextAlign;

				this.hicHeaderEndPageCenter.HeaderList = value[2].Center.HeaderList;
				this.hicHeaderEndPageCenter.FontName = value[2].Center.FontName;
				this.hicHeaderEndPageCenter.FontSize = value[2].Center.FontSize;
				this.hicHeaderEndPageCenter.TextAlign = value[2].Center.TextAlign;

				this.hicHeaderEndPageRight.HeaderList = value[2].Right.HeaderList;
				this.hicHeaderEndPageRight.FontName = value[2].Right.FontName;
				this.hicHeaderEndPageRight.FontSize = value[2].Right.FontSize;
				this.hicHeaderEndPageRight.TextAlign = value[2].Right.TextAlign;
			}
		}

		/// <summary>
		/// Same int-to-enum cast as PrintHeaderKind; the designer starts the panel at 0, and Init
		/// then sets it to PRINT_DATE_TYPE_YYYYMMDD_ENG.
		/// </summary>
		[Browsable(false)]
		public CImportHelper.EPrintDateType PrintDateType
		{
			get
			{
				return (CImportHelper.EPrintDateType)this.opnlDateType.Value;
			}
			set
			{
				this.opnlDateType.Value = (int)value;
			}
		}

		/// <summary>
		/// Maps the time panel's Value to EPrintTimeType; Init starts it at
		/// PRINT_TIME_TYPE_HOUR_24.
		/// </summary>
		[Browsable(false)]
		public CImportHelper.EPrintTimeType PrintTimeType
		{
			get
			{
				return (CImportHelper.EPrintTimeType)this.opnlTimeType.Value;
			}
			set
			{
				this.opnlTimeType.Value = (int)value;
			}
		}

		/// <summary>
		/// Builds only the designer layout; option values and tab titles still hold designer values
		/// until Init runs.
		/// </summary>
		public CHeaderSettingPanalControl()
		{
			this.InitializeComponent();

		}

		/// <summary>
		/// Empty handler, wired to Load in InitializeComponent.
		/// </summary>
		private void CHeaderSettingPanalControl_Load(object sender, EventArgs e)
		{

		}


		/// <summary>
		/// Fills every label, option value, tab title and item-control default, then selects each
		/// panel's starting option. The tab control's items are initialised first, before the tab
		/// visibility is changed below.
		/// </summary>
		public void Init()
		{
			this.tcHeader.InitItems();

			this.lblTargetPage.Text = "出力ページの指定：";
			// Option captions come from CCommon.GetEnumMessage, replacing the fixed captions the
			// designer set.
			this.opTargetPage1.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL, typeof(CImportHelper.EPrintHeaderKind));
			this.opTargetPage2.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND, typeof(CImportHelper.EPrintHeaderKind));
			this.opTargetPage3.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE, typeof(CImportHelper.EPrintHeaderKind));
			// These Values become what opnlTargetPage.Value reports, so the PrintHeaderKind cast
			// and the switch in opnlTargetPage_ValueChanged both depend on them.
			this.opTargetPage1.Value = (int)CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;
			this.opTargetPage2.Value = (int)CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND;
			this.opTargetPage3.Value = (int)CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE;

			// The first assignment moves the panel to EVERY_PAGE, so the second one is always a
			// change from EVERY_PAGE to SAME_ALL, whatever the panel held before. The net result
			// is SAME_ALL.
			this.opnlTargetPage.Value = (int)CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE;
			this.opnlTargetPage.Value = (int)CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL;

			// Tag stores the tab kind as an int alongside the localised caption.
			this.tpHeaderStart.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_START, typeof(CImportHelper.EPrintHeaderTabKind));
			this.tpHeaderStart.Tag = (int)CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_START;
			// Each item control gets its title and default string before its own Init call, in the
			// same order for all nine controls.
			this.hicHeaderStartPageLeft.HeaderTitle = "左側";
			this.hicHeaderStartPageLeft.DefaultHeaderString = "";
			this.hicHeaderStartPageLeft.Init();

			this.hicHeaderStartPageCenter.HeaderTitle = "中央部";
			this.hicHeaderStartPageCenter.DefaultHeaderString = "";
			// A footer puts the page number over the total pages in the centre. A header puts the
			// print date and time on the right. Any other type leaves all three sides with an
			// empty default.
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER == this.m_PrintHeaderType)) {
				this.hicHeaderStartPageCenter.DefaultHeaderString = "<ページ番号> / <総ページ数>";
			}
			// For a header type the centre keeps the empty default set just above.
			this.hicHeaderStartPageCenter.Init();

			this.hicHeaderStartPageRight.HeaderTitle = "右側";
			this.hicHeaderStartPageRight.DefaultHeaderString = "";
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER == this.m_PrintHeaderType)) {
				this.hicHeaderStartPageRight.DefaultHeaderString = "<印刷日付 印刷時刻>";
			}
			this.hicHeaderStartPageRight.Init();


			// The middle tab repeats the start tab's setup, including the same footer and header
			// defaults.
			this.tpHeaderMiddle.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_MIDDLE, typeof(CImportHelper.EPrintHeaderTabKind));
			this.tpHeaderMiddle.Tag = (int)CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_MIDDLE;
			this.hicHeaderMiddlePageLeft.HeaderTitle = "左側";
			this.hicHeaderMiddlePageLeft.DefaultHeaderString = "";
			this.hicHeaderMiddlePageLeft.Init();

			this.hicHeaderMiddlePageCenter.HeaderTitle = "中央部";
			this.hicHeaderMiddlePageCenter.DefaultHeaderString = "";
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER == this.m_PrintHeaderType)) {
				this.hicHeaderMiddlePageCenter.DefaultHeaderString = "<ページ番号> / <総ページ数>";
			}
			this.hicHeaderMiddlePageCenter.Init();

			this.hicHeaderMiddlePageRight.HeaderTitle = "右側";
			this.hicHeaderMiddlePageRight.DefaultHeaderString = "";
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER == this.m_PrintHeaderType)) {
				this.hicHeaderMiddlePageRight.DefaultHeaderString = "<印刷日付 印刷時刻>";
			}
			this.hicHeaderMiddlePageRight.Init();

			// The last tab also repeats the start tab's setup.
			this.tpHeaderEnd.Text = CCommon.GetEnumMessage(CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_END, typeof(CImportHelper.EPrintHeaderTabKind));
			this.tpHeaderEnd.Tag = (int)CImportHelper.EPrintHeaderTabKind.PRINT_HEADER_TAB_KIND_END;
			this.hicHeaderEndPageLeft.HeaderTitle = "左側";
			this.hicHeaderEndPageLeft.DefaultHeaderString = "";
			this.hicHeaderEndPageLeft.Init();

			this.hicHeaderEndPageCenter.HeaderTitle = "中央部";
			this.hicHeaderEndPageCenter.DefaultHeaderString = "";
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_FOOTER == this.m_PrintHeaderType)) {
				this.hicHeaderEndPageCenter.DefaultHeaderString = "<ページ番号> / <総ページ数>";
			}
			this.hicHeaderEndPageCenter.Init();

			this.hicHeaderEndPageRight.HeaderTitle = "右側";
			this.hicHeaderEndPageRight.DefaultHeaderString = "";
			if ((CImportHelper.EPrintHeaderType.PRINT_HEADER_TYPE_HEADER == this.m_PrintHeaderType)) {
				this.hicHeaderEndPageRight.DefaultHeaderString = "<印刷日付 印刷時刻>";
			}
			this.hicHeaderEndPageRight.Init();


			// Captions and values follow the enum, replacing the designer's 1..3, and YYYYMMDD_ENG
			// is selected.
			this.lblDateType.Text = "日付タイプ：";
			this.opDateType1.Text = CCommon.GetEnumMessage(CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_ENG, typeof(CImportHelper.EPrintDateType));
			this.opDateType2.Text = CCommon.GetEnumMessage(CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_JPN, typeof(CImportHelper.EPrintDateType));
			this.opDateType3.Text = CCommon.GetEnumMessage(CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYMMDD_JPN, typeof(CImportHelper.EPrintDateType));
			this.opDateType1.Value = (int)CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_ENG;
			this.opDateType2.Value = (int)CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_JPN;
			this.opDateType3.Value = (int)CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYMMDD_JPN;
			this.opnlDateType.Value = (int)CImportHelper.EPrintDateType.PRINT_DATE_TYPE_YYYYMMDD_ENG;


			// The time options are set up the same way, with 24-hour selected.
			this.lblTimeType.Text = "時刻タイプ：";
			this.opTimeType1.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_24, typeof(CImportHelper.EPrintTimeType));
			this.opTimeType2.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_ENG, typeof(CImportHelper.EPrintTimeType));
			this.opTimeType3.Text = CCommon.GetEnumMessage(CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_JPN, typeof(CImportHelper.EPrintTimeType));
			this.opTimeType1.Value = (int)CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_24;
			this.opTimeType2.Value = (int)CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_ENG;
			this.opTimeType3.Value = (int)CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_12_JPN;
			this.opnlTimeType.Value = (int)CImportHelper.EPrintTimeType.PRINT_TIME_TYPE_HOUR_24;

		}

		public void SetDefaultHeaderString()
		{


		}



		/// <summary>
		/// Shows tabs by kind: SAME_ALL shows only the start tab, SAME_SECOND shows start and
		/// middle, and EVERY_PAGE shows all three. Any other value leaves visibility unchanged but
		/// still resets the selection.
		/// </summary>
		private void opnlTargetPage_ValueChanged(object sender, EventArgs e)
		{
			switch ((CImportHelper.EPrintHeaderKind)this.opnlTargetPage.Value) {
				case (CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_ALL):
					this.tcHeader.TabPageVisible(tpHeaderStart.Name, true);
					this.tcHeader.TabPageVisible(tpHeaderMiddle.Name, false);
					this.tcHeader.TabPageVisible(tpHeaderEnd.Name, false);
					break;
				case (CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_SAME_SECOND):
					this.tcHeader.TabPageVisible(tpHeaderStart.Name, true);
					this.tcHeader.TabPageVisible(tpHeaderMiddle.Name, true);
					this.tcHeader.TabPageVisible(tpHeaderEnd.Name, false);
					break;
				case (CImportHelper.EPrintHeaderKind.PRINT_HEADER_KIND_EVERY_PAGE):
					this.tcHeader.TabPageVisible(tpHeaderStart.Name, true);
					this.tcHeader.TabPageVisible(tpHeaderMiddle.Name, true);
					this.tcHeader.TabPageVisible(tpHeaderEnd.Name, true);
					break;
				default:
					break;
			}
			// Every case keeps the start tab visible, so index 0 always selects a shown tab, even
			// when the tab that was selected has just been hidden.
			this.tcHeader.SelectedIndex = 0;
		}


	}
}
