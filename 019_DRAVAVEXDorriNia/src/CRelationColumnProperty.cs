/*
 * Holds the names of the two columns that link a source file to a master file, shown read-only
 * under one property-grid category.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CRelationColumnProperty
    {
        /// <summary>
        /// Both fields start as null, because DefaultValue("") only tells designers and serializers
        /// what the default is and assigns nothing.
        /// </summary>
        string m_strRelationalColumnName_PathSource;
        string m_strRelationalColumnName_PathMaster;

        [ReadOnly(true)]
        [Category("関連付け")]
        [CPropertyDisplayName("基ファイルの項目")]
        [DefaultValue("")]
        public string RelationalColumnName_PathSource
        {
            get { return m_strRelationalColumnName_PathSource; }
            set { m_strRelationalColumnName_PathSource = value; }
        }
        [ReadOnly(true)]
        [Category("関連付け")]
        [CPropertyDisplayName("マスターファイルの項目")]
        [DefaultValue("")]
        public string RelationalColumnName_PathMaster
        {
            get { return m_strRelationalColumnName_PathMaster; }
            set { m_strRelationalColumnName_PathMaster = value; }
        }
    }
}
