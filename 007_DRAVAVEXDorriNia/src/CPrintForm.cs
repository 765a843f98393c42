using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Drawing.Text;
using System.Reflection;
using System.IO;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 印刷のプレビュー形式で表示する集計表
    /// </summary>
	public partial class CPrintForm : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Zero-based index of the first page; the page box and the print dialog show it plus one.
		/// </summary>
		private int MIN_PAGE = 0;			// 最小ページ番号
        /// <summary>
        /// Zero-based index of the last page, so the page count is MAX_PAGE + 1; InvalidatePreview
        /// replaces this starting value with the active manager's TotalPageCount − 1, so a 6-page
        /// table gives 5.
        /// </summary>
        private int MAX_PAGE = 9;           // 最大ページ番号
        /// <summary>
        /// Multiplies every zoom written to ppPreview, both the initial 1.0 in InitControl and the
        /// percent passed to NotifyChangeZoomValue.
        /// </summary>
        private double ZOOM_WEIGHT = 1.0d;  // プリントプレビュー拡大率補正倍率
        /// <summary>
        /// オプションのダイアログ
        /// </summary>
        private const String OPTION_DLG_NAME = "印刷設定";
        /// <summary>
        /// ページ数の文字列フォーマット
        /// </summary>
        private const String STR_PAGE_FORMAT = "/ {0} ({1}×{2})";
        /// <summary>
        /// 余白表示
        /// </summary>
        private const String STR_BLANK_ON = "余白の表示";
        /// <summary>
        /// 余白非表示
        /// </summary>
        private const String STR_BLANK_OFF = "余白の非表示";
        /// <summary>
        /// 印刷対象の抽出
        /// </summary>
        private List<int> m_PrintPageList = new List<int>();

		/// <summary>
		/// Kept only to be passed on: both go to the PDF export dialog, and the screen interface
		/// also receives the client log written after a print attempt.
		/// </summary>
		CRegistryParameterInf	m_cRegParamInf;
		IActionFrm				m_iActionFrm;
		/// <summary>
		/// 印刷設定情報
		/// </summary>
		CPrintSettingInfo		m_PrintSettingInfo;
		/// <summary>
		/// 現在のページ
		/// </summary>
		int						m_nNowPage;			// 現在のページ
        /// <summary>
        /// Position in m_PrintPageList of the next page OnPrintPage draws; it goes back to 0 after
        /// the last listed page and in ExecutePrint's finally block.
        /// </summary>
        int                     m_nPageCount;
        /// <summary>
        /// 現在印刷されているページ
        /// </summary>
        int                     m_nNowPrintingPage;
        /// <summary>
        /// Pages shown side by side in the preview, 1 or 2, taken from cboxPreviewColumns; the
        /// page-move limits, the start-page clamp and whether line dragging is allowed all depend
        /// on it.
        /// </summary>
        int                     m_nShowPageCount;   // ページ表示数
        /// <summary>
        /// Holds the two icons that the CImageComboBoxItem entries of cboxPreviewColumns refer to
        /// by index 0 and 1.
        /// </summary>
        ImageList               m_imglstPreviewColumns;
		/// <summary>
		/// クロス表用印刷IF
		/// </summary>
		CDrawCrossMngr			m_cDrawCrossMngr;
		/// <summary>
		/// リスト用印刷IF
		/// </summary>
		CDrawListMngr			m_cDrawListMngr;
		/// <summary>
		/// プレビューの制約
		/// </summary>
		bool					m_fPreviewLimit;
		/// <summary>
		/// ボタンのツールチップ
		/// </summary>
		private	ToolTip			m_ttPrint	= null;
		/// <summary>
		/// ボタンのツールチップ表示の有無
		/// </summary>
		private bool			m_fShowToolTip	= true;
        /// <summary>
        /// フォームを表示するかどうか（テンプレートの登録時はfalseとなる）
        /// </summary>
        private bool            m_fShowForm = false;
        /// <summary>
        /// ファイル情報(ファイル名、ファイルパス、ファイルの作成日時、ファイルの更新日時)
        /// </summary>
        private String          m_strFileName;
        private String          m_strFilePath;
        /// <summary>
        /// Filled in SetFileInfo; when the text does not match the format they hold
        /// DateTime.MinValue, whose fields SetTemplateInfo still sends one by one.
        /// </summary>
        private DateTime        m_dtFileCreate;
        private DateTime        m_dtFileUpdate;

        /// <summary>
        /// ファイル情報情報の設定
        /// </summary>
        public void SetFileInfo(COpenFileInfo cOpenFileInfo,String strFileCreateTime,String strFileUpDateTime)
        {
            // TryParseExact accepts only the exact year/month/day hour:minute:second layout with
            // two-digit fields where the format has two letters; the '/' and ':' stand for the
            // current culture's separators, and any mismatch yields DateTime.MinValue instead of
            // an exception.
            DateTime.TryParseExact(strFileCreateTime, "yyyy/MM/dd HH:mm:ss", 
                CultureInfo.CurrentCulture,DateTimeStyles.None,out m_dtFileCreate);
            DateTime.TryParseExact(strFileUpDateTime, "yyyy/MM/dd HH:mm:ss",
                CultureInfo.CurrentCulture, DateTimeStyles.None,out m_dtFileUpdate);

            // 仮想対応 start -------
            if (0 != cOpenFileInfo.GroupID)
            {
                // 仮想ビューワの場合は、縮退ファイルのパスに置き換え
                this.m_strFilePath = cOpenFileInfo.VirtualFilePath;
                // A non-zero GroupID selects the virtual file's path; the full path goes to
                // m_strFilePath and only its file-name part to m_strFileName, and SetTemplateInfo
                // later sends both as template fields.
                this.m_strFileName = System.IO.Path.GetFileName(cOpenFileInfo.VirtualFilePath);
            }
            else
            {
                // With GroupID 0 the accessed file's own path is used in the same two ways.
                this.m_strFilePath = cOpenFileInfo.AccessFilePath;
                this.m_strFileName = System.IO.Path.GetFileName(cOpenFileInfo.AccessFilePath);
            }
            // 仮想対応 end -------

        }

        /// <summary>
        /// フォームの表示のON/OFF
        /// </summary>
        public bool ShowForm
        {
            set
            {
                // Write-only switch: SaveTemplate does nothing while it is false, and LoadTemplate
                // turns it on.
                m_fShowForm = value;
            }
        }

        /// <summary>
        /// Raised only by the close button, after the template is saved, with the value false.
        /// </summary>
        public delegate void CloseEventHandler(bool fValue);
        public event CloseEventHandler OnClose = null;
        /// <summary>
        /// Raised by SetPreviewColumns with ONE or TWO whenever the page-layout combo is applied,
        /// whether by the user or by SetPageSetting.
        /// </summary>
        public delegate void ChangePageEventHandler(SCPrintCommon.EPreviewPageMode eValue);
        public event ChangePageEventHandler OnPageChange = null;

        /// <summary>
        /// ヘルプボタンのデリゲート
        /// </summary>
        public delegate void HelpEventHandler(object sender, EventArgs e);
        /// <summary>
        /// ヘルプボタンのイベント
        /// </summary>
        public event HelpEventHandler OnHelp = null;

        /// <summary>
        /// 帳票登録のデリゲート
        /// </summary>
        public delegate void RegTeikeiEventHandler(object sender, EventArgs e);
        /// <summary>
        /// 帳票登録のイベント
        /// </summary>
        public event RegTeikeiEventHandler OnRegTeikei = null;

        /// <summary>
        /// 帳票更新登録のデリゲート
        /// </summary>
        public delegate void UpdateTeikeiEventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// 帳票更新登録のイベント
        /// </summary>
        public event UpdateTeikeiEventHandler OnUpdateTeikei = null;

        /// <summary>
        /// 印刷の向き（N:上から / S:左から）
        /// </summary>
        private enum EDirect
        {
            /// <summary>
            /// Vertical means the dragged line runs top to bottom and moves along X; Horizontal
            /// means it runs across the page and moves along Y.
            /// </summary>
            Virtical = 0,       // 垂直
            Horizontal,         // 水平
        }
        /// <summary>
        /// Direction of the line being dragged, set in ppPreview_MouseDown and read when the drag
        /// is measured in MouseMove and MouseUp and drawn in DrawAssistLine.
        /// </summary>
        private EDirect m_eDirect = EDirect.Horizontal;
        /// <summary>
        /// マウスダウンしているかどうか
        /// </summary>
        private bool m_fMouseDown = false;
        /// <summary>
        /// 補助線の種類
        /// </summary>
        private SCdnaHOSCommon.EAssistType m_eAssistType;
        /// <summary>
        /// 補助線の位置
        /// </summary>
        private int m_nAssistPosition;
        /// <summary>
        /// 補助線の順番
        /// </summary>
        private int m_nAssistLineOrder;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="cRegParamInf">レジストリパラメータ情報クラス</param>
		/// <param name="iActionFrm">画面Ｉ／Ｆクラス</param>
		public CPrintForm(CRegistryParameterInf cRegParamInf, IActionFrm iActionFrm)
		{
			// VisualStudioCAD用
			InitializeComponent();

			// メンバー設定
			m_cRegParamInf		= cRegParamInf;
			m_iActionFrm		= iActionFrm;
			// Must exist before InitControl runs, since InitControl stores hard margins, paper
			// size and feed-page items in it.
			m_PrintSettingInfo	= new CPrintSettingInfo();
			// Both managers are given this same settings instance, so the form and the managers
			// work from one object.
			m_cDrawCrossMngr	= new CDrawCrossMngr(m_PrintSettingInfo);
			m_cDrawListMngr		= new CDrawListMngr(m_PrintSettingInfo);

			// コントロールの初期化
			InitForm();
			// Runs after the members are assigned because it fills the combos, wires the
			// page-button and print handlers, and reads printer data into m_PrintSettingInfo.
			InitControl();
		}
        /// <summary>
        /// フォーム表示前イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPrintForm_Load(object sender, EventArgs e)
        {
            // Attaching the document to the preview control here is what lets later ExecutePreview
            // calls render it.
            this.ppPreview.Document = this.pdDocument;
            using (Graphics g = this.CreateGraphics())
            {
                // The screen's horizontal DPI is kept for GetCoordinatePosition, which uses it to
                // turn preview pixels into page units.
                m_PrintSettingInfo.DpiValue = g.DpiX;
            }
        }
        /// <summary>
        /// 画面の変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPrintForm_Layout(object sender, LayoutEventArgs e)
        {

        }
        /// <summary>
        /// フォームの表示の変化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CPrintForm_VisibleChanged(object sender, EventArgs e)
        {
            // Each time the control becomes visible the feed-page candidates are reloaded, the
            // combo refilled and enabled or disabled, and the active manager reinitialised at the
            // current print scale; hiding the control does nothing.
            if (this.Visible)
            {
                // 印刷設定で改ページ可能な項目を取得
                GetListGetHierarchyInfo();
                // 改頁のコンボボックス設定
                SCPrintCommon.SetFeedPageColumnItems(this.m_PrintSettingInfo, this.cboxFeedPageColumn);
                EnabledFeedPageColumn(this.m_PrintSettingInfo);
                // プレビュー初期表示
                this.DrawInitialize();
            }
        }

		#region コントロールイベント

		/// <summary>
		/// ボタンのマウスレーブイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void ToolTipButton_MouseLeave(object sender, EventArgs e)
		{
			// ツールチップの廃棄
			if ( m_ttPrint != null)
			{
				// The tooltip exists only while the cursor is over a button; leaving disposes it
				// and clears the field, so the next MouseEnter builds a fresh one.
				m_ttPrint.RemoveAll();
				m_ttPrint.Dispose();
				m_ttPrint = null;
			}
		}
		/// <summary>
		/// ボタンのマウスエンターイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void ToolTipButton_MouseEnter(object sender,EventArgs e)
		{
			// NotifySetShowToolTip can switch tooltips off; then entering a button does nothing.
			if (true == m_fShowToolTip)
			{
				if (sender is Button)
				{
					// ツールチップの設定
					if ( m_ttPrint == null)
					{
						m_ttPrint = new ToolTip();
					}

					// Five seconds for the page buttons; the close button raises it to twenty
					// seconds because of its longer three-line text.
					m_ttPrint.AutoPopDelay = 5000;
					String	strToolTip = string.Empty;

					if (object.Equals(sender, btnStartPage))
					{
						// 最初のページのツールチップ
						strToolTip = "最初のページに移動";
					}
					else if (object.Equals(sender,btnPrevPage))
					{
						// 前ページのツールチップ
						strToolTip = "前のページに移動";
					}
					else if (object.Equals(sender, btnNextPage))
					{
						// 次ページのツールチップ
						strToolTip = "次のページに移動";
					}
					else if (object.Equals(sender, btnLastPage))
					{
						// 最終ページのツールチップ
						strToolTip = "最後のページに移動";
					}
                    else if (object.Equals(sender, btnClose))
                    {
                        strToolTip = "閉じる\r\n印刷のプレビュー画面を閉じて元の集計表や\r\nグラフ画面を表示します。";
                        m_ttPrint.AutoPopDelay = 20000;
                    }
					else
					{
						// Any other button gets no tooltip text, though the ToolTip object created
						// above stays until MouseLeave.
						return;
					}

					m_ttPrint.SetToolTip(((Button)sender), strToolTip);
				}
			}
		}

		#region PrintDocument Event
		/// <summary>
		/// 印刷ドキュメント開始イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void pdDocument_BeginPrint(object sender, PrintEventArgs e)
		{
			// Each render or print run starts numbering from the current page:
			// pdDocument_PrintPage reads this counter for the header and footer page number and
			// advances it per page.
			m_nNowPrintingPage = m_nNowPage;
		}
		/// <summary>
		/// 印刷ドキュメント終了イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void pdDocument_EndPrint(object sender, PrintEventArgs e)
		{
			// After the run the counter equals the current page again, the same pairing the
			// page-move methods keep when they step both fields together.
			m_nNowPrintingPage = m_nNowPage;
		}
        /// <summary>
        /// 印刷ドキュメント印刷ページイベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void pdDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Both PrintPage handlers run for each page in subscription order: this one, wired in
            // InitializeComponent, first sets page number and total, for example counter 3 with
            // MAX_PAGE 9 gives page 4 of 10, and OnPrintPage then draws the page.
            CPrintSettingInfo.SetPageInfo(m_nNowPrintingPage + 1, MAX_PAGE + 1);
            // Loads header and footer slots 0, 1 and 2 so their page-number fields pick up the
            // values just set.
            for (int nCount = 0; nCount < 3; nCount++)
            {
                CPrintSettingInfo.LoadHeaderInfo(nCount, this.m_PrintSettingInfo);
                CPrintSettingInfo.LoadFooterInfo(nCount, this.m_PrintSettingInfo);
            }

            // Advances so the second page of a spread, or the next printed page, is numbered one
            // higher.
            m_nNowPrintingPage++;
        }

        private void pdDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
        }

        /// <summary>
        /// 印刷ページの描画
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // The list holds the zero-based page numbers to output and m_nPageCount indexes
                // it, so pages come out in list order and an exhausted or empty list ends the job
                // with no drawing.
                if (m_PrintPageList.Count > m_nPageCount)
                {
                    // Mono (libgdiplus) places text on a printer's page in points whatever the page unit,
                    // while lines follow the unit, so the text falls outside its cells and is clipped.
                    // There the page is drawn as the preview draws it, on a bitmap at the printer's
                    // resolution, and the bitmap is printed.
                    Graphics g = e.Graphics;
                    Bitmap bmpPage = null;
                    // Only for real printing under Mono; the preview, and printing on any other
                    // runtime, draw straight onto the event's Graphics.
                    if (null != Type.GetType("Mono.Runtime") && SCPrintCommon.EProcessKind.PRINT == m_PrintSettingInfo.ProcessKind)
                    {
                        // PageBounds is in hundredths of an inch, so a 600 dpi printer gives a
                        // scale of 6 and an A4 portrait page of 827 by 1169 becomes a 4962 by 7014
                        // bitmap.
                        float flScale = e.Graphics.DpiX / 100f;
                        bmpPage = new Bitmap((int)(e.PageBounds.Width * flScale), (int)(e.PageBounds.Height * flScale));
                        g = Graphics.FromImage(bmpPage);
                        // The white fill gives the bitmap an opaque page, and the scale transform
                        // lets the managers keep drawing in hundredths of an inch.
                        g.Clear(Color.White);
                        g.ScaleTransform(flScale, flScale);
                    }
                    // ExpressKind picks the cross or list manager; any other kind draws nothing
                    // but still advances to the next listed page.
                    if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                    {
                        m_cDrawCrossMngr.DrawPreview(g, m_PrintPageList[m_nPageCount]);
                    }
                    else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
                    {
                        m_cDrawListMngr.DrawPreview(g, m_PrintPageList[m_nPageCount]);
                    }
                    if (null != bmpPage)
                    {
                        g.Dispose();
                        // The bitmap's Graphics is released before the bitmap is drawn, stretched
                        // over the full page bounds, onto the printer's Graphics.
                        e.Graphics.DrawImage(bmpPage, 0, 0, e.PageBounds.Width, e.PageBounds.Height);
                        bmpPage.Dispose();
                    }
                    // Trace for list [3, 4]: the first call draws page 3, the count becomes 1 and
                    // more pages follow; the second draws 4, the count reaches 2, so it returns to
                    // 0 and the job ends.
                    m_nPageCount++;

                    if (m_PrintPageList.Count <= m_nPageCount)
                    {
                        // 最終ページ
                        m_nPageCount = 0;
                        e.HasMorePages = false;
                    }
                    else
                    {
                        e.HasMorePages = true;
                    }
                }
                else
                {
                    m_nPageCount = 0;
                    e.HasMorePages = false;
                }
            }
            catch (Exception ex)
            {
                // A failure on a page is reported with the list size and the position reached;
                // HasMorePages keeps its default of false and m_nPageCount is left where it was,
                // which ExecutePrint's finally block resets.
                string message = string.Format("印刷中に例外が発生しました。\r\n印刷対象のページ数\r\n{0}\r\n\r\n印刷中のページ\r\n{1}\r\n\r\nエラーメッセージ:\r\n{2}\r\n{3}\r\n",
                    new object[] { m_PrintPageList.Count, m_nPageCount, ex.Message, ex.StackTrace });
                SCMessageBoxWrapper.ShowMsgBoxError(message, this.Text);
            }
        }

		#endregion

		#region ImageCombobxe Draw Event


		#endregion

        #endregion

        #region public メソッド

		/// <summary>
		/// 初期情報の設定
		/// </summary>
		/// <param name="eExpressKind">表示形式</param>
		public void SetInitInfo(CImportHelper.EExpressKind eExpressKind)
		{
			// ExpressKind decides between the cross and list managers in every drawing, validation
			// and mouse path of this control, so it is set before any preview is drawn.
			m_PrintSettingInfo.ExpressKind = eExpressKind;
			CImportHelper.hpmSetCurrentReportMngrHandler(eExpressKind);
		}

		/// <summary>
		/// テンプレートの読み込み
		/// </summary>
		public void LoadTemplate()
		{
			// テンプレート情報の設定
			SetTemplateInfo();
            // Enables SaveTemplate from here on; the helper data is loaded after the template info
            // is collected.
            m_fShowForm = true;
            // 印刷設定情報の取得と設定
            CPrintSettingInfo.LoadHelperInfo(m_PrintSettingInfo);
		}

		/// <summary>
		/// プリンタ設定情報の取得と設定
		/// </summary>
		public void SetPrinterInfo()
		{

			#region プリンタの設定
			// プリンタ名の取得と設定
			if (!String.IsNullOrEmpty(m_PrintSettingInfo.PrinterName))
			{
                // Hard margins are read from the document's current default page settings, before
                // the stored printer is selected below.
                m_PrintSettingInfo.HardMarginX = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginX;
                m_PrintSettingInfo.HardMarginY = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginY;
                // プリンタの選択
                PrinterSettings.StringCollection InstalledPrinters = PrinterSettings.InstalledPrinters;
				// An exact match against the installed list; the combo was filled from the same
				// list in the same order, so i is also its index. No match leaves the printer
				// selection unchanged.
				for (int i = 0; i < InstalledPrinters.Count; i++)
				{
					if (m_PrintSettingInfo.PrinterName == InstalledPrinters[i])
					{
						// プリンタが有効
						cboxPrinter.SelectedIndex = i;
						// 印刷設定をプリンタに設定
						pdDocument.PrinterSettings.PrinterName = m_PrintSettingInfo.PrinterName;
						break;
					}
				}
			}
			#endregion
			#region 用紙サイズの設定
			// 用紙設定の取出し
			PrinterSettings.PaperSizeCollection PaperSizes = pdDocument.PrinterSettings.PaperSizes;

			if (pdDocument != null && pdDocument.DefaultPageSettings != null)
			{
				// An empty stored paper name skips all paper handling, leaving the combo and the
				// document as they were.
				if (!String.IsNullOrEmpty(m_PrintSettingInfo.PaperSize.PaperName))
				{
					int nCount = 0;

					//用紙設定は、プリンタ毎に異なるので、プリンタの用紙情報件数とコンボボックスの件数と比較します。
					if (PaperSizes.Count == cboxPrintSize.Items.Count)
					{
						// Count + 1 marks "not found": it is larger than any valid index and
						// triggers the A4 fallback below.
						nCount = PaperSizes.Count + 1;

						// プリントサイズ毎の一致条件の確認
						for (int nCnt = 0; nCnt < PaperSizes.Count; nCnt++)
						{
							// Kind alone identifies a standard size; a Custom size must also match
							// width and height, so two custom sizes with different dimensions are
							// not confused.
							if (m_PrintSettingInfo.PaperSize.Kind == PaperSizes[nCnt].Kind)
							{
								if (PaperKind.Custom != m_PrintSettingInfo.PaperSize.Kind)
								{
									nCount = nCnt;
									break;
								}
								else
								{
									if ((m_PrintSettingInfo.PaperSize.Height != PaperSizes[nCnt].Height)
										|| (m_PrintSettingInfo.PaperSize.Width != PaperSizes[nCnt].Width))
									{
										continue;
									}
									else
									{
										nCount = nCnt;
										break;
									}
								}
							}
						}
					}
					else
					{
						// Different counts mean the combo was filled for another printer, so it is
						// rebuilt, and the match is made against the document's default paper
						// rather than the stored one.
						nCount = pdDocument.PrinterSettings.PaperSizes.Count + 1;
						// プリンタが切り替わって必要な初期化
						cboxPrintSize.Items.Clear();

						// No break here: the combo must receive every size, and when several sizes
						// match the last one wins.
						foreach (PaperSize size in pdDocument.PrinterSettings.PaperSizes)
						{
							if (size.Kind == pdDocument.DefaultPageSettings.PaperSize.Kind)
							{
								if (PaperKind.Custom != size.Kind)
								{
									nCount = cboxPrintSize.Items.Count;
								}
								else
								{
									if (size.Height == pdDocument.DefaultPageSettings.PaperSize.Height
										&& size.Width == pdDocument.DefaultPageSettings.PaperSize.Width)
									{
										nCount = cboxPrintSize.Items.Count;
									}
								}
							}
							cboxPrintSize.Items.Add(size.PaperName);
						}
					}

					// Example: 5 sizes and no match leave nCount at 6 > 5, so the first size that
					// is A4 by kind or by name is chosen, or index 0 if none is; the chosen entry
					// is then written to both the settings and the document.
					if (nCount > cboxPrintSize.Items.Count)
					{
						// 自動設定
						nCount = 0;
						for (int nCnt = 0; nCnt < cboxPrintSize.Items.Count; nCnt++)
						{
							if (PaperKind.A4 == pdDocument.PrinterSettings.PaperSizes[nCnt].Kind || "A4" == pdDocument.PrinterSettings.PaperSizes[nCnt].PaperName)
							{
								nCount = nCnt;
								break;
							}
						}
					}

					// プレビューでA4固定なので、初期値を変更
					cboxPrintSize.SelectedIndex = nCount;

					// プリンタ印刷設定をプレビューに設定
					m_PrintSettingInfo.PaperSize = pdDocument.DefaultPageSettings.PaperSize = PaperSizes[cboxPrintSize.SelectedIndex];
				}
			}
            #endregion 
		}

		/// <summary>
		/// テンプレートを保存する
		/// </summary>
		public void SaveTemplate()
		{
            // フォームがＮＧの場合リターン
            if (!m_fShowForm) return;
            // テンプレート保存もしくは登録
            CPrintSettingInfo.SaveTemplate(m_PrintSettingInfo);
		}

		#endregion


		#region 印刷設定パネルのイベント

		/// <summary>
		/// 印刷設定パネルのタイトル描画
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void panelPrintSettingTitle_Paint(object sender, PaintEventArgs e)
		{
			DrawPrintSettingTitle(e);
		}
        /// <summary>
        /// 印刷ボタン押下
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // 印刷ダイアログ
            ExecutePrint();
        }
		
        /// <summary>
        /// ページ設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnPageSetting_Click(object sender, EventArgs e)
        {
            //ページ設定
            ShowPageSettingDlg(SCPrintCommon.EPageKind.FORM);
        }

        /// <summary>
        /// ツール上のページ設定ボタン押下
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void tsmiFormSetting_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripMenuItem)
            {
                //ページ設定
                ShowPageSettingDlg((SCPrintCommon.EPageKind)((ToolStripMenuItem)sender).Tag);
            }
        }

        /// <summary>
        /// 余白の表示チェックボックスのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void chkboxBlank_CheckedChanged(object sender, EventArgs e)
        {
            // The check box is drawn as a toggle button, so its caption names the state it is in.
            if (chkboxBlank.Checked)
            {
                chkboxBlank.Text = STR_BLANK_ON;
            }
            else
            {               
                chkboxBlank.Text = STR_BLANK_OFF;
            }
            // Visible margin lines are also what enables dragging them in the preview mouse
            // handlers.
            m_PrintSettingInfo.MarginLineVisible = chkboxBlank.Checked;
            // Stored locally and in CImportHelper, then the preview is rebuilt so the lines appear
            // or disappear.
            CImportHelper.hpmSetMarginLineVisible(m_PrintSettingInfo.MarginLineVisible);
            // 印刷データの割合設定
            InvalidatePreview();
        }

        /// <summary>
        /// ヘッダーフッター設定押下
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void tsmiTotalTableSetting_Click(object sender, EventArgs e)
        {
            ShowTotalTableSettingDlg();
        }

		/// <summary>
		/// 閉じるボタン押下
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void btnClose_Click(object sender, EventArgs e)
		{
			// テンプレート保存
			SaveTemplate();
			// 表示非表示の切換
			if (OnClose != null)
            {
                // 閉じる状態（自動閉じ）
                OnClose(false);
            }
		}

        /// <summary>
        /// ヘルプボタンの押下イベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Help is only forwarded to subscribers; the button itself is hidden in InitControl.
            if (OnHelp != null)
                OnHelp(sender, e);
        }

		/// <summary>
		/// プリンタ選択の切換イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrinter_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// プリンタ選択のクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrinter_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// プリンタ設定の切換
			PrinterSettings.StringCollection InstalledPrinters = PrinterSettings.InstalledPrinters;

			// プリンタ設定を切換えたのでプリントドキュメントに反映
			this.pdDocument.PrinterSettings.PrinterName = InstalledPrinters[this.cboxPrinter.SelectedIndex];
            // Hard margins follow the newly selected printer; the combo index addresses
            // InstalledPrinters directly because InitControl filled the combo from it in order.
            m_PrintSettingInfo.HardMarginX = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginX;
            m_PrintSettingInfo.HardMarginY = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginY;

            // 印刷データの割合設定
            InvalidatePreview();
		}
		/// <summary>
		/// 用紙の向きイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxFormDirection_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// 用紙の向きのクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxFormDirection_SelectionChangeCommitted(object sender, EventArgs e)
		{
            // Index 0 is portrait and 1 landscape, matching the item order set in InitControl;
            // choosing the orientation already stored returns at once.
            if (this.cboxFormDirection.SelectedIndex == 0)
            {
                if (false == m_PrintSettingInfo.Landscape)
                    return;
                m_PrintSettingInfo.Landscape = false;
            }
            else
            {
                if (true == m_PrintSettingInfo.Landscape)
                    return;
                m_PrintSettingInfo.Landscape = true;
            }

            // The orientation is applied to the settings first so the managers test the new
            // layout; IsSetAssistLineWidth then checks that the current margins and column widths
            // still fit the page.
            if (IsSetAssistLineWidth())
            {
                if (this.cboxFormDirection.SelectedIndex == 0)
                {
                    this.pdDocument.DefaultPageSettings.Landscape = false;
                    // The document and the icon follow only after the check passes.
                    this.picboxFormDirection.Image = Properties.Resources.C97_16px;
                }
                else
                {
                    this.pdDocument.DefaultPageSettings.Landscape = true;
                    this.picboxFormDirection.Image = Properties.Resources.C96_16px;
                }

                m_PrintSettingInfo.Landscape = this.pdDocument.DefaultPageSettings.Landscape;
                // CImportHelper receives the orientation only once it is accepted.
                CImportHelper.hpmSetLandscape(m_PrintSettingInfo.Landscape);

                // 印刷データの割合設定
                InvalidatePreview();
            }
            else
            {
                // Undoes the tentative flag. Setting SelectedIndex in code does not raise
                // SelectionChangeCommitted, so the rollback below does not re-enter this handler.
                m_PrintSettingInfo.Landscape = !m_PrintSettingInfo.Landscape;
                // ROLLBACK
                if (this.cboxFormDirection.SelectedIndex == 0)
                {
                    this.cboxFormDirection.SelectedIndex = 1;
                }
                else
                {
                    this.cboxFormDirection.SelectedIndex = 0;
                }
                MessageBox.Show("用紙サイズに対して余白のサイズが大きすぎます。再設定をして下さい。",
                                this.Parent.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand);
            }
		}

		/// <summary>
		/// 印刷方向イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrintDirection_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// 印刷方向のクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrintDirection_SelectionChangeCommitted(object sender, EventArgs e)
		{
            // 後で使うので、コントロールの値を取得
            bool useRightToLeft = (this.cboxPrintDirection.SelectedIndex == 0 ? false : true);

            // 印刷方向
            if (this.cboxPrintDirection.SelectedIndex == 0)
			{
				// Index 0, top to bottom, stores PrintDirection false; index 1, left to right,
				// stores true, and the preview is rebuilt either way.
				this.picboxPrintDirection.Image = Properties.Resources.C98_16px;
			}
			else
			{
				this.picboxPrintDirection.Image = Properties.Resources.C99_16px;
			}
            m_PrintSettingInfo.PrintDirection = useRightToLeft;
            CImportHelper.hpmSetPrintDirection(m_PrintSettingInfo.PrintDirection);

            // 自動で幅指定に変更されない仕様になったので、毎回クロス表の表示を更新する
            InvalidatePreview();
        }

        /// <summary>
        /// 列幅指定のイベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void cboxColWidth_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 列幅指定のクリックイベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void cboxColWidth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 列幅指定アイコンの記述
            if (this.cboxColWidth.SelectedIndex == 0)
            {
                this.picboxColWidth.Image = Properties.Resources.C104_16px;
            }
            else
            {
                this.picboxColWidth.Image = Properties.Resources.C104_16px;
            }
            // 列幅指定
            m_PrintSettingInfo.AutoSize = (SCPrintCommon.EColumnWidthType)this.cboxColWidth.SelectedIndex;
            // The index is cast straight to EColumnWidthType, so the item order standard,
            // automatic, any must stay aligned with DEFAULT, AUTO, OPTION, as SetSettingData's
            // switch maps them.
            CImportHelper.hpmSetAutoSize((int)m_PrintSettingInfo.AutoSize);

            // オートサイズはワークの列幅は不変。ページ分割をコールすると列幅がオートフィットに変わってしまう
            if (SCPrintCommon.EColumnWidthType.OPTION != m_PrintSettingInfo.AutoSize)
            {
                // For standard and automatic widths the active manager recomputes widths and the
                // preview is rebuilt; OPTION keeps the current widths and only makes sure the
                // margin lines are on.
                if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    m_cDrawCrossMngr.AdjustWidth();
                }
                else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
                {
                    m_cDrawListMngr.AdjustWidth();
                }

                // 印刷データの割合設定
                InvalidatePreview();

            }
            else
            {
                if (!m_PrintSettingInfo.MarginLineVisible)
                {
                    // Checking the box raises chkboxBlank_CheckedChanged, which stores the flag
                    // and rebuilds the preview, so in any-width mode the lines are visible and can
                    // be dragged.
                    chkboxBlank.Checked = true;
                }
            }

        }

        /// <summary>
        /// 拡大・縮小が値が変更されたイベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void nudZoomPercent_ValueChanged(object sender, EventArgs e)
        {
            // The guard compares with the stored scale, so the rollback below, which sets Value
            // again, raises this event once more but does nothing.
            if (m_PrintSettingInfo.PrintScale != (int)this.nudZoomPercent.Value)
            {
                // The old scale is kept so a rejected value can be restored; the new one is stored
                // first because IsSetAssistLineWidth tests the layout at it.
                int nOldValue = m_PrintSettingInfo.PrintScale;
                m_PrintSettingInfo.PrintScale = (int)this.nudZoomPercent.Value;

                if (IsSetAssistLineWidth())
                {
                    CImportHelper.hpmSetPrintScale(m_PrintSettingInfo.PrintScale);

                    // 印刷データの割合設定
                    InvalidatePreview();
                }
                else
                {
                    // 文言の設定
                    string message = "用紙サイズに対して余白のサイズが大きすぎます。再設定をして下さい。";
                    MessageBox.Show(message,
                                    this.Parent.Text,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Hand);

                    // Example: a change from 100 to 300 that fails the check sets PrintScale back
                    // to 100, then Value 100 raises ValueChanged, which finds both equal and
                    // returns.
                    m_PrintSettingInfo.PrintScale = nOldValue;
                    nudZoomPercent.Value = (decimal)nOldValue;
                }
            }
        }

        /// <summary>
        /// 印刷部数の変更イベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void nudCopies_ValueChanged(object sender, EventArgs e)
        {
            // 印刷部数で「部単位で印刷」を使用可能化/不可化
            EnabledChkboxCollate();
        }

		/// <summary>
		/// 用紙サイズ一覧のクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrintSize_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
		/// <summary>
		/// 用紙サイズ一覧のクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPrintSize_SelectionChangeCommitted(object sender, EventArgs e)
		{
			//標準では用紙コレクションからプリンタに応じて、選択肢の用紙サイズを定める
			PrinterSettings.PaperSizeCollection PaperSizes = this.pdDocument.PrinterSettings.PaperSizes;
            // 印字対象プリンタを切り替えて変更された用紙サイズで初期化
            // ※（プリンタ設定で変更された標準用紙サイズをプレビューで変更した場合）
            this.pdDocument.DefaultPageSettings.PaperSize = PaperSizes[this.cboxPrintSize.SelectedIndex];
            // The combo was filled from this printer's PaperSizes in order, so the index picks the
            // same size; it is stored in the document, in the settings and in each paper field of
            // CImportHelper before the preview is rebuilt.
            m_PrintSettingInfo.PaperSize = this.pdDocument.DefaultPageSettings.PaperSize;
            //用紙幅や高さは印刷アプリでもインテリジェント印刷でどちらでも保持を必要」
            CImportHelper.hpmSetPaperName(m_PrintSettingInfo.PaperSize.PaperName);
            CImportHelper.hpmSetPaperKind((int)m_PrintSettingInfo.PaperSize.Kind);
            CImportHelper.hpmSetPaperRawKind(m_PrintSettingInfo.PaperSize.RawKind);
            CImportHelper.hpmSetPaperHeight(m_PrintSettingInfo.PaperSize.Height);
            CImportHelper.hpmSetPaperWidth(m_PrintSettingInfo.PaperSize.Width);

            // 印刷データの割合設定
            InvalidatePreview();
		}

		/// <summary>
		/// テンプレート登録
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
        private void ddbtnTemplatePrint_Click(object sender, EventArgs e)
		{
			// The drop-down is closed first; the clicked button is passed on as sender so
			// subscribers can read its Tag, REPORT_PRINT here.
			this.ddbtnTemplate.CloseDropDown();
            if(OnRegTeikei!=null)
                OnRegTeikei(sender, e);
		}
        /// <summary>
        /// テンプレート更新（印刷）
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void ddbtnTemplatePrintUpdate_Click(object sender, EventArgs e)
        {
            // Like the new-template case but raises the update event; the sender's Tag is
            // REPORT_PRINT.
            this.ddbtnTemplate.CloseDropDown();
            if (OnUpdateTeikei != null)
                OnUpdateTeikei(sender, e);
        }
        /// <summary>
        /// テンプレート登録
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void ddbtnTemplatePDF_Click(object sender, EventArgs e)
        {
            this.ddbtnTemplate.CloseDropDown();
            // Raises the same event as the print variant. The sender's Tag (EReportType.REPORT_PDF) is
            // the only thing that tells them apart.
            if (OnRegTeikei != null)
                OnRegTeikei(sender, e);
        }
        /// <summary>
        /// テンプレート更新（PDF）
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void ddbtnTemplatePDFUpdate_Click(object sender, EventArgs e)
        {
            // Update event for a PDF template; the sender's Tag is REPORT_PDF.
            this.ddbtnTemplate.CloseDropDown();
            if (OnUpdateTeikei != null)
                OnUpdateTeikei(sender, e);
        }
		#endregion
		#region プレビューボタンイベント
		/// <summary>
		/// ページ移動－最初のページイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void btnStartPage_Click(object sender, EventArgs e)
		{
			// もし最初のページでなければ
			MoveStartPage();
		}

        /// <summary>
        /// Public so callers outside this control can drive paging; both page counters move
        /// together, and nothing is redrawn when the view is already on the first page.
        /// </summary>
        public void MoveStartPage()
        {
            if (MIN_PAGE != m_nNowPage)
            {
                m_nNowPage = MIN_PAGE;
                m_nNowPrintingPage = MIN_PAGE;
                ExecutePreview();
            }
        }
		/// <summary>
		/// ページ移動－前のページイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void btnPrevPage_Click(object sender, EventArgs e)
		{
            // もし最初のページでなければ
            MovePrevPage();
		}
        public void MovePrevPage()
        {
            // Stops at MIN_PAGE, so the start page never goes below index 0.
            if (MIN_PAGE < m_nNowPage)
            {
                m_nNowPage--;
                m_nNowPrintingPage--;
                ExecutePreview();
            }
        }
		/// <summary>
		/// ページ移動－次のページイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void btnNextPage_Click(object sender, EventArgs e)
		{
            MoveNextPage();
		}
        /// <summary>
        /// The last allowed start keeps a full spread on screen: with MAX_PAGE 4 and two pages
        /// shown the start can reach 3, showing pages 4 and 5; with one page shown it can reach 4.
        /// </summary>
        public void MoveNextPage()
        {
            // もし最終ページでなければ
            if (m_nNowPage < (MAX_PAGE - m_nShowPageCount + 1))
            {
                m_nNowPage++;
                m_nNowPrintingPage++;
                ExecutePreview();
            }
        }
		/// <summary>
		/// ページ移動－最後のページイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void btnLastPage_Click(object sender, EventArgs e)
		{
            MoveLastPage();
		}
        /// <summary>
        /// The last start is MAX_PAGE − shown + 1, floored at MIN_PAGE: a single-page table in
        /// two-page view gives max(0, −1) = 0.
        /// </summary>
        public void MoveLastPage()
        {
            // もし最終ページでなければ
            if (m_nNowPage != Math.Max(MIN_PAGE, MAX_PAGE - m_nShowPageCount + 1))
            {
                m_nNowPage = Math.Max(MIN_PAGE, MAX_PAGE - m_nShowPageCount + 1);
                m_nNowPrintingPage = m_nNowPage;
                ExecutePreview();
            }

        }

		/// <summary>
		/// プレビューページ切換え選択イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPreviewColumns_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}
		/// <summary>
		/// プレビューページ切換えクリックイベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void cboxPreviewColumns_SelectionChangeCommitted(object sender, EventArgs e)
		{
            SetPreviewColumns();
		}
        /// <summary>
        /// Maps combo index 0 to one page and any other index to two, tells subscribers, sets the
        /// preview's column count, clamps the start page so the last spread is full and redraws
        /// without re-paginating.
        /// </summary>
        private void SetPreviewColumns()
        {
            if (this.cboxPreviewColumns.SelectedIndex == 0)
            {
                if (OnPageChange != null)
                {
                    // 単一ページ
                    OnPageChange(SCPrintCommon.EPreviewPageMode.ONE);
                    this.ppPreview.Columns = 1;
                }
                this.m_nShowPageCount = 1;
            }
            else
            {
                if (OnPageChange != null)
                {
                    // 見開きページ
                    OnPageChange(SCPrintCommon.EPreviewPageMode.TWO);
                }
                this.ppPreview.Columns = 2;
                this.m_nShowPageCount = 2;
            }

            // Example: MAX_PAGE 4 and a switch to two pages while on index 4: 4 − 2 < 4, so the
            // start becomes 3; a one-page table gives −1, which is floored to 0.
            if ((MAX_PAGE - m_nShowPageCount < m_nNowPage))
            {
                m_nNowPage = (MAX_PAGE + 1 - m_nShowPageCount);
                if (0 > m_nNowPage)
                {
                    m_nNowPage = 0;
                    m_nNowPrintingPage = 0;
                }
            }

            // 印刷データの割合設定
            ExecutePreview();
        }

        /// <summary>
        /// プレビュー改頁欄のコンボボックス更新イベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void cboxFeedPageColumn_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// プレビュー改頁欄のコンボボックスクリックイベント
        /// </summary>
        /// <param name="sender">コントロールイベント</param>
        /// <param name="e">イベントパラメータ</param>
        private void cboxFeedPageColumn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The stored ID is compared with the combo's ID so re-selecting the item already in
            // force does not rebuild the preview.
            uint uOldValue = this.m_PrintSettingInfo.FeedPageColumnKindID;
            uint uNewValue = SCPrintCommon.GetFeedPageColumnItemsID(this.cboxFeedPageColumn);
            if (uOldValue != uNewValue)
            {
                //プレビュー上のコンボボックスを変更したときも切り替えるように修正したために、値の変更時だけリフレッシュ
                this.m_PrintSettingInfo.FeedPageColumnKindID = SCPrintCommon.GetFeedPageColumnItemsID(this.cboxFeedPageColumn);
                // 印刷データの割合設定
                InvalidatePreview();
            }
        }


		#region textNowPage
        /// <summary>
        /// Leaving the page box and pressing Enter in it both apply the typed page.
        /// </summary>
        private void textNowPage_Leave(object sender, EventArgs e)
        {
            // ページ番号が変更された場合、印刷対象ページを変更し印刷プレビューを更新する
            ExecutePreviewByChangingNowPage();
        }

        private void textNowPage_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Enter is excluded; plain Enter applies the page without leaving the box.
            if (Keys.Return == e.KeyCode
                && !e.Control)
            {
                // ページ番号が変更された場合、印刷対象ページを変更し印刷プレビューを更新する
                ExecutePreviewByChangingNowPage();
            }
        }

        private void textNowPage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks the Enter character handled so the text box does not process it after KeyDown
            // has already applied the page.
            if ('\r' == e.KeyChar)
            {
                e.Handled = true;
            }
        }
	    #endregion


		/// <summary>
		/// プレビューの開始位置変更イベント
		/// </summary>
		/// <param name="sender">コントロールイベント</param>
		/// <param name="e">イベントパラメータ</param>
		private void ppPreview_StartPageChanged(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// マウス移動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ppPreview_MouseMove(object sender, MouseEventArgs e)
        {
            // Hover feedback and dragging both need visible margin lines and single-page view; in
            // any other state mouse movement is ignored here.
            if (this.m_PrintSettingInfo.MarginLineVisible && 1 == m_nShowPageCount)
            {
                if (m_fMouseDown)
                {
                    // Refresh repaints the preview, erasing the previous red line drawn with
                    // CreateGraphics, before the new one may be drawn.
                    ppPreview.Refresh();
                    int nX, nY;
                    GetCoordinatePosition(out nX, out nY);

                    int nWidth = 0;
                    // The width is the signed distance from the line's start position in page
                    // units: a horizontal line moves along Y, a vertical one along X.
                    if (m_eDirect == EDirect.Horizontal)
                    {
                        nWidth = nY - m_nAssistPosition;
                    }
                    else
                    {
                        nWidth = nX - m_nAssistPosition;
                    }

                    // The manager checks whether that width keeps a valid layout; when it does
                    // not, no line is drawn, so the user sees where a drop would be rejected.
                    bool bResult = false;

                    if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                    {
                        bResult = this.m_cDrawCrossMngr.IsSetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nWidth);
                    }
                    else
                    {
                        bResult= this.m_cDrawListMngr.IsSetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nWidth);
                    }

                    if (bResult)
                    {
                        DrawAssistLine();

                    }
                }
                else
                {
                    // Without a drag, hovering over a movable line only changes the cursor;
                    // horizontal lines are tested first, so where both match the row-split cursor
                    // wins.
                    int nX, nY;
                    GetCoordinatePosition(out nX, out nY);

                    CMngrBase cDrawMngr = null;
                    if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                    {
                        cDrawMngr = m_cDrawCrossMngr;
                    }
                    else
                    {
                        cDrawMngr = m_cDrawListMngr;
                    }

                    // The results are discarded here; MouseDown repeats the same tests and keeps
                    // them.
                    SCdnaHOSCommon.EAssistType eAssistType;
                    int nAssistLineOrder, nSelectLineStartOrder;

                    if (cDrawMngr.CanMoveHorizontalBlankLine(nY, out eAssistType, out nAssistLineOrder, out nSelectLineStartOrder))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.HSplit;
                    }
                    else if (cDrawMngr.CanMoveVirticalBlankLine(nX, out eAssistType, out nAssistLineOrder, out nSelectLineStartOrder))
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.VSplit;
                    }
                    else
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// マウスがプレビューから離れた時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ppPreview_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default cursor that the hover feedback may have replaced.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// 印刷プレビューのプライベートプロパティの取得（オフセットを求めるため）
        /// </summary>
        /// <param name="ppcTarget"></param>
        /// <param name="PositionPoint"></param>
        /// <param name="virtualSize"></param>
        private void GetPrintPreviewControlPrivateProperty(PrintPreviewControl ppcTarget, out Point PositionPoint, out Size virtualSize)
        {
            // Both outputs start empty, so if neither field set is found the caller computes as if
            // the view had no scroll offset and zero size.
            virtualSize = new Size();
            PositionPoint = new Point();

            Type objType = ppcTarget.GetType();
            // Read by reflection from non-public instance fields; a missing field leaves its
            // output at the default set above.
            FieldInfo target1 = objType.GetField("position", BindingFlags.Instance | BindingFlags.NonPublic);
            if (null != target1)
            {
                PositionPoint = (Point)target1.GetValue(ppcTarget);
            }

            FieldInfo target2 = objType.GetField("virtualSize", BindingFlags.Instance | BindingFlags.NonPublic);
            if (null != target2)
            {
                virtualSize = (Size)target2.GetValue(ppcTarget);
            }

            // Mono's PrintPreviewControl has neither field: it keeps the scroll offset in
            // hbar_value/vbar_value and the page image size in image_size, and lays the pages out
            // 8 pixels apart (rows + 1 high) centred in the view. The virtual size and an offset 2
            // pixels further (10 here against Mono's 8) put the page where Mono draws it.
            FieldInfo monoImageSize = objType.GetField("image_size", BindingFlags.Instance | BindingFlags.NonPublic);
            if (null == target1 && null == target2 && null != monoImageSize)
            {
                Size page = (Size)monoImageSize.GetValue(ppcTarget);
                // Example: one 300 by 400 page image in one column and one row gives 300 + 16 =
                // 316 wide and 800 + 24 = 824 high.
                virtualSize = new Size(page.Width * ppcTarget.Columns + 8 * (ppcTarget.Columns + 1),
                                       page.Height * (ppcTarget.Rows + 1) + 8 * (ppcTarget.Rows + 2));
                PositionPoint = new Point((int)objType.GetField("hbar_value", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ppcTarget) + 2,
                                          (int)objType.GetField("vbar_value", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ppcTarget) + 2);
            }
        }

        /// <summary>
        /// マウスの座標取得
        /// </summary>
        /// <param name="nX"></param>
        /// <param name="nY"></param>
        private void GetCoordinatePosition(out int nX, out int nY)
        {
            nX = nY = 0;
            Size virtualSize;
            Point positionPoint;
            GetPrintPreviewControlPrivateProperty(ppPreview, out positionPoint, out virtualSize);

            Rectangle clientRectangle = ppPreview.ClientRectangle;

            //pictrueBox座標系
            Point point = ppPreview.PointToClient(System.Windows.Forms.Cursor.Position);

            // A 10-pixel margin is always added, plus half the unused space on an axis where the
            // pages are smaller than the view: client height 430 and virtual height 400 give
            // offsetY 10 + 15 = 25.
            int offsetY = 10 + ((virtualSize.Height < clientRectangle.Height) ? ((clientRectangle.Height - virtualSize.Height) / 2) : 0);
            int offsetX = 10 + ((virtualSize.Width < clientRectangle.Width) ? ((clientRectangle.Width - virtualSize.Width) / 2) : 0);

            // When only one axis overflows the view, the offset on the other axis grows by a
            // further 9 pixels.
            if ((virtualSize.Height > clientRectangle.Height) && (virtualSize.Width < clientRectangle.Width))
            {
                offsetX += 9;
            }
            else if ((virtualSize.Height < clientRectangle.Height) && (virtualSize.Width > clientRectangle.Width))
            {
                offsetY += 9;
            }

            // Cursor position in the control plus the scroll offset, minus the margins, gives the
            // position on the laid-out pages in screen pixels.
            Point imagePoint = new Point(positionPoint.X+point.X - offsetX, positionPoint.Y+point.Y - offsetY);

            double dRate;
            // The rate uses 10032 at exactly 96 dpi and 10000 at any other DPI; at 100 dpi it is
            // 100.
            if (this.m_PrintSettingInfo.DpiValue == 96) // 96の時
            {
                dRate = (10032 / this.m_PrintSettingInfo.DpiValue);
            }
            else
            {
                dRate = (10000 / this.m_PrintSettingInfo.DpiValue);
            }


            // Dividing by Zoom × 100 undoes the preview scale: at 100 dpi and zoom 0.5, an image X
            // of 200 gives 200 × 100 / 50 = 400.
            nX = (int)(((double)imagePoint.X * dRate) / (double)(ppPreview.Zoom * 100));
            nY = (int)(((double)imagePoint.Y * dRate) / (double)(ppPreview.Zoom * 100));
        }

        /// <summary>
        /// プレビュークリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ppPreview_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 補助線の描画
        /// </summary>
        private void DrawAssistLine()
        {
            // Only during a drag. The line is drawn straight onto the control's surface, so the
            // next repaint removes it.
            if (m_fMouseDown)
            {
                Point pointMouse = ppPreview.PointToClient(System.Windows.Forms.Cursor.Position);

                Point pointStart = new Point();
                Point pointEnd = new Point();
                // A vertical line spans the full control height at the cursor X, otherwise it
                // spans the full width at the cursor Y; these are control pixels, not page units.
                if (m_eDirect == EDirect.Virtical)
                {
                    pointStart.X = pointMouse.X;
                    pointStart.Y = 0;

                    pointEnd.X = pointMouse.X;
                    pointEnd.Y = ppPreview.Height;
                }
                else
                {
                        pointStart.X = 0;
                        pointStart.Y = pointMouse.Y;

                        pointEnd.X = ppPreview.Width;
                        pointEnd.Y = pointMouse.Y;
                }

                using(System.Drawing.Graphics g = ppPreview.CreateGraphics())
                {
                    g.DrawLine(Pens.Red, pointStart, pointEnd);
                }
            }
        }

        /// <summary>
        /// Starts a drag when the press is over a movable line, trying horizontal before vertical;
        /// the out values become the drag's line type, order and start position.
        /// </summary>
        private void ppPreview_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.m_PrintSettingInfo.MarginLineVisible && 1 == m_nShowPageCount)
            {
                int nX, nY;
                GetCoordinatePosition(out nX, out nY);

                CMngrBase cDrawMngr = null;
                if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    cDrawMngr = m_cDrawCrossMngr;
                }
                else
                {
                    cDrawMngr = m_cDrawListMngr;
                }

                // The out arguments are written by both tests, so after a failed horizontal test
                // the vertical test's values are the ones kept.
                if (cDrawMngr.CanMoveHorizontalBlankLine(nY, out m_eAssistType, out m_nAssistLineOrder, out m_nAssistPosition))
                {
                    m_eDirect = EDirect.Horizontal;
                    m_fMouseDown = true;
                }
                else if (cDrawMngr.CanMoveVirticalBlankLine(nX, out m_eAssistType, out m_nAssistLineOrder, out m_nAssistPosition))
                {
                    m_eDirect = EDirect.Virtical;
                    m_fMouseDown = true;
                }

                // With no line under the cursor m_fMouseDown stays false and this draws nothing.
                DrawAssistLine();
            }
        }

        /// <summary>
        /// Completes a drag: the end position is measured as in MouseMove and, if the manager
        /// accepts the width, the width is stored and the column-width mode switches to any-width.
        /// </summary>
        private void ppPreview_MouseUp(object sender, MouseEventArgs e)
        {
            // 余白ラインを引ける状態で押されていた場合
            if (this.m_PrintSettingInfo.MarginLineVisible && m_fMouseDown)
            {
                int nX, nY;
                GetCoordinatePosition(out nX, out nY);

                int nWidth = 0;
                if (m_eDirect == EDirect.Horizontal)
                {
                    nWidth = nY - m_nAssistPosition;
                }
                else
                {
                    nWidth = nX - m_nAssistPosition;
                }

                bool bResult = false;

                if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    bResult = this.m_cDrawCrossMngr.IsSetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nWidth);
                }
                else
                {
                    bResult = this.m_cDrawListMngr.IsSetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nWidth);
                }

                // 印刷設定に合致しているかの判定
                if (bResult)
                {
                    // 線を設定
                    if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                    {
                        this.m_cDrawCrossMngr.SetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nX, nY, nWidth);
                    }
                    else
                    {
                        this.m_cDrawListMngr.SetAssistLineWidth(m_eAssistType, m_nAssistLineOrder, nX, nY, nWidth);
                    }

                    // Index 2 is the any-width item; setting it in code raises no
                    // SelectionChangeCommitted, so the manual widths are not recalculated by
                    // AdjustWidth.
                    this.m_PrintSettingInfo.AutoSize = SCPrintCommon.EColumnWidthType.OPTION;
                    CImportHelper.hpmSetAutoSize((int)m_PrintSettingInfo.AutoSize);
                    this.cboxColWidth.SelectedIndex = 2;

                    // 印刷処理
                    InvalidatePreview();
                }
            }

            // Cleared on every release, including a rejected or ignored one, so the next movement
            // is treated as hover.
            m_fMouseDown = false;
        }

        #endregion

        #region Control のOverrideメソッド
        #endregion

        #region privateメソッド

		/// <summary>
		/// フォームの初期化
		/// </summary>
		private void InitForm()
		{
			// 自動スケール
			this.AutoScaleMode	= AutoScaleMode.Dpi;
			// ダブルバッファリングを行う
			this.DoubleBuffered = true;

		}
		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitControl()
		{

			#region -印刷設定パネル-

			// 印刷コントロールのタグ指定
			this.btnPrint.Text = "";
			this.btnPageSetting.Text = "ページ設定...";
			this.chkboxBlank.Text = STR_BLANK_ON;
            chkboxBlank.Text = STR_BLANK_OFF;

            // 用紙の向き
            this.labelFormDirection.Text = "用紙の向き";
			// The item order here fixes the indices the handlers rely on: 0 portrait, 1 landscape.
			this.cboxFormDirection.AutoSize = false;
			this.cboxFormDirection.DropDownWidth = this.cboxFormDirection.Width;
			this.cboxFormDirection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboxFormDirection.Items.Clear();
			this.cboxFormDirection.Items.Add("縦");
			this.cboxFormDirection.Items.Add("横");
			this.cboxFormDirection.SelectedIndex = this.cboxFormDirection.FindStringExact("縦");

			// 印刷方向
			this.labelPrintDirection.Text = "印刷順序";
			// 0 top to bottom and 1 left to right, matching PrintDirection false and true.
			this.cboxPrintDirection.AutoSize = false;
			this.cboxPrintDirection.DropDownWidth = this.cboxPrintDirection.Width;
			this.cboxPrintDirection.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboxPrintDirection.Items.Clear();
			this.cboxPrintDirection.Items.Add("上から下");
			this.cboxPrintDirection.Items.Add("左から右");
			this.cboxPrintDirection.SelectedIndex = this.cboxPrintDirection.FindStringExact("上から下");


            // 0 standard, 1 automatic, 2 any; the commit handler casts the index directly to
            // EColumnWidthType and MouseUp selects index 2.
            this.labelColWidth.Text = "列幅指定";
            this.cboxColWidth.AutoSize = false;
            this.cboxColWidth.DropDownWidth = this.cboxColWidth.Width;
            this.cboxColWidth.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboxColWidth.Items.Clear();
            this.cboxColWidth.Items.Add("標準");
            this.cboxColWidth.Items.Add("自動");
            this.cboxColWidth.Items.Add("任意");
            this.cboxColWidth.SelectedIndex = this.cboxColWidth.FindStringExact("標準");

			// 拡大・縮小
			this.labelZoom.Text = "拡大・縮小率";
			// Range 25 to 400; SetSettingData assigns PrintScale to Value, and NumericUpDown
			// throws for a value outside this range.
			this.nudZoomPercent.Minimum = 25;
			this.nudZoomPercent.Maximum = 400;

            this.labelCopies.Text = "部数";
            // 1 to 999 copies, replacing the maximum of 0 from InitializeComponent;
            // ShowPrintDialog casts the value to short.
            this.nudCopies.Minimum = 1;
            this.nudCopies.Maximum = 999;
            this.chkboxCollate.Text = "部単位で印刷する";
            this.chkboxCollate.Checked = true;

            this.ddbtnTemplate.Text = "テンプレート登録";
            this.ddbtnTemplate.DropDownOpenStyle = CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
            this.ddbtnTemplate.DropDownAnchor = CDropDownButton.EDropDownAnchor.ANCHOR_LEFT;

            // The template drop-down is a panel of four flat buttons; each Tag tells subscribers
            // whether the template is for printing or PDF.
            Panel pnlDropDown = new Panel();
            Button btnPrntAdd = CreateDropDownButton("印刷（新規）", Properties.Resources.C07_16px);
            btnPrntAdd.Click += new EventHandler(ddbtnTemplatePrint_Click);
            btnPrntAdd.Tag = CImportHelper.EReportType.REPORT_PRINT;

            Button btnPrntUpdate = CreateDropDownButton("印刷（上書き）", Properties.Resources.C07_16px);
            btnPrntUpdate.Click += new EventHandler(ddbtnTemplatePrintUpdate_Click);
            btnPrntUpdate.Tag = CImportHelper.EReportType.REPORT_PRINT;

            Button btnPdfAdd = CreateDropDownButton("PDF（新規）", Properties.Resources.C08_16px);
            btnPdfAdd.Click += new EventHandler(ddbtnTemplatePDF_Click);
            btnPdfAdd.Tag = CImportHelper.EReportType.REPORT_PDF;

            Button btnPdfUpdate = CreateDropDownButton("PDF（上書き）", Properties.Resources.C08_16px);
            btnPdfUpdate.Click += new EventHandler(ddbtnTemplatePDFUpdate_Click);
            btnPdfUpdate.Tag = CImportHelper.EReportType.REPORT_PDF;

            // All four rows take the PDF-new button's preferred height, and the panel is four rows
            // high.
            btnPrntAdd.Height = btnPrntUpdate.Height = btnPdfAdd.Height = btnPdfUpdate.Height = btnPdfAdd.PreferredSize.Height;
            int nHeight = btnPrntAdd.Height;

            // The panel is 1.2 times the preferred width in integer arithmetic: a preferred width
            // of 100 gives 120.
            int nWidth = btnPdfAdd.PreferredSize.Width * 12 / 10;
            pnlDropDown.Size = new Size(nWidth, nHeight * 4);

			// Top-docked controls stack with the last added at the top, so adding from last to
			// first puts print-new at the top and PDF-update at the bottom.
			pnlDropDown.Controls.Add(btnPdfUpdate);
			pnlDropDown.Controls.Add(btnPdfAdd);
			pnlDropDown.Controls.Add(btnPrntUpdate);
			pnlDropDown.Controls.Add(btnPrntAdd);

			this.ddbtnTemplate.SetDropDownControl(pnlDropDown);
			this.ddbtnTemplate.DropDownBackColor = System.Drawing.SystemColors.MenuBar;

            // プリンタ
			this.panelPrinter.Visible = false;
			this.cboxPrinter.AutoSize = false;
			// The printer panel is hidden, but its combo is still filled and its selection names
			// the printer in ShowPrintDialog; the drop-down list is twice the combo width.
			this.cboxPrinter.DropDownWidth = this.cboxPrinter.Width*2;
			this.cboxPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboxPrinter.Items.Clear();

			// The combo holds the installed printers in InstalledPrinters order, which
			// cboxPrinter_SelectionChangeCommitted and SetPrinterInfo rely on to turn an index
			// into a name.
			if (System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count > 0)
			{
                foreach (String str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
					this.cboxPrinter.Items.Add(str);
				}
				// 初期値は標準プリンタ
				this.cboxPrinter.SelectedIndex = this.cboxPrinter.FindStringExact(pdDocument.PrinterSettings.PrinterName);
                // 初期値の保存
                m_PrintSettingInfo.HardMarginX = 0;
                m_PrintSettingInfo.HardMarginY = 0;

                try
                {
                    // Reading the margins can throw for an unusable printer; the zeros set just
                    // before then stay.
                    m_PrintSettingInfo.HardMarginX = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginX;
                    m_PrintSettingInfo.HardMarginY = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginY;
                }
                catch (System.Exception)
                {
                }
			}

            // 用紙サイズ
            this.panelPrintSize.Visible = false;
			this.cboxPrintSize.AutoSize = false;
			// Hidden like the printer panel; its items still define the indices used into
			// PaperSizes.
			this.cboxPrintSize.DropDownWidth = this.cboxPrintSize.Width*2;
			this.cboxPrintSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboxPrintSize.Items.Clear();
			int nCount = 0;
			if (pdDocument.PrinterSettings.PaperSizes.Count > 0)
			{
				foreach (PaperSize size in pdDocument.PrinterSettings.PaperSizes)
				{
					// No break: when several sizes are A4 the last one is selected, and index 0
					// when none is.
					// Mono lists the CUPS sizes with kind Custom, A4 only by its name.
					if (PaperKind.A4 == size.Kind || "A4" == size.PaperName)
					{
						nCount = cboxPrintSize.Items.Count;
					}

					cboxPrintSize.Items.Add(size.PaperName);
				}
				// プレビューでA4固定なので、初期値を変更
				cboxPrintSize.SelectedIndex = nCount;
			}

            // ヘルプボタンは非表示
            this.btnHelp.Visible = false;

			#endregion
			#region プレビューボタン
			// ページ移動
			this.btnStartPage.Text = "";
			//ツールチップ用に変更
			this.btnStartPage.MouseEnter += new EventHandler(ToolTipButton_MouseEnter);
			// The four page buttons and the close button share the tooltip handlers, which pick
			// the text by sender.
			this.btnStartPage.MouseLeave += new EventHandler(ToolTipButton_MouseLeave);
			this.btnPrevPage.Text = "";
			//ツールチップ用に変更
			this.btnPrevPage.MouseEnter += new EventHandler(ToolTipButton_MouseEnter);
			this.btnPrevPage.MouseLeave += new EventHandler(ToolTipButton_MouseLeave);
			this.textNowPage.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMBER;
			// Placeholder until InvalidatePreview writes the real page count.
			this.labelPageMax.Text = "/ n (縦×横)";
			this.btnNextPage.Text = "";
			//ツールチップ用に変更
			this.btnNextPage.MouseEnter += new EventHandler(ToolTipButton_MouseEnter);
			this.btnNextPage.MouseLeave += new EventHandler(ToolTipButton_MouseLeave);
			this.btnLastPage.Text = "";
			//ツールチップ用に変更
			this.btnLastPage.MouseEnter += new EventHandler(ToolTipButton_MouseEnter);
			this.btnLastPage.MouseLeave += new EventHandler(ToolTipButton_MouseLeave);

			// 表示形式
			m_imglstPreviewColumns = new ImageList();
			// Image 0 is the single-page icon and image 1 the two-page icon, as the items below
			// refer to them.
			m_imglstPreviewColumns.Images.Add(Properties.Resources.C101_16px);
			m_imglstPreviewColumns.Images.Add(Properties.Resources.C102_16px);

			this.cboxPreviewColumns.ImageList = m_imglstPreviewColumns;

			cboxPreviewColumns.AutoSize = false;
			cboxPreviewColumns.DropDownWidth = this.cboxPreviewColumns.Width;
			this.cboxPreviewColumns.Items.Clear();
			this.cboxPreviewColumns.Items.Add(new CImageComboBoxItem("単一ページ", 0));
			this.cboxPreviewColumns.Items.Add(new CImageComboBoxItem("見開きページ", 1));
			// Index 0 single page and 1 two pages; SetPreviewColumns and SetPageSetting depend on
			// this order.
			this.cboxPreviewColumns.SelectedIndex = this.cboxPreviewColumns.FindStringExact("単一ページ");

            // 改ページ
            this.cboxFeedPageColumn.AutoSize = false;
            this.cboxFeedPageColumn.DropDownWidth = this.cboxFeedPageColumn.Width;
            this.cboxFeedPageColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            // 印刷設定で改ページ可能な項目を取得
            GetListGetHierarchyInfo();
            // 改頁のコンボボックス設定
            SCPrintCommon.SetFeedPageColumnItems(this.m_PrintSettingInfo, this.cboxFeedPageColumn);

			// 閉じる
			this.btnClose.Text = "閉じる";
			this.btnClose.MouseEnter += new EventHandler(ToolTipButton_MouseEnter);
			this.btnClose.MouseLeave += new EventHandler(ToolTipButton_MouseLeave);
           
            // ヘルプ
            this.btnHelp.Text = "ヘルプ";

            // Added after the pdDocument_PrintPage handler wired in InitializeComponent, so each
            // page gets its number set before it is drawn.
            this.pdDocument.PrintPage += new PrintPageEventHandler(this.OnPrintPage);
            //印刷プレビューコントロールの初期化
            this.ppPreview.Columns = 1;
            this.ppPreview.StartPage = MIN_PAGE;
            this.ppPreview.Rows = 1;
            // AutoZoom is switched off just below so this fixed zoom is kept until
            // NotifyChangeZoomValue changes it.
            this.ppPreview.Zoom = 1.0d * ZOOM_WEIGHT;
            this.ppPreview.UseAntiAlias = true;
            this.ppPreview.AutoZoom = false;
            this.ppPreview.StartPageChanged += new EventHandler(ppPreview_StartPageChanged);
			#endregion

			// 基本情報の取得
			SetPrintSettingInfo();
		}

        /// <summary>
        /// 印刷設定で改ページ可能な項目を取得
        /// </summary>
        private void GetListGetHierarchyInfo()
        {
            try
            {
                // A failure empties the hierarchy list, so the feed-page combo is then filled with
                // no candidates, and the error is shown rather than thrown.
                CPrintSettingInfo.GetListGetHierarchyInfo(this.m_PrintSettingInfo);
            }
            catch (Exception e)
            {
                this.m_PrintSettingInfo.ListGetHierarchyInfo.Clear();

                string message = "問題が検出されたため、改ページ対象項目の取得を中断しました。" + "\r\n\r\n" + e.Message;
                SCMessageBoxWrapper.ShowMsgBoxError(message, this.Text);
            }
        }

		/// <summary>
		/// 印刷設定情報の設定
		/// </summary>
		private void SetPrintSettingInfo()
		{
			// Takes the size selected in cboxPrintSize, which InitControl set to the A4 entry or
			// index 0.
			if (pdDocument.PrinterSettings.PaperSizes.Count > 0)
			{
				// プレビューで用紙サイズの変更不可
				m_PrintSettingInfo.PaperSize = pdDocument.PrinterSettings.PaperSizes[cboxPrintSize.SelectedIndex];
			}
		}

		/// <summary>
		/// 初期化を実行する
		/// </summary>
		public void Inisialize()
		{
			// Nothing changes unless the user answers Yes.
			if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("設定を初期化します。よろしいですか？", this.Text))
			{
				// 初期化
				CImportHelper.hpmInisialize();
				// Setting the index in code raises no commit event; SetSettingData later reads the
				// combo and sets one page per view, before DrawInitialize and InvalidatePreview
				// run.
				cboxPreviewColumns.SelectedIndex = 0;

				// テンプレートの読み込み
				LoadTemplate();

				// プリンタの取得と設定
				SetPrinterInfo();

				// 印刷設定情報の取得と設定
				SetSettingData();

                // 初期化直後に作成するとゼロによる除算で例外が発生する為
                DrawInitialize();

                // 印刷データの割合設定
				InvalidatePreview();
			}
		}
        /// <summary>
        /// 初期化に伴うDraw初期ロジック
        /// </summary>
        private void DrawInitialize()
        {
            // The active manager is initialised at the current print scale and its widths
            // recomputed; any other kind is left alone.
            if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
            {
                m_cDrawCrossMngr.Initial(m_PrintSettingInfo.PrintScale);
                m_cDrawCrossMngr.AdjustWidth();
            }
            else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
            {
                m_cDrawListMngr.Initial(m_PrintSettingInfo.PrintScale);
                m_cDrawListMngr.AdjustWidth();
            }
        }

		/// <summary>
		/// 印刷設定情報の設定
		/// </summary>
		public void SetSettingData()
		{
			//プレビューの制御
			m_fPreviewLimit = true;

            // 余白の表示
            chkboxBlank.Checked = m_PrintSettingInfo.MarginLineVisible;
            // m_fPreviewLimit, set just above, makes InvalidatePreview return at once while the
            // controls are set, so change events raised here do not rebuild the preview.
            if (m_PrintSettingInfo.MarginLineVisible)
            {
                chkboxBlank.Text = STR_BLANK_ON;
            }
            else
            {
                chkboxBlank.Text = STR_BLANK_OFF;
            }

			// 用紙の向きの取得と設定
			if (false == m_PrintSettingInfo.Landscape)
			{
				// SelectedIndex set in code fires only the empty SelectedIndexChanged handlers,
				// not the commit handlers that would write back to the settings.
				this.cboxFormDirection.SelectedIndex = 0;
                this.picboxFormDirection.Image = Properties.Resources.C97_16px;
			}
			else
			{
                this.cboxFormDirection.SelectedIndex = 1;
                this.picboxFormDirection.Image = Properties.Resources.C96_16px;
			}

            // 用紙の向き情報は、印刷オブジェクトにも設定しておく。
            pdDocument.DefaultPageSettings.Landscape = m_PrintSettingInfo.Landscape;


            // 印刷順序の取得と設定
            if (false == m_PrintSettingInfo.PrintDirection)
			{
				this.cboxPrintDirection.SelectedIndex = 0;
				this.picboxPrintDirection.Image = Properties.Resources.C98_16px;
			}
			else
			{
				this.cboxPrintDirection.SelectedIndex = 1;
				this.picboxPrintDirection.Image = Properties.Resources.C99_16px;
			}

            // 列幅指定
            switch (m_PrintSettingInfo.AutoSize)
            {
                // No default branch: an AutoSize outside these three leaves the combo as it was.
                case SCPrintCommon.EColumnWidthType.DEFAULT:
                    this.cboxColWidth.SelectedIndex = 0;
                    break;
                case SCPrintCommon.EColumnWidthType.AUTO:
                    this.cboxColWidth.SelectedIndex = 1;
                    break;
                case SCPrintCommon.EColumnWidthType.OPTION:
                    this.cboxColWidth.SelectedIndex = 2;
                    break;
            }

            // 拡大率
            nudZoomPercent.Enabled = true;
			// ValueChanged fires here but finds PrintScale equal to Value and does nothing; the
			// box is then locked when zoom is by page.
			this.nudZoomPercent.Value = m_PrintSettingInfo.PrintScale;
            if (CImportHelper.EZoomKind.ZOOM_KIND_PAGE == m_PrintSettingInfo.ZoomKind)
            {
                this.nudZoomPercent.Enabled = false;
            }

            if (this.cboxPreviewColumns.SelectedIndex == 0)
            {
                // The view count is read from the combo, so callers set its index before calling
                // this.
                m_nShowPageCount = 1;
            }
            else
            {
                m_nShowPageCount = 2;
            }
 
            //外部集計の場合、入力順で固定なので、改ページをクリアする。
            if (CImportHelper.EViewMode.HSM_MODE_SORTVIEW == CImportHelper.hsmGetViewMode(CImportHelper.ESumTable.SUMTABLE_LIST))
            {
                // In sort view the omit, group-feed and column-feed settings are cleared in the
                // settings object before the feed combo is refreshed below.
                m_PrintSettingInfo.OmitRepeatedDataListKind = CImportHelper.EOmitRepeatedDataListKind.OMIT_REPEATED_DATA_LIST_KIND_NONE;
                m_PrintSettingInfo.FeedPageGroupKind = CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_NONE;
                m_PrintSettingInfo.FeedPageColumnKind = CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_NONE;
            }

            EnabledFeedPageColumn(this.m_PrintSettingInfo);

			// Previews are allowed again; the callers shown run InvalidatePreview themselves
			// afterwards.
			m_fPreviewLimit = false;


		}
        /// <summary>
        /// プレビュー欄の改ページ欄の初期化
        /// </summary>
        /// <param name="cPrintSettingInfo"></param>
        private void EnabledFeedPageColumn(CPrintSettingInfo cPrintSettingInfo)
        {
            // 初期化を行う。
            if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == cPrintSettingInfo.ExpressKind)
            {//ListView表の場合
                //さらに、改ページを利用する場合
                if (cPrintSettingInfo.FeedPageColumnKind == CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO)
                {
                    //利用可能にして、初期化する。
                    this.cboxFeedPageColumn.Enabled = true;
                    // Only a list table with column feed on enables the combo and selects the item
                    // for the stored ID; otherwise the combo is disabled with no selection.
                    this.cboxFeedPageColumn.SelectedIndex =
                        SCPrintCommon.GetSelectedIndexFromFeedPageColumnItemsComboBox(cPrintSettingInfo.FeedPageColumnKindID, cboxFeedPageColumn);
                }
                else
                {
                    this.cboxFeedPageColumn.Enabled = false;
                    this.cboxFeedPageColumn.SelectedIndex = -1;
                }
            }
            else
            {//ListView表でない場合
                this.cboxFeedPageColumn.Enabled = false;
                this.cboxFeedPageColumn.SelectedIndex = -1;
            }
        }
        /// <summary>
        /// Probes the active manager with width 0 on line order 0: columns, then rows for a cross
        /// table or column item names for a list. True only when both pass; the second probe is
        /// skipped if the first fails. Used to validate a new orientation, scale or paper before it
        /// is kept.
        /// </summary>
        private bool IsSetAssistLineWidth()
        {
            bool bResult = false;

            if (this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
            {
                // 列幅
                bResult = this.m_cDrawCrossMngr.IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType.COLUMN, 0, 0);
                if (bResult)
                {
                    // 改ページ幅
                    bResult = this.m_cDrawCrossMngr.IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType.ROW, 0, 0);
                }
            }
            else
            {
                // 列幅
                bResult = this.m_cDrawListMngr.IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType.COLUMN, 0, 0);
                if (bResult)
                {
                    // 改ページ幅
                    bResult = this.m_cDrawListMngr.IsSetAssistLineWidth(SCdnaHOSCommon.EAssistType.COLUMN_ITEM_NAME, 0, 0);
                }
            }

            return bResult;
        }
      

        /// <summary>
        /// 印刷のプレビュー倍率の通知イベント
        /// </summary>
        /// <param name="nZoomValue">倍率値</param>
        public void NotifyChangeZoomValue(int nZoomValue)
        {
            double drZoomValue = nZoomValue;

            // Example: 150 gives a zoom of 1.5 × ZOOM_WEIGHT.
            this.ppPreview.Zoom = ZOOM_WEIGHT * drZoomValue / 100;
        }

		/// <summary>
		/// 印刷ダイアログを表示する
		/// </summary>
		/// <param name="eMode"></param>
		/// <returns></returns>
		public DialogResult ShowPrintDialog(SCPrintCommon.EPritDialogMode eMode)
		{
			// インストールされているプリンターを取得する  
            if (0 >= PrinterSettings.InstalledPrinters.Count)
            {
                // With no printers installed the dialog is not shown and No is returned.
                return DialogResult.No;
            }

			DialogResult dialogResult = DialogResult.No;

            // Print mode allows a page range and uses the extended dialog; other modes show the
            // basic dialog without page ranges.
            if (eMode == SCPrintCommon.EPritDialogMode.PRINT)
            {
                pdPrintDialog.AllowCurrentPage = false;
                pdPrintDialog.AllowPrintToFile = false;
                pdPrintDialog.AllowSelection = false;
                pdPrintDialog.AllowSomePages = true;
                pdPrintDialog.PrintToFile = false;
                pdPrintDialog.ShowHelp = false;
                pdPrintDialog.ShowNetwork = true;
                pdPrintDialog.UseEXDialog = true;
            }
            else
            {
                pdPrintDialog.AllowCurrentPage = false;
                pdPrintDialog.AllowPrintToFile = false;
                pdPrintDialog.AllowSelection = false;
                pdPrintDialog.AllowSomePages = false;
                pdPrintDialog.PrintToFile = false;
                pdPrintDialog.ShowHelp = false;
                pdPrintDialog.ShowNetwork = true;
                pdPrintDialog.UseEXDialog = false;
            }

			// The dialog is seeded with the panel's collate, copies, paper and orientation, and a
			// range of all pages from 1 to MAX_PAGE + 1, so 1 to 5 for five pages.
			pdPrintDialog.PrinterSettings.Collate = chkboxCollate.Checked;				// 部単位で印刷
			pdPrintDialog.PrinterSettings.Copies = (short)nudCopies.Value;				// 印刷部数
			pdPrintDialog.PrinterSettings.DefaultPageSettings.PaperSize = m_PrintSettingInfo.PaperSize;
			pdPrintDialog.PrinterSettings.DefaultPageSettings.Landscape = m_PrintSettingInfo.Landscape;
			pdPrintDialog.PrinterSettings.MinimumPage = MIN_PAGE + 1;					// 最小ページ
			pdPrintDialog.PrinterSettings.MaximumPage = MAX_PAGE + 1;					// 最大ページ
			pdPrintDialog.PrinterSettings.FromPage = pdPrintDialog.PrinterSettings.MinimumPage;
			pdPrintDialog.PrinterSettings.ToPage = pdPrintDialog.PrinterSettings.MaximumPage;
			// The printer comes from the hidden printer combo's selection.
			pdPrintDialog.PrinterSettings.PrinterName = this.cboxPrinter.Items[this.cboxPrinter.SelectedIndex].ToString();

			dialogResult = pdPrintDialog.ShowDialog();

            // On the listed Windows versions and unknown systems the dialog's collate choice is
            // copied back to the check box; on others the check box value is written into the
            // settings instead.
            if (IsSupportPrinterSettingsCollateProperty())
            {
                // 部単位で印刷
                this.chkboxCollate.Checked = pdPrintDialog.PrinterSettings.Collate;
            }
            else
            {
                // VistaよりWindowsXPの方がCollateプロパティの取得が不正になる
                pdPrintDialog.PrinterSettings.Collate = this.chkboxCollate.Checked;
            }

			// 印刷部数
			this.nudCopies.Value = pdPrintDialog.PrinterSettings.Copies;
			// Copies and printer chosen in the dialog flow back to the panel; FindStringExact
			// gives −1 for a name not in the combo, which clears the selection.
			this.cboxPrinter.SelectedIndex = this.cboxPrinter.FindStringExact(pdPrintDialog.PrinterSettings.PrinterName);

            // Hard margins are re-read from the document whatever the dialog returned.
            m_PrintSettingInfo.HardMarginX = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginX;
            m_PrintSettingInfo.HardMarginY = (int)this.pdDocument.PrinterSettings.DefaultPageSettings.HardMarginY;

			return dialogResult;
		}

        /// <summary>
        /// OSの判定
        /// </summary>
        /// <returns></returns>
        private bool IsSupportPrinterSettingsCollateProperty()
        {
            bool fResult = false;

            SCSupportSystemInfo.EWindowsKind eWindowsKind = SCSupportSystemInfo.GetOSVersionKind();
            switch (eWindowsKind)
            {
                case SCSupportSystemInfo.EWindowsKind.Unknown:
                case SCSupportSystemInfo.EWindowsKind.Vista:
                case SCSupportSystemInfo.EWindowsKind.Win7:
                case SCSupportSystemInfo.EWindowsKind.Win8:
                case SCSupportSystemInfo.EWindowsKind.Win8_1:
                case SCSupportSystemInfo.EWindowsKind.Win10:
                case SCSupportSystemInfo.EWindowsKind.Win11:
                    fResult = true;
                    break;
                default:
                    fResult = false;
                    break;
            }
            
            return fResult;
        }

        /// <summary>
        /// ページ設定ダイアログを表示する
        /// </summary>
        public DialogResult ShowPageSetupDialog()
        {
            // インストールされているプリンターを取得する  
            if (0 >= PrinterSettings.InstalledPrinters.Count)
            {
                return DialogResult.No;
            }

            DialogResult dialogResult = DialogResult.No;

            // The dialog edits pdDocument's settings directly, since InitializeComponent assigns
            // it as the dialog's document.
            dialogResult = gsdPageSetupDialog.ShowDialog();

            return dialogResult;
        }

        /// <summary>
        /// 印刷用ページ設定用ダイアログを表示する
        /// </summary>
        public DialogResult ShowPageSettingDlg(SCPrintCommon.EPageKind eVaule)
        {
            // インストールされているプリンターを取得する  
            if (0 >= PrinterSettings.InstalledPrinters.Count)
            {
                return DialogResult.No;
            }

            DialogResult dialogResult = DialogResult.No;

            // The dialog edits the shared settings object; on OK the panel is resynced, the
            // template saved and the preview rebuilt, in that order.
            using (CPageSettingDlg dlgPageSetting = new CPageSettingDlg(eVaule, this.m_PrintSettingInfo))
            {
                dialogResult = dlgPageSetting.ShowDialog();

                if (dialogResult == DialogResult.OK)
                {
                    // 印刷のプレビュー再描画処理
                    SetSettingData();
                    SaveTemplate();
                    InvalidatePreview();
                }
            }
            return dialogResult;
        }
        /// <summary>
        /// 印刷用オプションダイアログ表示
        /// </summary>
        /// <returns></returns>
        public DialogResult ShowTotalTableSettingDlg()
        {
            DialogResult diaResult = DialogResult.No;

            switch (CImportHelper.GetActiveForm())
            {
                case CImportHelper.EAvtiveForm.CROSS:
					if (DialogResult.Yes == SCMessageBoxWrapper.ShowMsgBoxQuestionYesNo("Yes：階層クロス\r\n\r\nNo ：単純クロス", "暫定 todo : yamada"))
					{
						diaResult = ShowHierarkyCrossTotalTableSettingDlg();
					}
					else
					{
						diaResult = ShowCrossTotalTableSettingDlg();
					}
					break;

				case CImportHelper.EAvtiveForm.LIST:
                    diaResult = ShowListTotalTableSettingDlg();
                    break;

                case CImportHelper.EAvtiveForm.TITLE:
                case CImportHelper.EAvtiveForm.SETTING:
                case CImportHelper.EAvtiveForm.CUSTOM_SETTING:
                case CImportHelper.EAvtiveForm.CHART:
                case CImportHelper.EAvtiveForm.EXTRACTION:
                case CImportHelper.EAvtiveForm.SEARCH:
                    break;
            }
            return diaResult;
        }
		/// <summary>
		/// リスト用オプションダイアログ表示
		/// </summary>
		/// <returns>結果</returns>
		public DialogResult ShowListTotalTableSettingDlg()
		{
			DialogResult diaResult = DialogResult.No;

			// Same OK sequence as the page-setting dialog: resync controls, save the template,
			// rebuild the preview.
			using (CListTotalTableSettingDlg dlgPrintOption = new CListTotalTableSettingDlg(this.m_PrintSettingInfo))
			{
				diaResult = dlgPrintOption.ShowDialog();
				// 印刷のプレビュー再描画処理
				if (diaResult == DialogResult.OK)
				{
					SetSettingData();
					SaveTemplate();
					InvalidatePreview();
				}
			}
			return diaResult;
		}

		/// <summary>
		/// クロス用オプションダイアログ表示
		/// </summary>
		/// <returns>結果</returns>
		public DialogResult ShowCrossTotalTableSettingDlg()
		{
			DialogResult diaResult = DialogResult.No;

			// Same OK sequence for the cross-table options.
			using (CCrossTotalTableSettingDlg dlgCrossTableOption = new CCrossTotalTableSettingDlg(this.m_PrintSettingInfo))
			{
				diaResult = dlgCrossTableOption.ShowDialog();
				// 印刷のプレビュー再描画処理
				if (diaResult == DialogResult.OK)
				{
					SetSettingData();
					SaveTemplate();
					InvalidatePreview();
				}
			}
			return diaResult;
		}
        /// <summary>
        /// 階層クロス用オプションダイアログ表示
        /// </summary>
        /// <returns>結果</returns>
        public DialogResult ShowHierarkyCrossTotalTableSettingDlg()
        {
            DialogResult diaResult = DialogResult.No;

            // Same OK sequence for the hierarchical cross-table options.
            using (CHierarkyCrossTotalTableSettingDlg dlgHierarkyCrossTableOption = new CHierarkyCrossTotalTableSettingDlg(this.m_PrintSettingInfo))
            {
                diaResult = dlgHierarkyCrossTableOption.ShowDialog();
                // 印刷のプレビュー再描画処理
                if (diaResult == DialogResult.OK)
                {
                    SetSettingData();
                    SaveTemplate();
                    InvalidatePreview();
                }
            }
            return diaResult;
        }
		/// <summary>
		/// PDFの出力ダイアログを表示する
		/// </summary>
		public DialogResult ShowExportPdfDlg()
        {
            // インストールされているプリンターを取得する  
            if (0 >= PrinterSettings.InstalledPrinters.Count)
            {
                return DialogResult.No;
            }

            DialogResult dialogResult = DialogResult.No;
            using (CExportPdfDlg dlgPageSetting = new CExportPdfDlg(m_cRegParamInf, m_iActionFrm, this.m_PrintSettingInfo))
            {
                // Forwards the handlers subscribed at this moment to the PDF dialog's own
                // registration event.
                dlgPageSetting.OnRegTeikei += new CExportPdfDlg.RegTeikeiEventHandler(this.OnRegTeikei);
                dialogResult = dlgPageSetting.ShowDialog();
            }
            return dialogResult;
        }
		/// <summary>
		/// 現在位置ダイアログを表示する
		/// </summary>
		public DialogResult ShowNowPageDlg()
		{
			DialogResult dialogResult = DialogResult.No;

			// The dialog receives MAX_PAGE and m_nNowPage; on OK its page becomes the start of the
			// view for both counters, without a start-page clamp.
			using (CNowPageDlg dlgNowPage = new CNowPageDlg(MAX_PAGE, m_nNowPage))
			{
				dialogResult = dlgNowPage.ShowDialog();
				// でプレビュータブ用に利用してみた。
				if (DialogResult.OK == dialogResult)
				{
					m_nNowPage = dlgNowPage.NowPage;
					m_nNowPrintingPage = dlgNowPage.NowPage;
					ExecutePreview();
				}
			}
			return dialogResult;
		}



		/// <summary>
		/// 印刷ダイアログのプライベートプロパティの取得
		/// </summary>
		/// <param name="pdTarget"></param>
		/// <param name="cPaperSize">用紙サイズの格納先</param>
		/// <param name="fLandScape">印刷の向きの格納先</param>
		private void GetPrintDialogPrivateProperty(PrintDialog pdTarget, out PaperSize cPaperSize, out bool fLandScape)
		{
			// Starts from the public page settings; when a non-public PageSettings property is
			// found by reflection, its paper and orientation replace them.
			cPaperSize = pdPrintDialog.PrinterSettings.DefaultPageSettings.PaperSize;
			fLandScape = pdPrintDialog.PrinterSettings.DefaultPageSettings.Landscape;

			Type objType = pdTarget.GetType();

			PropertyInfo target1 = objType.GetProperty("PageSettings", BindingFlags.Instance | BindingFlags.NonPublic);
			if (null != target1)
			{
				PageSettings objPageSettings = (PageSettings)target1.GetValue(pdTarget, null);

				cPaperSize = objPageSettings.PaperSize;
				fLandScape = objPageSettings.Landscape;
			}
		}

		/// <summary>
		/// 印刷を実行する
		/// </summary>
		/// <returns>true:正常 false:印刷に問題あり</returns>
		public bool ExecutePrint()
		{
			// インストールされているプリンターを取得する  
			if (0 >= PrinterSettings.InstalledPrinters.Count)
			{
				// With no printers installed nothing is shown and false is returned.
				return false;
			}

			// 戻り値ＯＫ
			bool bRet = true;
            //印刷ボタンから呼び出された場合はダイアログ表示
            DialogResult dialogResult = ShowPrintDialog(SCPrintCommon.EPritDialogMode.PRINT);
			// 印刷ダイアログでユーザーが設定した値を反映
			PaperSize cPaperSize = pdPrintDialog.PrinterSettings.DefaultPageSettings.PaperSize;
			bool LandScape = pdPrintDialog.PrinterSettings.DefaultPageSettings.Landscape;

			// Vistaだと用紙の方向が反映されないので、プライベートプロパティから取得する
			GetPrintDialogPrivateProperty(pdPrintDialog, out cPaperSize, out LandScape);

			// 変更されていれば
			if (m_PrintSettingInfo.PaperSize != cPaperSize ||
				m_PrintSettingInfo.Landscape != LandScape)
			{
				// The previous paper and orientation are saved, the dialog's values applied to the
				// settings for the fit test, and both restored if the test fails.
				Boolean						defLandScape = m_PrintSettingInfo.Landscape;
				PaperSize					defPaperSize = m_PrintSettingInfo.PaperSize;
				m_PrintSettingInfo.PaperSize	= cPaperSize;
				m_PrintSettingInfo.Landscape	= LandScape;

				// 余白、元のページ設定に戻すときの処理が必要
				if (IsSetAssistLineWidth())
				{
					// On success the dialog's printer settings replace the document's, then paper
					// and orientation are set on its default page and the panel and preview
					// refreshed.
					this.pdDocument.PrinterSettings = pdPrintDialog.PrinterSettings;

					// 印刷プレビューに反映
					this.pdDocument.DefaultPageSettings.PaperSize = cPaperSize;
					this.pdDocument.DefaultPageSettings.Landscape = LandScape;

                    SetSettingData();
                    // 印刷データの割合設定
                    InvalidatePreview();
                }
				else
				{
					// 文言の設定
					String	strMessage = "用紙サイズに対して余白のサイズが大きすぎます。再設定をして下さい。";

					MessageBox.Show(strMessage,
									this.Parent.Text,
									MessageBoxButtons.OK,
									MessageBoxIcon.Hand);

					m_PrintSettingInfo.PaperSize = defPaperSize;
					m_PrintSettingInfo.Landscape = defLandScape;
				}
			}


			// Only OK or Yes prints; any other result returns true without printing.
			if (DialogResult.OK == dialogResult || DialogResult.Yes == dialogResult)
			{
				#region クライアントログデータプロパティ(印刷結果)設定
				// The log entry starts as a failed read and becomes a success only after Print
				// returns; finally writes it either way.
				CClientLogInfo cClientLogDataCom = new CClientLogInfo();

                if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                {
                    cClientLogDataCom.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.PRINT;
                }
                else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
                {
                    cClientLogDataCom.FileAccessLogCategory = CLogInfo.EFileAccessLogCategory.PRINT;
                }

                cClientLogDataCom.OperationType = SCLog.EOperationType.OPETYPE_READ;
                cClientLogDataCom.OperationResult = SCLog.EOperationResult.OPERESULT_FAILED;
				#endregion

				// The previewed start page is saved so it can be restored after printing changes
				// it.
				int nPrePageNumber = m_nNowPage;
				try
				{
					// 印刷処理の状態変更
                    m_PrintSettingInfo.ProcessKind = SCPrintCommon.EProcessKind.PRINT;

                    // Setting the current page to FromPage − 1 makes BeginPrint start header
                    // numbering at the first printed page, so From 3 gives page numbers 3, 4 and
                    // on.
                    m_nNowPage = pdPrintDialog.PrinterSettings.FromPage - 1;
					m_PrintPageList.Clear();
					// 印刷するページ
					switch (pdPrintDialog.PrinterSettings.PrintRange)
					{
						// All pages lists 0 to MAX_PAGE; some pages lists FromPage − 1 up to
						// ToPage − 1, so 2 to 4 gives [1, 2, 3].
						case PrintRange.AllPages:
							// 全ページ印刷
							for (int nCnt = 0; nCnt < MAX_PAGE+1; nCnt++)
							{
								m_PrintPageList.Add(nCnt);
							}
							break;

						case PrintRange.SomePages:
							// いくつかのページ印刷
							for (int nCnt = pdPrintDialog.PrinterSettings.FromPage - 1; nCnt < pdPrintDialog.PrinterSettings.ToPage ; nCnt++)
							{
								m_PrintPageList.Add(nCnt);
							}
							break;
					}

					// Template info is refreshed with the new current page, and the table title
					// becomes the print job name.
					SetTemplateInfo();
                    this.pdDocument.DocumentName = m_PrintSettingInfo.TitleInfo.TitleConverted;
                    // Print runs synchronously through OnPrintPage using the list built above.
                    // Mono's PrintPreviewControl leaves its preview controller on the document; .NET puts
                    // the standard one back after each preview, and printing goes through that one.
                    pdDocument.PrintController = new StandardPrintController();
                    pdDocument.Print();                      // 印刷開始

					#region クライアントログデータプロパティ(印刷結果)設定
                    cClientLogDataCom.OperationResult = SCLog.EOperationResult.OPERESULT_SUCCESS;
					#endregion

				}
				catch (System.Exception e)
				{
                    // Any exception from building the list or printing is shown and makes the
                    // method return false.
                    SCMessageBoxWrapper.ShowMsgBoxError(e.Message,this.Parent.Text);
					bRet = false;
				}
				finally
				{
					// Printing overwrote the page list and the current page, so both are restored
					// and the preview is rebuilt. m_nPageCount is reset in case an exception left
					// it mid-list. InvalidatePreview also sets ProcessKind back to PREVIEW.
					m_nPageCount = 0;
					m_nNowPrintingPage = m_nNowPage = nPrePageNumber;
					InvalidatePreview();

					#region 表示ログ出力
					m_iActionFrm.OutPutClientLog(cClientLogDataCom);
					#endregion
				}
			}

			return bRet;
		}

		/// <summary>
		/// 印刷設定パネルのタイトルの描画
		/// </summary>
		/// <param name="e"></param>
		private void DrawPrintSettingTitle(PaintEventArgs e)
		{
			// タイトルパネルが非表示の場合は処理を終了する
			if (!panelPrintSettingTitle.Visible)
			{
				return;
			}

			// 各描画オブジェクトの取得
			Rectangle	r	= panelPrintSettingTitle.ClientRectangle;
			float		flC	= 0f;
			float		flO	= 0f;
			// All corner values are zero, so the path is the plain client rectangle, filled with a
			// vertical grey gradient and labelled in white.
			GraphicsPath	gpFig = CCommon.RoundRect(r, flC, flO, flO, flC);
			Color			CC1 = Color.FromArgb(127, 137, 149);
			Color			CC2 = Color.FromArgb(68, 78, 92);

			// グラデーションでブラシを作る
			using (LinearGradientBrush backBrush = new LinearGradientBrush(r, CC1, CC2, LinearGradientMode.Vertical))
			{
				e.Graphics.FillPath(backBrush, gpFig);
			}

			// 印刷設定パネルを書く
			using (SolidBrush textBrush = new SolidBrush(Color.White))
			{
				using (Font ft = new Font("Meiryo UI", 9f, this.Font.Style))
				{
                    CCommon.DrawString_Custom(e.Graphics, "印刷設定パネル", ft, textBrush,
                                              r, CImportHelper.EHorizontalAlign.HSM_HALIGN_LEFT, CImportHelper.EVirticalAlign.HSM_VALIGN_CENTER);
                }
			}
		}

		/// <summary>
		/// ドロップダウンボタンを作成する
		/// </summary>
		/// <param name="Text">表示文字列</param>
        /// <param name="imgValue">画像</param>
		/// <returns></returns>
		private Button CreateDropDownButton(String Text, Image imgValue)
		{
			// Flat borderless buttons docked to the top so they stack in the drop-down panel.
			return new Button()
			{
				Font = new Font("Meiryo UI", 9f),
				Text = Text,
				Image = imgValue,
				Dock = DockStyle.Top,
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				FlatAppearance = { BorderSize = 0 },
				TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
				BackColor = System.Drawing.SystemColors.MenuBar,
				UseVisualStyleBackColor = true,
				TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText,
			};
		}
		/// <summary>
		/// 印刷コレートボックスの有効設定
		/// </summary>
		private void EnabledChkboxCollate()
		{
			// Collate is enabled only for two or more copies of at least two pages: 3 copies of a
			// one-page table, MAX_PAGE 0, leave it disabled.
			chkboxCollate.Enabled = 1 < (int)nudCopies.Value ? true : false;
			if (1 > MAX_PAGE)
			{
				chkboxCollate.Enabled = false;
			}
		}

        /// <summary>
        /// ツールチップ表示の設定
        /// </summary>
        /// <param name="fShowToolTip"></param>
        public void NotifySetShowToolTip(bool fShowToolTip)
        {
            this.m_fShowToolTip = fShowToolTip;
        }
        /// <summary>
        /// プレビューの状態を更新する
        /// </summary>
        public void InvalidatePreview()
        {
            // Skipped while SetSettingData is syncing controls.
            if (this.ppPreview != null && !m_fPreviewLimit)
            {
                try
                {
                    //印刷処理の状態変更
                    m_PrintSettingInfo.ProcessKind = SCPrintCommon.EProcessKind.PREVIEW;

                    // PREVIEW is set first so OnPrintPage draws directly, not through the bitmap
                    // path. The active manager re-paginates at the current scale, MAX_PAGE becomes
                    // its total − 1, and the label reads "/ 6 (2×3)" for 6 pages made of 2 row
                    // pages by 3 column pages.
                    if (m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS)
                    {
                        m_cDrawCrossMngr.PageAnalysis(m_PrintSettingInfo.PrintScale);
                        MAX_PAGE = m_cDrawCrossMngr.TotalPageCount - 1;       //最大ページを更新
                        this.labelPageMax.Text = string.Format(STR_PAGE_FORMAT, (MAX_PAGE + 1), m_cDrawCrossMngr.RowPageCount, m_cDrawCrossMngr.ColPageCount);
                    }
                    else if (CImportHelper.EExpressKind.EXPRESS_KIND_LIST == m_PrintSettingInfo.ExpressKind)
                    {
                        m_cDrawListMngr.PageAnalysis(m_PrintSettingInfo.PrintScale);
                        MAX_PAGE = m_cDrawListMngr.TotalPageCount - 1;       //最大ページを更新
                        this.labelPageMax.Text = string.Format(STR_PAGE_FORMAT, (MAX_PAGE + 1), m_cDrawListMngr.RowPageCount, m_cDrawListMngr.ColPageCount);
                    }
                    // Collate availability depends on the new page count.
                    EnabledChkboxCollate();

                    // The auto-sized label changes width with the count, so the next and last
                    // buttons are moved to sit 10 pixels after it.
                    this.btnNextPage.Left = this.labelPageMax.Left + this.labelPageMax.Width + 10;
                    this.btnLastPage.Left = this.btnNextPage.Left + this.btnNextPage.Width;

                    // Same clamp as SetPreviewColumns: MAX_PAGE dropping to 4 while on index 7 in
                    // one-page view gives 4 − 1 < 7, so the start becomes 4.
                    if ((MAX_PAGE - m_nShowPageCount < m_nNowPage))
                    {
                        m_nNowPage = (MAX_PAGE + 1 - m_nShowPageCount);
                        if (0 > m_nNowPage)
                        {
                            m_nNowPage = 0;
                            m_nNowPrintingPage = 0;
                        }
                    }

                    //テンプレートの設定
                    SetTemplateInfo();

                    //プレビューの表示を行う
                    ExecutePreview();

                }
                catch (Exception e)
                {
                    //とりあえず、例外発生時はメッセージ表示のみにしておく。
                    MessageBox.Show(e.Message + "\r\n" + e.StackTrace, OPTION_DLG_NAME);
                }
            }
        }
        /// <summary>
        /// プレビューを実行する
        /// </summary>
        public void ExecutePreview()
        {
            // The list holds the pages on screen, so start 3 in two-page view gives [3, 4];
            // OnPrintPage walks it when the control re-renders.
            m_PrintPageList.Clear();
            for (int nCnt = m_nNowPage; nCnt < (m_nNowPage + m_nShowPageCount); nCnt++)
            {
                m_PrintPageList.Add(nCnt);
            }


            //プレビューの状態を更新して，プレビューの状態を強制的に再描画する
            this.ppPreview.Visible = false;
            this.ppPreview.InvalidatePreview();
            this.ppPreview.Visible = true;

            // The page box then shows the start page, 1-based.
            InvalidateNowPage();

		}
        /// <summary>
        /// Applies the page typed in the page box: "0" gives −1, raised to 0 and shown as 1; "99"
        /// with MAX_PAGE 4 becomes 4 and shows 5; empty text is treated as 1.
        /// </summary>
        public void ExecutePreviewByChangingNowPage()
        {
            if (String.IsNullOrEmpty(textNowPage.Text))
            {
                textNowPage.Text = "1";
            }
            int nValue = CCommon.ConvertString2int(this.textNowPage.Text, 1) - 1;

            if (0 > nValue)
            {
                nValue = 0;
            }
            else if (nValue > MAX_PAGE)
            {
                nValue = MAX_PAGE;
            }

            this.m_nNowPrintingPage = this.m_nNowPage = nValue;
            this.textNowPage.Text = (nValue + 1).ToString();

            this.ExecutePreview();
        }

        /// <summary>
        /// テンプレート情報を設定する
        /// </summary>
        public void SetTemplateInfo()
        {

            // Collects the table data for the active kind, cross or list, before the template
            // fields are set.
            CImportHelper.hsmCollectSumTableInfoForReport(
                this.m_PrintSettingInfo.ExpressKind == CImportHelper.EExpressKind.EXPRESS_KIND_CROSS
                ? CImportHelper.ESumTable.SUMTABLE_CROSS : CImportHelper.ESumTable.SUMTABLE_LIST);

            //改ページは、ページ番号にかかわらず、インテリジェント印刷側で自動的に行う
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_COLUMN
                , CPrintSettingInfo.GetFeedPageColum(this.m_PrintSettingInfo));

            // ページ情報は描画時に変わるので一旦ここでセット
            CPrintSettingInfo.SetPageInfo(this.m_nNowPage + 1, MAX_PAGE + 1);

            //改ページをアプリケーション側で行う場合
            //これで、インテリジェント印刷側で改ページを行わない。表記の改ページ欄はインテリジェント側の改ページに合わせて表記する。
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_ROW, "");
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_ROW_START, "");
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FEED_ROW_END, "");

            //ファイル作成・更新日
            CImportHelper.hpmSetFileCreateTime((short)m_dtFileCreate.DayOfWeek, (short)m_dtFileCreate.Year, (short)m_dtFileCreate.Month, (short)m_dtFileCreate.Day,
                                                            (short)m_dtFileCreate.Hour, (short)m_dtFileCreate.Minute, (short)m_dtFileCreate.Second,(short)m_dtFileCreate.Millisecond);
            CImportHelper.hpmSetFileUpdateTime((short)m_dtFileUpdate.DayOfWeek, (short)m_dtFileUpdate.Year, (short)m_dtFileUpdate.Month, (short)m_dtFileUpdate.Day,
                                                            (short)m_dtFileUpdate.Hour, (short)m_dtFileUpdate.Minute, (short)m_dtFileUpdate.Second,(short)m_dtFileUpdate.Millisecond);
            //集計者情報等はインテリジェント印刷側で展開する
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_AUTHOR1, "");
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_AUTHOR2, "");
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_AUTHOR3, "");

            // File name and path are the values stored by SetFileInfo.
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_NAME, m_strFileName);
            CImportHelper.hpmSetTemplateInfo(CImportHelper.ETemplateInfoKind.TEMPLATE_INFO_KIND_FILE_PATH, m_strFilePath);
        }

        /// <summary>
        /// 現在のページを更新する
        /// </summary>
        public void InvalidateNowPage()
        {
            String strNowPage = (m_nNowPage + 1).ToString();
            String strMaxPage = (MAX_PAGE + 1).ToString();

            this.textNowPage.Text = strNowPage;
        }


        /// <summary>
        /// 印刷のプレビューページ切換えイベント
        /// </summary>
        /// <param name="eValue">1:単一ページ,2:見開きページ</param>
        public void SetPageSetting(SCPrintCommon.EPreviewPageMode eValue)
        {
            // comboBoxのインデックスとmodeを一致させているため
            this.cboxPreviewColumns.SelectedIndex = (int)eValue-1;
            // The mode value minus one is the combo index, so the mode numbered 2 selects two-page
            // view; SetPreviewColumns then applies it as a user's choice would.
            SetPreviewColumns();
        }
        #endregion
    }
}
