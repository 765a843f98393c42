/*
 * Records a trial install time in the classes-root registry hive through CRegistry, reads it back
 * and checks it, and decides whether a trial period has run out. RegistrTrialInfo takes one
 * timestamp, passes its full text and six separate fields through CCommon.EncryptStringOfAES with
 * EncryptKey, and writes them as Certify and Value1 to Value6 under the Server or Client CLSID key
 * chosen by EMode. GetTrialInfo decrypts the same seven values with the same key and accepts the
 * record only when the six fields agree with the timestamp parsed from Certify, handing that
 * timestamp out. IsOverTrialLimit is a separate pure check on such a time, an optional trial date,
 * a day count and the current time. SCExcecCmdDefine supplies the result codes and user messages.
 */
using System;
using System.ComponentModel;
    using Microsoft.Win32;
    using System.Management;
using DRAVAVEX.DorriNia;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds only static members and constants; the key and value names below are shared by the
    /// write path (RegistrTrialInfo) and the read path (GetTrialInfo), so changing a name on one
    /// side makes the other side miss the stored record.
    /// </summary>
    public class SCTrialMngr
    {
        #region Const value
        /// <summary>
        /// Chooses the root key a call works on: SERVER uses the Server key and any other value
        /// falls to the Client key.
        /// </summary>
        public enum EMode { SERVER, CLIENT };
        /// <summary>
        /// Current Server and Client root keys, relative to the classes-root hive; the trailing
        /// backslash is part of the key string handed to CRegistry.
        /// </summary>
        public const string REG_TRIAL_ROOT_KEY_Smart_Server = "CLSID\\{34E1E40E-47B7-465C-84FB-CA9CD086EC4A}\\";
        public const string REG_TRIAL_ROOT_KEY_Smart_Client = "CLSID\\{3D5FB9D2-37D0-4C39-807D-BD91FD60D298}\\";

        /// <summary>
        /// Certify holds the full install time as "yyyy/MM/dd HH:mm:ss", and Value1 to Value6 hold
        /// its year, month, day, hour, minute and second separately so GetTrialInfo can cross-check
        /// the two forms.
        /// </summary>
        public const string REG_TRIAL_VALUE_Certify = "Certify";
        public const string REG_TRIAL_VALUE_Value1 = "Value1";
        public const string REG_TRIAL_VALUE_Value2 = "Value2";
        public const string REG_TRIAL_VALUE_Value3 = "Value3";
        public const string REG_TRIAL_VALUE_Value4 = "Value4";
        public const string REG_TRIAL_VALUE_Value5 = "Value5";
        public const string REG_TRIAL_VALUE_Value6 = "Value6";

        /// <summary>
        /// The same key must serve encryption in RegistrTrialInfo and decryption in GetTrialInfo;
        /// with a different key the stored values no longer decrypt and GetTrialInfo returns false.
        /// </summary>
        private const string EncryptKey = "TRIAL_ENCRYPT_KEY_PLACEHOLDER";
        #endregion

        #region Const value(トライアル情報格納場所(バージョン情報))
        /// <summary>
        /// Per-version root keys; the V4 pair holds exactly the same strings as the current Server
        /// and Client keys above.
        /// </summary>
        public const string REG_TRIAL_ROOT_KEY_Smart_Server_V1 = "CLSID\\{1C1E3373-6E03-4064-851E-95CE9864F6BF}\\"; 	//< Ver1.0版のServer用CLSIDキー
        public const string REG_TRIAL_ROOT_KEY_Smart_Client_V1 = "CLSID\\{8EF6FEDA-E66C-4EF8-8993-FC1B92C4B220}\\"; 	//< Ver1.0版のClient用CLSIDキー

        public const string REG_TRIAL_ROOT_KEY_Smart_Server_V2 = "CLSID\\{98D2D9C4-3042-4ba5-BCA8-5B0E73D73F74}\\"; 	//< Ver2.0版のServer用CLSIDキー
        public const string REG_TRIAL_ROOT_KEY_Smart_Client_V2 = "CLSID\\{459DA03D-B3F8-4215-90F1-183BC2FD4E88}\\"; 	//< Ver2.0版のClient用CLSIDキー

        public const string REG_TRIAL_ROOT_KEY_Smart_Server_V3 = "CLSID\\{F35636EC-30B4-46dc-B602-FB334CC1BE3A}\\"; 	//< Ver3.0版のServer用CLSIDキー
        public const string REG_TRIAL_ROOT_KEY_Smart_Client_V3 = "CLSID\\{FB42819E-2840-4132-9A3E-F83CD91D184E}\\"; 	//< Ver3.0版のClient用CLSIDキー

        public const string REG_TRIAL_ROOT_KEY_Smart_Server_V4 = "CLSID\\{34E1E40E-47B7-465C-84FB-CA9CD086EC4A}\\";	//< Ver4.0版のServer用CLSIDキー
        public const string REG_TRIAL_ROOT_KEY_Smart_Client_V4 = "CLSID\\{3D5FB9D2-37D0-4C39-807D-BD91FD60D298}\\"; 	//< Ver4.0版のClient用CLSIDキー

        #endregion

        /// <summary>
        /// トライアル版インストール記録
        /// </summary>
        /// <param name="eMode">EMode</param>
        /// <returns>SCExcecCmdDefine.EExecCmdErrorCode</returns>
        public static SCExcecCmdDefine.EExecCmdErrorCode RegistrTrialInfo(SCTrialMngr.EMode eMode)
        {
            // Writes seven values in a fixed order, Certify first and then Value1 to Value6,
            // probing each one before writing it. An existing value ends the call with
            // FAILED_TRIAL_Installed and nothing more is written. So a second call after a
            // completed run stops at the Certify probe and leaves the first recorded time
            // untouched. A run that stopped midway leaves the values it already wrote in place,
            // and a rerun then stops at Certify as well.
            SCExcecCmdDefine.EExecCmdErrorCode res = SCExcecCmdDefine.EExecCmdErrorCode.SUCCESS;

            // An exception from the registry or encryption helpers is turned into EXCEPTION by the
            // catch block; values written before it stay in the registry.
            try
            {
                // サーバ orクライアント版値格納先（Server or Client）
                string strRegKey = "";

                // Must match the key choice in GetTrialInfo, or the record is written where the
                // reader never looks.
                if (eMode == EMode.SERVER)
                {
                    strRegKey = REG_TRIAL_ROOT_KEY_Smart_Server;
                }
                else
                {
                    strRegKey = REG_TRIAL_ROOT_KEY_Smart_Client;
                }

                // strTemp is passed by ref and overwritten by each encryption call, so at any
                // point it carries only the most recent encrypted string.
                String strTemp = "";
                String regValue = "";

                // Read once so that Certify and all six fields describe the same instant; reading
                // the clock per value could let the minute roll over between writes, and
                // GetTrialInfo's field-by-field comparison would then reject the record.
                DateTime dtNow = DateTime.Now;

                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Certify, out regValue))
                {
                    // A Certify value already present means a trial was recorded under this key
                    // before.
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }
                //インストール年月日書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("yyyy/MM/dd HH:mm:ss"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Certify, strTemp)))
                {
                    return res;
                }

                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value1, out regValue))
                {
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }
                //インストール年書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("yyyy"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value1, strTemp)))
                {
                    return res;
                }
                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value2, out regValue))
                {
                    // Each field uses a two-digit pattern of dtNow: "MM" gives a zero-padded month
                    // such as "07", and the && makes the registry write happen only after
                    // encryption succeeded.
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }
                //インストール月書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("MM"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value2, strTemp)))
                {
                    return res;
                }
                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value3, out regValue))
                {
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }

                //インストール日書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("dd"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value3, strTemp)))
                {
                    return res;
                }
                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value4, out regValue))
                {
                    // "HH" is the 24-hour hour, the same pattern used inside the Certify text, so
                    // both forms give the same Hour value when read back.
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }

                //インストール時書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("HH"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value4, strTemp)))
                {
                    return res;
                }
                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value5, out regValue))
                {
                    // Lowercase "mm" is minutes; uppercase "MM" would store the month a second
                    // time and the minute check in GetTrialInfo would fail.
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }

                //インストール分書き込み
                if (!(CCommon.EncryptStringOfAES(dtNow.ToString("mm"), EncryptKey, ref strTemp)
                    && CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value5, strTemp)))
                {
                    return res;
                }
                //CLSID情報取得
                if (CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value6, out regValue))
                {
                    return SCExcecCmdDefine.EExecCmdErrorCode.FAILED_TRIAL_Installed;
                }

                //インストール秒書き込み
                if (CCommon.EncryptStringOfAES(dtNow.ToString("ss"), EncryptKey, ref strTemp))
                {
                    // Last step: the seconds value is written only when its encryption succeeded.
                    CRegistry.SetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value6, strTemp);
                }
            }
            catch
            {
                // EXCEPTION (9999) replaces SUCCESS as the result.
                res = SCExcecCmdDefine.EExecCmdErrorCode.EXCEPTION;
            }

            return res;
        }

        /// <summary>
        /// トライアルチェック
        /// </summary>
        /// <param name="eMode">EMode</param>
        /// <param name="dtInstalled">トライアル版インストール時刻</param>
        /// <returns>bool</returns>
        public static bool GetTrialInfo(SCTrialMngr.EMode eMode, out DateTime dtInstalled)
        {
            // Returns true only when all seven values exist, each one decrypts, and the six fields
            // equal the matching parts of the Certify time. Any missing, undecryptable or
            // mismatched value leaves false. Each nested level runs only after the one before it
            // succeeded, so reading stops at the first failure.
            bool bRet = false;
            // new DateTime() equals DateTime.MinValue. dtInstalled keeps that if Certify is
            // absent, but once Certify decrypts it is set to the parsed time even when a later
            // check fails, so callers must test the return value before using it.
            dtInstalled = new DateTime();
            try
            {
                // サーバ orクライアント版値格納先（Server or Client）
                string strRegKey = "";

                // Same key choice as RegistrTrialInfo; passing the other mode reads the other
                // product's record.
                if (eMode == EMode.SERVER) { strRegKey = REG_TRIAL_ROOT_KEY_Smart_Server; }
                else { strRegKey = REG_TRIAL_ROOT_KEY_Smart_Client; }

                //Registry取得用及び値解析用
                string regValue = "", _value = "";

                //トライアル日時(年,月,日,時,分,秒)
                int trialYear = 0;
                int trialMonth = 0;
                int trialDay = 0;
                int trialHour = 0;
                int trialMinute = 0;
                int trialSecond = 0;

                //CLSID情報取得
                if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Certify, out regValue)) &&
                    (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                {
                    //変換
                    dtInstalled = CCommon.ConvertString2DateTime(_value, DateTime.MinValue);
                    //CLSID情報取得
                    if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value1, out regValue)) &&
                        (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                    {
                        //変換
                        trialYear = CCommon.ConvertString2int(_value, 0);
                        //CLSID情報取得
                        if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value2, out regValue)) &&
                            (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                        {
                            //変換
                            trialMonth = CCommon.ConvertString2int(_value, 0);
                            //CLSID情報取得
                            if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value3, out regValue)) &&
                                (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                            {
                                //変換
                                trialDay = CCommon.ConvertString2int(_value, 0);
                                //CLSID情報取得
                                if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value4, out regValue)) &&
                                    (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                                {
                                    //変換
                                    trialHour = CCommon.ConvertString2int(_value, 0);
                                    //CLSID情報取得
                                    if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value5, out regValue)) &&
                                        (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                                    {
                                        //変換
                                        trialMinute = CCommon.ConvertString2int(_value, 0);
                                        //CLSID情報取得
                                        if ((CRegistry.GetClassesRootValue(strRegKey, REG_TRIAL_VALUE_Value6, out regValue)) &&
                                            (CCommon.DecryptStringOfAES(regValue, EncryptKey, ref _value)))
                                        {
                                            //変換
                                            trialSecond = CCommon.ConvertString2int(_value, 0);

                                            // A Certify text that does not convert yields the
                                            // DateTime.MinValue fallback, year 1 month 1, which
                                            // never equals a year or month written from the clock.
                                            // A field that does not convert becomes 0, which can
                                            // never equal a year, month or day but can equal a
                                            // zero hour, minute or second. Example: a Certify hour
                                            // of "09" parses to Hour 9, Value4 "09" converts to 9,
                                            // and that pair matches.
                                            if ((dtInstalled.Year == trialYear)
                                                && (dtInstalled.Month == trialMonth)
                                                && (dtInstalled.Day == trialDay)
                                                && (dtInstalled.Hour == trialHour)
                                                && (dtInstalled.Minute == trialMinute)
                                                && (dtInstalled.Second == trialSecond)
                                            )
                                            {
                                                bRet = true;
                                            }
                                            else
                                            {
                                                bRet = false;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }
            catch
            {
                // Any exception gives false; dtInstalled keeps whatever was assigned before it.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// トライアル版期間チェック
        /// </summary>
        /// <param name="dtInstalled">何時からSmartがインストールされたかがわかる</param>
        /// <param name="dtTrialDate">何日からトライアルが開始したかが返る。DateTime.MinValueの場合、slTrial==nullだったため、dtInstalledから基準日を割り出した事を表します</param>
        /// <param name="ushTrialDaysCount">トライアル可能な日数</param>
        /// <param name="dtNow">現在の日時</param>
        /// <returns>bool</returns>
        public static bool IsOverTrialLimit(DateTime dtInstalled, DateTime dtTrialDate, ushort ushTrialDaysCount, DateTime dtNow)
        {
            // Returns true when the trial has expired and touches no registry. The install-time
            // check comes first, so it applies whether or not a trial date is given, and it
            // compares full times, not just dates.
            if (dtInstalled > dtNow)
            {
                // 現在日時が初期設定より前だった場合は期限切れにする。
                // dtInstalled > dtNow の条件では、過去１時間までは許容せざるを得ない。
                return true;
            }

            // Ticks greater than 0 tells a supplied trial date from DateTime.MinValue or
            // default(DateTime), both 0 ticks. With a date, only calendar days count: any time on
            // that day is still within, the next day onward is expired, and ushTrialDaysCount is
            // ignored. Without one, elapsed time since dtInstalled is measured in fractional days:
            // with a count of 30, 30.0 days is within and 30.5 days is expired; a count of 0
            // expires once any time has passed.
            if (dtTrialDate.Ticks > 0)
            {
                // ※ログオンの前にチェックする処理のため、dtTrialDateが取得できるのは２回目のログオン時。
                if (dtNow.Date > dtTrialDate.Date) { return true; }
            }
            else
            {
                // ＜重要＞サーバマネージャーのサーバ（ユーザ）情報などの編集のために、
                // ログオンの前にIsOverTrialLimitを呼び出すため、チェック処理が２回呼ばれる可能性がある。
                // ユーザ情報編集などの処理に対する２回目のチェックは、対象日を初回Timeで上書きして、
                // 初回Timeを基準としてチェックする必要がある。その処理が IsOverTrialLimit()。
                if ((dtNow - dtInstalled).TotalDays > ushTrialDaysCount) { return true; }
            }
            // 以上以外は期限内。
            return false;
        }
    }

    /// <summary>
    /// Shared definitions for command execution. The message constants hold the same texts as the
    /// display names of the REGLICENSE_ codes, plus one general system-error message.
    /// EExecCmdErrorCode groups codes by number: 0 to 3 common, 100 to 106 license registration,
    /// 201 to 206 per-mode failures, 9998 and 9999 as catch-alls. Both enums name
    /// EnumDisplayNameConverter as their TypeConverter.
    /// </summary>
    public class SCExcecCmdDefine
    {
        #region Localize用
        // 登録成功
        public const string STR_MSG_REGLICENSE_ERR_NONE = "ライセンスの登録が正常に終了しました。";
        // ライセンスキーに記述ルールがない、または不正な文字列
        public const string STR_MSG_ERR_NOT_WELLFORMED = "ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。";
        // すでに登録済み
        public const string STR_MSG_ERR_ALREADY_REGISTERED = "このライセンスキーは既に登録されています。";
        // オーバーカウントエラー　*登録できる最大数（20制）
        public const string STR_MSG_ERR_OVER_COUNT = "登録可能なライセンスキーの上限を超えています。";
        // プロダクト番号チェックエラー
        public const string STR_MSG_ERR_NOT_VALID_PRODUCTNUM = "ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。";
        // ライセンスタイプエラー
        public const string STR_MSG_ERR_NOT_VALID_LICENSETYPE = "ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。";
        // 登録に失敗
        public const string STR_MSG_ERR_REGISTRATION = "ライセンスキーを登録できません。";

        // システムの問題が検出されました
        public const string STR_MSG_ERR_OTHERS = "システムの問題が検出されたため、ライセンスキーの登録を中止します。";
        #endregion

        #region Enum
        /// <summary>
        /// executeModeで有効な実行指示定義
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExecuteMode
        {
            /// <summary>
            /// 処理を行わない
            /// </summary>
            [EnumDisplayName("INVALID")]
            INVALID,
            /// <summary>
            /// コマンド実行をします。
            /// </summary>
            [EnumDisplayName("COMMAND")]
            COMMAND,
            /// <summary>
            /// サーバ：ライセンスチェック
            /// </summary>
            [EnumDisplayName("CheckLicenseKeyForServer")]
            CheckLicenseKeyForServer,
            /// <summary>
            /// クライアント：ライセンスチェック
            /// </summary>
            [EnumDisplayName("CheckLicenseKeyForClient")]
            CheckLicenseKeyForClient,
            /// <summary>
            /// サーバ：ライセンス登録指示
            /// </summary>
            [EnumDisplayName("RegLicenseKeyForServer")]
            RegLicenseKeyForServer,
            /// <summary>
            /// クライアント：ライセンス登録指示
            /// </summary>
            [EnumDisplayName("RegLicenseKeyForClient")]
            RegLicenseKeyForClient,
            /// <summary>
            /// パスワード登録
            /// </summary>
            [EnumDisplayName("SavePassword")]
            SavePassword,

            /// <summary>
            /// イベントログ定義
            /// </summary>
            [EnumDisplayName("CreateDataNatureApplicationLog")]
            CreateDataNatureApplicationLog,

            /// <summary>
            /// イベントログ定義削除
            /// </summary>
            [EnumDisplayName("DeleteDataNatureApplicationLog")]
            DeleteDataNatureApplicationLog,

            /// <summary>
            /// サポート情報(システム)の出力
            /// </summary>
            [EnumDisplayName("OutputSupportSystemInfo")]
            OutputSupportSystemInfo,
        }

        /// <summary>
        /// executeMode指定毎の実行結果コード定義
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExecCmdErrorCode
        {
            #region 共通処理
            /// <summary>
            /// 処理成功
            /// </summary>
            [EnumDisplayName("成功")]
            SUCCESS = 0,

            /// <summary>
            /// パラメーターが不正です。
            /// </summary>
            [EnumDisplayName("パラメーターが不正です。")]
            INVALID_CheckParams,
            /// <summary>
            /// モードが不正です。
            /// </summary>
            [EnumDisplayName("モードが不正です。")]
            INVALID_MODE,
            /// <summary>
            /// プロパティの設定に失敗
            /// </summary>
            [EnumDisplayName("プロパティの設定に失敗しました。。")]
            FALED_MsiSetProperty,
            #endregion
            #region モード毎戻り値（REGLICENSE_KEY）
            /// <summary>
            /// ライセンスの登録が正常に終了しました
            /// </summary>
            [EnumDisplayName("ライセンスの登録が正常に終了しました。")]
            REGLICENSE_ERR_NONE = 100,

            /// <summary>
            /// ライセンスキーに記述ルールがない、または不正な文字列
            /// </summary>
            [EnumDisplayName("ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。")]
            REGLICENSE_ERR_NOT_WELLFORMED,

            /// <summary>
            /// すでに登録済み
            /// </summary>
            [EnumDisplayName("このライセンスキーは既に登録されています。")]
            REGLICENSE_ERR_ALREADY_REGISTERED,

            /// <summary>
            /// オーバーカウントエラー　*登録できる最大数（20制）
            /// </summary>
            [EnumDisplayName("登録可能なライセンスキーの上限を超えています。")]
            REGLICENSE_ERR_OVER_COUNT,

            /// <summary>
            /// プロダクト番号チェックエラー
            /// </summary>
            [EnumDisplayName("ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。")]
            REGLICENSE_ERR_NOT_VALID_PRODUCTNUM,

            /// <summary>
            /// ライセンスタイプエラー
            /// </summary>
            [EnumDisplayName("ライセンスキーを登録できません。\r\n入力されたライセンスキーが正しいか確認してください。")]
            REGLICENSE_ERR_NOT_VALID_LICENSETYPE,

            /// <summary>
            /// 登録に失敗
            /// </summary>
            [EnumDisplayName("ライセンスキーを登録できません。")]
            REGLICENSE_ERR_REGISTRATION,
            #endregion

            #region 各モード共通戻り値（COMMON_MODE）
            /// <summary>
            /// パスワードの保存に失敗しました。
            /// </summary>
            [EnumDisplayName("パスワードの保存に失敗しました。")]
            FAILED_SavePassword = 201,
            /// <summary>
            /// イベントログの作成に失敗しました
            /// </summary>
            [EnumDisplayName("イベントログの作成に失敗しました。")]
            FAILED_CreateDataNatureApplicationLog = 202,
            /// <summary>
            /// トライアル版、もしくは試用版がインスール済みを返す
            /// </summary>
            [EnumDisplayName("トライアル版、もしくは試用版がインストール済みです。")]
            FAILED_TRIAL_Installed = 203,
            /// <summary>
            /// トライアル記録の登録に失敗
            /// </summary>
            [EnumDisplayName("トライアル情報の書き込みに失敗しました。")]
            FAILED_TRIAL_Register = 204,

            /// <summary>
            /// イベントログの削除に失敗しました
            /// </summary>
            [EnumDisplayName("イベントログの削除に失敗しました。")]
            FAILED_DeleteDataNatureApplicationLog = 205,

            /// <summary>
            /// サポート情報(システム)の出力に失敗しました。
            /// </summary>
            [EnumDisplayName("サポート情報(システム)の出力に失敗しました。")]
            FAILED_OutputSupportSystemInfo = 206,
            #endregion

            #region 其の他定義

            /// <summary>
            /// 未定義エラー
            /// </summary>
            [EnumDisplayName("未定義のエラーが発生しました。")]
            NOT_DEFINE = 9998,

            /// <summary>
            /// 例外発生
            /// </summary>
            [EnumDisplayName("例外が発生しました。")]
            EXCEPTION = 9999,
            #endregion
        }
        #endregion
    }
}
