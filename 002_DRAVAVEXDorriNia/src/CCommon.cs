/*
 * Gathers static helpers used across the program. They cover a process-wide application mode,
 * string-to-value conversions that fall back to a caller-given default instead of throwing,
 * Shift_JIS byte-count and byte-slice helpers, AES and exception-message wrappers, and process
 * bitness checks. There are also drawing helpers for zoom, DPI, fonts, rounded paths and colors,
 * list-view and tree helpers, enum lookup by name, and XML read/write of the function-button
 * toolbar settings. Two static fields are shared state: s_eExecuteApp, set by SetExecuteMode, and
 * s_fDpiX, which InitDpiRate fills or CalcDpiPixel otherwise measures once. Neither field is
 * guarded against concurrent access.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 共通処理 (static helpers shared by every part; each part adds the members it calls)
    /// </summary>
    public static class CCommon
    {
        /// <summary>共有フォルダのファイル種別</summary>
        public enum EPublicFileType
        {
            DATA_FILE = 0,      // データファイル
            THEME_FILE = 1,     // 集計パターンファイル
        }

        /// <summary>機能ボタン情報</summary>
        public struct SFuncButtonInfo
        {
            /** 機能ボタン=true/通常ボタン=false */
            public bool fControlFuncButton;
            /** 項目構成のツールバーの設定文字列 */
            public string strToolBarSetting_Struct;
            /** 一覧表示のツールバーの設定文字列 */
            public string strToolBarSetting_Button;
            /** 調査表表示のツールバーの設定文字列 */
            public string strToolBarSetting_Cross;
            /** リスト表示のツールバーの設定文字列 */
            public string strToolBarSetting_List;

            /// <summary>既定値 (通常ボタン、設定文字列は空)</summary>
            public void Init()
            {
                // A default-constructed struct holds null strings; Init makes them empty, though
                // SaveFuncButtonElement writes null as an empty attribute anyway.
                fControlFuncButton = false;
                strToolBarSetting_Struct = string.Empty;
                strToolBarSetting_Button = string.Empty;
                strToolBarSetting_Cross = string.Empty;
                strToolBarSetting_List = string.Empty;
            }
        }

        /// <summary>実行中のアプリケーション</summary>
        public enum EExecuteApp
        {
            XDANAE = 0,     // クライアント
            SVRMNGR = 1,    // サーバーマネージャー
        }

        /// <summary>
        /// Stays XDANAE until SetExecuteMode changes it; being static, the value applies to the
        /// whole process.
        /// </summary>
        private static EExecuteApp s_eExecuteApp = EExecuteApp.XDANAE;

        /// <summary>実行中のアプリケーションを返す (SetExecuteMode で設定した値)</summary>
        public static EExecuteApp GetExecuteMode()
        {
            return s_eExecuteApp;
        }

        /// <summary>実行中のアプリケーションを設定する</summary>
        public static void SetExecuteMode(EExecuteApp eExecuteApp)
        {
            s_eExecuteApp = eExecuteApp;
        }

        #region 変換
        /// <summary>列挙値の表示名 (EnumDisplayName 属性、なければ名前)</summary>
        public static string GetEnumMessage(Enum enValue, Type type)
        {
            return EnumDisplayNameConverter.GetDisplayName(type, enValue);
        }

        /// <summary>表示名・名前・数値の文字列を列挙値にする。変換できないときは既定値</summary>
        public static Enum ConvertString2Enum(string strValue, Enum enDefault)
        {
            // Null or empty input returns enDefault before any lookup.
            if (string.IsNullOrEmpty(strValue))
            {
                return enDefault;
            }
            // The enum type to match comes from enDefault, so enDefault must not be null.
            Type type = enDefault.GetType();
            object value = EnumDisplayNameConverter.GetValue(type, strValue);
            if (value == null)
            {
                long lValue;
                // The numeric fallback accepts only defined values: with an EExecuteApp default,
                // "1" gives SVRMNGR, while "5" is undefined and gives the default.
                if (long.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) && Enum.IsDefined(type, Enum.ToObject(type, lValue)))
                {
                    value = Enum.ToObject(type, lValue);
                }
            }
            return (value != null) ? (Enum)value : enDefault;
        }

        /// <summary>bool を 1/0 にする</summary>
        public static int ConvertBool2Int(bool fValue)
        {
            return fValue ? 1 : 0;
        }

        /// <summary>文字列を int にする。変換できないときは既定値</summary>
        public static int ConvertString2int(string strValue, int nDefault)
        {
            int nValue;
            // NumberStyles.Integer allows only surrounding whitespace and a leading sign, so " -12
            // " gives -12. "1,000", a decimal point, an out-of-range value or null gives nDefault.
            return int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue) ? nValue : nDefault;
        }

        /// <summary>文字列を uint にする。変換できないときは既定値</summary>
        public static uint ConvertString2uint(string strValue, uint unDefault)
        {
            uint unValue;
            // The same rules as the int version apply, so a negative string such as "-1" cannot
            // parse and returns unDefault.
            return uint.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out unValue) ? unValue : unDefault;
        }

        /// <summary>文字列を ulong にする。変換できないときは既定値</summary>
        public static ulong ConvertString2ulong(string strValue, ulong ulDefault)
        {
            ulong ulValue;
            return ulong.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out ulValue) ? ulValue : ulDefault;
        }

        /// <summary>文字列 ("1,234.5" のような桁区切りも可) を double にする。変換できないときは既定値</summary>
        public static double ConvertString2double(string strValue, double dDefault)
        {
            double dValue;
            // Float allows a decimal point and exponent, AllowThousands allows commas, and both
            // are read in the invariant culture. "1,234.5" gives 1234.5 and "1e3" gives 1000,
            // while "1.234,5" fails and gives dDefault.
            return double.TryParse(strValue, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out dValue) ? dValue : dDefault;
        }

        /// <summary>文字列 ("True"/"False"、"1"/"0") を bool にする。変換できないときは既定値</summary>
        public static bool ConvertString2Bool(string strValue, bool fDefault)
        {
            bool fValue;
            // bool.TryParse accepts True/False in any letter case. Failing that, any integer
            // counts, nonzero as true, so "2" and "-1" are true and "0" is false; anything else
            // returns fDefault.
            if (bool.TryParse(strValue, out fValue))
            {
                return fValue;
            }
            int nValue;
            if (int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
            {
                return nValue != 0;
            }
            return fDefault;
        }

        /// <summary>文字列を日時にする。変換できないときは既定値</summary>
        public static DateTime ConvertString2DateTime(string strValue, DateTime dtDefault)
        {
            DateTime dtValue;
            // The current culture is tried first, so a string both cultures can read takes the
            // current culture's meaning; the invariant culture only catches what the current one
            // rejects.
            if (DateTime.TryParse(strValue, CultureInfo.CurrentCulture, DateTimeStyles.None, out dtValue)
                || DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
            {
                return dtValue;
            }
            return dtDefault;
        }

        /// <summary>ネイティブ文字列 (ANSI) を文字列にする。IntPtr.Zero なら既定値</summary>
        public static string ConvertIntPtr2String(IntPtr pValue, string strDefault)
        {
            if (pValue == IntPtr.Zero)
            {
                return strDefault;
            }
            // PtrToStringAnsi reads up to the first zero byte in the system ANSI code page; the
            // pointed-to memory is not freed here.
            return Marshal.PtrToStringAnsi(pValue) ?? strDefault;
        }
        #endregion

        #region 文字列
        /// <summary>最初に現れる区切り文字の位置(null や見つからない場合は -1)</summary>
        public static int GetIndexOfAny(string strValue, char[] chDelimiters)
        {
            return (strValue == null) ? -1 : strValue.IndexOfAny(chDelimiters);
        }

        /// <summary>部分文字列(範囲外は切り詰める)</summary>
        public static string GetSubString(string strValue, int nStartIndex, int nLength)
        {
            // A null string or a start at or past the end yields empty, while a negative start or
            // length reaches Substring and throws. For example, ("abcdef", 4, 10) takes Min(10, 6
            // - 4) = 2 characters, giving "ef".
            if (strValue == null || nStartIndex >= strValue.Length)
            {
                return string.Empty;
            }
            return strValue.Substring(nStartIndex, Math.Min(nLength, strValue.Length - nStartIndex));
        }

        /// <summary>文字列の分割(null は要素なし)</summary>
        public static string[] SplitString(string strValue, string[] strSeparators, StringSplitOptions options)
        {
            return (strValue == null) ? new string[0] : strValue.Split(strSeparators, options);
        }

        /// <summary>Shift_JIS でのバイト数</summary>
        public static int GetByteCount(string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return 0;
            }
            // Code page 932 counts ASCII as one byte and most Japanese characters as two, so "aあ"
            // gives 3.
            return Encoding.GetEncoding(932).GetByteCount(strValue);
        }

        /// <summary>Shift_JIS で 1 バイトの文字だけか</summary>
        public static bool IsOneByteChar(string strValue)
        {
            // True when no character needs two bytes, since only then does the byte count equal
            // the character count; null and empty give true.
            return GetByteCount(strValue) == (strValue ?? string.Empty).Length;
        }

        /// <summary>Shift_JIS のバイト位置とバイト数で文字列を切り出す</summary>
        public static string MidB(string strValue, int nStartByte, int nByteCount)
        {
            Encoding enc = Encoding.GetEncoding(932);
            byte[] bytes = enc.GetBytes(strValue ?? string.Empty);
            // Positions and counts are in bytes, not characters; a start outside the encoded bytes
            // or a non-positive count gives empty.
            if (nStartByte < 0 || nStartByte >= bytes.Length || nByteCount <= 0)
            {
                return string.Empty;
            }
            // The count is clipped to the bytes left. With "aあb" (one byte, two for あ, one),
            // MidB(s, 1, 2) gives "あ"; a range that splits a two-byte character does not give that
            // character back.
            nByteCount = Math.Min(nByteCount, bytes.Length - nStartByte);
            return enc.GetString(bytes, nStartByte, nByteCount);
        }

        /// <summary>数値 (符号・小数点付き可) の文字列か</summary>
        public static bool IsNumeric(string strValue)
        {
            decimal dValue;
            // Only a leading sign and a decimal point are allowed, so "+3.25" counts as numeric
            // while " 1", "1,000" and "1e3" do not.
            return !string.IsNullOrEmpty(strValue)
                && decimal.TryParse(strValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue);
        }

        /// <summary>数値文字列の前ゼロを除く ("007" → "7"、"-0.5" はそのまま、"000" → "0")</summary>
        public static void CutMaeZero(ref string strValue)
        {
            if (string.IsNullOrEmpty(strValue))
            {
                return;
            }
            string strSign = string.Empty;
            string strBody = strValue;
            // The sign is set aside so zeros right after it are trimmed too, then it is put back
            // in front.
            if (strBody[0] == '-' || strBody[0] == '+')
            {
                strSign = strBody.Substring(0, 1);
                strBody = strBody.Substring(1);
            }
            strBody = strBody.TrimStart('0');
            // One zero is restored when trimming emptied the body or left it starting with a
            // point. So "000" becomes "0", "-00.5" becomes "-0.5" and "-007.50" becomes "-7.50";
            // nothing checks that the rest is numeric.
            if (strBody.Length == 0 || strBody[0] == '.')
            {
                strBody = "0" + strBody;
            }
            strValue = strSign + strBody;
        }

        /// <summary>ファイルパスとして使える文字列か (不正な文字を含まず、ファイルが存在する)</summary>
        public static bool CheckFilePath(string strPath)
        {
            // Only characters invalid anywhere in a path are rejected, not those invalid only in
            // file names. The path must then name an existing file, so a directory gives false.
            if (string.IsNullOrEmpty(strPath) || strPath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) >= 0)
            {
                return false;
            }
            return System.IO.File.Exists(strPath);
        }
        #endregion

        #region 暗号化
        /// <summary>AES で暗号化する (SCEncryptionencrypt)。失敗したときは false</summary>
        public static bool EncryptStringOfAES(string strClearText, string strKeyWord, ref string strResult)
        {
            try
            {
                // Any exception from encryption becomes false, and strResult keeps whatever the
                // caller put in it.
                strResult = SCEncryptionencrypt.EncryptStringOfAES(strClearText, strKeyWord);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>AES で復号する (SCEncryptionencrypt)。失敗したときは false</summary>
        public static bool DecryptStringOfAES(string strEncryptText, string strKeyWord, ref string strResult)
        {
            try
            {
                // Any exception during decryption becomes false, leaving strResult unchanged.
                strResult = SCEncryptionencrypt.DecryptStringOfAES(strEncryptText, strKeyWord);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region 例外
        /// <summary>不正な処理の例外をエラーメッセージで表示する</summary>
        public static void GetLastExceptionMessage(Exception ex)
        {
            // An SEHException gets an extra first line before its message, other exceptions show
            // their message alone, and the exception object is passed on to the message box helper
            // as well.
            string strMessage = (ex is SEHException)
                ? "システム上の問題が検出されました。\r\n" + ex.Message
                : ex.Message;
            SCMessageBoxWrapper.ShowMsgBoxError(strMessage, string.Empty, ex);
        }

        /// <summary>
        /// 不正な処理の例外のサーバー向けメッセージ (画面は出さない)。
        /// 不正な処理 (SEHException) のときだけ true、それ以外は false (呼び出し側が例外を書式化する)
        /// </summary>
        public static bool GetLastExceptionMessageForServer(Exception ex, out string strMessage)
        {
            // strMessage is set to empty first so it is defined on the false path too.
            strMessage = string.Empty;
            if (!(ex is SEHException)) return false;
            strMessage = "システム上の問題が検出されました。\r\n" + ex.Message;
            return true;
        }
        #endregion

        #region 環境
        /// <summary>64bit OS か</summary>
        public static bool Is64BitOS()
        {
            return Environment.Is64BitOperatingSystem;
        }

        /// <summary>64bit OS 上の 32bit プロセス (WOW64) か</summary>
        public static bool IsWow64()
        {
            // True only for a 32-bit process on a 64-bit OS; a 64-bit process or a 32-bit OS gives
            // false.
            return Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess;
        }

        /// <summary>64bit プロセスか</summary>
        public static bool IsX64Process()
        {
            return Environment.Is64BitProcess;
        }

        /// <summary>32bit プロセスか</summary>
        public static bool IsX86Process()
        {
            return !Environment.Is64BitProcess;
        }
        #endregion

        #region 描画
        /// <summary>
        /// Zero means not yet known. InitDpiRate or the first CalcDpiPixel call fills it, and it
        /// changes afterward only if InitDpiRate runs again.
        /// </summary>
        private static float s_fDpiX = 0;

        /// <summary>ズーム率 (%) を掛けたピクセル数</summary>
        public static int CalcZoomPixel(int nPixel, int nZoomValue)
        {
            // Math.Round rounds halves to even: 15 px at 150% is 22.5 and gives 22, while 13 px at
            // 150% is 19.5 and gives 20.
            return (int)Math.Round((double)nPixel * nZoomValue / 100);
        }

        /// <summary>ズーム率 (%) を掛けたフォント</summary>
        public static Font CalcZoomFont(Font font, int nZoomValue)
        {
            // 9 pt at 75% gives 6.75 pt, and a zero or negative zoom gives a non-positive size,
            // which is raised to 1. The new font belongs to the caller, who disposes it.
            float fSize = font.Size * nZoomValue / 100f;
            if (fSize <= 0)
            {
                fSize = 1;
            }
            return new Font(font.FontFamily, fSize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
        }

        /// <summary>文字列が領域に収まるまで縮小したフォント</summary>
        public static Font CalcReduceFont(Graphics g, Font font, Size size, string strText)
        {
            // The passed font itself comes back when the text is empty, the area is empty or the
            // text already fits. Only otherwise is a new font returned, which the caller must
            // dispose separately from the original.
            Font cFont = font;
            if (string.IsNullOrEmpty(strText) || size.Width <= 0 || size.Height <= 0)
            {
                return cFont;
            }
            while (cFont.Size > 1)
            {
                // Measuring against the area width lets the text wrap, which is why the height is
                // checked as well as the width.
                SizeF sz = g.MeasureString(strText, cFont, size.Width);
                if (sz.Height <= size.Height && sz.Width <= size.Width)
                {
                    break;
                }
                // Each step shrinks by 0.5 pt, never below 1 pt, so from 10 pt the sizes tried are
                // 9.5, 9 and so on. The loop ends at 1 pt even if the text still does not fit.
                Font cNext = new Font(cFont.FontFamily, Math.Max(1f, cFont.Size - 0.5f), cFont.Style, cFont.Unit, cFont.GdiCharSet, cFont.GdiVerticalFont);
                // Intermediate fonts are disposed as soon as they are replaced, but the caller's
                // original is not.
                if (!object.ReferenceEquals(cFont, font))
                {
                    cFont.Dispose();
                }
                cFont = cNext;
            }
            return cFont;
        }

        /// <summary>画面の DPI を Graphics から取る（CalcDpiPixel が使う）</summary>
        public static void InitDpiRate(Graphics g)
        {
            // Overwrites the cached DPI, so calling this before CalcDpiPixel makes that method use
            // this Graphics' DPI instead of measuring its own.
            s_fDpiX = g.DpiX;
        }

        /// <summary>PropertyGrid の項目名の列幅を nWidth にする（グリッドの MoveSplitterTo、無い実装では何もしない）</summary>
        public static void MoveSplitter(System.Windows.Forms.PropertyGrid grid, int nWidth)
        {
            const System.Reflection.BindingFlags bf = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public;
            // Reflection looks for the grid's internal view under either of two field names. If
            // neither field nor its MoveSplitterTo method is found, nothing happens, while an
            // exception thrown by that method still propagates.
            System.Reflection.FieldInfo fi = typeof(System.Windows.Forms.PropertyGrid).GetField("gridView", bf) ?? typeof(System.Windows.Forms.PropertyGrid).GetField("property_grid_view", bf);
            object view = fi == null ? null : fi.GetValue(grid);
            System.Reflection.MethodInfo mi = view == null ? null : view.GetType().GetMethod("MoveSplitterTo", bf);
            if (mi != null) mi.Invoke(view, new object[] { nWidth });
        }

        /// <summary>96dpi 基準のピクセル数を画面の DPI に合わせる</summary>
        public static int CalcDpiPixel(int nPixel)
        {
            if (s_fDpiX <= 0)
            {
                try
                {
                    // When no DPI is cached, it is measured once from a 1×1 bitmap's Graphics; if
                    // that throws, 96 is assumed, making the scale 1.
                    using (Bitmap bmp = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        s_fDpiX = g.DpiX;
                    }
                }
                catch (Exception)
                {
                    s_fDpiX = 96;
                }
            }
            // At 144 dpi, 10 px becomes 15; at 120 dpi, 10 px is 12.5 and rounds to even, giving
            // 12.
            return (int)Math.Round(nPixel * s_fDpiX / 96f);
        }

        /// <summary>フォントを作る (ファミリー名, ポイント)</summary>
        public static Font CreateFont(string strFamily, double dSize)
        {
            // The size is in points, the Font default unit; the caller owns and disposes the font.
            return new Font(strFamily, (float)dSize);
        }

        /// <summary>アイコンの情報 (ICONINFO)</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct IconInfo
        {
            /// <summary>
            /// Sequential layout mirrors the Win32 ICONINFO structure, and a bool field marshals as
            /// the 4-byte BOOL that structure uses.
            /// </summary>
            public bool fIcon;
            public int xHotspot;
            public int yHotspot;
            public IntPtr hbmMask;
            public IntPtr hbmColor;
        }

        /// <summary>
        /// GetIconInfo creates the mask and color bitmaps it stores in the struct; they belong to
        /// the caller and are released with DeleteObject.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

        [DllImport("user32.dll")]
        public static extern IntPtr CreateIconIndirect(ref IconInfo icon);

        /// <summary>
        /// Icons made with CreateIconIndirect are released with DestroyIcon.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        /// <summary>角丸四角形のパス (各角の半径: 左上, 右上, 右下, 左下)</summary>
        public static GraphicsPath RoundRect(RectangleF rect, float fRadiusLT, float fRadiusRT, float fRadiusRB, float fRadiusLB)
        {
            // The outline runs clockwise on screen from the top edge, and a zero radius skips that
            // arc, leaving a square corner. Each arc's box is twice its radius, so a radius over
            // half a side overruns the rectangle. The caller disposes the returned path.
            GraphicsPath path = new GraphicsPath();
            path.AddLine(rect.Left + fRadiusLT, rect.Top, rect.Right - fRadiusRT, rect.Top);
            if (fRadiusRT > 0) path.AddArc(rect.Right - fRadiusRT * 2, rect.Top, fRadiusRT * 2, fRadiusRT * 2, 270, 90);
            path.AddLine(rect.Right, rect.Top + fRadiusRT, rect.Right, rect.Bottom - fRadiusRB);
            if (fRadiusRB > 0) path.AddArc(rect.Right - fRadiusRB * 2, rect.Bottom - fRadiusRB * 2, fRadiusRB * 2, fRadiusRB * 2, 0, 90);
            path.AddLine(rect.Right - fRadiusRB, rect.Bottom, rect.Left + fRadiusLB, rect.Bottom);
            if (fRadiusLB > 0) path.AddArc(rect.Left, rect.Bottom - fRadiusLB * 2, fRadiusLB * 2, fRadiusLB * 2, 90, 90);
            path.AddLine(rect.Left, rect.Bottom - fRadiusLB, rect.Left, rect.Top + fRadiusLT);
            if (fRadiusLT > 0) path.AddArc(rect.Left, rect.Top, fRadiusLT * 2, fRadiusLT * 2, 180, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>背景色に対して読める文字・線の色 (無効時は灰色)</summary>
        public static Color ColorFromBackColor(Color backColor, bool fEnabled)
        {
            if (!fEnabled)
            {
                return SystemColors.GrayText;
            }
            // 輝度が高い背景は黒、低い背景は白
            double dLuminance = (0.299 * backColor.R + 0.587 * backColor.G + 0.114 * backColor.B) / 255;
            // Pure blue (0, 0, 255) weighs 0.114 and gets white; yellow (255, 255, 0) weighs 0.886
            // and gets black. Alpha plays no part.
            return (dLuminance > 0.5) ? Color.Black : Color.White;
        }

        /// <summary>集計 (小計・合計) 行列の背景色: 元の色を一段暗くする (白なら薄い灰色)</summary>
        public static Color GetTotalColor(Color color)
        {
            // Integer arithmetic truncates, so white's 255 becomes 2295 / 10 = 229 in each
            // channel; alpha is kept.
            return Color.FromArgb(color.A, color.R * 9 / 10, color.G * 9 / 10, color.B * 9 / 10);
        }

        /// <summary>総合計行の背景色: 集計行よりさらに一段暗くする</summary>
        public static Color GetALLTotalColor(Color color)
        {
            // The 90% step is applied twice, so white goes 255 → 229 → 206.
            return GetTotalColor(GetTotalColor(color));
        }

        /// <summary>一段下の階層の見出し色: 元の色を白の方へ半分寄せる</summary>
        public static Color GetGradeUpperColor(Color color)
        {
            // The distance to 255 is halved with truncation, so 0 becomes 127 and 100 becomes 177;
            // alpha is kept.
            return Color.FromArgb(color.A, (color.R + 255) / 2, (color.G + 255) / 2, (color.B + 255) / 2);
        }

        /// <summary>
        /// 領域に文字列を描く。配置は水平・垂直位置 (既定は左・中央)、fAutoLineFeed で折り返し、
        /// fShrinkToFit で幅に収まるまで縮小 (折り返さないとき)。ptOffset だけずらして描く。領域の外は切る
        /// </summary>
        public static void DrawString_Custom(Graphics g, string strText, Font font, Brush brush, Rectangle rect,
                                             CImportHelper.EHorizontalAlign eHAlign, CImportHelper.EVirticalAlign eVAlign,
                                             bool fAutoLineFeed = false, bool fShrinkToFit = false, Point ptOffset = default(Point))
        {
            if (string.IsNullOrEmpty(strText) || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // rect is a copy, so the offset does not move the caller's rectangle.
            rect.Offset(ptOffset);
            using (StringFormat sf = new StringFormat())
            {
                // A horizontal value other than center or right draws left-aligned, and a vertical
                // value other than top or bottom draws centered.
                sf.Alignment = (eHAlign == CImportHelper.EHorizontalAlign.HSM_HALIGN_CENTER) ? StringAlignment.Center
                             : (eHAlign == CImportHelper.EHorizontalAlign.HSM_HALIGN_RIGHT) ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = (eVAlign == CImportHelper.EVirticalAlign.HSM_VALIGN_TOP) ? StringAlignment.Near
                                 : (eVAlign == CImportHelper.EVirticalAlign.HSM_VALIGN_BOTTOM) ? StringAlignment.Far : StringAlignment.Center;
                if (!fAutoLineFeed)
                {
                    sf.FormatFlags |= StringFormatFlags.NoWrap;
                }
                Font cFont = font;
                if (fShrinkToFit && !fAutoLineFeed)
                {
                    // The natural width is measured without a layout box and compared only against
                    // the width; the font is scaled by the ratio. So 200 px of 10 pt text in a 150
                    // px box is drawn at 7.5 pt, with 1 pt as the floor.
                    SizeF size = g.MeasureString(strText, font, PointF.Empty, sf);
                    if (size.Width > rect.Width)
                    {
                        cFont = new Font(font.FontFamily, Math.Max(1f, font.Size * rect.Width / size.Width), font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                    }
                }
                try
                {
                    g.DrawString(strText, cFont, brush, rect, sf);
                }
                finally
                {
                    // Only a font created here for shrinking is disposed; the caller's font is
                    // left alone.
                    if (!object.ReferenceEquals(cFont, font))
                    {
                        cFont.Dispose();
                    }
                }
            }
        }

        /// <summary>改行 (CR, LF, CRLF) を空白1つにする（ログ1行に収める用）。null は空文字。</summary>
        public static string ConvertNewLine2Space(string strValue)
        {
            if (strValue == null) return string.Empty;
            // CRLF is replaced first so it becomes one space, not two; "a\r\nb" gives "a b".
            return strValue.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>改行 (CR, LF, CRLF) を指定の改行コードにそろえる。null は空文字。</summary>
        public static string ConvertString2EnvironmentNewLine(string strValue, string strNewLine)
        {
            if (strValue == null) return string.Empty;
            // Everything is brought to LF before the last replacement, so with strNewLine "\r\n"
            // the text "a\r\nb\rc" becomes "a\r\nb\r\nc" instead of gaining doubled CRs.
            return strValue.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", strNewLine);
        }

        /// <summary>リストビューの選択を1行上へ移す（未選択なら末尾行）。</summary>
        public static void MoveListViewItemUp(ListView lv)
        {
            MoveListViewSelection(lv, lv.Items.Count, -1);
        }

        /// <summary>リストビューの選択を1行下へ移す（未選択なら先頭行）。</summary>
        public static void MoveListViewItemDown(ListView lv)
        {
            MoveListViewSelection(lv, lv.Items.Count, 1);
        }

        /// <summary>仮想モードのリストビューの選択を1行上へ移す。</summary>
        public static void MoveVirtualListViewItemUp(ListView lv)
        {
            MoveListViewSelection(lv, lv.VirtualListSize, -1);
        }

        /// <summary>仮想モードのリストビューの選択を1行下へ移す。</summary>
        public static void MoveVirtualListViewItemDown(ListView lv)
        {
            MoveListViewSelection(lv, lv.VirtualListSize, 1);
        }

        private static void MoveListViewSelection(ListView lv, int nCount, int nStep)
        {
            if (lv == null || nCount <= 0) return;
            // With no selection, moving up starts at the last row and moving down at the first;
            // otherwise the step is taken from the first selected index.
            int nIndex = (lv.SelectedIndices.Count > 0) ? lv.SelectedIndices[0] + nStep : (nStep < 0 ? nCount - 1 : 0);
            // Stepping past either end leaves the selection as it is, so moving up on row 0 does
            // nothing.
            if (nIndex < 0 || nIndex >= nCount) return;
            // A multiple selection collapses to the single new row.
            lv.SelectedIndices.Clear();
            lv.SelectedIndices.Add(nIndex);
            // In virtual mode, reading Items[nIndex] raises RetrieveVirtualItem to get that row.
            lv.FocusedItem = lv.Items[nIndex];
            lv.EnsureVisible(nIndex);
            lv.Focus();
        }

        /// <summary>TimeSpan の文字列 (TimeSpan.ToString の形) を変換する。変換できなければ既定値。</summary>
        public static TimeSpan ConvertString2TimeSpan(string strValue, TimeSpan tsDefault)
        {
            TimeSpan ts;
            // Uses the current culture's TimeSpan formats, so "01:30:00" gives 90 minutes and
            // unreadable text gives tsDefault.
            return TimeSpan.TryParse(strValue, out ts) ? ts : tsDefault;
        }

        /// <summary>曜日の日本語表記 (「日」…「土」)</summary>
        public static string GetDayOfWeekString(DayOfWeek eDayOfWeek)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6, matching the order of the seven
            // characters.
            return "日月火水木金土".Substring((int)eDayOfWeek, 1);
        }

        /// <summary>Windows のエラーコードの説明文 (認証失敗の理由表示)</summary>
        public static string FormatMessage(int nErrorCode)
        {
            // A Win32Exception built from a code carries the system's message text for that code.
            return new System.ComponentModel.Win32Exception(nErrorCode).Message;
        }

        /// <summary>
        /// 列挙型の表示名 (EnumDisplayName) または名前に一致する値を返す。見つからなければ false。
        /// </summary>
        public static bool GetEnumValue(string strValue, Type enumType, ref Enum eValue)
        {
            // Values are tried in Enum.GetValues order and the first match wins. Comparison is
            // exact and case-sensitive, numeric strings never match, and on no match eValue keeps
            // what the caller set.
            foreach (Enum e in Enum.GetValues(enumType))
            {
                if (GetEnumMessage(e, enumType) == strValue || e.ToString() == strValue)
                {
                    eValue = e;
                    return true;
                }
            }
            return false;
        }

        /// <summary>FullPath が一致するノードを子孫から探す。なければ null。</summary>
        public static System.Windows.Forms.TreeNode GetNode(string strFullPath, System.Windows.Forms.TreeNodeCollection nodes)
        {
            // The search is depth-first, checking each node before its children, and returns the
            // first match in that order.
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {
                if (node.FullPath == strFullPath) return node;
                System.Windows.Forms.TreeNode found = GetNode(strFullPath, node.Nodes);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>Webレポートのリンク先が URL (http://, https://) か</summary>
        public static bool IsURLLinkForWebReport(string strValue)
        {
            // The prefix check ignores case, so an uppercase HTTPS prefix passes, while other
            // schemes such as ftp do not.
            return !string.IsNullOrEmpty(strValue)
                && (strValue.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || strValue.StartsWith("https://", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>機能ボタン要素の属性 (ツールバー設定) を読む</summary>
        public static bool LoadFuncButtonElement(System.Xml.XmlElement xmlElement, ref SFuncButtonInfo sFuncButtonInfo)
        {
            if (xmlElement == null) return false;
            // Only the exact text True sets the flag, which is what bool.ToString writes in
            // SaveFuncButtonInfo. A missing attribute reads as empty, giving false and empty
            // setting strings.
            sFuncButtonInfo.fControlFuncButton = xmlElement.GetAttribute(CCommonStr.XML_ATR_controlFuncButton) == bool.TrueString;
            sFuncButtonInfo.strToolBarSetting_Struct = xmlElement.GetAttribute(CCommonStr.XML_ATR_toolBarSetting_Struct);
            sFuncButtonInfo.strToolBarSetting_Button = xmlElement.GetAttribute(CCommonStr.XML_ATR_toolBarSetting_Button);
            sFuncButtonInfo.strToolBarSetting_Cross = xmlElement.GetAttribute(CCommonStr.XML_ATR_toolBarSetting_Cross);
            sFuncButtonInfo.strToolBarSetting_List = xmlElement.GetAttribute(CCommonStr.XML_ATR_toolBarSetting_List);
            return true;
        }

        /// <summary>機能ボタン要素の属性 (ツールバー設定) を書く</summary>
        public static bool SaveFuncButtonElement(System.Xml.XmlElement xmlElement, SFuncButtonInfo sFuncButtonInfo)
        {
            if (xmlElement == null) return false;
            // The controlFuncButton attribute is not written here; SaveFuncButtonInfo sets it
            // separately before calling this.
            xmlElement.SetAttribute(CCommonStr.XML_ATR_toolBarSetting_Struct, sFuncButtonInfo.strToolBarSetting_Struct ?? "");
            xmlElement.SetAttribute(CCommonStr.XML_ATR_toolBarSetting_Button, sFuncButtonInfo.strToolBarSetting_Button ?? "");
            xmlElement.SetAttribute(CCommonStr.XML_ATR_toolBarSetting_Cross, sFuncButtonInfo.strToolBarSetting_Cross ?? "");
            xmlElement.SetAttribute(CCommonStr.XML_ATR_toolBarSetting_List, sFuncButtonInfo.strToolBarSetting_List ?? "");
            return true;
        }

        /// <summary>
        /// 機能ボタンの設定ファイル (DNApp version="4.0" / Item_FuncButton) を書く
        /// </summary>
        public static bool SaveFuncButtonInfo(string strPath, SFuncButtonInfo sFuncButtonInfo)
        {
            try
            {
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null));
                System.Xml.XmlElement root = xmlDoc.CreateElement(CCommonStr.XML_ELE_DNApp);
                root.SetAttribute(CCommonStr.XML_ATR_VERSION_DNApp, CCommonStr.XML_VALUE_VERSION_DNApp);
                xmlDoc.AppendChild(root);
                System.Xml.XmlElement item = xmlDoc.CreateElement(CCommonStr.XML_ELE_ITEM_FUNC_BUTTON);
                item.SetAttribute(CCommonStr.XML_ATR_controlFuncButton, sFuncButtonInfo.fControlFuncButton.ToString());
                SaveFuncButtonElement(item, sFuncButtonInfo);
                root.AppendChild(item);
                // Save overwrites an existing file, and any failure while building or writing
                // becomes false.
                xmlDoc.Save(strPath);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        /// <summary>単位調整の文字列 (集計表の単位)。なければ false</summary>
        public static bool GetUsedUnitAdjustString(CImportHelper.ESumTable eSumTable, ref string strUnitName, ref int iScale)
        {
            IntPtr pUnit;
            // Returns false when the native call fails or hands back a null pointer, leaving
            // strUnitName unchanged. iScale goes to the native call by reference, so its value
            // after a false result depends on that call.
            if (!CImportHelper.hsmGetUsedUnitAdjustString(eSumTable, out pUnit, ref iScale) || pUnit == IntPtr.Zero) return false;
            strUnitName = Marshal.PtrToStringAnsi(pUnit);
            return true;
        }
    }
}
