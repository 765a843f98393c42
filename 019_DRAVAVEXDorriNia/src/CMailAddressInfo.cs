/*
 * Holds one mail recipient with three delivery-status flags and a numeric link to a master record,
 * plus string constants for XML element and attribute names. Both public constructors build a
 * MailAddress from a display name and an address string. The equality operators compare the
 * address, every flag and the ID. Clone shares the MailAddress instance, while DeepCopy rebuilds
 * it.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;

namespace DRAVAVEX.DorriNia
{
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CMailAddressInfo : ICloneable
    {
        /// <summary>
        /// Names for the recipient list: the ToInfo element with count and nextID attributes, and
        /// To elements carrying address, displayName and the three status flags.
        /// </summary>
        public const string XML_ELE_ToInfo = "ToInfo";
        public const string XML_ATR_Count = "count";
        public const string XML_ATR_NEXTID = "nextID";
        public const string XML_ELE_To = "To";
        public const string XML_ATR_Address = "address";
        public const string XML_ATR_DisplayName = "displayName";
        public const string XML_ATR_Success = "success";
        public const string XML_ATR_Error = "error";
        public const string XML_ATR_Invalid = "invalid";

       
        /// <summary>
        /// Names for the master list: ToMaster elements inside ToMasterInfo, keyed by the id
        /// attribute.
        /// </summary>
        public const string XML_ELE_TOMASTERINFO = "ToMasterInfo";
        public const string XML_ELE_TOMASTER = "ToMaster";
        public const string XML_ATR_ID = "id";

        /// <summary>
        /// 收件人或收件人列表
        /// </summary>
        private MailAddress m_cMailAddress;
        /// <summary>
        /// 发送成功
        /// </summary>
        private bool m_fSuccess;
        /// <summary>
        /// 发送错误
        /// </summary>
        private bool m_fError;
        /// <summary>
        /// 无效
        /// </summary>
        private bool m_fInvalid;

        /// <summary>
        /// 外键，收件人主键表：封包邮件配置（主键）==》
        /// 收件人主表中记录与收件人表中记录的
        /// 关主键1（收件人主键表主键）：1（收件人表外键）
        /// </summary>
        private ulong m_ulID;

        public MailAddress MailAddress
        {
            get
            {
                return m_cMailAddress;
            }
            set
            {
                m_cMailAddress = value;
            }
        }
        /// <summary>
        /// The three flags are set independently, so nothing here stops Success and Error from both
        /// being true.
        /// </summary>
        public bool Success
        {
            get
            {
                return m_fSuccess;
            }
            set
            {
                m_fSuccess = value;
            }
        }
        public bool Error
        {
            get
            {
                return m_fError;
            }
            set
            {
                m_fError = value;
            }
        }
        public bool Invalid
        {
            get
            {
                return m_fInvalid;
            }
            set
            {
                m_fInvalid = value;
            }
        }
        /// <summary>
        /// 外键，收件人主键表：封包邮件配置（主键）==》
        /// 收件人主表中记录与收件人表中记录的
        /// 关主键1（收件人主键表主键）：1（收件人表外键）
        /// </summary>
        public ulong ID
        {
            get
            {
                return m_ulID;
            }
            set
            {
                m_ulID = value;
            }
        }

        /// <summary>
        /// A null display name becomes an empty string before the MailAddress is built. The address
        /// is still parsed by the MailAddress constructor, which throws on a malformed address. The
        /// ID starts at 0.
        /// </summary>
        public CMailAddressInfo(string strDisplayName, string strAddress, bool fSuccess, bool fError, bool fInvalid)
        {
            if (strDisplayName == null)
            {
                strDisplayName = "";
            }
            m_cMailAddress = new MailAddress(strAddress, strDisplayName);
            Success = fSuccess;
            Error = fError;
            Invalid = fInvalid;

            m_ulID = 0;
        }

        /// <summary>
        /// Success and Error always start false here, so only the invalid mark and the ID come from
        /// the caller.
        /// </summary>
        public CMailAddressInfo(string strDisplayName, string strAddress, bool fInvalid, ulong ulID)
        {
            if (strDisplayName == null)
            {
                strDisplayName = "";
            }
            m_cMailAddress = new MailAddress(strAddress, strDisplayName);
            Success = false;
            Error = false;
            Invalid = fInvalid;

            m_ulID = ulID;
        }
        /// <summary>
        /// Callable only from inside this class; it leaves the address null and every flag and the
        /// ID at their defaults.
        /// </summary>
        private CMailAddressInfo()
        {

        }
        /// <summary>
        /// The same reference, including both null, gives true, and exactly one null gives false.
        /// Otherwise all five values must match. For example, equal addresses with Success true on
        /// one side and false on the other compare unequal.
        /// </summary>
        public static bool operator ==(CMailAddressInfo cMailA, CMailAddressInfo cMailB)
        {
            bool fRtn = false;
            if (Object.ReferenceEquals(cMailA, cMailB))
            {
                return true;
            }

            if (  (!Object.ReferenceEquals(cMailA, null))
                && (!Object.ReferenceEquals(cMailB, null))
                && cMailA.MailAddress.Equals(cMailB.MailAddress)
                && cMailA.Success == cMailB.Success
                && cMailA.Error == cMailB.Error
                && cMailA.Invalid == cMailB.Invalid
                && cMailA.ID == cMailB.ID)
            {
                fRtn = true;
            }

            return fRtn;

        }

        public static bool operator !=(CMailAddressInfo cMailA, CMailAddressInfo cMailB)
        {

            // Defined as the negation of ==, so the two operators agree in every case, including
            // null operands.
            return !(cMailA == cMailB);
        }
        /// <summary>
        /// 浅拷贝：返回当前实例的成员逐一复制的副本。
        /// 如需独立的收件人地址对象，请使用DeepCopy。
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// 此方法应用于：实例后，被提交到其它“位置”引用，数据是否也会被更改的场合。
        /// 若不应用，则提交到其它“位置”的数据，可能会受原始对象更改的影响。
        /// 这种根据最初的被提交的作为参考来判断是需要深度拷贝或浅度拷贝。  
        /// </summary>
        /// <returns></returns>
        public virtual Object DeepCopy()
        {
            CMailAddressInfo cMailAddressInfo = (CMailAddressInfo)this.MemberwiseClone();

            if (cMailAddressInfo != null)
            {
                // The MailAddress is rebuilt from the original's Address and DisplayName, so the
                // copy no longer shares that instance. The flags and ID are value types and were
                // already copied by MemberwiseClone.
                cMailAddressInfo.MailAddress = new MailAddress(m_cMailAddress.Address, m_cMailAddress.DisplayName);
            }

            return cMailAddressInfo;
        }

    }
}
