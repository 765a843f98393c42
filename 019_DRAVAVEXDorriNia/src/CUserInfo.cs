/*
 * Holds one user as a job item in the tree and moves its fields between this object and XML
 * attributes, on top of the base job item's own load and save. LoadElement_Item and
 * SaveElement_Item let the base class handle the common item data first and add the user
 * attributes only when that succeeds; both force the user name to lower case. The password is
 * never written to the XML. LoadPassword reads it from a local-machine registry value whose name
 * is the AES-encrypted, formatted job ID, and DeletePassword removes that value. SavePassword
 * hands the job ID and password to CCommonFile. Missing or empty attributes fall back to the
 * constructor's defaults, except the function button ID, which falls back to a special users ID.
 */
using System;
using System.Timers;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ユーザー情報クラス
    /// </summary>
    [TypeConverter(typeof(CPropertyDisplayConverter))]
    public class CUserInfo : CJobInfo
    {
        #region 定数

        /// <summary>ユーザー名の最大バイト数</summary>
        public const int USERNAME_MAXLEN = 20;

        /// <summary>パスワードの最大バイト数</summary>
        public const int PASSWORD_MAXLEN = 20;

        /// <summary>フルネームの最大バイト数</summary>
        public const int FULLNAME_MAXLEN = 100;

        /// <summary>xml エレメント定義 ルート</summary>
        public const string XML_ELE_ROOT_USER = "Root_User";

        /// <summary>xml エレメント定義 フォルダー</summary>
        public const string XML_ELE_FOLDER_USER = "Folder_User";

        /// <summary>xml エレメント定義 アイテム</summary>
        public const string XML_ELE_ITEM_USER = "Item_User";

        /// <summary>xml 属性定義 フル名</summary>
        public const string XML_ATR_FULL_NAME = "fullName";

        /// <summary>xml 属性定義 権限</summary>
        public const string XML_ATR_AUTHORITY = "authority";

        /// <summary>xml 属性定義 プライマリーグループID</summary>
        public const string XML_ATR_PRIMARY_GROUP_ID = "primaryGroupID";

        /// <summary>xml 属性定義 ファンクションボタン制御</summary>
        public const string XML_ATR_FUNC_BUTTON_CONTROL = "funcButtonControl";

        /// <summary>xml 属性定義 ファンクションボタンID</summary>
        public const string XML_ATR_FUNC_BUTTON_ID = "funcButtonID";

        /// <summary>xml 属性定義 下書きをポータルへ送信</summary>
        public const string XML_ATR_FUNC_UploadToPublicFolder = "uploadToPublicFolder";

        /// <summary>xml 属性定義 連結用ファイル定義書出力</summary>
        public const string XML_ATR_FUNC_CreateParameterFile = "createParameterFile";

        #endregion

        #region 内部変数

        /// <summary>
        /// Values set through FullName are already cut to FULLNAME_MAXLEN; the constructor writes
        /// the field directly with an empty string.
        /// </summary>
        private string m_strFullName;
        /// <summary>
        /// Held in memory only; SaveElement_Item never puts it in the XML, and LoadPassword fills
        /// it from the registry.
        /// </summary>
        private string m_strPassword;
        private EAuthority m_eAuthority;
        private EFuncButtonControl m_eFuncButtonControl;
        /// <summary>
        /// The constructor sets this to zero, but LoadElement_Item replaces zero or a missing
        /// attribute with the special function button ID for users.
        /// </summary>
        private ulong m_ulFuncButtonID;
        private EUploadToPublicFolder m_eUploadToPublicFolder;
        private ECreateParameterFile m_eCreateParameterFile;

        #endregion

        #region プロパティ
        /// <summary>フルネーム</summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string FullName
        {
            get
            {
                return m_strFullName;
            }
            // Every value set through the property is cut by CCommonFile.GetCutByteUnite to
            // FULLNAME_MAXLEN (100), the limit the constant describes in bytes.
            set
            {
                //最大バイト数に切り取って設定
                m_strFullName = CCommonFile.GetCutByteUnite(value, FULLNAME_MAXLEN);
            }
        }

        /// <summary>パスワード</summary>
        [Browsable(false)]
        [DefaultValue("")]
        public string Password
        {
            get
            {
                return m_strPassword;
            }
            // The value is stored as given, with no length cut.
            set
            {
                m_strPassword = value;
            }
        }


        /// <summary>アクセス権</summary>
        [Browsable(false)]
        [DefaultValue(EAuthority.User)]
        public EAuthority Authority
        {
            get
            {
                return m_eAuthority;
            }
            set
            {
                m_eAuthority = value;
            }
        }

        /// <summary>ファンクションボタン制御</summary>
        [Browsable(false)]
        [DefaultValue(EFuncButtonControl.NONE)]
        public EFuncButtonControl FuncButtonControl
        {
            get
            {
                return m_eFuncButtonControl;
            }
            set
            {
                m_eFuncButtonControl = value;
            }
        }

        /// <summary>ファンクションボタンID</summary>
        [Browsable(false)]
        [DefaultValue(0L)]
        public ulong FuncButtonID
        {
            get
            {
                return m_ulFuncButtonID;
            }
            set
            {
                m_ulFuncButtonID = value;
            }
        }

        /// <summary>下書きをポータルへ送信</summary>
        [Browsable(false)]
        [DefaultValue(EUploadToPublicFolder.NONE)]
        public EUploadToPublicFolder UploadToPublicFolder
        {
            get
            {
                return m_eUploadToPublicFolder;
            }
            set
            {
                m_eUploadToPublicFolder = value;
            }
        }

        /// <summary>連結用ファイル定義書出力</summary>
        [Browsable(false)]
        [DefaultValue(ECreateParameterFile.NONE)]
        public ECreateParameterFile CreateParameterFile
        {
            get
            {
                return m_eCreateParameterFile;
            }
            set
            {
                m_eCreateParameterFile = value;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CUserInfo()
        {
            //アイテムクラスの初期値を設定
            Name = "";
            // Marks this object as an item, so the base save and load treat it under the Item_User
            // element name.
            Element = XML_ELE_ITEM_USER;
            ElementType = EElementType.ITEM;
            FuncKind = EFuncKind.USER;
            FuncName = "ユーザー";

            //ユーザー情報クラスの初期値を設定
            m_strFullName = "";
            m_strPassword = "";
            // These match the fallbacks LoadElement_Item uses for missing attributes, except
            // FuncButtonID, which loading turns into the special users ID instead of zero.
            m_eAuthority = EAuthority.User;
            m_eFuncButtonControl = EFuncButtonControl.NONE;
            m_ulFuncButtonID = 0;
            m_eUploadToPublicFolder = EUploadToPublicFolder.NONE;
            m_eCreateParameterFile = ECreateParameterFile.NONE; 
        }

        /// <summary>
        /// ユーザー情報の追加
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public override bool CreateJob()
        {
            bool ret = false;
            // The collapsed state and timestamps are set only when the base creation succeeds; if
            // it fails they are not touched and false is returned.
            ret = base.CreateJob();
            if( ret == true)
            {
                //ツリーを展開しない
                Expand = false;

                this.DateCreate = DateTime.Now;
                // Reuses the same instant, so a new user starts with equal create and update times
                // instead of two separate DateTime.Now readings.
                this.DateUpdate = this.DateCreate;
            }

            return ret;
        }

        /// <summary>
        /// ユーザー情報の更新
        /// </summary>
        /// <returns>成功したらtrue</returns>
        public override bool UpdateJob()
        {
            bool ret = false;//結果格納用
            // The result comes only from the base class; no user-specific field is changed on
            // update.
            ret = base.UpdateJob();
            return ret;
        }

        /// <summary>
        /// ユーザーアイテムのロード
        /// </summary>
        /// <param name="xmlNode">Xmlのパラメータエレメント</param>
        /// <param name="treeNode">ジョブ情報を関連付けるツリーノード情報</param>
        /// <returns>成功したらtrue</returns>
        public override bool LoadElement_Item(XmlNode xmlNode, TreeNode treeNode)
        {
            bool ret = false;//結果格納用

            //アイテムクラスの読込
            ret = base.LoadElement_Item(xmlNode, treeNode);

            // User fields are read only after a successful base load. The name is lower-cased here
            // and again before saving, so names that differ only in case load and save the same.
            // The result of LoadPassword is not checked: if the registry read fails, Password
            // keeps its old value and the load still succeeds.
            if (ret == true)
            {
                //ユーザー名を小文字に変換する。
                Name = Name.ToLower();

                //フルネームの取り込み
                FullName = ((XmlElement)xmlNode).GetAttribute(XML_ATR_FULL_NAME);

                //パスワードの取り込み
                LoadPassword(this);

                //アクセス権の取り込み
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_AUTHORITY) is var w && !string.IsNullOrEmpty(w))
                {
                    // EAuthority.User is passed to ConvertString2Enum as its fallback. An absent
                    // or empty attribute takes the else branch and gets the same default.
                    Authority = (EAuthority)CCommon.ConvertString2Enum(w, EAuthority.User);
                }
                else
                {
                    Authority = EAuthority.User;
                }

                //ファンクションボタン制御の取り込み
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_BUTTON_CONTROL) is var x && !string.IsNullOrEmpty(x))
                {
                    // Same pattern as Authority, with NONE as both the conversion fallback and the
                    // default for an absent attribute.
                    FuncButtonControl = (EFuncButtonControl)CCommon.ConvertString2Enum(x, EFuncButtonControl.NONE);
                }
                else
                {
                    FuncButtonControl = EFuncButtonControl.NONE;
                }

                //ファンクションボタンIDの取り込み
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_BUTTON_ID) is var y && !string.IsNullOrEmpty(y))
                {
                    // The special users ID is passed as the conversion fallback, and a result of 0
                    // is replaced as well. So after loading, FuncButtonID is zero only if
                    // GetSpecialID itself returns zero. Example: "0" becomes the special ID, while
                    // "42", if it converts to 42, is kept.
                    FuncButtonID = CCommon.ConvertString2ulong(y, SCDneDataMngrCommon.GetSpecialID(SCDneDataMngrCommon.ESpecialID.FUNC_BUTTON_Users));
                    if (FuncButtonID == 0)
                    {
                        FuncButtonID = SCDneDataMngrCommon.GetSpecialID(SCDneDataMngrCommon.ESpecialID.FUNC_BUTTON_Users);
                    }
                }
                else
                {
                    // An absent or empty attribute also gets the special users ID, not the
                    // constructor's 0.
                    FuncButtonID = SCDneDataMngrCommon.GetSpecialID(SCDneDataMngrCommon.ESpecialID.FUNC_BUTTON_Users);
                }

                //下書きをポータルへ送信」の取り込み
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_UploadToPublicFolder) is var z && !string.IsNullOrEmpty(z))
                {
                    // An absent or empty attribute gives NONE; otherwise NONE is the fallback
                    // passed to the conversion.
                    UploadToPublicFolder = (EUploadToPublicFolder)CCommon.ConvertString2Enum(z, EUploadToPublicFolder.NONE);
                }
                else
                {
                    UploadToPublicFolder = EUploadToPublicFolder.NONE;
                }

                //連結用ファイル定義書出力」の取り込み
                if (((XmlElement)xmlNode).GetAttribute(XML_ATR_FUNC_CreateParameterFile) is var z2 && !string.IsNullOrEmpty(z2))
                {
                    CreateParameterFile = (ECreateParameterFile)CCommon.ConvertString2Enum(z2, ECreateParameterFile.NONE);
                }
                else
                {
                    CreateParameterFile = ECreateParameterFile.NONE;
                }
                // ret is already true here; reaching this line means every user attribute has been
                // applied.
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ユーザーアイテムのセーブ
        /// </summary>
        /// <param name="jobInfo">セーブ情報</param>
        /// <param name="treeNode">ツリーノード情報</param>
        /// <param name="xmlElement">処理対象のエレメント</param>
        /// <param name="xmlDoc">xml ドキュメント</param>
        /// <returns>成功したらtrue</returns>
        public override bool SaveElement_Item(
            CJobInfo jobInfo,
            TreeNode treeNode,
            XmlElement xmlElement,
            XmlDocument xmlDoc)
        {
            // This changes this object's Name before the base save runs. It happens even when
            // jobInfo is a different object and even when the save then fails.
            Name = Name.ToLower();
            //結果格納用
            bool ret = false;

            //アイテムクラスの保存
            ret = base.SaveElement_Item(jobInfo, treeNode, xmlElement, xmlDoc);

            // The user attributes are written from jobInfo, not from this object, and only after
            // the base save succeeds. jobInfo must be a CUserInfo, or the cast throws
            // InvalidCastException. Enum values are written with ToString(), giving member names
            // such as "Admin", which LoadElement_Item passes back to ConvertString2Enum.
            if (ret == true)
            {
                //子クラスへキャスト
                CUserInfo cInfo = (CUserInfo)jobInfo;
                //フルネームの書き込み
                xmlElement.SetAttribute(XML_ATR_FULL_NAME, cInfo.FullName );

                //アクセス権の書き込み
                xmlElement.SetAttribute(XML_ATR_AUTHORITY, cInfo.Authority.ToString());

                //ファンクションボタン制御」の書き込み
                xmlElement.SetAttribute(XML_ATR_FUNC_BUTTON_CONTROL, cInfo.FuncButtonControl.ToString());

                //ファンクションボタンIDの書き込み
                xmlElement.SetAttribute(XML_ATR_FUNC_BUTTON_ID, cInfo.FuncButtonID.ToString());

                //」下書きをポータルへ送信」の書き込み
                xmlElement.SetAttribute(XML_ATR_FUNC_UploadToPublicFolder, cInfo.UploadToPublicFolder.ToString());

                //連結用ファイル定義書出力」の書き込み
                xmlElement.SetAttribute(XML_ATR_FUNC_CreateParameterFile, cInfo.CreateParameterFile.ToString());

                ret = true;
            }
            return ret;
        }
        /// <summary>アクセス権</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EAuthority
        {
            /// <summary>一般ユーザー</summary>
            [EnumDisplayName("一般ユーザー")]
            User = 0,

            /// <summary>管理者</summary>
            [EnumDisplayName("管理者")]
            Admin = 1,

            /// <summary>無効</summary>
            [EnumDisplayName("無効")]
            Invalid = 2,
        }

        /// <summary>ファンクションボタン制御</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EFuncButtonControl
        {
            /// <summary>しない</summary>
            [EnumDisplayName("しない")]
            NONE = 0,

            /// <summary>する</summary>
            [EnumDisplayName("する")]
            DO = 1,
        }

        /// <summary>下書きをポータルへ送信方法</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EUploadToPublicFolder
        {
            /// <summary>なし</summary>
            [EnumDisplayName("無効")]
            NONE = 0,

            /// <summary>あり</summary>
            [EnumDisplayName("有効")]
            DO = 1,
        }

        /// <summary>連結用定義ファイル出力方法</summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ECreateParameterFile
        {
            /// <summary>なし</summary>
            [EnumDisplayName("無効")]
            NONE = 0,

            /// <summary>あり</summary>
            [EnumDisplayName("有効")]
            DO = 1,
        }

        #region 追加関連


        /// <summary>
        /// パスワードの登録
        /// </summary>
        /// <param name="cValue">ユーザ情報</param>
        /// <returns>true:成功/false:失敗</returns>
        public static bool SavePassword(CUserInfo cValue)
        {
            // Only the job ID and the plain Password value are passed; how and where they are
            // stored is decided by CCommonFile.SavePassword.
            return (CCommonFile.SavePassword(cValue.JobID, cValue.Password));
        }
        /// <summary>
        /// パスワードの読み込み
        /// </summary>
        /// <param name="cValue">ユーザ情報</param>
        /// <returns>true:成功/false:失敗</returns>
        public static bool LoadPassword(CUserInfo cValue)
        {
            bool ret = false; //処理結果

            // The registry value name is the job ID formatted with FORMAT_VALUE_PASSWORD and then
            // AES-encrypted with ENCRYPTION_KEY_CUserInfo. DeletePassword builds the name the same
            // way, so both must keep the same format and key to find the same value.
            string strAESKey = "";
            string strSrcPassword = "";
            string strDstPassword = "";
            // Both steps must succeed: encrypting the name, then reading that value under
            // REG_KEY_PASSWORD in the local machine hive. If either fails, Password is not changed
            // and false is returned.
            if ((CCommon.EncryptStringOfAES(
                string.Format(CCommonFile.FORMAT_VALUE_PASSWORD, cValue.JobID)
                , CCommonFile.ENCRYPTION_KEY_CUserInfo, ref strAESKey)) &&
                (CRegistry.GetLocalMachineValue(CCommonFile.REG_KEY_PASSWORD, strAESKey, out strSrcPassword)))
            {
                // 文字が取得できていたら
                if (string.IsNullOrEmpty(strSrcPassword) ||
                    (CCommon.DecryptStringOfAES(strSrcPassword, CCommonFile.ENCRYPTION_KEY_CUserInfo, ref strDstPassword)))
                {
                    // Reached after a successful decrypt, or when the stored value is empty. In
                    // the empty case strDstPassword is still "", so the password becomes empty and
                    // the load counts as a success. A non-empty value that fails to decrypt skips
                    // this and returns false.
                    cValue.Password = strDstPassword;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// パスワードの削除
        /// </summary>
        /// <param name="cValue">ユーザ情報</param>
        /// <returns>true:成功/false:失敗</returns>
        public static bool DeletePassword(CUserInfo cValue)
        {
            bool ret = false; // 処理結果
            string strAESKey = "";
            // Uses the same encrypted value name as LoadPassword; if the name cannot be produced,
            // nothing is deleted and false is returned.
            if (CCommon.EncryptStringOfAES(
                string.Format(CCommonFile.FORMAT_VALUE_PASSWORD, cValue.JobID)
                , CCommonFile.ENCRYPTION_KEY_CUserInfo, ref strAESKey))
            {
                // The result is the registry helper's own success flag.
                ret = CRegistry.DeleteLocalMachineValue(CCommonFile.REG_KEY_PASSWORD, strAESKey);
            }

            return ret;
        }
        #endregion
    }
}
