/*
 * Gives section and key access to an INI text file with no cached state. Each public call reads
 * every line through ReadLines, uses FindSection to locate the heading line and the line where the
 * next heading starts, and uses SplitKeyValue to parse the lines in between. Writes change that
 * line list and rewrite the whole file with WriteLines, using the encoding that ReadLines detected
 * and CRLF line ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ＩＮＩファイル（[セクション] と キー=値 の行）の読み書きクラス。
    /// ファイルは Shift_JIS（ＢＯＭ付きなら、そのＢＯＭの文字コード）で読み書きします。
    /// 呼ぶたびにファイルを読み、書き込みはすぐにファイルへ反映します
    /// （GetPrivateProfileString / WritePrivateProfileString と同じ振る舞い。P/Invoke は使いません）。
    /// セクション名・キー名の大文字小文字は区別しません。';' で始まる行はコメントです。
    /// </summary>
    public class CIniFile
    {
        /// <summary>
        /// Code page 932 is used whenever the file has no byte order mark.
        /// </summary>
        private const int CODEPAGE_SHIFT_JIS = 932;

        private readonly string m_strFilePath;

        /// <summary>コンストラクタ</summary>
        /// <param name="strFilePath">ＩＮＩファイルのパス（無くてもよい。書き込み時に作成します）</param>
        public CIniFile(string strFilePath)
        {
            // The path is not checked here. ReadLines treats a null, empty or missing path as an
            // empty file.
            m_strFilePath = strFilePath;
        }

        /// <summary>キーの値（前後の空白と囲みの引用符は除く）。セクションかキーが無ければ既定値</summary>
        public string GetString(string strSection, string strKey, string strDefault)
        {
            string strValue;
            // The dictionary compares keys ignoring case, so "Key" finds "KEY". A missing section
            // gives an empty dictionary and so returns the default.
            if (!GetSectionValues(strSection).TryGetValue(strKey, out strValue))
            {
                return strDefault;
            }
            return strValue;
        }

        /// <summary>キーの値を整数で。キーが無いか整数でなければ既定値</summary>
        public int GetInt32(string strSection, string strKey, int nDefault)
        {
            int nValue;
            // A missing key gives null, and TryParse fails on null, so the default is returned.
            // Invariant culture with NumberStyles.Integer accepts " -12 " but rejects "1,000" and
            // "0x10".
            if (!int.TryParse(GetString(strSection, strKey, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue))
            {
                return nDefault;
            }
            return nValue;
        }

        /// <summary>セクションの全キーと値（ファイルの順）。セクションが無ければ空</summary>
        public Dictionary<string, string> GetSectionValues(string strSection)
        {
            // Keys are compared ignoring case. When a key appears twice in a section, the check
            // below keeps the first value.
            Dictionary<string, string> dicValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Encoding enc;
            List<string> lines = ReadLines(out enc);
            int nStart, nEnd;
            if (FindSection(lines, strSection, out nStart, out nEnd))
            {
                // Only lines strictly between the heading and the next heading (or the end of the
                // file) belong to the section.
                for (int i = nStart + 1; i < nEnd; i++)
                {
                    string strKey, strValue;
                    if (SplitKeyValue(lines[i], out strKey, out strValue) && !dicValues.ContainsKey(strKey))
                    {
                        dicValues.Add(strKey, strValue);
                    }
                }
            }
            return dicValues;
        }

        /// <summary>キーに値を書き込みます（セクション、キーが無ければ追加）</summary>
        public void WriteValue(string strSection, string strKey, object value)
        {
            // Invariant formatting writes 1.5 as "1.5" in every culture. A null value is written
            // as an empty string.
            string strValue = Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
            Encoding enc;
            List<string> lines = ReadLines(out enc);
            // The key and value are written as given. A value that starts and ends with matching
            // quotes will be read back without them.
            string strLine = strKey + "=" + strValue;
            int nStart, nEnd;
            if (!FindSection(lines, strSection, out nStart, out nEnd))
            {
                // A missing section is appended at the end of the file, together with its first
                // key.
                lines.Add("[" + strSection + "]");
                lines.Add(strLine);
            }
            else
            {
                int nInsert = nStart + 1;
                bool fWritten = false;
                for (int i = nStart + 1; i < nEnd; i++)
                {
                    string strLineKey, strLineValue;
                    if (SplitKeyValue(lines[i], out strLineKey, out strLineValue))
                    {
                        if (string.Equals(strLineKey, strKey, StringComparison.OrdinalIgnoreCase))
                        {
                            // Only the first matching line is replaced, and it is replaced whole,
                            // taking the caller's key spelling. Any later duplicates stay.
                            lines[i] = strLine;
                            fWritten = true;
                            break;
                        }
                        nInsert = i + 1;
                    }
                }
                if (!fWritten)
                {
                    lines.Insert(nInsert, strLine);
                }
            }
            // The whole file is rewritten, even when the value did not change.
            WriteLines(lines, enc);
        }

        /// <summary>セクションを（その全キーごと）削除します</summary>
        public void DeleteSection(string strSection)
        {
            Encoding enc;
            List<string> lines = ReadLines(out enc);
            int nStart, nEnd;
            if (FindSection(lines, strSection, out nStart, out nEnd))
            {
                // Removes the heading through the line before the next heading, including comment
                // and blank lines in that range.
                lines.RemoveRange(nStart, nEnd - nStart);
                WriteLines(lines, enc);
            }
        }

        // ファイルの全行（無ければ空）と、その文字コード
        private List<string> ReadLines(out Encoding enc)
        {
            // detectEncodingFromByteOrderMarks is true, so a BOM at the start of the file
            // overrides Shift_JIS.
            enc = Encoding.GetEncoding(CODEPAGE_SHIFT_JIS);
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(m_strFilePath) || !File.Exists(m_strFilePath))
            {
                return lines;
            }
            using (StreamReader reader = new StreamReader(m_strFilePath, enc, true))
            {
                string strLine;
                while ((strLine = reader.ReadLine()) != null)
                {
                    lines.Add(strLine);
                }
                // After reading, CurrentEncoding reflects any detected BOM, so a file with a UTF-8
                // or UTF-16 BOM is written back in that encoding.
                enc = reader.CurrentEncoding;
            }
            return lines;
        }

        private void WriteLines(List<string> lines, Encoding enc)
        {
            using (StreamWriter writer = new StreamWriter(m_strFilePath, false, enc))
            {
                // CRLF is set explicitly, so the file keeps CRLF line ends on platforms where
                // Environment.NewLine differs.
                writer.NewLine = "\r\n";
                foreach (string strLine in lines)
                {
                    writer.WriteLine(strLine);
                }
            }
        }

        // セクション見出しの行（nStart）と、次のセクション見出しの行またはファイル末（nEnd）
        private static bool FindSection(List<string> lines, string strSection, out int nStart, out int nEnd)
        {
            nStart = -1;
            // If no heading follows the matched section, the section runs to the end of the file.
            nEnd = lines.Count;
            for (int i = 0; i < lines.Count; i++)
            {
                string strName;
                if (!IsSectionLine(lines[i], out strName))
                {
                    continue;
                }
                // Once a match is found, the next heading of any name ends the section. If the
                // same section name appears twice, only its first occurrence is found.
                if (nStart >= 0)
                {
                    nEnd = i;
                    break;
                }
                // Case is ignored, and the name is trimmed inside the brackets, so "[ Foo ]"
                // matches "foo".
                if (string.Equals(strName, strSection, StringComparison.OrdinalIgnoreCase))
                {
                    nStart = i;
                }
            }
            return nStart >= 0;
        }

        private static bool IsSectionLine(string strLine, out string strName)
        {
            strName = null;
            string strTrim = strLine.Trim();
            if (!strTrim.StartsWith("[", StringComparison.Ordinal))
            {
                return false;
            }
            // Text after the first ']' is ignored, so "[a]b" is the section "a". A line with '['
            // but no ']' is not a heading.
            int nClose = strTrim.IndexOf(']');
            if (nClose < 0)
            {
                return false;
            }
            strName = strTrim.Substring(1, nClose - 1).Trim();
            return true;
        }

        private static bool SplitKeyValue(string strLine, out string strKey, out string strValue)
        {
            strKey = null;
            strValue = null;
            string strTrim = strLine.TrimStart();
            int nEqual = strTrim.IndexOf('=');
            // A line that starts with ';' after leading spaces is a comment. nEqual <= 0 rejects
            // lines with no '=' and lines that start with '='.
            if (strTrim.StartsWith(";", StringComparison.Ordinal) || nEqual <= 0)
            {
                return false;
            }
            // The line splits at the first '=' only, so "a=b=c" gives key "a" and value "b=c".
            strKey = strTrim.Substring(0, nEqual).Trim();
            strValue = strTrim.Substring(nEqual + 1).Trim();
            // A ';' after the value is not treated as a comment, so "a=1 ;x" has the value "1 ;x".
            // Matching outer quotes are stripped once ("\"x\"" gives x), and mismatched quotes are
            // kept.
            if (strValue.Length >= 2 &&
                ((strValue[0] == '"' && strValue[strValue.Length - 1] == '"') ||
                 (strValue[0] == '\'' && strValue[strValue.Length - 1] == '\'')))
            {
                strValue = strValue.Substring(1, strValue.Length - 2);
            }
            return strKey.Length > 0;
        }
    }
}
