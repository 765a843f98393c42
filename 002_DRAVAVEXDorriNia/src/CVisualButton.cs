/*
 * Implements a WinForms user control that paints its own rounded button. The button has a gradient
 * frame and face, aligned text, an optional icon, a ratio badge in the lower-right corner and a
 * column of alert marks taken from an ImageList. Property setters store state and call Invalidate,
 * and CVisualButton_Paint redraws every layer in a fixed order, so later layers cover earlier
 * ones. Mouse handlers drive the hover highlight, toggle or momentary selection, and a per-hover
 * ToolTip whose text can list alerts fetched through CImportHelper for the button's class ID and
 * button ID. The zoom percentage scales edges, margins, marks and fonts, and CalcButtonFont
 * rebuilds m_TextFont when the text, the text mode, the size or the font change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Click is named as the default event, so the designer wires Click when the control is
    /// double-clicked there.
    /// </summary>
    [DefaultEvent("Click")]
    public class CVisualButton : UserControl
    {
        // ボタンスタイル
        public enum Style
        {
            /// <summary>
            /// Default is the only style for which GetTextRect nudges the text one pixel when the
            /// button is selected.
            /// </summary>
            Default,      //標準
            BtnFrm,       //アプリに常駐しているイメージに近い
            /// <summary>
            /// Flat fills the face with ButtonColor alone unless the button is highlighted or
            /// selected.
            /// </summary>
            Flat,         //フラット
            /// <summary>
            /// NoBackGround makes DrawBackground return at once and lets GetTextRect use the whole
            /// client area with no margins.
            /// </summary>
            NoBackGround,  //背景無し
            /// <summary>
            /// DrawOnly turns focus off when assigned, and the mouse handlers return at once, so
            /// the button only paints.
            /// </summary>
            DrawOnly,     //描画のみ
        };


        // 検索
        public enum EButtonSearch
        {
            None,         //非選択
            /// <summary>
            /// Search makes DrawBackground draw a colored frame just inside the button edge;
            /// EButtonSearchRange picks its color.
            /// </summary>
            Search,       //選択
        };


        // 検索範囲
        public enum EButtonSearchRange  
        {
            /// <summary>
            /// Normal gives the search frame an orange pen, All a blue one.
            /// </summary>
            Normal, //通常
            All,    //全画面
        };


        // 選択
        public enum EButtonSelect  
        {
            None,   //非選択
            /// <summary>
            /// Select reverses the edge gradient, picks blue or gray face colors depending on the
            /// class selection mode, and changes the automatic text color.
            /// </summary>
            Select, //選択
        };

        // ハイライト
        public enum EHighLight  
        {
            None,      //非ハイライト
            /// <summary>
            /// Set by mouse enter and leave or by ManualHighLight, and read by DrawBackground to
            /// choose the face colors.
            /// </summary>
            HighLight, //ハイライト
        };


        // 色の定義.
        protected CVisualButton.EHighLight m_EHighLight = EHighLight.None;  //ハイライト判断
        /// <summary>
        /// While true, mouse enter and leave do not touch m_EHighLight; ManualHighLight sets this
        /// flag and the highlight together.
        /// </summary>
        private bool m_fManualHighLight = false;                //ボタンのハイライト表示を手動で行う場合はtrue
        /// <summary>
        /// The font DrawText actually uses. The control owns it, and CalcButtonFont disposes and
        /// replaces it, so it must be non-null whenever that method runs.
        /// </summary>
        protected Font m_TextFont = null;                       //表示フォント
        /// <summary>
        /// Normally alive only while the pointer is over the button: MouseLeave disposes it and
        /// MouseEnter recreates it when m_fShowAlways is set.
        /// </summary>
        private System.Windows.Forms.ToolTip m_tooltip = null;


        private Style m_ButtonStyle = Style.Default;                      //ボタンスタイル
        private Color m_ButtonColor = Color.FromArgb(218, 218, 219);            //ボタンの背景色
        /// <summary>
        /// Fully transparent black works as a sentinel: while it holds, DrawText derives the text
        /// color from the button color and the selection state instead of using this field.
        /// </summary>
        private Color m_ButtonTextColor = Color.FromArgb(0, 0, 0, 0);           //ボタンの文字色
        private string m_strButtonText = "";                                    //ボタンに表示する文字
        /// <summary>
        /// Chooses between the plain zoomed font, the shrink-to-fit font (STRDISPCTRL_REDUCE, see
        /// CalcButtonFont) and wrapping text (STRDISPCTRL_TURN, see StringFormatAlignment).
        /// </summary>
        private CImportHelper.EStrDispCtrl m_EStrDispCtrl = CImportHelper.EStrDispCtrl.STRDISPCTRL_NONE; //文字の表示制御
        private ContentAlignment m_TextAlign = ContentAlignment.MiddleLeft; //ボタンに表示する文字位置
        private EButtonSelect m_ButtonSelect = EButtonSelect.None;          //ボタンの選択状態
        private EButtonSearch m_ButtonSearch = EButtonSearch.None;          //検索
        private EButtonSearchRange m_ButtonSearchRange = EButtonSearchRange.Normal; //検索範囲
        /// <summary>
        /// Empty means no ratio badge is drawn; a '-' anywhere in it turns the text red and is
        /// stripped before drawing.
        /// </summary>
        private string m_ButtonNumRatio = "";                               //ボタンの構成比率
        /// <summary>
        /// Stored unscaled; the CornerRadius getter passes it through CCommon.CalcZoomPixel with
        /// the zoom.
        /// </summary>
        private int m_CornerRadius = 3;                                     //角の丸み
        /// <summary>
        /// Percentage, where 100 is the base size; edges, margins, alert marks, the search pen and
        /// the fonts are all derived from it.
        /// </summary>
        private int m_nButtonZoomValue = 100;                               //ボタンの表示倍率
        /// <summary>
        /// When true, each left press flips the selection; when false, the button stays selected
        /// only while the left button is held.
        /// </summary>
        private bool m_fToggleState = true;                                 //トグルステート
        private bool m_fEnableFocus = true;                                 //フォーカス可/不可
        private System.Drawing.Image m_imgIcon = null;                      //ボタンに設定されているアイコン
        private ContentAlignment m_ImageAlign = ContentAlignment.MiddleLeft;//アイコンの描画位置
        /// <summary>
        /// Stored unscaled; layouts read it through the ImageSize getter, which applies the zoom.
        /// </summary>
        private Size m_ImageSize = new Size(16, 16);                        //アイコンのサイズ
        private ImageList m_imgCndWatchIcon = null;                         //アラートアイコン
        /// <summary>
        /// null means no alert marks. Setting it also widens GetTextRect's left margin from 5 to 20
        /// pixels at zoom 100. Each entry indexes m_imgCndWatchIcon.Images, so that list must be
        /// set too.
        /// </summary>
        private int[] m_CndWatchImageIndex = null;                          //アラートの描画するインデックス
        private ContentAlignment m_ImageCndWatchAlign = ContentAlignment.TopLeft; //アラートの描画位置
        /// <summary>
        /// Read by SetToolTip to decide whether the tooltip lists the alerts hit by this button.
        /// </summary>
        private	bool m_fSetCndWatch = false;                                //アラート設定ボタン
        /// <summary>
        /// Kept separately from the ToolTip so MouseEnter can rebuild the ToolTip after MouseLeave
        /// has disposed it.
        /// </summary>
        private	bool m_fShowAlways = false;                                 //ボタン上のToolTip表示設定
        private int m_nAutoPopDelay = CCommonNum.TOOLTIP_DEFAULT_AUTOPOPDELAY;                                  //toolTip表示時間
        private string m_strToolTipText = string.Empty;                     //toolTipテキスト
        /// <summary>
        /// When either ID is zero, the button counts as unbound, and the native lookups for
        /// selection mode and alert hits are skipped.
        /// </summary>
        protected uint m_unBtnClsID = 0;                                    //ボタンクラスID
        protected uint m_unBtnID = 0;                                       //ボタンID

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These percentages are multiplied by the zoom and rounded as floor(x + 0.5); for example
        /// BTN_EDGE_TOP gives 1 pixel at zoom 100, 2 at 150 and 2 at 200.
        /// </summary>
        private const double NUM_RATIO_AREA_WIDHT = 45;   //構成比率領域幅(%表記)
        private const double NUM_RATIO_AREA_HEIGHT = 8;   //構成比率領域高さ(%表記)
        private const double BTN_EDGE_TOP = 1;   //構成比率ボタン上部辺の幅(%表記)
        private const double BTN_EDGE_BOTTOM = 1;   //構成比率ボタン下部辺の幅(%表記)
        private const double BTN_EDGE_LEFT = 0;   //構成比率ボタン左部辺の幅(%表記)
        private const double BTN_EDGE_RIGHT = 0;   //構成比率ボタン右部辺の幅(%表記)
        /// <summary>
        /// Rounds to a 2-pixel pen at zoom 100 and to a 3-pixel pen at 150.
        /// </summary>
        private const double SEARCH_LINE_SIZE = 2;   //検索枠線の幅(%表記)

        /// <summary>
        /// Pixel sizes at zoom 100; DrawCndWatchImage scales them by the zoom.
        /// </summary>
        private const int WATCHMARK_SPACE = 2; //アラートマーク間隔(ドット)
        private const int WATCHMARK_SIZE = 16; //アラートマークサイズ(ドット)



        #region ユーザーがデザイナで入力できるプロパティ
        /// <summary>
        /// ボタンスタイルを設定します
        /// </summary>
        /// <value>スタイルを表す列挙型メンバ</value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンスタイルを設定します")]
        [DefaultValue(Style.Default)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Style ButtonStyle
        {
            get { return m_ButtonStyle; }
            set
            {
                m_ButtonStyle = value;
                this.Invalidate();

                // Switching to DrawOnly turns focus off, but switching back to another style
                // leaves it off until EnableFocus is set again.
                if (value == Style.DrawOnly)
                {
                    this.EnableFocus = false;
                }
            }
        }

        /// <summary>
        /// ボタンの色を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンの色を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ButtonColor
        {
            get { return m_ButtonColor; }
            set
            {
                m_ButtonColor = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// ボタン文字の色を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [DefaultValue(typeof(Color),"Color.FromArgb(0, 0, 0, 0)")]
        [Description("ボタン文字色を設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color ButtonTextColor
        {
            get { return m_ButtonTextColor; }
            set
            {
                m_ButtonTextColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示するテキストを設定します
        /// </summary>
        /// <value>ボタンに表示する文字列</value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンに表示するテキストを設定します")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string ButtonText
        {
            get { return m_strButtonText; }
            set
            {
                m_strButtonText = value;
                // The font is rebuilt because in STRDISPCTRL_REDUCE mode the fitted size depends
                // on the text being drawn.
                this.CalcButtonFont();
                this.Invalidate();
            }
        }
        /// <summary>
        /// ボタンに表示する文字の制御を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンに表示する文字の制御を設定します")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public CImportHelper.EStrDispCtrl ButtonTextDispCtrl
        {
            get { return m_EStrDispCtrl; }
            set
            {
                m_EStrDispCtrl = value;
                // The font is rebuilt because the mode decides between the plain zoomed font and
                // the fitted one.
                this.CalcButtonFont();
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示するテキストの位置を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン文字表示位置を設定します")]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public ContentAlignment TextAlign
        {
            get { return m_TextAlign; }
            set
            {
                m_TextAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタン選択状態を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンの選択状態を設定します")]
        [DefaultValue(EButtonSelect.None)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public EButtonSelect ButtonSelect 
        {
            get { return m_ButtonSelect; }
            set
            {
                m_ButtonSelect = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタン検索状態を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン検索状態を設定します")]
        [DefaultValue(EButtonSearch.None)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public EButtonSearch ButtonSearch
        {
            get { return m_ButtonSearch; }
            set
            {
                m_ButtonSearch = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタン検索範囲を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン検索範囲を設定します")]
        [DefaultValue(EButtonSearchRange.Normal)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public EButtonSearchRange ButtonSearchRange
        {
            get { return m_ButtonSearchRange; }
            set
            {
                m_ButtonSearchRange = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// ボタンの構成比率を設定します
        /// </summary>
        /// <value>構成比率</value>
        [Category("CVisualButtonの設定")]
        [Description("構成比率を設定します")]
        [DefaultValue("")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public string ButtonNumRatio
        {
            get { return m_ButtonNumRatio; }
            set
            {
                m_ButtonNumRatio = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンの角の丸みを設定します
        /// </summary>
        /// <value>丸みの半径を表す整数</value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン角の丸みを設定します")]
        [DefaultValue(3)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int CornerRadius
        {
            // A value read here is the scaled one, while the setter stores what it is given
            // unscaled, so reading and writing back goes through the zoom again.
            get { return CCommon.CalcZoomPixel(m_CornerRadius, m_nButtonZoomValue); }
            set
            {
                m_CornerRadius = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンの表示倍率を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンの表示倍率を設定します")]
        [DefaultValue(100)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int ButtonZoomValue
        {
            get { return m_nButtonZoomValue; }
            set
            {
                // Only repaints. m_TextFont is not rebuilt here, so the zoomed font follows on the
                // next CalcButtonFont call, which comes from a text, text-mode, resize or font
                // change.
                m_nButtonZoomValue = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンのトグルステートを設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("トグルボタンを設定します")]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool ToggleState
        {
            get { return m_fToggleState;}
            set
            {
                m_fToggleState = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// フォーカスの可否を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("フォーカス可、不可を設定します")]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool EnableFocus 
        {
            get{ return m_fEnableFocus; } 
            set
            {
                m_fEnableFocus = value;

                // ControlStyles.Selectable governs whether the control can take focus; assigning
                // the DrawOnly style clears it through this setter.
                this.SetStyle(ControlStyles.Selectable, value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタン描画用の画像を設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタンに画像を設定します。")]
        [DefaultValue(null)]
        public Image Image
        {
            get { return m_imgIcon; }
            set
            {
                m_imgIcon = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示する画像の配置を設定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン画像のアライメントを設定します。")]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public ContentAlignment ImageAlign 
        { 
            get { return m_ImageAlign; } 
            set
            {
                m_ImageAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示する画像のサイズを設定します
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン画像のサイズを設定します。")]
        [DefaultValue(typeof(Size),"16, 16")]
        public Size ImageSize 
        {
            get 
            {
                // Every image and mark layout reads this scaled size, never m_ImageSize directly.
                return new Size(CCommon.CalcZoomPixel(m_ImageSize.Width, m_nButtonZoomValue),
                                CCommon.CalcZoomPixel(m_ImageSize.Height, m_nButtonZoomValue));
            }
            set
            {
                m_ImageSize = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示するアラートイメージリストを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("アラートマークのイメージリストを設定します。")]
        [DefaultValue(null)]
        public ImageList ImageCndWatch
        {
            get { return m_imgCndWatchIcon; }
            set
            {
                m_imgCndWatchIcon = value;
                this.Invalidate();
            }
        }
        
        /// <summary>
        /// ボタンに表示するアラートイメージリストのインデックスを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("アラートマークのイメージリスト内の描画するインデックスを設定します。")]
        [DefaultValue(0)]
        public int ImageIndexSolo
        {
            get
            {
                // Returns the first alert index, or 0 when no indices are set.
                return (m_CndWatchImageIndex != null) ? m_CndWatchImageIndex[0] : 0;
            }
            set
            {
                // Replaces any earlier array with a single mark, so GetTextRect switches to the
                // wide left margin.
                m_CndWatchImageIndex = new int[] { value };
                this.Invalidate();
            }
        }
        /// <summary>
        /// ボタンに表示するアラートイメージリストのインデックスを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("アラートマークのイメージリスト内の描画するインデックスを設定します。")]
        [DefaultValue(null)]
        public int[] ImageIndexArray
        {
            get
            {
                return m_CndWatchImageIndex;
            }
            set
            {
                // Assigning null removes all marks and restores the narrow left text margin.
                m_CndWatchImageIndex = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンに表示するアラートマークを配置する位置を指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("アラートマーク画像のアライメントを設定します。")]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        public ContentAlignment ImageCndWatchAlign
        {
            get { return m_ImageCndWatchAlign; }
            set
            {
                m_ImageCndWatchAlign = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンにアラート設定ボタンか否かを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("アラートが設定されているか否かを設定します。")]
        [DefaultValue(false)]
        public bool SetCndWatch
        {
            get { return m_fSetCndWatch; }
            set
            {
                // Only stores the flag, without repainting; it takes effect the next time
                // SetToolTip builds the tooltip text.
                m_fSetCndWatch = value;
            }
        }

        /// <summary>
        /// ボタン上のツールチップ表示をするか否かを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ボタン上にツールチップを表示させるか否かを設定します。")]
        [DefaultValue(false)]
        public bool ShowToolTip
        {
            get
            {
                // With no ToolTip it returns the stored flag; with one it mirrors
                // ToolTip.ShowAlways.
                if (m_tooltip == null)
                {
                    return m_fShowAlways;
                }
                else
                {
                    return m_tooltip.ShowAlways; 
                }
            }
            set
            {
                // true creates the ToolTip on first use, with the current delay. false removes its
                // texts and disposes it.
                if (value)
                {
                    if (m_tooltip == null)
                    {
                        m_tooltip = new System.Windows.Forms.ToolTip();
                        this.m_tooltip.AutoPopDelay = SetAutoPopDelay ;
                    }
                    m_tooltip.ShowAlways = value;
                }
                else
                {
                    if (m_tooltip != null)
                    {
                        m_tooltip.RemoveAll();
                        m_tooltip.Dispose();
                        m_tooltip = null;
                    }
                }

                // The flag is stored in both branches, so a later MouseEnter knows whether to
                // rebuild the ToolTip.
                m_fShowAlways = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタン上のツールチップ表示時間を指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ツールチップに表示時間を設定します。")]
        [DefaultValue(CCommonNum.TOOLTIP_DEFAULT_AUTOPOPDELAY)]
        public int SetAutoPopDelay
        {
            get { return m_nAutoPopDelay; }
            set 
            { 
                m_nAutoPopDelay = value;
                // Applied at once to a live ToolTip; otherwise it is used when the next ToolTip is
                // created.
                if (m_tooltip != null)
                {
                    m_tooltip.AutoPopDelay = m_nAutoPopDelay;
                }
            }
        }

        /// <summary>
        /// ボタン上のツールチップ表示文字列を指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("ツールチップに表示する文字列を設定します。")]
        [DefaultValue(typeof(string), "")]
        public string SetToolTipText 
        {
            get { return m_strToolTipText; }
            // Left empty, SetToolTip falls back to the button text.
            set { m_strToolTipText = value; }
        }

        /// <summary>
        /// 現オブジェクトに所属しているボタンクラスIDを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("現オブジェクトに表示されているボタンクラスIDを設定します。")]
        [DefaultValue(0)]
        public uint ButtonClassID
        {
            get { return m_unBtnClsID; }
            set
            {
                // Together with ButtonID, this enables the native lookups of selection mode and
                // alert hits once both are nonzero.
                m_unBtnClsID = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 現オブジェクトに所属しているボタンIDを指定します。
        /// </summary>
        /// <value></value>
        [Category("CVisualButtonの設定")]
        [Description("現オブジェクトに表示されているボタンIDを設定します。")]
        [DefaultValue(0)]
        public uint ButtonID
        {
            get { return m_unBtnID; }
            set
            {
                m_unBtnID = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// ボタンのハイライト表示状態を取得します。
        /// </summary>
        /// <value></value>
        public CVisualButton.EHighLight HighLight
        {
            // Read-only; the state changes only through ManualHighLight or mouse enter and leave.
            [Category("CVisualButtonの設定")]
            [Description("ボタンのハイライト表示状態を取得します。")]
            [DefaultValue(CVisualButton.EHighLight.None)]
            get { return m_EHighLight; }
        }


        #endregion

        #region コンストラクタ

        /// <summary>
        /// CVisualButtonのコントラクタです
        /// </summary>
        public CVisualButton()
        {
            // InitializeComponent assigns the Font before InitControl copies it into m_TextFont
            // and before the handlers are attached, so that assignment never reaches
            // CVisualButton_FontChanged.
            InitializeComponent();
            InitControl();
        }
        #endregion
        #region メソッド

        /// <summary>
        /// Turning it on forces the highlight and locks out the mouse handlers. Turning it off
        /// clears the highlight and hands control back to the mouse, even if the pointer is still
        /// over the button.
        /// </summary>
        public void ManualHighLight(bool fHighLightOn)
        {
            this.m_fManualHighLight = fHighLightOn;
            this.m_EHighLight = (fHighLightOn) ? EHighLight.HighLight : EHighLight.None;
            this.Invalidate();
        }

        /// <summary>
        /// Assigns the ToolTip text from SetToolTipText or the button text, or for alert buttons
        /// from the native list of alerts hit. MouseEnter calls it with true. With false it first
        /// cycles Active off and on so a shown balloon picks up the new text. It returns early
        /// without a ToolTip or with ShowToolTip off.
        /// </summary>
        public void SetToolTip(bool fMouseEnter)
        {
            // ツールチップを表示しない場合は、なにもしない。
            if (this.ShowToolTip == false || m_tooltip == null)
            {
                // Past this point m_tooltip is non-null.
                return;
            }

            // マウスエンター以外の場合でToolTip表示が有効になっている場合
            if (fMouseEnter == false)
            {
                // ツールチップが表示中の場合は、一旦非表示にして表示情報を更新する。
                m_tooltip.Active = false;
                m_tooltip.Active = true;
            }

            // 表示する文字列を作成.
            string strToolTipText = string.Empty;

            // ツールチップ表示文字列が指定されている場合
            if (this.SetToolTipText != string.Empty)
            {
                strToolTipText = this.SetToolTipText;
            }
            else
            {
                // Falls back to the button text when no separate tooltip text is given.
                strToolTipText = this.m_strButtonText;
            }

            // For alert buttons, text is assigned only when both IDs are set and the native query
            // succeeds; otherwise the ToolTip keeps whatever text it already had.
            if (this.SetCndWatch) // アラート設定ボタンの場合
            {
                // ボタン情報が設定されている場合のみ、アラート情報を表示する。
                if ((m_unBtnClsID != 0) && (m_unBtnID != 0))
                {
                    // A fixed buffer of 20 IDs; the same 20 is passed as its capacity, and
                    // ListSize receives the number of hits.
                    uint[] CndWatchIDs = new uint[20];
                    uint ListSize = 0;

                    // ヒットしているアラート情報一覧を取得できた場合
                    if (CImportHelper.GetHitCndWatchesOfBtn(this.m_unBtnClsID, this.m_unBtnID, CndWatchIDs, 20, ref ListSize) == true)
                    {
                        // ヒットしているアラート数が0の場合
                        if (ListSize == 0)
                        {
                            // ボタンを生成するときに指定された情報を表示。
                            m_tooltip.SetToolTip(this, strToolTipText);
                        }
                        else // ヒットしているアラートが1以上の場合
                        {
                            // ヒットしているアラート一覧を作成.
                            IntPtr pString;
                            // The hit list starts from the button text, not SetToolTipText. For
                            // example, two hits named A and B give the button text, a blank line,
                            // the heading, then the lines '・A' and '・B'.
                            strToolTipText = m_strButtonText + "\n\n<ヒットしたアラート一覧>";

                            // 指定した個数分ループ.
                            for (int i = 0; i < ListSize; ++i)
                            {
                                // Names whose lookup fails are skipped; PtrToStringAnsi reads the
                                // returned pointer as an ANSI string.
                                if (CImportHelper.GetNameOfBtnCndWatch(CndWatchIDs[i], out pString) == true)
                                {
                                    strToolTipText += "\n・" + Marshal.PtrToStringAnsi(pString);
                                }
                            }
                            m_tooltip.SetToolTip(this, strToolTipText);
                        }
                    }
                }
            }
            else // 普通のボタンの場合
            {
                // ボタンを生成するときに指定された情報を表示。
                m_tooltip.SetToolTip(this, strToolTipText);
            }

            if (fMouseEnter == true)
            {
                // On mouse enter, any balloon already showing is hidden after the new text has
                // been assigned.
                m_tooltip.Hide(this);
            }
        }

        /// <summary>
        /// ボタン本体の初期処理です
        /// </summary>
        private void InitControl()
        {
            // Name and size are set before the Resize handler is attached below, so the rounded
            // Region and CalcButtonFont are not applied to this initial size; they follow the
            // first later resize.
            this.Name = "VisualButton";
            this.Size = new System.Drawing.Size(100, 32);

            // ユーザーコントロールのFontプロパティは変更できないので、
            // 最初にコピーして、フォントの描画に使用
            m_TextFont = new Font(this.Font.FontFamily,this.Font.Size, this.Font.Style);

            // All drawing runs through CVisualButton_Paint, which calls the layer methods in a
            // fixed order.
            this.Paint += new PaintEventHandler(CVisualButton_Paint);
            this.MouseEnter += new EventHandler(CVisualButton_MouseEnter);
            this.MouseLeave += new EventHandler(CVisualButton_MouseLeave);
            this.MouseUp += new MouseEventHandler(CVisualButton_MouseUp);
            this.MouseDown += new MouseEventHandler(CVisualButton_MouseDown);
            this.Resize += new EventHandler(CVisualButton_Resize);
            this.FontChanged += new EventHandler(CVisualButton_FontChanged);

            // ControlStyles.AllPaintingInWmPaintを組み込まと、背景が塗られないので、
            // 背景処理は、自前で実施しています。
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                          ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor |
                          ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            //背景色は透明
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Turns a ContentAlignment into a new StringFormat. The row (Top, Middle, Bottom) sets
        /// LineAlignment and the column (Left, Center, Right) sets Alignment; for example
        /// MiddleRight gives Center vertically and Far horizontally. NoWrap is set unless the text
        /// mode is STRDISPCTRL_TURN.
        /// </summary>
        protected StringFormat StringFormatAlignment(ContentAlignment textalign)
        {
            StringFormat format = new StringFormat();

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    format.LineAlignment = StringAlignment.Near;
                    break;

                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    format.LineAlignment = StringAlignment.Center;
                    break;

                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    format.LineAlignment = StringAlignment.Far;
                    break;
            }

            switch (textalign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    format.Alignment = StringAlignment.Near;
                    break;

                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    format.Alignment = StringAlignment.Center;
                    break;

                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    format.Alignment = StringAlignment.Far;
                    break;
            }
            
            // 文字が折り返し表示以外の場合、
            if (this.ButtonTextDispCtrl != CImportHelper.EStrDispCtrl.STRDISPCTRL_TURN)
            {
                // ＜注意＞
                // フォーマット無しの場合は、原則として、
                // 文字列は領域からはみ出ないように、書式設定されますが、
                // フォーマットフラグのnoWrap属性を設定すると、文字が領域からはみ出す設定になります。
                format.FormatFlags = StringFormatFlags.NoWrap;
            }
            return format;
        }

        /// <summary>
        /// コントロールの背景を描画します
        /// </summary>
        /// <value></value>
        protected virtual void DrawBackground(Graphics g)
        {
            // With NoBackGround no frame, face or search frame is drawn, so the transparent
            // BackColor shows behind the text and images.
            if (this.ButtonStyle == Style.NoBackGround)
            {
                return;
            }

            Rectangle rect = this.ClientRectangle;
            Rectangle InsideRect = this.ClientRectangle; //選択枠専用

            // Width and height shrink by one so the path's right and bottom edges land on the last
            // pixel column and row instead of just outside the client area.
            rect.Width -= 1;
            rect.Height -= 1;

            InsideRect.Width -= 1; //選択枠専用
            InsideRect.Height -= 1;

            GraphicsPath bgPath = CCommon.RoundRect(rect, this.CornerRadius, this.CornerRadius,
                                                    this.CornerRadius, this.CornerRadius);

            // 線の色を決める
            Color borderColor1;
            Color borderColor2;
            // Highlighted faces run from a light top color down to ButtonColor. Light buttons,
            // with every channel at least 200, get LightSteelBlue on top; darker ones get White.
            if (m_EHighLight == EHighLight.HighLight)
            {
                //	青系表示
                borderColor2 = this.ButtonColor;
                if ((this.ButtonColor.R >= 200) &&
                    (this.ButtonColor.G >= 200) &&
                    (this.ButtonColor.B >= 200))
                {
                    borderColor1 = Color.LightSteelBlue;
                }
                else
                {
                    borderColor1 = Color.White;
                }
            }
            else
            {
                // Grayを利用
                double r = 120; //現在色をどれだけ加算するかを指定（255が上限）
                // Idle faces lighten each channel c to c + 120 - c*120/255 for the top color and
                // darken it to c*239/255 for the bottom, with integer division. The default
                // (218,218,219) gives (236,236,236) over (204,204,205).
                int R = this.ButtonColor.R + (int)r - (this.ButtonColor.R * (int)r / 255); //加算分＝現在色＋加算値－（加算値＊現在色/255)
                int G = this.ButtonColor.G + (int)r - (this.ButtonColor.G * (int)r / 255);
                int B = this.ButtonColor.B + (int)r - (this.ButtonColor.B * (int)r / 255);
                if (R > 255) R = 255;
                if (G > 255) G = 255;
                if (B > 255) B = 255;
                borderColor1 = Color.FromArgb(R, G, B);

                double minus = 239; //Grayに対する比率（該当カラー＊minus/255）
                R = this.ButtonColor.R * (int)minus / 255;
                G = this.ButtonColor.G * (int)minus / 255;
                B = this.ButtonColor.B * (int)minus / 255;
                if (R > 255) R = 255;
                if (G > 255) G = 255;
                if (B > 255) B = 255;
                borderColor2 = Color.FromArgb(R, G, B);
            }

            // Top and bottom edges are 1 pixel at zoom 100; the left and right edges are fixed at
            // 0.
            int nBtnEdgeTop = (int)Math.Floor(BTN_EDGE_TOP * m_nButtonZoomValue / 100 + 0.5);
            int nBtnEdgeBottom = (int)Math.Floor(BTN_EDGE_BOTTOM * m_nButtonZoomValue / 100 + 0.5);
            int nBtnEdgeLeft = 0;
            int nBtnEdgeRight = 0;

            // 色が候補を選んでいないときと同じ状態
            Color borderColor3; //グラデーションの上のカラー
            Color borderColor4; //グラデーションの下のカラー
            // Unselected: the outer gradient runs White to Black, and the face is inset by the top
            // edge, leaving a light rim above and a dark one below.
            if (this.ButtonSelect != EButtonSelect.Select)
            {
                InsideRect.X += nBtnEdgeLeft;
                InsideRect.Y += nBtnEdgeTop;
                InsideRect.Width -= (nBtnEdgeLeft + nBtnEdgeRight);
                InsideRect.Height -= (nBtnEdgeTop + nBtnEdgeBottom);
                borderColor3 = Color.White;
                borderColor4 = Color.Black;
            }
            else
            {
                // Selected: the outer gradient is reversed. The top and bottom constants are
                // equal, so the face shifts by the same amount as when unselected.
                InsideRect.X += nBtnEdgeLeft;
                InsideRect.Y += nBtnEdgeBottom;
                InsideRect.Width -= (nBtnEdgeLeft + nBtnEdgeRight);
                InsideRect.Height -= (nBtnEdgeTop + nBtnEdgeBottom);
                borderColor3 = Color.Black;
                borderColor4 = Color.White;

                CImportHelper.EBtnSelMode eBtnSelMode = CImportHelper.EBtnSelMode.BTNSELMODE_NORMAL;
                // The selection mode is asked of the native side only when both IDs are set;
                // otherwise BTNSELMODE_NORMAL stays in effect.
                if (m_unBtnClsID != 0 && m_unBtnID != 0)
                {
                    CImportHelper.GetBtnSelModeOfBtnClass(m_unBtnClsID, ref eBtnSelMode);
                }
                if (m_EHighLight != EHighLight.HighLight)
                {
                    // Selected but not highlighted: the bottom color is gray in exclusion mode and
                    // blue otherwise.
                    borderColor2 = (eBtnSelMode == CImportHelper.EBtnSelMode.BTNSELMODE_EXCLUSION) ? Color.FromArgb(118, 118, 118) : Color.FromArgb(62, 130, 235);
                }
                else
                {
                    // Selected and highlighted: the highlight top color moves to the bottom. This
                    // must run before the next line overwrites borderColor1.
                    borderColor2 = borderColor1;
                }
                // The top color of every selected face: dark gray in exclusion mode, blue
                // otherwise.
                borderColor1 = (eBtnSelMode == CImportHelper.EBtnSelMode.BTNSELMODE_EXCLUSION) ? Color.FromArgb(49, 49, 49) : Color.FromArgb(54, 114, 220);
            }

            GraphicsPath selectPath = CCommon.RoundRect(
                          InsideRect,
                          CornerRadius, CornerRadius,
                          CornerRadius, CornerRadius);
            
            // フラットスタイル、かつ、ハイライト表示でなく、選択状態でない場合は背景ボタンカラー
            if (this.ButtonStyle == Style.Flat &&
                (m_EHighLight != EHighLight.HighLight) && 
                (this.ButtonSelect != EButtonSelect.Select))
            {
                // Idle Flat buttons get a one-color face; the outer edge gradient is still drawn
                // around it.
                borderColor1 = this.ButtonColor; 
                borderColor2 = this.ButtonColor;
            }

            //外側
            LinearGradientBrush b1 = new LinearGradientBrush(this.ClientRectangle, borderColor3, borderColor4,
                                                             LinearGradientMode.Vertical);
            // The outer path is filled first and the inset face is drawn over it, so the edge
            // gradient shows only in the ring between them.
            g.FillPath(b1, bgPath);
            b1.Dispose();

            // 内側
            if (this.Enabled)
            {
                LinearGradientBrush b2 = new LinearGradientBrush(this.ClientRectangle, borderColor1, borderColor2,
                                                                 LinearGradientMode.Vertical);
                g.FillPath(b2, selectPath);
                b2.Dispose();
            }
            else
            {
                // 使用不可の場合は、単色を引く
                SolidBrush sb = new SolidBrush(m_ButtonColor);
                // Disabled buttons skip the face gradient and fill the face with the raw
                // ButtonColor.
                g.FillPath(sb, selectPath);
                sb.Dispose();
            }


            if (this.m_ButtonSearch == EButtonSearch.Search)
            {
                // The pen width follows the zoom, 2 pixels at zoom 100. The frame runs one pixel
                // inside the background path, with a radius one smaller.
                int nSearchLineSize = (int)Math.Floor(SEARCH_LINE_SIZE * m_nButtonZoomValue / 100 + 0.5);

                //非検索範囲:
                Pen SearchLinePen;
                // The Normal range draws an orange frame, and All draws a blue one.
                if (this.m_ButtonSearchRange == EButtonSearchRange.Normal)
                {
                    SearchLinePen = new Pen(Color.FromArgb(255, 106, 0), nSearchLineSize);
                }
                else
                {
                    SearchLinePen = new Pen(Color.FromArgb(48, 0, 255), nSearchLineSize);
                }

                GraphicsPath SearchLinePath = CCommon.RoundRect(
                        new RectangleF(rect.X + 1, rect.Y + 1, rect.Width - 2, rect.Height - 2),
                        this.CornerRadius - 1, this.CornerRadius - 1,
                        this.CornerRadius - 1, this.CornerRadius - 1);

                g.DrawPath(SearchLinePen, SearchLinePath);
                SearchLinePen.Dispose();
                SearchLinePath.Dispose();
            }
            bgPath.Dispose();
            selectPath.Dispose();
        }

        /// <summary>
        /// コントロールの文字を描画します
        /// </summary>
        /// <value></value>
        protected virtual void DrawText(Graphics g)
        {
            // Draws ButtonText with m_TextFont inside GetTextRect, using the alignment and wrap
            // rules from StringFormatAlignment.
            StringFormat format = this.StringFormatAlignment(this.TextAlign);
            Rectangle r = this.GetTextRect();

            Color textColorSolid = Color.Black;
            //ボタン文字色を指定する指定がなかったとき(デフォルトＡＲＧＢ（０，０，０，０）で確認）
            if ((m_ButtonTextColor.A == 0) && (m_ButtonTextColor.R == 0) && (m_ButtonTextColor.G == 0) && (m_ButtonTextColor.B == 0))
            {
                // 選択状態ではない場合は、ボタン色によって文字色を変更
                if (this.ButtonSelect != EButtonSelect.Select)
                {
                    // The automatic color for an unselected button comes from
                    // CCommon.ColorFromBackColor, given the button color and the enabled state.
                    textColorSolid = CCommon.ColorFromBackColor(m_ButtonColor, this.Enabled);
                }
                else
                {
                    // Selected faces are blue or dark gray, so the text is white, or gray 153 when
                    // the class is in exclusion mode; unbound buttons skip the native query and
                    // use white.
                    if (m_unBtnClsID == 0 || m_unBtnID == 0)
                    {
                        textColorSolid = Color.White;
                    }
                    else
                    {
                        CImportHelper.EBtnSelMode eBtnSelMode = CImportHelper.EBtnSelMode.BTNSELMODE_NORMAL;
                        CImportHelper.GetBtnSelModeOfBtnClass(m_unBtnClsID, ref eBtnSelMode);
                        textColorSolid = (eBtnSelMode == CImportHelper.EBtnSelMode.BTNSELMODE_EXCLUSION) ? Color.FromArgb(153, 153, 153) : Color.White;
                    }
                }
            }
            else
            {
                // Any other color is used as given, including a transparent color that is not
                // black.
                textColorSolid = m_ButtonTextColor;
            }
            SolidBrush emSolidBrush = new SolidBrush(textColorSolid);
            g.DrawString(this.ButtonText, m_TextFont, emSolidBrush, r, format);
            emSolidBrush.Dispose();
        }

        /// <summary>
        /// 文字や画像を描画するための、RectangleFのインスタンスを返します
        /// </summary>
        /// <remarks>Nつ星形状で使用</remarks>
        protected virtual Rectangle GetTextRect()
        {
            // 背景描画なしの場合は、全体を利用
            if (this.ButtonStyle == Style.NoBackGround)
            {
                // NoBackGround uses the full client area with no margins.
                return this.ClientRectangle;
            }

            // 通常描画の場合
            int nBtnEdgeTop = (int)Math.Floor(BTN_EDGE_TOP * m_nButtonZoomValue / 100 + 0.5);
            int nBtnEdgeBottom = (int)Math.Floor(BTN_EDGE_BOTTOM * m_nButtonZoomValue / 100 + 0.5);
            int nLeftWatchRange = 0;
            // The left margin is 5 pixels at zoom 100, or 20 when alert marks are set, so the text
            // starts to the right of them. These expressions divide in integers before adding 0.5;
            // for example zoom 150 gives 750/100 = 7 for the 5-pixel margin.
            if (m_CndWatchImageIndex == null)
            {
                nLeftWatchRange = (int)Math.Floor(5 * m_nButtonZoomValue / 100 + 0.5);
            }
            else
            {
                nLeftWatchRange = (int)Math.Floor(20 * m_nButtonZoomValue / 100 + 0.5);
            }
            int nRightWatchRange = (int)Math.Floor(5 * m_nButtonZoomValue / 100 + 0.5);

            // At zoom 100, on the default 100×32 control with no marks, this yields (5, 1, 90,
            // 30).
            Rectangle r = new Rectangle(
                nLeftWatchRange,
                nBtnEdgeTop,
                this.ClientRectangle.Width - nLeftWatchRange - nRightWatchRange,
                this.ClientRectangle.Height - nBtnEdgeTop - nBtnEdgeBottom);

            if (this.Image != null)
            {
                // Only left-aligned images push the text right, while centered or right images are
                // drawn over the text area. For example, a 16-pixel image turns (5, 1, 90, 30)
                // into (21, 1, 74, 30).
                if ((this.ImageAlign == ContentAlignment.TopLeft) ||
                    (this.ImageAlign == ContentAlignment.MiddleLeft) ||
                    (this.ImageAlign == ContentAlignment.BottomLeft))
                {
                    // 文字がイメージと重なっているような場合、幅の調整を行う。
                    r.X = r.X + this.ImageSize.Width;
                    r.Width = r.Width - this.ImageSize.Width;
                }
            }

            if ((this.ButtonStyle == Style.Default) &&
                (this.ButtonSelect == EButtonSelect.Select))
            {
                // Pressed look: in Default style, selected text moves one pixel right and down.
                r.X += 1;
                r.Y += 1;
                r.Height -= 1;
            }

            // アラートマーク情報を描画していた場合をはじくための処理
            if (r.Height <= 0)
            {
                // The height is kept at least 1, so callers never receive a zero or negative text
                // height.
                r.Height = 1;
            }
            return r;
        }

        /// <summary>
        /// 画像を描画します
        /// </summary>
        /// <value></value>
        protected virtual void DrawImage(Graphics g)
        {
            // Places Image at ImageSize in one of nine positions. Left, top and bottom placements
            // are inset by the zoomed CornerRadius, while TopRight sits flush against the top and
            // right edges.
            System.Drawing.Rectangle pt = new System.Drawing.Rectangle();
            if (this.Image == null)
            {
                return;
            }

            switch (this.ImageAlign)
            {
                case ContentAlignment.TopLeft:
                    pt = new Rectangle(CornerRadius, CornerRadius, ImageSize.Width, ImageSize.Height);
                    break;

                case ContentAlignment.TopCenter:
                    pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                        CornerRadius,
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.TopRight:
                    pt = new Rectangle(this.Width - ImageSize.Width,
                                        0,
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.MiddleLeft:
                    pt = new Rectangle(CornerRadius,
                                        (this.Height / 2) - (ImageSize.Height / 2),
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.MiddleCenter:
                    pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                        (this.Height / 2) - (ImageSize.Height / 2),
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.MiddleRight:
                    pt = new Rectangle(this.Width - CornerRadius - ImageSize.Width,
                                        (this.Height / 2) - (ImageSize.Height / 2),
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.BottomLeft:
                    pt = new Rectangle(CornerRadius,
                                        this.Height - CornerRadius - ImageSize.Height,
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.BottomCenter:
                    pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                        this.Height - CornerRadius - ImageSize.Height,
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;

                case ContentAlignment.BottomRight:
                    pt = new Rectangle(this.Width - CornerRadius - ImageSize.Width,
                                        this.Height - CornerRadius - ImageSize.Height,
                                        ImageSize.Width,
                                        ImageSize.Height);
                    break;
            }
            // The image is drawn into pt, so it is scaled to ImageSize whatever its own pixel
            // size.
            g.DrawImage(this.Image, pt);
        }

        /// <summary>
        /// アラートマーク情報を描画します。
        /// </summary>
        /// <param name="g">描画関連情報を格納したオブジェクト</param>
        private void DrawCndWatchImage(Graphics g)
        {
            // Draws one alert mark per index from m_imgCndWatchIcon. With TopLeft, the marks stack
            // downward from the top-left corner; a mark that would cross the bottom margin is cut
            // to the remaining height, and the loop ends after it.
            Rectangle pt = new Rectangle();
            // The source crop starts as the full 16×16 mark; its height shrinks only when a mark
            // is cut.
            Rectangle sourceRect = new Rectangle(0, 0, WATCHMARK_SIZE, WATCHMARK_SIZE);

            // アラートマーク設定なしの場合
            if (m_CndWatchImageIndex == null)
            {
                return;
            }

            // メソッドの呼び出し終了に伴い解除される予定であるレイアウト情報を
            // メソッドの呼び出しが終わる直前まで保留するように指示
            this.SuspendLayout();

            // ZOOM倍率に合わせた行間隔の取得
            int nOffsetY = (int)Math.Floor(WATCHMARK_SPACE * m_nButtonZoomValue / 100 + 0.5);
            // ZOOM倍率に合わせた列間隔の取得
            int nOffsetX = (int)Math.Floor(WATCHMARK_SPACE * m_nButtonZoomValue / 100 + 0.5);

            // ZOOM倍率に合わせた下辺空白の取得
            int nButtomMargin = (int)Math.Floor((1 * (double)m_nButtonZoomValue / 100) + 0.5);

            // ZOOM倍率に合わせた行間隔の取得
            int nInterval = (int)Math.Floor((1 * m_nButtonZoomValue / 100) + 0.5);

            // ZOOMしたマーク追加一行行ごとのサイズを算出
            int nAlertSize = (int)Math.Floor(WATCHMARK_SIZE * m_nButtonZoomValue / 100 + 0.5);

            // アラートマークが表示できない領域が発生する場合行数を調整して
            // アラートマークを表示をできるようにする
            int nNextHeightSize = 0;
            // At zoom 100 on a 32-pixel-high control, the offset is 2, the margin 1, the interval
            // 1 and the mark 16. Mark 0 fits (31 > 18) at y=2. Mark 1 would need 35, so its height
            // becomes 32-1-(2+17) = 12 at y=19, the source crop becomes 12*100/100 = 12 rows, and
            // the loop stops.
            for (int i = 0; i < m_CndWatchImageIndex.Count(); i++)
            {
                // クライアント領域のサイズと上記の追加行高より表示領域がない場合
                if ((this.ClientRectangle.Height - nButtomMargin)
                    <= (nOffsetY + nAlertSize + (i * (nAlertSize + nInterval))))
                {
                    // 表示できない領域に切り取られて画像が表示されないため、
                    // クライアント領域のサイズから切り取れている領域分のサイズを引いたものから
                    // 高さを算出する
                    nNextHeightSize
                        = this.ClientRectangle.Height
                        - nButtomMargin
                        - (nOffsetY + i * (nAlertSize + nInterval));
                }
                else
                {
                    // アラートマーク表示サイズに合わせる
                    nNextHeightSize = nAlertSize;
                }

                // 描画する領域を描画するアラートマーク位置に合わせて設定
                switch (this.ImageCndWatchAlign)
                {
                    // Only TopLeft uses the row index i and the cut height. The other alignments
                    // reuse DrawImage's icon rectangle, built from ImageSize and CornerRadius.
                    case ContentAlignment.TopLeft:
                        pt = new Rectangle(
                                    nOffsetX,
                                    nOffsetY + i * (nAlertSize + nInterval),
                                    nAlertSize,
                                    nNextHeightSize);
                        break;

                    case ContentAlignment.TopCenter:
                        pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                            CornerRadius,
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.TopRight:
                        pt = new Rectangle(this.Width - ImageSize.Width,
                                            0,
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.MiddleLeft:
                        pt = new Rectangle(CornerRadius,
                                            (this.Height / 2) - (ImageSize.Height / 2),
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.MiddleCenter:
                        pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                            (this.Height / 2) - (ImageSize.Height / 2),
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.MiddleRight:
                        pt = new Rectangle(this.Width - CornerRadius - ImageSize.Width,
                                            (this.Height / 2) - (ImageSize.Height / 2),
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.BottomLeft:
                        pt = new Rectangle(CornerRadius,
                                            this.Height - CornerRadius - ImageSize.Height,
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.BottomCenter:
                        pt = new Rectangle((this.Width / 2) - (ImageSize.Width / 2),
                                            this.Height - CornerRadius - ImageSize.Height,
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;

                    case ContentAlignment.BottomRight:
                        pt = new Rectangle(this.Width - CornerRadius - ImageSize.Width,
                                            this.Height - CornerRadius - ImageSize.Height,
                                            ImageSize.Width,
                                            ImageSize.Height);
                        break;
                }
                
                // 描画領域が本来のサイズ以下の場合、
                if (pt.Height < nAlertSize)
                {
                    // 本来のサイズから何割描画しているのかを計算してSourceから描画する領域を算出
                    sourceRect.Height = (pt.Height * 100) / m_nButtonZoomValue;
                }

                // 描画先のアラートマーク情報を指定
                g.DrawImage(m_imgCndWatchIcon.Images[m_CndWatchImageIndex[i]]
                    , pt
                    , sourceRect
                    , GraphicsUnit.Pixel);

                // 描画先の領域の高さがアラートマークサイズ以下になった場合は
                // これ以上アラートマーク情報を描画できないため、
                // ループを抜ける
                if (nNextHeightSize < nAlertSize)
                {
                    // A cut mark is always the last one drawn.
                    break;
                }
            }

            // 「SuspendLayout」メソッドの呼び出し後に実行されたレイアウトオペレーションの
            // 後にレイアウトロジックを再開するように指示
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ボタン内に表示するフォントをリファインする
        /// </summary>
        protected virtual void CalcButtonFont()
        {
            // The current font is disposed first, so m_TextFont must be non-null on entry;
            // FontChanged recreates it before calling. Outside STRDISPCTRL_REDUCE, the result is
            // the control Font passed through CCommon.CalcZoomFont with the zoom.
            m_TextFont.Dispose();
            m_TextFont = null;

            // 縮小表示しない場合は、そのまま
            if (this.ButtonTextDispCtrl != CImportHelper.EStrDispCtrl.STRDISPCTRL_REDUCE)
            {
                 m_TextFont = CCommon.CalcZoomFont(this.Font, m_nButtonZoomValue);
                return;
            }

            // 縮小表示する場合、
            Rectangle rect = this.GetTextRect();
            // Shrink mode fits the zoomed font to the current text rectangle, so the result
            // depends on the size, margins, image and alert marks at the moment of the call.
            m_TextFont = CCommon.CalcReduceFont(this.CreateGraphics(), CCommon.CalcZoomFont(this.Font, m_nButtonZoomValue), rect.Size, this.ButtonText);
        }

        /// <summary>
        /// ボタン右下に、構成比率をテキスト描画する
        /// </summary>
        private void DrawNumRatio(Graphics g)
        {
            // Draws the ratio text in a black box at the lower-right corner. At zoom 100 the box
            // is 45×8 before CCommon.CalcDpiPixel; its right edge sits one pixel inside the client
            // area, and its bottom sits above the bottom edge width plus one pixel.
            if (m_ButtonNumRatio != "")
            {
                int nBtnEdgeTop     = (int)Math.Floor(BTN_EDGE_TOP    * m_nButtonZoomValue / 100 + 0.5);
                int nBtnEdgeBottom  = (int)Math.Floor(BTN_EDGE_BOTTOM * m_nButtonZoomValue / 100 + 0.5);
                int nBtnEdgeRight   = (int)Math.Floor(BTN_EDGE_RIGHT  * m_nButtonZoomValue / 100 + 0.5);
                
                // 300% Zoom時の領域の幅、高さを保持
                int iNumRatioRectWidth  = CCommon.CalcDpiPixel((int)Math.Ceiling(NUM_RATIO_AREA_WIDHT * m_nButtonZoomValue / 100));
                int iNumRatioRectHeight = CCommon.CalcDpiPixel((int)Math.Ceiling(NUM_RATIO_AREA_HEIGHT * m_nButtonZoomValue / 100));

                int iNumRatioRectRight = nBtnEdgeRight;
                // Selected buttons use the top edge here; both constants are equal, so the box
                // does not move when selection changes.
                int iNumRatioRectBottom = (this.ButtonSelect != EButtonSelect.Select) ? nBtnEdgeBottom : nBtnEdgeTop;

                // 黒三角ボタン
                Rectangle rect = new Rectangle(this.ClientRectangle.Width  - (iNumRatioRectWidth + iNumRatioRectRight + 1),
                                               this.ClientRectangle.Height - (iNumRatioRectHeight + iNumRatioRectBottom + 1),
                                               iNumRatioRectWidth,
                                               iNumRatioRectHeight);
                g.FillRectangle(Brushes.Black, rect);

                //テキスト右よせ、縦中央揃え
                StringFormat sf = this.StringFormatAlignment(ContentAlignment.MiddleRight);

                // dockした直後の文字調整(-の部分だけ)
                string NumRatio = m_ButtonNumRatio;
                SolidBrush  sb;
                // A '-' anywhere marks a negative value: the text turns red and every '-' is
                // removed, so '-12' shows as a red '12'.
                if (NumRatio.Contains("-"))
                {
                    sb = new SolidBrush(Color.Red);
                    NumRatio = NumRatio.Replace("-", "");
                }
                else
                {
                    // Other values take their color from ColorFromBackColor against black and the
                    // enabled state.
                    sb = new SolidBrush(CCommon.ColorFromBackColor(Color.Black, this.Enabled));
                }
                // 文字
                System.Drawing.Font buttonNumRatioFont = new Font(this.Font.FontFamily, 7.5F, this.Font.Style);
                // The 7.5-point base font is replaced by its zoomed version before drawing.
                buttonNumRatioFont = CCommon.CalcZoomFont(buttonNumRatioFont, m_nButtonZoomValue);
                // Above zoom 100, the text is moved down one pixel.
                rect.Y += (m_nButtonZoomValue > 100) ? 1 : 0;
                rect.Height += 1;
                g.DrawString(NumRatio, buttonNumRatioFont, sb, rect, sf);
                sb.Dispose();
            }
        }
        #endregion

        #region イベントハンドラ処理

        private void CVisualButton_Paint(object sender, PaintEventArgs e)
        {
            // Layers are drawn in the order background, text, image, ratio badge and alert marks,
            // so alert marks always end up on top and the image covers any text beneath it.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // 描画のさいに、イメージがジャギー描画にならないように調整
            if (this.Image != null)
            {
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            }

            this.DrawBackground(e.Graphics);
            this.DrawText(e.Graphics);
            this.DrawImage(e.Graphics);
            this.DrawNumRatio(e.Graphics);
            this.DrawCndWatchImage(e.Graphics);
        }

        /// <summary>
        /// ボタンのサイズ変更イベントハンドル
        /// </summary>
        /// <remarks>Nつ星形状で使用</remarks>
        protected void CVisualButton_Resize(object sender, EventArgs e)
        {
            // Clips the control to a rounded Region one pixel larger than the client area on every
            // side, so the corners outside the rounded frame are not painted. It then recomputes
            // the font for the new size.
            Rectangle rect = this.ClientRectangle;
            rect.X -= 1;
            rect.Y -= 1;
            rect.Width += 2;
            rect.Height += 2;
            GraphicsPath path = CCommon.RoundRect(rect, this.CornerRadius, this.CornerRadius,
                                                  this.CornerRadius, this.CornerRadius);

            this.Region = new Region(path);
            path.Dispose();

            // Needed in shrink mode, where the fitted font depends on the text rectangle and
            // therefore on the control size.
            CalcButtonFont();
        }

        /// <summary>
        /// フォントのサイズ変更イベントハンドル
        /// </summary>
        /// <remarks>Nつ星形状で使用</remarks>
        private void CVisualButton_FontChanged(object sender, EventArgs e)
        {
            // ユーザーコントロールのFontプロパティは変更できないので、
            // 最初にコピーして、フォントの描画に使用
            if (m_TextFont != null)
            {
                // The fresh copy gives CalcButtonFont a font to dispose; the font actually used is
                // the one that call builds.
                m_TextFont.Dispose();
                m_TextFont = null;
            }
            m_TextFont = new Font(this.Font.FontFamily, this.Font.Size, this.Font.Style);

            CalcButtonFont();
        }

        private void CVisualButton_MouseEnter(object sender, EventArgs e)
        {
            // DrawOnly buttons neither highlight nor show a tooltip.
            if (this.ButtonStyle == Style.DrawOnly)
            {
                return;
            }

            // コントロールはまだ ToolTip を持ってないけどShowAlwaysがTrueの場合は処理を行う
            if ((m_tooltip == null) && (m_fShowAlways == true))
            {
                // Rebuilt here because MouseLeave disposes the ToolTip each time the pointer
                // leaves.
                m_tooltip = new ToolTip();
                this.m_tooltip.AutoPopDelay = SetAutoPopDelay;
                m_tooltip.ShowAlways = m_fShowAlways;
            }

            // Must run after the ToolTip is created above, because SetToolTip does nothing while
            // no ToolTip exists.
            SetToolTip(true);

            // The hover highlight applies only while ManualHighLight is not holding control.
            if (this.m_fManualHighLight == false)
            {
                this.m_EHighLight = CVisualButton.EHighLight.HighLight;
                this.Invalidate();
            }
        }

        private void CVisualButton_MouseLeave(object sender, EventArgs e)
        {
            if (this.ButtonStyle == Style.DrawOnly)
            {
                return;
            }
            if (this.m_fManualHighLight == false)
            {
                this.m_EHighLight = CVisualButton.EHighLight.None;
                this.Invalidate();
            }

            // Dropping the ToolTip here means each hover starts with a new ToolTip and freshly
            // built text.
            if (m_tooltip != null)
            {
                m_tooltip.RemoveAll();
                m_tooltip.Dispose();
                m_tooltip = null;
            }
        }

        private void CVisualButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // ユーザコントロールのタイトル下のサイズ変更用枠でクリックを受けた場合
            if ((this.Cursor == Cursors.SizeNS) || (this.Cursor == Cursors.SizeWE))
            {
                // Presses made while the cursor shows a resize arrow leave the selection
                // unchanged.
                return;
            }

            // 描画専用の場合は何もしない
            if (this.ButtonStyle == Style.DrawOnly)
            {
                return;
            }

            // Left button only. Momentary mode selects on press; toggle mode flips on each press,
            // giving None, Select, None on successive clicks.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //トグルステートがオフの場合
                if (this.ToggleState == false)
                {
                    this.ButtonSelect = EButtonSelect.Select;
                }
                else
                {
                    this.ButtonSelect = ((this.ButtonSelect == EButtonSelect.Select) ? EButtonSelect.None : EButtonSelect.Select);
                }
            }
        }

        private void CVisualButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // ユーザコントロールのタイトル下のサイズ変更用枠でクリックを受けた場合
            if (this.Cursor == Cursors.SizeNS)
            {
                return;
            }

            // 描画専用の場合は何もしない
            if (this.ButtonStyle == Style.DrawOnly)
            {
                return;
            }

            // The release ends a momentary selection; in toggle mode nothing changes on release.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                //トグルステートがオフの場合
                if (this.ToggleState == false)
                {
                    this.ButtonSelect = EButtonSelect.None;
                }
            }
        }

        private void CVisualButton_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void CVisualButton_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region メソッド(破棄用)
        /// <summary>
        /// Disposes the designer container when one exists, then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないようにしてください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CVisualButton
            // 
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CVisualButton";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
