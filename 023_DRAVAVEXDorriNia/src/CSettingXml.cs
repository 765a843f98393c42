/*
 * Reads the edition settings file from a given folder into ProductName, LicenseType and
 * EditionType. The constructor only joins the folder and the file name. Load parses the document
 * and assigns the three properties only when every part parses; otherwise it returns false and
 * leaves them unchanged.
 */
using System;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 設定情報(xmlファイル): the edition's Setting.xml in the installer's Bin folder, for example
    /// &lt;Setting&gt;&lt;ProductName&gt;DataNature Smart&lt;/ProductName&gt;&lt;LicenseType&gt;LICENSETYP_STANDALONE&lt;/LicenseType&gt;
    /// &lt;EditionType&gt;EDITIONTYP_PRODUCT&lt;/EditionType&gt;&lt;/Setting&gt; (the types by their CLicense member names).
    /// </summary>
    public class CSettingXml
    {
        // 設定情報ファイル名
        public const string STR_SETTING_FILE = "Setting.xml";

        // 設定情報ファイルのパス
        private string m_strFilePath;

        /// <param name="strFolder">設定情報ファイルのフォルダ(末尾に\を付加したもの)</param>
        public CSettingXml(string strFolder)
        {
            // This is plain concatenation, so the folder must end with a separator: Bin\ gives
            // Bin\Setting.xml, while Bin would give BinSetting.xml.
            m_strFilePath = strFolder + STR_SETTING_FILE;
        }

        // 製品名
        public string ProductName { get; private set; }

        // ライセンスの種類
        public CLicense.ELicenseType LicenseType { get; private set; }

        // 版の種類
        public CLicense.EEditionType EditionType { get; private set; }

        /// <summary>
        /// 設定情報を読み込む。
        /// </summary>
        /// <returns>成否( true:成功,false:ファイルなし・要素なし・未定義の種類 )</returns>
        public bool Load()
        {
            try
            {
                var doc = new XmlDocument();
                doc.Load(m_strFilePath);
                XmlElement root = doc.DocumentElement;

                // A missing element makes root[...] null and throws, which is caught as false.
                // Enum.Parse also accepts a number string such as "99", giving a value no member
                // names; the IsDefined check below rejects it.
                var eLicenseType = (CLicense.ELicenseType)Enum.Parse(typeof(CLicense.ELicenseType), root["LicenseType"].InnerText.Trim());
                var eEditionType = (CLicense.EEditionType)Enum.Parse(typeof(CLicense.EEditionType), root["EditionType"].InnerText.Trim());
                if (!Enum.IsDefined(typeof(CLicense.ELicenseType), eLicenseType) || !Enum.IsDefined(typeof(CLicense.EEditionType), eEditionType))
                {
                    return false;
                }

                // The properties are set only after both types pass, and a missing ProductName
                // throws before any assignment. A failed Load therefore never leaves the
                // properties half updated.
                ProductName = root["ProductName"].InnerText.Trim();
                LicenseType = eLicenseType;
                EditionType = eEditionType;
                return true;
            }
            catch (Exception)
            {
                // Any failure ends here as false: a missing file, malformed XML, a missing element
                // or an unknown type name.
                return false;
            }
        }
    }
}
