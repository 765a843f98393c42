/*
 * Holds print settings data and shared print helpers. CPrintHeaderPageInfo groups three
 * CPrintHeaderInfo blocks (left, center and right). Each block keeps two parallel string lists of
 * SCPrintCommon.MAX_HEADER_LINES entries, plus a font and an alignment. DeepCopy on the page
 * copies every block's lists, so the copy can be edited on its own. SCdnaHOSCommon maps its
 * line-style enum to Hos.CnDraw and GDI+ styles and converts between millimetres, hundredths of an
 * inch and points. SCPrintCommon holds print limits, enums with display names, and helpers that
 * fill, read and validate a feed-page ComboBox of KeyValuePair<uint, string> items.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Hos.CnDraw.Constants;
using Hos.CnDraw;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Marked serializable together with CPrintHeaderInfo, so a whole page header, with its three
    /// blocks and their lists, can pass through serializers that need the attribute on every type
    /// in the object graph.
    /// </summary>
    [Serializable()] 
    public class CPrintHeaderPageInfo : ICloneable
    {
        /// <summary>
        /// Each block is created when the object is built, so Left, Center and Right are non-null
        /// on a fresh instance. DeepCopy relies on this when it calls DeepCopy on all three.
        /// </summary>
        CPrintHeaderInfo m_Left   = new CPrintHeaderInfo();
        CPrintHeaderInfo m_Center = new CPrintHeaderInfo();
        CPrintHeaderInfo m_Right  = new CPrintHeaderInfo();


        /// <summary>
        /// The setter replaces the block reference itself. Assigning null here makes a later
        /// DeepCopy throw NullReferenceException.
        /// </summary>
        public CPrintHeaderInfo Left
        {
            get { return m_Left; }
            set { m_Left = value; }
        }

        public CPrintHeaderInfo Center
        {
            get { return m_Center; }
            set { m_Center = value; }
        }

        public CPrintHeaderInfo Right
        {
            get { return m_Right; }
            set { m_Right = value; }
        }


        public CPrintHeaderPageInfo()
        {
        }    

        /// <summary>
        /// Clone is shallow: the copy shares the same three CPrintHeaderInfo objects as the
        /// original, so editing a line through the clone's Left also changes the original's. Use
        /// DeepCopy for an independent copy.
        /// </summary>
        public Object Clone()
        {
            // MemberwiseClone returns an object of this instance's runtime type, so the as-cast
            // does not yield null here.
            return this.MemberwiseClone() as CPrintHeaderPageInfo;
        }

        //オブジェクト型の DeepCopy メソッドの実装 
        public virtual object DeepCopy()
        {
            //オブジェクトの浅いコピーを作成する。 
            CPrintHeaderPageInfo oCIPrintInfo = (CPrintHeaderPageInfo)this.MemberwiseClone();

            //リストを別に生成しなおす。 
            if (oCIPrintInfo != null)
            {
                // Replaces the references that MemberwiseClone copied with separate copies of each
                // block, so the returned page shares no list with this one.
                oCIPrintInfo.Left   = (CPrintHeaderInfo)this.m_Left.DeepCopy();
                oCIPrintInfo.Center = (CPrintHeaderInfo)this.m_Center.DeepCopy();
                oCIPrintInfo.Right = (CPrintHeaderInfo)this.m_Right.DeepCopy();
            }
            // Typed as object; callers cast the result back to CPrintHeaderPageInfo.
            return oCIPrintInfo;
        }
    } 


    /// <summary>
    /// One header block. After Init, it holds two string lists of equal length, and one font and
    /// alignment that apply to all of its lines.
    /// </summary>
    [Serializable()] 
    public class CPrintHeaderInfo : ICloneable
    {
        /// <summary>
        /// Init sets both lists to the same length, but nothing in this class keeps them in step
        /// afterward. The setters and the lists themselves can be changed independently.
        /// </summary>
        private System.Collections.Generic.List<string> m_HeaderList;
        private System.Collections.Generic.List<string> m_HeaderListConverted;

        public System.Collections.Generic.List<string> HeaderList
        {
            get { return m_HeaderList; }
            set { m_HeaderList = value; }
        }

        public System.Collections.Generic.List<string> HeaderListConverted
        {
            get { return m_HeaderListConverted; }
            set { m_HeaderListConverted = value; }
        }


        /// <summary>
        /// FontName, FontSize and TextAlign get their defaults from Init, not from initializers.
        /// </summary>
        public string FontName
        {
            get;
            set;
        }

        public float FontSize
        {
            get;
            set;
        }

        public CImportHelper.ETextAlign TextAlign
        {
            get;
            set;
        }


        /// <summary>
        /// Both lists must exist before Init runs, because Init calls Clear on them. Calling Init
        /// first would throw NullReferenceException.
        /// </summary>
        public CPrintHeaderInfo()
        {
            m_HeaderList = new System.Collections.Generic.List<string>();
            m_HeaderListConverted = new System.Collections.Generic.List<string>();
            // A new block therefore holds five empty strings in each list, with Meiryo UI at size
            // 9 and centered text.
            this.Init();
        }

        /// <summary>
        /// Shallow: the clone shares both List&lt;string&gt; instances with this object, so adding
        /// a line through one shows up in the other.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone() as CPrintHeaderInfo;
        }

        //オブジェクト型の DeepCopy メソッドの実装 
        public virtual object DeepCopy()
        {
            //オブジェクトの浅いコピーを作成する。 
            CPrintHeaderInfo oCIPrintSetting = (CPrintHeaderInfo)this.MemberwiseClone();

            //リストを別に生成しなおす。 
            if (oCIPrintSetting != null)
            {
                // Strings are immutable, so copying the references element by element yields a
                // fully independent list. A null list on this object would throw in the foreach.
                oCIPrintSetting.HeaderList = new System.Collections.Generic.List<string>();
                foreach(string cStr in m_HeaderList)
                {
                    oCIPrintSetting.HeaderList.Add(cStr);
                }

                // The second list is copied the same way, so the copy keeps the same line count
                // and order in both lists.
                oCIPrintSetting.HeaderListConverted = new System.Collections.Generic.List<string>();
                foreach (string cStr in m_HeaderListConverted)
                {
                    oCIPrintSetting.HeaderListConverted.Add(cStr);
                }
            }
            // FontName, FontSize and TextAlign were already copied by MemberwiseClone; as value
            // types and an immutable string, they need no extra work.
            return oCIPrintSetting;
        }

        /// <summary>
        /// Resets the block to defaults, and can be called again on a live object. It clears and
        /// then refills, so afterward each list has exactly MAX_HEADER_LINES entries, whatever its
        /// length was before.
        /// </summary>
        public void Init()
        {
            HeaderList.Clear();
            HeaderListConverted.Clear();
            // With MAX_HEADER_LINES at 5, i runs from 0 to 4 and each list gets five empty
            // strings.
            for (int i = 0; i < SCPrintCommon.MAX_HEADER_LINES; i++)
            {
                HeaderList.Add("");
                HeaderListConverted.Add("");
            }

            // These defaults overwrite any font and alignment a caller has set, both at
            // construction and on every later Init call.
            FontName  = "Meiryo UI";
            FontSize  = 9f;
            TextAlign = CImportHelper.ETextAlign.TEXT_ALIGN_CENTER;
        }

    }

    /// <summary>
    /// Width is a public field while Name and ID are auto-properties. WinForms data binding and
    /// PropertyGrid list only properties, so Width does not appear in them.
    /// </summary>
    [Serializable()]
    public class CSumItemInfo
    {
        public int Width;

        public string Name
        {
            get;
            set;
        }

        public uint ID
        {
            get;
            set;
        }

        public CSumItemInfo()
        {
        }
    }
 
    public static class SCdnaHOSCommon
    {
        public const int CELL_DEFAULT_WIDTH = 1;
        public const int EMPHASIS_DEFAULT_WIDTH = 1;
        public const float BLANK_LINE_WIDTH = 0.01f;
        public const string STR_DATAEMPTY = "データが0件です";

        /// <summary>
        /// SOLID is the first member, so it has value 0 and is the default value of an unassigned
        /// ELineStyle field.
        /// </summary>
        public enum ELineStyle
        {
            SOLID,
            DASH,
            DASH_DOT,
            DASH_DOT_DOT,
            DOT
        }

        /// <summary>
        /// An extension method, called as style.ToHos(). Each named member maps to the ConLineStyle
        /// of the same shape. The default branch catches integers cast to ELineStyle outside the
        /// five members: for example, (ELineStyle)9 gives Solid.
        /// </summary>
        public static ConLineStyle ToHos(this ELineStyle eLineStyle)
        {
            // This initial Dash is overwritten by every branch of the switch, including default.
            ConLineStyle oConLineStyle = ConLineStyle.Dash;

            switch (eLineStyle)
            {
                case ELineStyle.DASH: oConLineStyle = ConLineStyle.Dash; break;
                case ELineStyle.DASH_DOT: oConLineStyle = ConLineStyle.DashDot; break;
                case ELineStyle.DASH_DOT_DOT: oConLineStyle = ConLineStyle.DashDotDot; break;
                case ELineStyle.DOT: oConLineStyle = ConLineStyle.Dot; break;
                case ELineStyle.SOLID: oConLineStyle = ConLineStyle.Solid; break;
                default: oConLineStyle = ConLineStyle.Solid; break;
            }

            return oConLineStyle;
        }

        /// <summary>
        /// Same mapping, targeting GDI+ DashStyle for System.Drawing pens. When a style is added,
        /// both switches need a case; otherwise the new member falls through to Solid in whichever
        /// switch lacks it.
        /// </summary>
        public static System.Drawing.Drawing2D.DashStyle ToNET(this ELineStyle eLineStyle)
        {
            System.Drawing.Drawing2D.DashStyle oDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            switch (eLineStyle)
            {
                case ELineStyle.DASH: oDashStyle = System.Drawing.Drawing2D.DashStyle.Dash; break;
                case ELineStyle.DASH_DOT: oDashStyle = System.Drawing.Drawing2D.DashStyle.DashDot; break;
                case ELineStyle.DASH_DOT_DOT: oDashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot; break;
                case ELineStyle.DOT: oDashStyle = System.Drawing.Drawing2D.DashStyle.Dot; break;
                case ELineStyle.SOLID: oDashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
                default: oDashStyle = System.Drawing.Drawing2D.DashStyle.Solid; break;
            }

            return oDashStyle;
        }

        /// <summary>
        /// <para>
        /// ミリメートルにある値をピクセルに変換する
        /// </para>
        /// </summary>
        /// <param name="dValue">パラメータ. ミリメートルの値</param>
        /// <returns>ピクセル値</returns>
        public static int ConvertMilimeterToPixcel(decimal dValue)
        {
            // The result is in hundredths of an inch (mm / 25.4 * 100). For example, 25.4 mm gives
            // 100 and 10 mm gives 39.37..., which rounds to 39. Decimal arithmetic avoids
            // binary drift before rounding, and AwayFromZero makes .5 round up in magnitude.
            return (int)Math.Round(dValue * 100 / (decimal)(25.4), MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// <para>ピクセルをミリに変換する</para>
        /// </summary>
        /// <param name="fValue">ピクセル値</param>
        /// <returns>ミリメートルの値</returns>
        public static decimal ConvertPixcelToMilimeter(float fValue)
        {
            // 25.4 is a double literal, so the math runs in double and the result is converted to
            // decimal without rounding. For example, 100 gives 25.4 and 39 gives 9.906. A round
            // trip through ConvertMilimeterToPixcel can therefore drift: 10 mm becomes 39, then
            // 9.906 mm. NaN, infinity or out-of-range values throw OverflowException in the
            // decimal conversion.
            return (decimal)(fValue * 25.4 / 100.0);
        }

        /// <summary>
        /// <para>ポイントをミリに変換する</para>
        /// </summary>
        /// <param name="fValue">ポイント値</param>
        /// <returns>ミリメートルの値</returns>
        public static decimal ConvertPointToMilimeter(float fValue)
        {
            // 0.3528 is millimetres per point (1/72 inch is about 0.35278 mm), applied in double.
            // For example, 72 points gives 25.4016 mm, slightly over 25.4 because the factor is
            // rounded up.
            return (decimal)(fValue * 0.3528);
        }

        /// <summary>
        /// A mutable class rather than a struct, so assigning a CRectangle shares one instance and
        /// changes through either reference are seen by both. All four fields start at zero.
        /// </summary>
        public class CRectangle
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;

            public CRectangle()
            {
                X = 0;
                Y = 0;
                Width = 0;
                Height = 0;
            }
        }


        /// <summary>
        /// NONE has value 0, so it is what an unassigned EAssistType field holds.
        /// </summary>
        public enum EAssistType
        {
            NONE,
            TITLE,
            TOP,
            BOTTOM,
            RIGHT,
            LEFT,
            COLUMN,
            ROW,
            FIRST,
            SECOND,
            THIRD,
            SUM,
            TOTAL,
            CELL,
            COLUMN_ITEM_NAME,
            ROW_DATA_ITEM,
        }

        /// <summary>
        /// The numbers in the member summaries match the implicit values 0, 1 and 2. Reordering the
        /// members would change any stored integer value.
        /// </summary>
        public enum EWriteMode
        {
            /// <summary>0:省略</summary>
            OMIT,
            /// <summary>1:縮小</summary>
            REDUCE,
            /// <summary>2:改行</summary>
            NEWLINE,
        }

        /// <summary>
        /// TRUE is 0 and FALSE is 1, the reverse of bool-to-int. So default(EBold) is TRUE, and
        /// casting a 0/1 flag directly gives the opposite meaning. The same holds for EItalic,
        /// EAutoLineFeed and EShrinkToFit.
        /// </summary>
        public enum EBold
        {
            TRUE,
            FALSE,
        }

        public enum EItalic
        {
            TRUE,
            FALSE,
        }

        public enum EAutoLineFeed
        {
            TRUE,
            FALSE,
        }

        public enum EShrinkToFit
        {
            TRUE,
            FALSE,
        }

        public enum EAlignment
        {
            LEFT,
            CENTER,
            RIGHT,
        }

        public enum EVerticalAlignment
        {
            TOP,
            CENTER,
            BOTTOM,
        }

        /// <summary>
        /// LAST is value 0 and so the default for an unassigned field of this type.
        /// </summary>
        public enum EGraphOutputMode
        {
            LAST,
            NONE,
            ONLY,
        }
    }


    /// <summary>
    /// Shared print limits, enums used by the print and export settings, and static helpers for the
    /// feed-page ComboBox and its validation.
    /// </summary>
    public static class SCPrintCommon
    {
        public const int MAX_LEN_START_CELL = 100;      //開始セル名（セル座標ではないので文字列としての長さを指定）
        public const int MIN_ROW = 1;
        public const int MIN_COL = 1;
        public const int MAX_ROW = 8;
        public const int MAX_COL = 8;
        /// <summary>
        /// Sets the list length in CPrintHeaderInfo.Init. Changing it affects only blocks built or
        /// reset afterward. Deserialized blocks keep whatever list lengths they were stored with,
        /// because deserialization through the Serializable attribute does not run the constructor.
        /// </summary>
        public const int MAX_HEADER_LINES = 5;
        public const int DEF_PrintScale = 100;                                   //デフォルト拡大縮小率
        public const decimal DEF_BLANK = 2.5m;                                   //行間
        public const decimal DEF_TitleHeight = 2.5m;                             //帳票タイトルの高さ
        /// <summary>
        /// The zoom range is 25 to 400 percent and the copy range is 1 to 999. DEF_PrintScale of
        /// 100 lies inside the zoom range.
        /// </summary>
        public const int INT_ZOOM_MIN = 25;                                    //最小の印刷倍率
        public const int INT_ZOOM_MAX = 400;                                   //最大の印刷倍率
        public const int INT_COPIES_MIN = 1;                                   //最小の印刷枚数
        public const int INT_COPIES_MAX = 999;                                 //最大の印刷枚数

        public enum EPageKind
        {
            FORM,
            BLANK,
            HEADER,
            FOOTER,
            TITLE,
            SUMFORM
        }

        /// <summary>
        /// <para>定数(PaperFormType). 用紙種類</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPaperForm
        {
            /// <summary>
            /// <para>表示値A3. A3</para>
            /// </summary>
            [EnumDisplayName("A3")]
            A3,
            /// <summary>
            /// <para>表示値A4. A4</para>
            /// </summary>
            [EnumDisplayName("A4")]
            A4,
            /// <summary>
            /// <para>表示値A5. A5</para>
            /// </summary>
            [EnumDisplayName("A5")]
            A5,
            /// <summary>
            /// <para>表示値B4. B4</para>
            /// </summary>
            [EnumDisplayName("B4")]
            B4,
            /// <summary>
            /// <para>表示値B5. B5</para>
            /// </summary>
            [EnumDisplayName("B5")]
            B5
        }

        /// <summary>
        /// <para>定数(EColumnWidthType)</para>
        /// <para>値0：デフォルト(標準)</para>
        /// <para>値1：自動調整</para>
        /// <para>値2：任意設定</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EColumnWidthType
        {
            /// <summary>
            /// <para>表示値DEFAULT(標準)</para>
            /// </summary>
            [EnumDisplayName("標準")]
            DEFAULT,
            /// <summary>
            /// <para>表示値AUTO(自動調整)</para>
            /// </summary>
            [EnumDisplayName("自動")]
            AUTO,
            /// <summary>
            /// <para>表示値OPTION(任意設定)</para>
            /// </summary>
            [EnumDisplayName("任意")]
            OPTION
        }

        /// <summary>
        /// <para>定数(EPrintDateType). 年月日の出力形式</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintDateType
        {
            /// <summary>
            /// <para>表示値YYYY/MM/DD　YYYYMMDD_ENG</para>
            /// </summary>
            [EnumDisplayName("YYYY/MM/DD")]
            YYYYMMDD_ENG,
            /// <summary>
            /// <para>表示値YYYY年MM月DD日　YYYYMMDD_JPN</para>
            /// </summary>
            [EnumDisplayName("YYYY年MM月DD日")]
            YYYYMMDD_JPN,
            /// <summary>
            /// <para>表示値和暦YY年MM月DD日　YYMMDD_JPN</para>
            /// </summary>
            [EnumDisplayName("和暦YY年MM月DD日")]
            YYMMDD_JPN
        }

        /// <summary>
        /// <para>定数(EPrintTimeType). 時分秒の出力形式</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTimeType
        {
            /// <summary>
            /// <para>表示値24時間　HOUR_24</para>
            /// </summary>
            [EnumDisplayName("24時間")]
            HOUR_24,
            /// <summary>
            /// <para>表示値12時間（AM/PM）　HOUR_12_ENG</para>
            /// </summary>
            [EnumDisplayName("12時間（AM/PM）")]
            HOUR_12_ENG,
            /// <summary>
            /// <para>表示値12時間（午前/午後）　HOUR_12_JPN</para>
            /// </summary>
            [EnumDisplayName("12時間（午前/午後）")]
            HOUR_12_JPN
        }

        /// <summary>
        /// <para>ページ出力方向（列の出力方向）</para>
        /// <para>値0：垂直方向（縦方向）</para>
        /// <para>値1：水平方向（横方向）</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintDirection
        {
            /// <summary>
            /// <para>表示値VERTICAL(縦方向)<br />垂直方向出力</para>
            /// </summary>
            [EnumDisplayName("上から下")]
            VERTICAL,
            /// <summary>
            /// <para>表示値HORIZONTAL(横方向)<br />水平方向出力</para>
            /// </summary>
            [EnumDisplayName("左から右")]
            HORIZONTAL,
        }

        /// <summary>
        /// <para>クロス集計の行項目の固定印刷区分</para>
        /// <para>値0：先頭ページのみ</para>
        /// <para>値1：全ページ</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintFixColumnType
        {
            /// <summary>
            /// <para>表示値START_PAGE 先頭ページのみ</para>
            /// </summary>
            [EnumDisplayName("先頭ページのみ")]
            START_PAGE,
            /// <summary>
            /// <para>表示値ALL_PAGE 全ページ</para>
            /// </summary>
            [EnumDisplayName("すべてのページ")]
            ALL_PAGE
        }


        /// <summary>
        /// <para>帳票様式の出力方向の定義</para>
        /// <para>値0：縦／帳票様式を80MMx120MMのと仮定して、短辺が横になる方向</para>
        /// <para>値1：横／帳票様式を80MMx120MMのと仮定して、長辺が横になる方向</para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFormDirection
        {
            /// <summary>
            /// <para>表示値VERTICAL 縦</para>
            /// </summary>
            [EnumDisplayName("縦")]
            VERTICAL,
            /// <summary>
            /// <para>表示値HORIZONTAL 横</para>
            /// </summary>
            [EnumDisplayName("横")]
            HORIZONTAL
        }


        
        /// <summary>
        /// <para>
        /// クロス集計の合計の色付け区分の定義
        /// </para>
        /// <para>
        /// 値0　色付けする
        /// </para>
        /// <para>
        /// 値1　色付けしない
        /// </para>
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETotalColoringType
        {
            /// <summary>
            /// <para>表示値COLORING_ON  色付けする</para>
            /// </summary>
            [EnumDisplayName("色付けする")]
            COLORING_ON,
            /// <summary>
            /// <para>表示値COLORING_OFF  色付けしない</para>
            /// </summary>
            [EnumDisplayName("色付けしない")]
            COLORING_OFF,
        }

        /// <summary>
        /// 印刷タイトルの表示种类
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTitleKind
        {
            /// <summary>
            /// <para>表示値SAME_ALL 全ページ</para>
            /// </summary>
            [EnumDisplayName("全ページ")]
            SAME_ALL,
            /// <summary>
            /// <para>表示値START_ONLY 先頭ページのみ</para>
            /// </summary>
            [EnumDisplayName("先頭ページのみ")]
            START_ONLY,
            /// <summary>
            /// <para>表示値NONE 不要/表示しない</para>
            /// </summary>
            [EnumDisplayName("不要")]
            NONE
        }

        /// <summary>
        /// 超えた文字列は印刷方法
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintTitleFormat
        {
            /// <summary>
            /// <para>表示値OMIT_REAR 後方を省略</para>
            /// </summary>
            [EnumDisplayName("後方を省略")]
            OMIT_REAR,
            /// <summary>
            /// <para>表示値REDUCES 縮小</para>
            /// </summary>
            [EnumDisplayName("縮小")]
            REDUCES,
            /// <summary>
            /// <para>表示値RETURN 改行</para>
            /// </summary>
            [EnumDisplayName("改行")]
            RETURN
        }

        //印刷帳票様式 begin
        public enum EProcessKind
        {
            PREVIEW, PRINT
        }

        public enum EPreviewPageMode
        {
            /// <summary>
            /// Explicit values 1 and 2 make the integer value equal the number of pages shown. As a
            /// result, default(EPreviewPageMode) is 0, which matches neither member.
            /// </summary>
            ONE = 1, TWO = 2
        }

        public enum EPritDialogMode
        {
            PRINT, PRINTER
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintHeaderKind
        {
            [EnumDisplayName("全ページ同じにする")]
            SAME_ALL,
            [EnumDisplayName("2ページ目以降は同じにする")]
            SAME_SECOND,
            [EnumDisplayName("ページ別に設定する")]
            EVERY_PAGE
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintHeaderTabKind
        {
            [EnumDisplayName("先頭ページ")]
            START,
            [EnumDisplayName("途中ページ")]
            MIDDLE,
            [EnumDisplayName("最終ページ")]
            END,
            [EnumDisplayName("添付ページ")]
            OPTION,
            /// <summary>
            /// COUTN has no display name and follows the four tab kinds, so its integer value is 4,
            /// equal to the number of members before it.
            /// </summary>
            COUTN
        }

        /// <summary>
        /// A separate type from CImportHelper.ETextAlign, which CPrintHeaderInfo uses; here CENTER
        /// is value 0.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ETextAlign
        {
            [EnumDisplayName("中央")]
            CENTER,
            [EnumDisplayName("左詰め")]
            LEFT,
            [EnumDisplayName("右詰め")]
            RIGHT,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EZoomKind
        {
            [EnumDisplayName("拡大・縮小率")]
            RATIO,
            [EnumDisplayName("ページに合わせて印刷")]
            PAGE
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportExcelKind
        {
            [EnumDisplayName("データのみ出力する")]
            DATA,
            [EnumDisplayName("データと書式を出力する")]
            DATA_FORMAT,
            [EnumDisplayName("Excelテンプレートを使用する")]
            TEMPLATE
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportHierarkyKind
        {
            [EnumDisplayName("集計表準拠")]
            BELONGTO_TOTAL_TABLE,
            [EnumDisplayName("階層一括展開")]
            NEW_SETTING
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportSaveUserSetting
        {
            [EnumDisplayName("保存する")]
            SAVE,
            [EnumDisplayName("保存しない")]
            NONE,
        }

        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EPrintChartType
        {
            [EnumDisplayName("出力しない")]
            NONE,
            [EnumDisplayName("出力する")]
            EXPORT,
            [EnumDisplayName("グラフのみ出力する")]
            CHART_ONLY,
        }

        /// <summary>
        /// <para>フィードページのコンボボックスから選択されているIDを取得する</para>
        /// </summary>
        /// <param name="cboxTarget">対象のコンボボックス</param>
        /// <returns>選択されているID。取得できない場合は0</returns>
        static public uint GetFeedPageColumnItemsID(ComboBox cboxTarget)
        {
            // 0 doubles as the "nothing selected" result, so an item whose key is 0 cannot be told
            // apart from no selection.
            uint unID = 0;
            try
            {
                // The is-check rejects a null SelectedItem and items of any other type, so the
                // unboxing below cannot throw InvalidCastException. Any other exception is caught
                // and still yields 0.
                if (cboxTarget != null &&
                    cboxTarget.SelectedItem is System.Collections.Generic.KeyValuePair<uint, string>)
                {
                    unID = ((System.Collections.Generic.KeyValuePair<uint, string>)cboxTarget.SelectedItem).Key;
                }
            }
            catch (Exception)
            {
                unID = 0;
            }

            return unID;
        }

        /// <summary>
        /// <para>フィードページのコンボボックスから同じIDの位置を取得する</para>
        /// </summary>
        /// <param name="unID">検索するID</param>
        /// <param name="cboxTarget">対象のコンボボックス</param>
        /// <returns>一致した位置。見つからない場合は-1</returns>
        static public int GetSelectedIndexFromFeedPageColumnItemsComboBox(uint unID, ComboBox cboxTarget)
        {
            // -1 is the value ComboBox.SelectedIndex uses for no selection, so the result can be
            // assigned straight to SelectedIndex.
            int nSelectedIndex = -1;

            if (cboxTarget != null)
            {
                try
                {
                    // A linear scan that stops at the first match, so with duplicate keys the
                    // lowest index wins. Items that are not KeyValuePair<uint, string> are
                    // skipped.
                    for (int i = 0; i < cboxTarget.Items.Count; i++)
                    {
                        if (cboxTarget.Items[i] is System.Collections.Generic.KeyValuePair<uint, string>)
                        {
                            if (((System.Collections.Generic.KeyValuePair<uint, string>)cboxTarget.Items[i]).Key == unID)
                            {
                                nSelectedIndex = i;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    nSelectedIndex = -1;
                }
            }

            return nSelectedIndex;
        }

        
        /// <summary>
        /// <para>フィードページのコンボボックスを設定する</para>
        /// </summary>
        /// <param name="cPrintSettingInfo">印刷設定情報</param>
        /// <param name="cboxTarget">対象のコンボボックス</param>
        static public void SetFeedPageColumnItems(CPrintSettingInfo cPrintSettingInfo, ComboBox cboxTarget)
        {
            // Only the cross-tabulation kind fills the box. The ExpressKind check sits outside the
            // try, so a null cPrintSettingInfo throws to the caller.
            if (CImportHelper.EExpressKind.EXPRESS_KIND_CROSS == cPrintSettingInfo.ExpressKind)
            {
                // Clearing first means repeated calls replace the items rather than append to
                // them. DisplayMember "Value" makes the box show each pair's string, while the Key
                // stays available to GetFeedPageColumnItemsID.
                cboxTarget.Items.Clear();
                cboxTarget.DisplayMember = "Value";

                try
                {
                    // The box is enabled only with at least one item, so an empty list leaves it
                    // cleared and disabled. A null ListGetHierarchyInfo throws
                    // NullReferenceException, which is caught below.
                    if (cPrintSettingInfo.ListGetHierarchyInfo.Count > 0)
                    {
                        cboxTarget.Enabled = true;
                        foreach (System.Collections.Generic.KeyValuePair<uint, string> oKyeVal in cPrintSettingInfo.ListGetHierarchyInfo)
                        {
                            // Items are stored as KeyValuePair<uint, string>, the type both lookup
                            // helpers test for with is, so those helpers can read them back.
                            cboxTarget.Items.Add(oKyeVal);
                        }
                    }
                    else
                    {
                        cboxTarget.Enabled = false;
                    }
                }
                catch (Exception)
                {
                    // Items added before the exception stay in the box, so after this message the
                    // box can be partly filled, and Enabled may already be true.
                    SCMessageBoxWrapper.ShowMsgBoxError("問題が検出されたたため、多段集計項目コンボボックスの設定を中断しました。");
                }
            }
            else
            { 
                //クロス集計以外は、以下の設定を出力対象としない変わりに、ExeclやCSVのフォーマットが複雑となるので、フィードページの設定を行わない
                cboxTarget.Enabled = false;
            }
        }

        /// <summary>
        /// <para>フィードページの設定が不正かを判定する</para>
        /// </summary>
        /// <param name="cPrintSettingInfo">印刷設定情報</param>
        /// <returns></returns>
        static public bool IsInvaliedFeedPageSetting(CPrintSettingInfo cPrintSettingInfo)
        {
            // Returns false in only two cases, and only for the cross kind with both feed-page
            // kinds set to DO. The first is when either ID is missing from ListGetHierarchyInfo.
            // The second is when the group's position is not before the column's. Every other path
            // returns true, including other express kinds, either feed-page kind not DO, and any
            // exception, which is swallowed.
            try
            {
                //クロス集計であること
                if (CImportHelper.EExpressKind.EXPRESS_KIND_CROSS == cPrintSettingInfo.ExpressKind)
                {
                    //項目なしを選択以外であること
                    if ((CImportHelper.EFeedPageGroupKind.FEED_PAGE_GROUP_KIND_DO == cPrintSettingInfo.FeedPageGroupKind)
                    && (CImportHelper.EFeedPageColumnKind.FEED_PAGE_COLUMN_KIND_DO == cPrintSettingInfo.FeedPageColumnKind))
                    {
                        //フィードページの参照は、どちらも設定されているかつ、フィードページの参照コンボボックスのINDEXが参照コンボボックスのINDEXより小さいであること
                        int nGroupIndex = -1;
                        // -1 marks an ID not yet found in the hierarchy list.
                        int nColumnIndex = -1;

                        //フィードページの参照コンボボックスに一致するINDEXをアップデートする
                        int i = 0;
                        // The loop does not break, so with duplicate keys the last matching
                        // position wins. One item can match both IDs, giving equal indexes. For
                        // example, with keys [10, 20, 30], group ID 20 and column ID 30 give 1 and
                        // 2 and pass; swapping the IDs gives 2 and 1 and returns false.
                        foreach (System.Collections.Generic.KeyValuePair<uint, string> oKyeVal in cPrintSettingInfo.ListGetHierarchyInfo)
                        {
                            if (oKyeVal.Key == cPrintSettingInfo.FeedPageGroupKindID)
                            {
                                nGroupIndex = i;
                            }

                            if (oKyeVal.Key == cPrintSettingInfo.FeedPageColumnKindID)
                            {
                                nColumnIndex = i;
                            }

                            i++;
                        }

                        // Both IDs must be present; if either is missing, the method returns false
                        // without comparing positions.
                        if (-1 != nGroupIndex && -1 != nColumnIndex)
                        {
                            //階層の大小関係を判定し、フィードページの階層が小さいと無効
                            if (nGroupIndex >= nColumnIndex)
                            {
                                // Equal indexes, where the same level is chosen for both, also
                                // return false.
                                return false;
                            }
                        }
                        else
                        {
                            //必要な情報をロードが失敗したので、処理しない
                            return false;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            // Also reached after an exception, since the catch block above is empty.
            return true;
        }
        //印刷帳票様式 end
    }
}
