// ***********************************************************************
//  Source outline	: レジストリパラメータ情報
//  File			: CRegistryInf.cs
// ***********************************************************************
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds the definition of one registry entry: which root, subkey and key it lives in, its data
    /// kind and its default values. All fields are filled once from SCRegistryInf when the object
    /// is built.
    /// </summary>
    class CRegistryInf
    {
        /// <summary>レジストリID列挙型</summary>
        private SCRegistryInf.ERegistryID m_eRegistryID;
        /// <summary>ルートキーの種類の列挙型</summary>
        private SCRegistryInf.ERootkey m_eERootkeyType;
        /// <summary>サブキー名の列挙型</summary>
        private SCRegistryInf.ESubKeyName m_eSubKeyNameType;
        /// <summary>レジストリキー</summary>
        private string m_strKeyName;
        /// <summary>レジストリのデータ種類の列挙型(String,DWord,Unknown,etc..) </summary>
        private SCRegistryInf.ERegDataType m_eDataType;
        /// <summary>レジストリのデフォルト情報(STRING)</summary>
        private string m_strDefaultValue;
        /// <summary>レジストリのデフォルト情報(INT)</summary>
        private int m_nDefaultValue;
        /// <summary>レジストリのデフォルト情報(STRINGの配列)(未使用)</summary>
        private string[] m_strDefaultMultiString;

        /// <summary>
        /// レジストリ情報
        /// </summary>
        /// <param name="eRegistryID">レジストリID列挙型</param>
        public CRegistryInf(SCRegistryInf.ERegistryID eRegistryID)
        {
            m_eRegistryID = eRegistryID;
            // Every field except the multi-string default is loaded from the table for this ID.
            // m_strDefaultMultiString is not filled here and stays null unless set through its
            // property.
            SCRegistryInf.GetRegistryInf(eRegistryID, out m_eERootkeyType, out m_eSubKeyNameType, out m_strKeyName, out m_eDataType, out m_strDefaultValue, out m_nDefaultValue);
        }

        /// <summary>
        /// レジストリID列挙型の取得・設定
        /// </summary>
        public SCRegistryInf.ERegistryID eRegistryID
        {
            get
            {
                return m_eRegistryID;
            }
            set
            {
                // Changing the ID here does not reload the root, key or defaults. Those still
                // describe the ID that was passed to the constructor.
                m_eRegistryID = value;
            }
        }

        /// <summary>
        /// ルートキーの種類の列挙型の取得・設定
        /// </summary>
        public SCRegistryInf.ERootkey eERootkeyType
        {
            get
            {
                return m_eERootkeyType;
            }
            set
            {
                m_eERootkeyType = value;
            }
        }

        /// <summary>
        /// サブキー名の列挙型の取得・設定
        /// </summary>
        public SCRegistryInf.ESubKeyName eSubKeyNameType
        {
            get
            {
                return m_eSubKeyNameType;
            }
            set
            {
                m_eSubKeyNameType = value;
            }
        }

        /// <summary>
        /// レジストリキーの取得・設定
        /// </summary>
        public string strKeyName
        {
            get
            {
                return m_strKeyName;
            }
            set
            {
                // Setting this changes only this object's copy. The SCRegistryInf table it came
                // from is not touched.
                m_strKeyName = value;
            }
        }

        /// <summary>
        /// レジストリのデータ種類の列挙型(String,DWord,Unknown,etc..)の取得・設定 
        /// </summary>
        public SCRegistryInf.ERegDataType eDataType
        {
            get
            {
                return m_eDataType;
            }
            set
            {
                m_eDataType = value;
            }
        }

        /// <summary>
        /// レジストリのデフォルト情報(STRING)の取得・設定 
        /// </summary>
        public string strDefaultValue
        {
            get
            {
                return m_strDefaultValue;
            }
            set
            {
                m_strDefaultValue = value;
            }
        }

        /// <summary>
        /// レジストリのデフォルト情報(INT)の取得・設定 
        /// </summary>
        public int nDefaultValue
        {
            get
            {
                return m_nDefaultValue;
            }
            set
            {
                // This is the default used for DWord entries. The string default above applies to
                // String entries, as eDataType indicates.
                m_nDefaultValue = value;
            }
        }

        /// <summary>
        /// レジストリのデフォルト情報(STRINGの配列)(未使用)の取得・設定 
        /// </summary>
        public string[] strDefaultMultiString
        {
            get
            {
                return m_strDefaultMultiString;
            }
            set
            {
                // The constructor never sets this array, so it holds whatever the caller assigns,
                // and null until then.
                m_strDefaultMultiString = value;
            }
        }

    }
}
