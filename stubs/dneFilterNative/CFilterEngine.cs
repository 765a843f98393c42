// Stand-in for the native filter engine inside dneFilter.dll (the C++ half of the mixed assembly,
// not in the repo). A plain stand-in: it keeps what it is given and answers from it.
// - The engine's own data-file format is not in the repo: a data file is read as CSV with a
//   header row (UTF-8, or Shift_JIS when not valid UTF-8); field numbers count from 0. A master
//   (選択条件) file has no header; its column and start record numbers count from 1.
// - A condition (template part + its values) applies its method to one field:
//   範囲-入力 / 範囲-選択 : lower <= value <= upper (an empty bound is open);
//   直接-入力 : value equals the entry;  直接-選択 : value equals one of the entries joined by ", ".
//   Values compare by the part's data type: NUM as numbers, DATE_YYYYMMDD_* / DATE_YYYYMM_* as
//   dates (delimiters /, - or none), everything else as text. A condition without values does not
//   narrow (and fails with ERR_INVALID_FILTER_DATA when the part forbids that).
//   Conditions join by their operator (AND binds tighter than OR) and parentheses.
// - The auto filter keeps, per item and per group ID, the listed values with their permission and
//   the permission for values not listed; a record passes when one of the given groups permits it.
// - The hit file (.xdnf) holds the header row and the hit records, as CSV in the data's encoding.
// - Templates, condition values, supplements and auto filters are XML files of this stand-in's
//   own shape (root elements NarrowCndTmp, NarrowCndData, NarrowCndSpp, AutoFilter).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>Item names and candidate values of each condition of a template (the supplement).</summary>
    internal class CNarrowCndSppState
    {
        public class SPart
        {
            public string strItemName = string.Empty;
            public List<string> lstValues = new List<string>();
        }
        public List<SPart> Parts = new List<SPart>();
    }

    /// <summary>What one filter run was given.</summary>
    internal class CFilterMngrState
    {
        public CManagedNarrowCndTmp Tmp;
        public CManagedNarrowCndData Data;
        public CManagedAutoFilter AutoFilter;
        public List<ulong> GroupIDs;
    }

    /// <summary>A data file read as CSV with a header row.</summary>
    internal class CCsvTable
    {
        public string[] Header = new string[0];
        public List<string[]> Rows = new List<string[]>();
        public Encoding Enc = new UTF8Encoding(false);
    }

    internal static class CFilterEngine
    {
        private const uint ERROR_FILE_NOT_FOUND = 2;
        private const uint ERROR_PATH_NOT_FOUND = 3;
        private const uint ERROR_ACCESS_DENIED = 5;
        private const uint ERROR_INVALID_DATA = 13;
        private const uint ERROR_WRITE_FAULT = 29;

        public const string STR_RANGE_INPUT = "範囲-入力";
        public const string STR_RANGE_SELECT = "範囲-選択";
        public const string STR_ITEM_INPUT = "直接-入力";
        public const string STR_ITEM_SELECT = "直接-選択";
        public const string STR_ITEM_DELIMITER = ", ";

        #region files

        private static uint ErrorCodeOf(Exception ex)
        {
            if (ex is FileNotFoundException) return ERROR_FILE_NOT_FOUND;
            if (ex is DirectoryNotFoundException) return ERROR_PATH_NOT_FOUND;
            if (ex is UnauthorizedAccessException) return ERROR_ACCESS_DENIED;
            return ERROR_WRITE_FAULT;
        }

        private static Encoding DetectEncoding(byte[] bytes)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.GetEncoding(932);
            }
        }

        /// <summary>Splits CSV text into records (quotes, doubled quotes and line breaks in quotes).</summary>
        public static List<string[]> ParseCsv(string text)
        {
            List<string[]> rows = new List<string[]>();
            List<string> fields = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool inQuote = false, any = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (inQuote)
                {
                    if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') { sb.Append('"'); i++; }
                    else if (c == '"') inQuote = false;
                    else sb.Append(c);
                    continue;
                }
                if (c == '"') { inQuote = true; any = true; }
                else if (c == ',') { fields.Add(sb.ToString()); sb.Length = 0; any = true; }
                else if (c == '\r' || c == '\n')
                {
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    if (any || sb.Length > 0) { fields.Add(sb.ToString()); rows.Add(fields.ToArray()); }
                    fields.Clear(); sb.Length = 0; any = false;
                }
                else { sb.Append(c); any = true; }
            }
            if (any || sb.Length > 0) { fields.Add(sb.ToString()); rows.Add(fields.ToArray()); }
            return rows;
        }

        private static string ToCsvField(string s)
        {
            s = s ?? string.Empty;
            return (s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0) ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
        }

        /// <summary>Reads a CSV file; returns 0 or a Windows system error code.</summary>
        public static uint ReadCsv(string strPath, bool fHeader, out CCsvTable table)
        {
            table = new CCsvTable();
            try
            {
                byte[] bytes = File.ReadAllBytes(strPath);
                table.Enc = DetectEncoding(bytes);
                List<string[]> rows = ParseCsv(table.Enc.GetString(bytes).TrimStart('\uFEFF'));
                if (fHeader && rows.Count > 0)
                {
                    table.Header = rows[0];
                    rows.RemoveAt(0);
                }
                table.Rows = rows;
                return 0;
            }
            catch (Exception ex)
            {
                return (strPath == null || ex is ArgumentException) ? ERROR_FILE_NOT_FOUND : ErrorCodeOf(ex);
            }
        }

        private static uint WriteCsv(string strPath, CCsvTable table, List<string[]> rows)
        {
            try
            {
                using (StreamWriter w = new StreamWriter(strPath, false, table.Enc))
                {
                    w.NewLine = "\r\n";
                    w.WriteLine(string.Join(",", Array.ConvertAll(table.Header, ToCsvField)));
                    foreach (string[] r in rows)
                    {
                        w.WriteLine(string.Join(",", Array.ConvertAll(r, ToCsvField)));
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                return ErrorCodeOf(ex);
            }
        }

        private delegate void DReadRoot(XmlElement root);

        /// <summary>Loads an XML file whose root must be strRoot.</summary>
        private static CImportHelper.EMthRetOfReadXML ReadXml(string strPath, string strRoot, DReadRoot read)
        {
            if (string.IsNullOrEmpty(strPath) || !File.Exists(strPath))
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_OPENFILE;
            }
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.Load(strPath);
            }
            catch (XmlException)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_NOT_WELLFORMEDXML;
            }
            catch (IOException)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_READFILE;
            }
            catch (UnauthorizedAccessException)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_OPENFILE;
            }
            if (doc.DocumentElement == null || doc.DocumentElement.Name != strRoot)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_ELEMENT_DOESNT_EXIST;
            }
            try
            {
                read(doc.DocumentElement);
            }
            catch (FormatException)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_NOT_VALIDXML;
            }
            catch (OverflowException)
            {
                return CImportHelper.EMthRetOfReadXML.MRRX_ERR_NOT_VALIDXML;
            }
            return CImportHelper.EMthRetOfReadXML.MRRX_ERR_NONE;
        }

        private static uint WriteXml(string strPath, XmlDocument doc)
        {
            try
            {
                XmlWriterSettings s = new XmlWriterSettings();
                s.Indent = true;
                s.Encoding = new UTF8Encoding(false);
                using (XmlWriter w = XmlWriter.Create(strPath, s))
                {
                    doc.Save(w);
                }
                return 0;
            }
            catch (Exception ex)
            {
                return (strPath == null || ex is ArgumentException) ? ERROR_PATH_NOT_FOUND : ErrorCodeOf(ex);
            }
        }

        private static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static uint UAttr(XmlElement e, string name)
        {
            string s = Attr(e, name);
            return string.IsNullOrEmpty(s) ? 0u : uint.Parse(s, CultureInfo.InvariantCulture);
        }

        private static bool BAttr(XmlElement e, string name)
        {
            string s = Attr(e, name);
            return !string.IsNullOrEmpty(s) && bool.Parse(s);
        }

        private static XmlElement Add(XmlNode parent, string name, params object[] attrs)
        {
            XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement e = doc.CreateElement(name);
            for (int i = 0; i + 1 < attrs.Length; i += 2)
            {
                if (attrs[i + 1] != null)
                {
                    object v = attrs[i + 1];
                    e.SetAttribute((string)attrs[i], (v is bool) ? ((bool)v ? "true" : "false") : Convert.ToString(v, CultureInfo.InvariantCulture));
                }
            }
            parent.AppendChild(e);
            return e;
        }

        #endregion

        #region template, values, supplement, auto filter files

        public static CImportHelper.EMthRetOfReadXML ReadNarrowCndTmp(string strPath, CManagedNarrowCndTmp tmp)
        {
            return ReadXml(strPath, "NarrowCndTmp", delegate (XmlElement root)
            {
                List<CManagedNarrowCndTmp.SNarrowCndPart> parts = new List<CManagedNarrowCndTmp.SNarrowCndPart>();
                foreach (XmlElement e in root.SelectNodes("Part"))
                {
                    CManagedNarrowCndTmp.SNarrowCndPart p = new CManagedNarrowCndTmp.SNarrowCndPart();
                    p.fnTargetFldNum = UAttr(e, "fldNum");
                    p.pstrDataType = Attr(e, "dataType");
                    p.pstrCndAppMethod = Attr(e, "cndAppMethod");
                    p.pstrMasterFilePath = Attr(e, "masterFilePath");
                    p.fnMasterFileFldNum = UAttr(e, "masterFileFldNum");
                    p.rnMasterFileStartRecNum = UAttr(e, "masterFileStartRecNum");
                    p.fForbidAllData = BAttr(e, "forbidAllData");
                    p.ulOpenParenthesisCnt = UAttr(e, "open");
                    p.ulCloseParenthesisCnt = UAttr(e, "close");
                    p.pstrBoolOperator = Attr(e, "boolOperator");
                    parts.Add(p);
                }
                tmp.Name = Attr(root, "name");
                tmp.Comment = Attr(root, "comment");
                tmp.NarrowCndPartList = parts;
            });
        }

        public static uint WriteNarrowCndTmp(string strPath, CManagedNarrowCndTmp tmp)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "NarrowCndTmp", "name", tmp.Name ?? string.Empty, "comment", tmp.Comment ?? string.Empty);
            foreach (CManagedNarrowCndTmp.SNarrowCndPart p in tmp.NarrowCndPartList ?? new List<CManagedNarrowCndTmp.SNarrowCndPart>())
            {
                Add(root, "Part", "fldNum", p.fnTargetFldNum, "dataType", p.pstrDataType, "cndAppMethod", p.pstrCndAppMethod,
                    "masterFilePath", p.pstrMasterFilePath, "masterFileFldNum", p.fnMasterFileFldNum,
                    "masterFileStartRecNum", p.rnMasterFileStartRecNum, "forbidAllData", p.fForbidAllData,
                    "open", p.ulOpenParenthesisCnt, "close", p.ulCloseParenthesisCnt, "boolOperator", p.pstrBoolOperator);
            }
            return WriteXml(strPath, doc);
        }

        public static CImportHelper.EMthRetOfReadXML ReadNarrowCndData(string strPath, CManagedNarrowCndData data)
        {
            return ReadXml(strPath, "NarrowCndData", delegate (XmlElement root)
            {
                List<CManagedNarrowCndData.SNarrowCndData> list = new List<CManagedNarrowCndData.SNarrowCndData>();
                foreach (XmlElement e in root.SelectNodes("Data"))
                {
                    CManagedNarrowCndData.SNarrowCndData d = new CManagedNarrowCndData.SNarrowCndData();
                    d.pstrDataType = Attr(e, "dataType");
                    d.pstrCndAppMethod = Attr(e, "cndAppMethod");
                    foreach (XmlElement v in e.SelectNodes("Value")) d.plstData.Add(v.InnerText);
                    list.Add(d);
                }
                data.RecLimit = BAttr(root, "recLimit");
                data.RecLimitCnt = UAttr(root, "recLimitCnt");
                data.NarrowCndDataList = list;
            });
        }

        public static uint WriteNarrowCndData(string strPath, CManagedNarrowCndData data)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "NarrowCndData", "recLimit", data.RecLimit, "recLimitCnt", data.RecLimitCnt);
            foreach (CManagedNarrowCndData.SNarrowCndData d in data.NarrowCndDataList ?? new List<CManagedNarrowCndData.SNarrowCndData>())
            {
                XmlElement e = Add(root, "Data", "dataType", d.pstrDataType, "cndAppMethod", d.pstrCndAppMethod);
                foreach (string v in d.plstData) Add(e, "Value").InnerText = v ?? string.Empty;
            }
            return WriteXml(strPath, doc);
        }

        public static CImportHelper.EMthRetOfReadXML ReadNarrowCndSpp(string strPath, CNarrowCndSppState spp)
        {
            return ReadXml(strPath, "NarrowCndSpp", delegate (XmlElement root)
            {
                spp.Parts.Clear();
                foreach (XmlElement e in root.SelectNodes("Part"))
                {
                    CNarrowCndSppState.SPart p = new CNarrowCndSppState.SPart();
                    p.strItemName = Attr(e, "itemName") ?? string.Empty;
                    foreach (XmlElement v in e.SelectNodes("Value")) p.lstValues.Add(v.InnerText);
                    spp.Parts.Add(p);
                }
            });
        }

        public static uint WriteNarrowCndSpp(string strPath, CNarrowCndSppState spp)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "NarrowCndSpp");
            foreach (CNarrowCndSppState.SPart p in spp.Parts)
            {
                XmlElement e = Add(root, "Part", "itemName", p.strItemName);
                foreach (string v in p.lstValues) Add(e, "Value").InnerText = v;
            }
            return WriteXml(strPath, doc);
        }

        public static CImportHelper.EMthRetOfReadXML ReadAutoFilter(string strPath, CManagedAutoFilter af)
        {
            return ReadXml(strPath, "AutoFilter", delegate (XmlElement root)
            {
                List<CManagedAutoFilter.SAutoFilterPart> parts = new List<CManagedAutoFilter.SAutoFilterPart>();
                foreach (XmlElement e in root.SelectNodes("Part"))
                {
                    CManagedAutoFilter.SAutoFilterPart p = new CManagedAutoFilter.SAutoFilterPart();
                    p.fnTargetFldNum = UAttr(e, "fldNum");
                    p.pstrTargetFldName = Attr(e, "fldName") ?? string.Empty;
                    p.fExecAutoFilter = BAttr(e, "exec");
                    foreach (XmlElement g in e.SelectNodes("Group"))
                    {
                        ulong id = ulong.Parse(Attr(g, "id"), CultureInfo.InvariantCulture);
                        p.pdicUnknownDataPermission[id] = BAttr(g, "unknownDataPermission");
                        List<CManagedAutoFilter.SAutoFilterData> list = new List<CManagedAutoFilter.SAutoFilterData>();
                        foreach (XmlElement d in g.SelectNodes("Data"))
                        {
                            CManagedAutoFilter.SAutoFilterData ad = new CManagedAutoFilter.SAutoFilterData();
                            ad.pstrData = d.InnerText;
                            ad.fPermission = BAttr(d, "permission");
                            list.Add(ad);
                        }
                        p.pdicAutoFilterData[id] = list;
                    }
                    parts.Add(p);
                }
                af.Name = Attr(root, "name");
                af.Comment = Attr(root, "comment");
                af.AutoFilterPartList = parts;
            });
        }

        public static uint WriteAutoFilter(string strPath, CManagedAutoFilter af)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = Add(doc, "AutoFilter", "name", af.Name ?? string.Empty, "comment", af.Comment ?? string.Empty);
            foreach (CManagedAutoFilter.SAutoFilterPart p in af.AutoFilterPartList ?? new List<CManagedAutoFilter.SAutoFilterPart>())
            {
                XmlElement e = Add(root, "Part", "fldNum", p.fnTargetFldNum, "fldName", p.pstrTargetFldName, "exec", p.fExecAutoFilter);
                SortedSet<ulong> ids = new SortedSet<ulong>(p.pdicUnknownDataPermission.Keys);
                ids.UnionWith(p.pdicAutoFilterData.Keys);
                foreach (ulong id in ids)
                {
                    bool fUnknown;
                    p.pdicUnknownDataPermission.TryGetValue(id, out fUnknown);
                    XmlElement g = Add(e, "Group", "id", id, "unknownDataPermission", fUnknown);
                    List<CManagedAutoFilter.SAutoFilterData> list;
                    if (p.pdicAutoFilterData.TryGetValue(id, out list))
                    {
                        foreach (CManagedAutoFilter.SAutoFilterData d in list)
                        {
                            Add(g, "Data", "permission", d.fPermission).InnerText = d.pstrData ?? string.Empty;
                        }
                    }
                }
            }
            return WriteXml(strPath, doc);
        }

        #endregion

        #region conditions

        private enum EKind { Text, Number, Date }

        private static EKind KindOf(string strDataType)
        {
            if (strDataType == CManagedNarrowCndTmp.STR_DATATYP_NUM) return EKind.Number;
            if (strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_SLASH ||
                strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_HYPHEN ||
                strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMMDD_NONE ||
                strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_SLASH ||
                strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_HYPHEN ||
                strDataType == CManagedNarrowCndTmp.STR_DATATYP_DATE_YYYYMM_NONE) return EKind.Date;
            return EKind.Text;
        }

        /// <summary>The comparable value of a field text for a data type; null when it is not of that type.</summary>
        private static IComparable KeyOf(EKind kind, string s)
        {
            s = (s ?? string.Empty).Trim();
            switch (kind)
            {
            case EKind.Number:
                decimal d;
                return decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out d) ? (IComparable)d : null;
            case EKind.Date:
                string[] parts = s.Split('/', '-');
                long v = 0;
                if (parts.Length == 1)
                {
                    if ((s.Length != 8 && s.Length != 6) || !long.TryParse(s, out v)) return null;
                    return (s.Length == 6) ? v * 100 : v;
                }
                foreach (string p in parts)
                {
                    int n;
                    if (!int.TryParse(p, out n)) return null;
                    v = v * 100 + n;
                }
                return (parts.Length == 2) ? v * 100 : v;
            default:
                return s;
            }
        }

        private static int Compare(IComparable a, IComparable b)
        {
            return (a is string) ? string.CompareOrdinal((string)a, (string)b) : a.CompareTo(b);
        }

        /// <summary>Whether a text is a value of the data type (empty counts as given no value).</summary>
        public static bool IsValueOfType(string strDataType, string strValue)
        {
            return string.IsNullOrEmpty(strValue) || KeyOf(KindOf(strDataType), strValue) != null;
        }

        /// <summary>Compares two values of a data type (both must be values of it).</summary>
        public static int CompareValues(string strDataType, string strValue1, string strValue2)
        {
            EKind kind = KindOf(strDataType);
            return Compare(KeyOf(kind, strValue1), KeyOf(kind, strValue2));
        }

        /// <summary>The values a condition was given, or an empty list when it was given none.</summary>
        public static List<string> ValuesOf(CManagedNarrowCndData.SNarrowCndData data)
        {
            List<string> values = new List<string>();
            if (data != null && data.plstData != null)
            {
                bool fAny = false;
                foreach (string v in data.plstData) fAny |= !string.IsNullOrEmpty(v);
                if (fAny) values.AddRange(data.plstData);
            }
            return values;
        }

        /// <summary>Whether one field value meets one condition.</summary>
        public static bool Matches(CManagedNarrowCndTmp.SNarrowCndPart part, CManagedNarrowCndData.SNarrowCndData data, string strValue)
        {
            List<string> values = ValuesOf(data);
            if (values.Count == 0)
            {
                return true;
            }
            string strMethod = (data.pstrCndAppMethod ?? part.pstrCndAppMethod);
            EKind kind = KindOf(data.pstrDataType ?? part.pstrDataType);
            IComparable key = KeyOf(kind, strValue);
            if (key == null)
            {
                return false;
            }
            if (strMethod == STR_RANGE_INPUT || strMethod == STR_RANGE_SELECT)
            {
                IComparable lower = (values.Count > 0 && !string.IsNullOrEmpty(values[0])) ? KeyOf(kind, values[0]) : null;
                IComparable upper = (values.Count > 1 && !string.IsNullOrEmpty(values[1])) ? KeyOf(kind, values[1]) : null;
                return (lower == null || Compare(key, lower) >= 0) && (upper == null || Compare(key, upper) <= 0);
            }
            List<string> items = new List<string>();
            foreach (string v in values)
            {
                if (strMethod == STR_ITEM_SELECT) items.AddRange(v.Split(new string[] { STR_ITEM_DELIMITER }, StringSplitOptions.None));
                else items.Add(v);
            }
            foreach (string item in items)
            {
                IComparable k = KeyOf(kind, item);
                if (k != null && Compare(key, k) == 0) return true;
            }
            return false;
        }

        /// <summary>Evaluates the conditions of a template on one record (AND before OR, parentheses).</summary>
        public static bool Evaluate(List<CManagedNarrowCndTmp.SNarrowCndPart> parts, List<CManagedNarrowCndData.SNarrowCndData> datas, string[] row)
        {
            if (parts == null || parts.Count == 0) return true;
            List<object> tokens = new List<object>();
            for (int i = 0; i < parts.Count; i++)
            {
                CManagedNarrowCndTmp.SNarrowCndPart p = parts[i];
                for (uint n = 0; n < p.ulOpenParenthesisCnt; n++) tokens.Add("(");
                string v = (p.fnTargetFldNum < row.Length) ? row[p.fnTargetFldNum] : string.Empty;
                tokens.Add(Matches(p, (datas != null && i < datas.Count) ? datas[i] : null, v));
                for (uint n = 0; n < p.ulCloseParenthesisCnt; n++) tokens.Add(")");
                if (i < parts.Count - 1) tokens.Add(p.pstrBoolOperator == CManagedNarrowCndTmp.STR_OR ? "OR" : "AND");
            }
            int pos = 0;
            return ParseOr(tokens, ref pos);
        }

        private static bool ParseOr(List<object> t, ref int pos)
        {
            bool v = ParseAnd(t, ref pos);
            while (pos < t.Count && "OR".Equals(t[pos])) { pos++; v = ParseAnd(t, ref pos) | v; }
            return v;
        }

        private static bool ParseAnd(List<object> t, ref int pos)
        {
            bool v = ParsePrimary(t, ref pos);
            while (pos < t.Count && "AND".Equals(t[pos])) { pos++; v = ParsePrimary(t, ref pos) & v; }
            return v;
        }

        private static bool ParsePrimary(List<object> t, ref int pos)
        {
            if (pos >= t.Count) return true;
            if ("(".Equals(t[pos]))
            {
                pos++;
                bool v = ParseOr(t, ref pos);
                // Unbalanced parentheses close at the end of the template.
                if (pos < t.Count && ")".Equals(t[pos])) pos++;
                return v;
            }
            object o = t[pos++];
            return (o is bool) ? (bool)o : true;
        }

        /// <summary>Whether the auto filter lets a record through for one of the groups.</summary>
        public static bool AutoFilterPermits(CManagedAutoFilter af, List<ulong> groups, string[] row)
        {
            if (af == null) return true;
            foreach (CManagedAutoFilter.SAutoFilterPart p in af.AutoFilterPartList ?? new List<CManagedAutoFilter.SAutoFilterPart>())
            {
                if (!p.fExecAutoFilter) continue;
                string v = (p.fnTargetFldNum < row.Length) ? row[p.fnTargetFldNum] : string.Empty;
                bool fPermit = false;
                foreach (ulong g in groups ?? new List<ulong>())
                {
                    List<CManagedAutoFilter.SAutoFilterData> list;
                    CManagedAutoFilter.SAutoFilterData found = null;
                    if (p.pdicAutoFilterData.TryGetValue(g, out list))
                    {
                        found = list.Find(delegate (CManagedAutoFilter.SAutoFilterData d) { return (d.pstrData ?? string.Empty) == v; });
                    }
                    bool fUnknown;
                    fPermit |= (found != null) ? found.fPermission : (p.pdicUnknownDataPermission.TryGetValue(g, out fUnknown) && fUnknown);
                }
                if (!fPermit) return false;
            }
            return true;
        }

        #endregion

        #region the filter run

        /// <summary>
        /// Runs the filter on a data file; writes the hit file when strOutputPath is given.
        /// Returns false with the data-file or output-file code set on failure.
        /// </summary>
        public static bool Execute(CFilterMngrState st, string strDataPath, string strOutputPath, ref uint unHitRecCnt, ref uint unDataRet, ref uint unOutputRet)
        {
            unHitRecCnt = 0;
            List<CManagedNarrowCndTmp.SNarrowCndPart> parts = (st.Tmp != null) ? st.Tmp.NarrowCndPartList : null;
            List<CManagedNarrowCndData.SNarrowCndData> datas = (st.Data != null) ? st.Data.NarrowCndDataList : null;
            if (parts != null)
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    if (parts[i].fForbidAllData && ValuesOf((datas != null && i < datas.Count) ? datas[i] : null).Count == 0)
                    {
                        unDataRet = (uint)CManagedFilterMngr.ERR_INVALID_FILTER_DATA;
                        return false;
                    }
                }
            }
            CCsvTable table;
            unDataRet = ReadCsv(strDataPath, true, out table);
            if (unDataRet != 0) return false;

            uint unLimit = (st.Data != null && st.Data.RecLimit) ? st.Data.RecLimitCnt : uint.MaxValue;
            List<string[]> hits = new List<string[]>();
            foreach (string[] row in table.Rows)
            {
                if (hits.Count >= unLimit) break;
                if (Evaluate(parts, datas, row) && AutoFilterPermits(st.AutoFilter, st.GroupIDs, row)) hits.Add(row);
            }
            unHitRecCnt = (uint)hits.Count;
            if (strOutputPath != null)
            {
                unOutputRet = WriteCsv(strOutputPath, table, hits);
            }
            return unDataRet == 0 && unOutputRet == 0;
        }

        /// <summary>Item names and candidate values (master file or data file column) of each condition.</summary>
        public static uint BuildSupplement(CManagedNarrowCndTmp tmp, string strDataPath, CNarrowCndSppState spp)
        {
            CCsvTable table;
            uint ret = ReadCsv(strDataPath, true, out table);
            if (ret != 0) return ret;
            spp.Parts.Clear();
            foreach (CManagedNarrowCndTmp.SNarrowCndPart p in tmp.NarrowCndPartList ?? new List<CManagedNarrowCndTmp.SNarrowCndPart>())
            {
                CNarrowCndSppState.SPart sp = new CNarrowCndSppState.SPart();
                sp.strItemName = (p.fnTargetFldNum < table.Header.Length) ? table.Header[p.fnTargetFldNum] : string.Empty;
                List<string[]> rows = table.Rows;
                uint fld = p.fnTargetFldNum;
                if (!string.IsNullOrEmpty(p.pstrMasterFilePath))
                {
                    CCsvTable master;
                    ret = ReadCsv(p.pstrMasterFilePath, false, out master);
                    if (ret != 0) return ret;
                    int skip = (int)Math.Min((uint)master.Rows.Count, (p.rnMasterFileStartRecNum > 0) ? p.rnMasterFileStartRecNum - 1 : 0);
                    rows = master.Rows.GetRange(skip, master.Rows.Count - skip);
                    fld = (p.fnMasterFileFldNum > 0) ? p.fnMasterFileFldNum - 1 : 0;
                }
                foreach (string[] r in rows)
                {
                    string v = (fld < r.Length) ? r[fld] : string.Empty;
                    if (!sp.lstValues.Contains(v)) sp.lstValues.Add(v);
                }
                spp.Parts.Add(sp);
            }
            return 0;
        }

        #endregion
    }
}
