/*
 * Stores how chart elements are filled and framed and converts between the forms these settings
 * are held in. CSpecColor holds one element's settings: paint type, main and sub colours,
 * transparency, gradient style, hatch style, and an optional frame with its colour.
 * CSpecColorElements keeps one CSpecColor per EChartElements index below RA_COUNT and seeds named
 * elements with fixed colours and black frames. Colour properties marked XmlIgnore have string
 * twins that go through ColorConverter, so XML serialization carries colours only as strings; the
 * styles are also exposed as ints. Copy constructors and Clone rebuild every CSpecColor, so a copy
 * shares no element instances with its source.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// グラフの要素の特別色設定情報クラス
	/// </summary>
	[Serializable]
	public class CSpecColor: ICloneable
	{
		/// <summary>
		/// 色塗り潰し種別_列挙定数
		/// </summary>
		public enum EPaintType
		{
			/// <summary>単色</summary>
			PT_PLAIN,
			/// <summary>グラデーション</summary>
			PT_GRADIATION,
			/// <summary>ハッチング</summary>
			PT_HATCH
		};

		#region 内部変数
		/// <summary>
		/// Defaults for a freshly built element: plain fill, empty main and sub colours (new
		/// Color() is the same as Color.Empty), no transparency, and a black frame that is off.
		/// </summary>
		EPaintType				m_paintType = EPaintType.PT_PLAIN;
		Color					m_mainColor = new Color();
		Color					m_subColor = new Color();
		/// <summary>
		/// Documented as a percentage from 0 to 100. The property stores whatever byte it is given,
		/// so values up to 255 are kept as they are.
		/// </summary>
		byte					m_transparent = 0;
		/// <summary>
		/// Gradient and hatch defaults are kept even while the paint type is plain, so switching
		/// the paint type later restores them.
		/// </summary>
		GradientStyle			m_gradientStyle = GradientStyle.BackwardDiagonal;
		FillHatchStyle			m_hatch = FillHatchStyle.LightUpwardDiagonal;
		bool					m_bDrawFrame = false;
		Color					m_FrameColor = Color.Black;
		#endregion 内部変数

		#region メソッド
		/// <summary>
		/// Infragistics.UltraChart.Shared を System.Drawing.Drawing2D のグラデーション情報へ変換
		/// </summary>
		/// <param name="infraStyle">グラデーション情報(Infragistics.UltraChart.Shared.Styles.GradientStyle)</param>
		/// <returns>グラデーション情報(System.Drawing.Drawing2D)</returns>
		public static System.Drawing.Drawing2D.LinearGradientMode ToDrawing2DGradientMode(GradientStyle infraStyle)
		{
			// Maps the four Infragistics gradient styles to the GDI+ modes of the same names. For
			// example, GradientStyle.Vertical gives LinearGradientMode.Vertical.
			switch(infraStyle)
			{
				case GradientStyle.BackwardDiagonal:
					return System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
				case GradientStyle.ForwardDiagonal:
					return LinearGradientMode.ForwardDiagonal;
				case GradientStyle.Horizontal:
					return LinearGradientMode.Horizontal;
				case GradientStyle.Vertical:
					return LinearGradientMode.Vertical;
			}
			// Any other style value falls back to BackwardDiagonal, which is also the field's
			// default. This includes numbers set through IntFillGradientStyle that match no named
			// member.
			return System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
		}
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSpecColor()
		{
		}

		/// <summary>
		/// コピー コンストラクタ
		/// </summary>
		/// <param name="src">指定コピー元</param>
		public CSpecColor(CSpecColor src)
		{
			// Every field is a value type (enum, Color struct, byte, bool), so plain assignment
			// gives the new object independent state. A null src throws NullReferenceException
			// here.
			m_paintType = src.m_paintType;
			m_mainColor = src.m_mainColor;
			m_subColor = src.m_subColor;
			m_transparent = src.m_transparent;
			m_gradientStyle = src.m_gradientStyle;
			m_hatch = src.m_hatch;
			m_bDrawFrame = src.m_bDrawFrame;
			m_FrameColor = src.m_FrameColor;
		}

		/// <summary>
		/// 色塗り潰し種別
		/// </summary>
		/// <value>色塗り潰し種別(EPaintType)</value>
		public EPaintType PaintType
		{
			// Stored without validation. An integer cast to EPaintType outside PT_PLAIN..PT_HATCH
			// would be kept as is.
			set
			{
				m_paintType = value;
			}
			get
			{
				return m_paintType;
			}
		}

		/// <summary>
		/// 主色
		/// </summary>
		/// <value>色</value>
		[XmlIgnore]
		public Color MainColor
		{
			get
			{
				return m_mainColor;
			}
			set
			{
				m_mainColor = value;
			}
		}
		/// <summary>
		/// 主色(文字列型)
		/// </summary>
		/// <value>色文字列</value>
		public string MainColorString
		{
			// Produces the colour's text form with a new ColorConverter on each call. The setter
			// parses that form back, so a value round-trips through XML.
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToString(m_mainColor);
			}
			set
			{
				ColorConverter converter = new ColorConverter();
				// The field is assigned only after conversion succeeds. If the converter throws on
				// a string it can't read, the previous main colour stays in place.
				m_mainColor = (Color)converter.ConvertFromString(value);
			}
		}

		/// <summary>
		/// 副色
		/// </summary>
		/// <value>色</value>
		[XmlIgnore]
		public Color SubColor
		{
			// Same storage as the main colour, held separately. The constructor of
			// CSpecColorElements sets it to white for each named element.
			get
			{
				return m_subColor;
			}
			set
			{
				m_subColor = value;
			}
		}
		/// <summary>
		/// 副色(文字列型)
		/// </summary>
		/// <value>色文字列</value>
		public string SubColorString
		{
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToString(m_subColor);
			}
			set
			{
				ColorConverter converter = new ColorConverter();
				// Parsed the same way as MainColorString. A failed conversion leaves the previous
				// sub colour unchanged.
				m_subColor = (Color)converter.ConvertFromString(value);
			}
		}

		/// <summary>
		/// 透過率
		/// </summary>
		/// <value>透過率(0 ≦ 透過率 ≦ 100)\</value>
		public byte TransparentPercent
		{
			// The element's own transparency, separate from the set-wide value in
			// CSpecColorElements. Nothing here clamps it to the documented range.
			set
			{
				m_transparent = value;
			}
			get
			{
				return m_transparent;
			}
		}

		/// <summary>
		/// グラデーション種別
		/// </summary>
		/// <value>グラデーション種別(GradientStyle)</value>
		public GradientStyle FillGradientStyle
		{
			set
			{
				m_gradientStyle = value;
			}
			get
			{
				return m_gradientStyle;
			}
		}
		/// <summary>
		/// グラデーション種別(int型)
		/// </summary>
		/// <value>グラデーション種別(int型)</value>
		public int IntFillGradientStyle
		{
			// Exposes the same field as FillGradientStyle as an int. The cast does not check the
			// number, so an undefined value is stored as is. ToDrawing2DGradientMode would then
			// turn it into BackwardDiagonal.
			set
			{
				m_gradientStyle = (GradientStyle)value;
			}
			get
			{
				return (int)m_gradientStyle;
			}
		}

		/// <summary>
		/// ハッチング種別
		/// </summary>
		/// <value>ハッチング種別(FillHatchStyle)</value>
		public FillHatchStyle Hatch
		{
			// Holds the Infragistics hatch style. It is kept regardless of the current paint type.
			set
			{
				m_hatch = value;
			}
			get
			{
				return m_hatch;
			}
		}

		/// <summary>
		/// ハッチング種別(int型)
		/// </summary>
		/// <value>ハッチング種別(int)</value>
		public int IntHatch
		{
			// Shares its field with Hatch. Casting an int to FillHatchStyle accepts any number,
			// whether or not a member has that value.
			set
			{
				m_hatch = (FillHatchStyle)value;
			}
			get
			{
				return (int)m_hatch;
			}
		}

		/// <summary>
		/// 枠描画の有無
		/// </summary>
		/// <value>枠描画の有無</value>
		public bool DrawFrame
		{
			// Turns frame drawing on or off. FrameColor keeps its value while this is false.
			set
			{
				m_bDrawFrame = value;
			}
			get
			{
				return m_bDrawFrame;
			}
		}

		/// <summary>
		/// 枠色
		/// </summary>
		/// <value>枠色(Color)</value>
		[XmlIgnore]
		public Color FrameColor
		{
			// Marked XmlIgnore like the other Color properties. It is persisted through
			// FrameColorString instead.
			set
			{
				m_FrameColor = value;
			}
			get
			{
				return m_FrameColor;
			}
		}

		/// <summary>
		/// 枠色(string型)
		/// </summary>
		/// <value>枠色(string型)</value>
		public string FrameColorString
		{
			// The setter is listed before the getter here, unlike the colour properties above. If
			// ConvertFromString throws, m_FrameColor keeps its previous value.
			set
			{
				ColorConverter converter = new ColorConverter();
				m_FrameColor = (Color)converter.ConvertFromString(value);
			}
			get
			{
				ColorConverter converter = new ColorConverter();
				return converter.ConvertToString(m_FrameColor);
			}
		}

		/// <summary>
		/// 複製処理
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Returns a separate object with all fields copied through the copy constructor, typed
			// as object for ICloneable.
			return new CSpecColor(this);
		}
		#endregion メソッド
	}

	/// <summary>
	/// グラフの色々な要素の特別色設定情報クラス
	/// </summary>
	[Serializable]
	public class CSpecColorElements: ICloneable
	{
		#region 内部変数
		/// <summary>
		/// One slot per chart element, indexed by the EChartElements value cast to int. The slots
		/// are null until a constructor fills them.
		/// </summary>
		CSpecColor[]			m_specColors = new CSpecColor[(int)EChartElements.RA_COUNT];
		/// <summary>
		/// A transparency for the whole set, stored apart from each element's TransparentPercent.
		/// Only this class's constructors and property touch it.
		/// </summary>
		byte					m_transparent = 0;
		#endregion 内部変数

		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CSpecColorElements()
		{
			// Every slot gets a default CSpecColor before any per-element setup. Any index the
			// lines below don't name still holds a usable object rather than null.
			for(int i = 0; i < (int)EChartElements.RA_COUNT; i++)
			{
				m_specColors[i] = new CSpecColor();
			}
			// Each named element gets a fixed main colour and a white sub colour; paint type,
			// transparency and styles keep their defaults. For example, RA_DOME ends up with main
			// RGB (169, 200, 126) and sub white.
			m_specColors[(int)EChartElements.RA_DOME].	MainColor = Color.FromArgb(169, 200, 126);	m_specColors[(int)EChartElements.RA_DOME].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_BAR].	MainColor = Color.FromArgb(109, 169, 209);	m_specColors[(int)EChartElements.RA_BAR].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_SAND].	MainColor = Color.FromArgb(240, 217, 106);	m_specColors[(int)EChartElements.RA_SAND].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_RHOMBUS].	MainColor = Color.FromArgb(231, 105, 108);	m_specColors[(int)EChartElements.RA_RHOMBUS].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_STAIRS].	MainColor = Color.FromArgb(246, 170, 104);	m_specColors[(int)EChartElements.RA_STAIRS].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_HEXAGON].	MainColor = Color.FromArgb(155, 124, 182);	m_specColors[(int)EChartElements.RA_HEXAGON].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ELLIPSE].	MainColor = Color.FromArgb(122, 188, 255);	m_specColors[(int)EChartElements.RA_ELLIPSE].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_TRIANGLE].	MainColor = Color.FromArgb(232, 82, 152);	m_specColors[(int)EChartElements.RA_TRIANGLE].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ROUNDHEX].	MainColor = Color.FromArgb(22, 94, 131);	m_specColors[(int)EChartElements.RA_ROUNDHEX].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_SIRIUS].	MainColor = Color.FromArgb(255, 234, 0);	m_specColors[(int)EChartElements.RA_SIRIUS].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_FOMALHAUT].	MainColor = Color.FromArgb(0, 153, 68);		m_specColors[(int)EChartElements.RA_FOMALHAUT].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_PEACE].		MainColor = Color.FromArgb(234, 85, 6);		m_specColors[(int)EChartElements.RA_PEACE].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_DAMASK].	MainColor = Color.FromArgb(0, 173, 169);	m_specColors[(int)EChartElements.RA_DAMASK].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_PERSIAN].	MainColor = Color.FromArgb(122, 122, 255);	m_specColors[(int)EChartElements.RA_PERSIAN].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_REDVIOLET].	MainColor = Color.FromArgb(244, 179, 194);	m_specColors[(int)EChartElements.RA_REDVIOLET].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ICEBERG].	MainColor = Color.FromArgb(188, 255, 122);	m_specColors[(int)EChartElements.RA_ICEBERG].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_TITANIUM].	MainColor = Color.FromArgb(193, 228, 233);	m_specColors[(int)EChartElements.RA_TITANIUM].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_CHUCK].		MainColor = Color.FromArgb(105, 130, 27);	m_specColors[(int)EChartElements.RA_CHUCK].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_MARS].		MainColor = Color.FromArgb(86, 84, 162);	m_specColors[(int)EChartElements.RA_MARS].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_SUN].		MainColor = Color.FromArgb(182, 0, 122);	m_specColors[(int)EChartElements.RA_SUN].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_FUKA].		MainColor = Color.FromArgb(49, 103, 69);	m_specColors[(int)EChartElements.RA_FUKA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_IDA].		MainColor = Color.FromArgb(230, 180, 34);	m_specColors[(int)EChartElements.RA_IDA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ELDA].		MainColor = Color.FromArgb(0, 167, 219);	m_specColors[(int)EChartElements.RA_ELDA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_DORA].		MainColor = Color.FromArgb(184, 210, 0);	m_specColors[(int)EChartElements.RA_DORA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_KAGYO].		MainColor = Color.FromArgb(255, 255, 122);	m_specColors[(int)EChartElements.RA_KAGYO].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_KUMA].		MainColor = Color.FromArgb(122, 255, 188);	m_specColors[(int)EChartElements.RA_KUMA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_KUSHIDA].	MainColor = Color.FromArgb(0, 121, 194);	m_specColors[(int)EChartElements.RA_KUSHIDA].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_GHOST].		MainColor = Color.FromArgb(100, 1, 37);		m_specColors[(int)EChartElements.RA_GHOST].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ONI].		MainColor = Color.FromArgb(230, 0, 18);		m_specColors[(int)EChartElements.RA_ONI].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_CHATONE].	MainColor = Color.FromArgb(188, 122, 255);	m_specColors[(int)EChartElements.RA_CHATONE].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_SUSHIO].	MainColor = Color.FromArgb(215, 196, 71);	m_specColors[(int)EChartElements.RA_SUSHIO].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_AMAHIME].	MainColor = Color.FromArgb(122, 255, 255);	m_specColors[(int)EChartElements.RA_AMAHIME].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_MANAMO].	MainColor = Color.FromArgb(212, 220, 214);	m_specColors[(int)EChartElements.RA_MANAMO].	SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ULTRA].		MainColor = Color.FromArgb(129, 71, 33);	m_specColors[(int)EChartElements.RA_ULTRA].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_ALIEN].		MainColor = Color.FromArgb(136, 128, 132);	m_specColors[(int)EChartElements.RA_ALIEN].		SubColor = Color.White;
			m_specColors[(int)EChartElements.RA_METRON].	MainColor = Color.FromArgb(23, 24, 75);		m_specColors[(int)EChartElements.RA_METRON].	SubColor = Color.White;
			// Frame drawing is switched on for each named element. FrameColor already defaults to
			// black, so the assignment of Color.Black here changes no value.
			m_specColors[(int)EChartElements.RA_DOME		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_DOME		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_BAR			].DrawFrame = true;	m_specColors[(int)EChartElements.RA_BAR			].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_SAND		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_SAND		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_RHOMBUS		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_RHOMBUS		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_STAIRS		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_STAIRS		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_HEXAGON		].DrawFrame = true; m_specColors[(int)EChartElements.RA_HEXAGON		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ELLIPSE		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ELLIPSE		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_TRIANGLE	].DrawFrame = true;	m_specColors[(int)EChartElements.RA_TRIANGLE	].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ROUNDHEX	].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ROUNDHEX	].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_SIRIUS		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_SIRIUS		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_FOMALHAUT	].DrawFrame = true;	m_specColors[(int)EChartElements.RA_FOMALHAUT	].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_PEACE		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_PEACE		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_DAMASK		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_DAMASK		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_PERSIAN		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_PERSIAN		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_REDVIOLET	].DrawFrame = true;	m_specColors[(int)EChartElements.RA_REDVIOLET	].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ICEBERG		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ICEBERG		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_TITANIUM	].DrawFrame = true;	m_specColors[(int)EChartElements.RA_TITANIUM	].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_CHUCK		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_CHUCK		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_MARS		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_MARS		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_SUN			].DrawFrame = true;	m_specColors[(int)EChartElements.RA_SUN			].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_FUKA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_FUKA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_IDA			].DrawFrame = true;	m_specColors[(int)EChartElements.RA_IDA			].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ELDA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ELDA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_DORA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_DORA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_KAGYO		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_KAGYO		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_KUMA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_KUMA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_KUSHIDA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_KUSHIDA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_GHOST		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_GHOST		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ONI			].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ONI			].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_CHATONE		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_CHATONE		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_SUSHIO		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_SUSHIO		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_AMAHIME		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_AMAHIME		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_MANAMO		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_MANAMO		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ULTRA		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ULTRA		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_ALIEN		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_ALIEN		].	FrameColor = Color.Black;
			m_specColors[(int)EChartElements.RA_METRON		].DrawFrame = true;	m_specColors[(int)EChartElements.RA_METRON		].	FrameColor = Color.Black;
		}

		/// <summary>
		/// コピー コンストラクタ
		/// </summary>
		/// <param name="src">指定コピー元</param>
		public CSpecColorElements(CSpecColorElements src)
		{
			// Builds a fresh CSpecColor for each slot instead of copying references, so edits to
			// the copy don't reach src. This requires src's array to hold at least RA_COUNT
			// non-null entries. A shorter array set through ElementColors throws
			// IndexOutOfRangeException, and a null entry throws NullReferenceException.
			for(int i = 0; i < (int)EChartElements.RA_COUNT; i++)
			{
				m_specColors[i] = new CSpecColor(src.m_specColors[i]);
			}
			// The set-wide transparency is copied last. It is independent of the per-element
			// values copied above.
			m_transparent = src.m_transparent;
		}

		/// <summary>
		/// 要素配色
		/// </summary>
		/// <value>配色の要素分配列(CSpecColor)</value>
		public CSpecColor[] ElementColors
		{
			// Replaces the array reference without copying or checking its length. The caller's
			// array becomes this object's storage, and the copy constructor later indexes it up to
			// RA_COUNT.
			set
			{
				m_specColors = value;
			}
			get
			{
				// Returns the internal array itself, so element changes made through it apply
				// directly to this object.
				return m_specColors;
			}
		}
		/// <summary>
		/// 透過率
		/// </summary>
		/// <value>透過率(0 ≦ 透過率 ≦ 100)\</value>
		public byte TransparentPercent
		{
			// Stored without clamping, like the per-element value. The doc comment names 0 to 100
			// as the range.
			set
			{
				m_transparent = value;
			}
			get
			{
				return m_transparent;
			}
		}

		/// <summary>
		/// 複製処理
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// Goes through the copy constructor, so the clone gets its own array and its own
			// CSpecColor instances.
			return new CSpecColorElements(this);
		}
		#endregion メソッド
	}
}
