/*
 * Builds and parses the encrypted messages passed between the sides named in EMsgIDDiv.
 * EncodeCommunicationMessage writes an EMsgIDDiv byte, a message ID, the executing assembly's four
 * version numbers, a UTF-16 message key and length-prefixed data arrays. It encrypts them with a
 * CCrypt object such as GetCryptObject creates and prepends the encrypted length as a 4-byte
 * header. DecodeCommunicationMessage checks that header against its slice, decrypts, and reads the
 * same layout back into out values or an SMessage. Both rely on GetCommunicationMessageSize and
 * MSGSIZE_BYTESIZE, so any layout change must be made in encoder and decoder together.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Reflection.Emit;
    using System.Text;

    public static partial class SCProtocol
    {
        #region C_PROT

        /// <summary>
        /// Width of the plain length header placed before each encrypted payload: one uint holding
        /// the encrypted byte count, 4 bytes.
        /// </summary>
        internal const uint MSGSIZE_BYTESIZE = sizeof(uint);

        //通信メッセージサイズ取得
        internal static uint GetCommunicationMessageSize(byte[] byMsgKeyArr, List<byte[]> lstbyDataArr)
        {
            // Computes the plaintext length before encryption; a null key or a null list counts as
            // zero. Example: a 14-byte key (7 UTF-16 chars) and data arrays of 4 and 10 bytes give
            // 1 + 4×(2+2) + 8 + 14 + 14 = 53.
            uint unMsgSize = 0, unDataArrCnt = (uint)(lstbyDataArr != null ? lstbyDataArr.Count : 0), unMsgKeyArrSize = (uint)(byMsgKeyArr != null ? byMsgKeyArr.Length : 0);

            //メッセージ動作区分
            unMsgSize += sizeof(byte);
            //メッセージID
            //データ数
            //メッセージキー配列サイズ
            //データ配列サイズ(Key = 0 にて動的サイズを扱う際に使用)
            unMsgSize += sizeof(uint) * (2 + unDataArrCnt);

            //バージョンサイズ
            unMsgSize += sizeof(ushort) * 4;

            //Message Key byte[] size
            unMsgSize += unMsgKeyArrSize;

            //Data Size
            for (int nLoop = 0; nLoop < unDataArrCnt; nLoop++)
            {
                // Each list element must be non-null, or this line throws NullReferenceException.
                unMsgSize += (uint)lstbyDataArr[nLoop].Length;
            }

            // With both arguments null this yields 1 + 8 + 8 = 17, the fixed part alone, which the
            // decoder uses as its minimum plaintext size.
            return unMsgSize;
        }

        //通信暗号オブジェクト作成
        internal static CCrypt.ECryptError GetCryptObject(out CCrypt crypt)
        {
            // Key and IV are 16-byte working arrays that the two loops below rewrite in place.
            // Each loop adds one of two constants per byte, chosen by that byte's current
            // remainder.
            byte[] byKeyWord =  {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
                                 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
            byte[] byIVWord =   {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

            //Key Genarate
            for (uint unLoop = 0; unLoop < byKeyWord.Length; unLoop++)
            {
                // The compound assignment on a byte keeps only the low 8 bits of the sum.
                byKeyWord[unLoop] += (byte)((byKeyWord[unLoop] % 3 == 2) ? 73 : 19);
            }

            //IV Genarate
            for (uint unLoop = 0; unLoop < byIVWord.Length; unLoop++)
            {
                // The conditional yields an int, and the cast to byte in the default unchecked
                // context turns a negative constant into its low 8 bits instead of throwing.
                byIVWord[unLoop] += (byte)((byIVWord[unLoop] % 2 == 0) ? -78 : 202);
            }

            // crypt is assigned before key creation, so it is non-null even when the returned
            // ECryptError reports a failure; callers must check that result before using it.
            crypt = new CCrypt();
            return crypt.CreateCryptKeyByAES(byKeyWord, byIVWord);
        }

        //文字列 → byte配列
        internal static byte[] GetBytes(string strString)
        {
            // Strings travel as UTF-16 little-endian (Encoding.Unicode), 2 bytes per char; null is
            // treated as string.Empty instead of throwing.
            return Encoding.Unicode.GetBytes(strString ?? string.Empty);
        }
        //byte配列 → 文字列
        internal static string GetString(byte[] byStringArr)
        {
            // Null input returns string.Empty; the decoder uses the offset overload below so it
            // can read the key in place.
            return byStringArr != null ? Encoding.Unicode.GetString(byStringArr) : string.Empty;
        }
        //byte配列 → 文字列
        internal static string GetString(byte[] byStringArr, int nArrOffset, int nArrSize)
        {
            // There is no null or range check here. The decoder's own bounds checks supply valid
            // offsets, and GetString throws ArgumentOutOfRangeException otherwise.
            return Encoding.Unicode.GetString(byStringArr, nArrOffset, nArrSize);
        }

        //通信メッセージ作成
        internal static CCrypt.ECryptError EncodeCommunicationMessage(CCrypt crypt,
                SCProtocol.EMsgIDDiv enMsgIDDiv, uint unMsgID, SCProtocol.EMsgKey enMsgKey, List<byte[]> lstbyDataArr, out byte[] byMsgArr)
        {
            // unMsgSize first holds the plaintext length and is replaced by the encrypted length
            // after EncryptData; unWriteOffset tracks the next write position in tmpMsgArr.
            uint unMsgSize = 0, unWriteOffset = 0;

            //uint長:4Byte
            uint unUIntSize = sizeof(uint);
            // The key is set below from CCommon.GetEnumMessage and travels as UTF-16 text, not as
            // its int value. The decoder maps it back with CCommon.GetEnumValue, so both helpers
            // must use the same text form.
            byte[] byMsgKeyArr = null;
            // byMsgArr stays null unless encryption succeeds, so callers can rely on it only when
            // CRYPT_ERR_NONE comes back.
            byMsgArr = null;

            //メッセージキー列挙型 → byte配列
            byMsgKeyArr = GetBytes(CCommon.GetEnumMessage(enMsgKey, typeof(SCProtocol.EMsgKey)));
            //バージョン

            Version verRef = Assembly.GetExecutingAssembly().GetName().Version;
            //通信メッセージサイズ取得
            unMsgSize = GetCommunicationMessageSize(byMsgKeyArr, lstbyDataArr);

            //サイズ:Message配列長 + IV長
            byte[] tmpMsgArr = new byte[unMsgSize + crypt.IVLen];

            //メッセージ動作区分
            tmpMsgArr[unWriteOffset++] = (byte)enMsgIDDiv;
            //メッセージID
            Array.Copy(BitConverter.GetBytes(unMsgID), 0, tmpMsgArr, unWriteOffset, unUIntSize);
            // After the one-byte EMsgIDDiv and the four-byte ID, the offset is 5. BitConverter
            // writes in the machine's byte order, which the decoder must share.
            unWriteOffset += unUIntSize;

            //メイジャーバージョン
            Array.Copy(BitConverter.GetBytes((ushort)verRef.Major), 0, tmpMsgArr, unWriteOffset, sizeof(UInt16));
            // Each version part is cast to ushort. A part of -1 would be written as 65535, and
            // parts above 65535 keep only their low 16 bits.
            unWriteOffset += sizeof(ushort);
            //マイナーバージョン
            Array.Copy(BitConverter.GetBytes((ushort)verRef.Minor), 0, tmpMsgArr, unWriteOffset, sizeof(UInt16));
            unWriteOffset += sizeof(ushort);
            //ビルドバージョン
            Array.Copy(BitConverter.GetBytes((ushort)verRef.Build), 0, tmpMsgArr, unWriteOffset, sizeof(UInt16));
            unWriteOffset += sizeof(ushort);
            //リビジョンバージョン
            Array.Copy(BitConverter.GetBytes((ushort)verRef.Revision), 0, tmpMsgArr, unWriteOffset, sizeof(UInt16));
            // The four version parts end at offset 13, matching the fixed fields
            // GetCommunicationMessageSize counts before the key length.
            unWriteOffset += sizeof(ushort);

            //メッセージキー配列サイズ
            Array.Copy(BitConverter.GetBytes(byMsgKeyArr.Length), 0, tmpMsgArr, unWriteOffset, unUIntSize);
            // The key length is written from an int but takes the same 4 bytes as a uint; the
            // decoder reads it back with ToUInt32.
            unWriteOffset += unUIntSize;
            //メッセージキー配列
            Array.Copy(byMsgKeyArr, 0, tmpMsgArr, unWriteOffset, byMsgKeyArr.Length);
            // The key bytes follow with no terminator, since the length prefix bounds them.
            unWriteOffset += (uint)byMsgKeyArr.Length;

            //データ配列認識子埋め込み
            if (lstbyDataArr != null)
            {
                //データ配列の各要素を埋め込み
                for (int nLoop = 0; nLoop < lstbyDataArr.Count; nLoop++)
                {
                    //配列サイズ
                    Array.Copy(BitConverter.GetBytes(lstbyDataArr[nLoop].Length), 0, tmpMsgArr, unWriteOffset, unUIntSize);
                    // Each data array is framed as a 4-byte length followed by its bytes, and no
                    // array count is written; the decoder reads frames until the plaintext ends.
                    unWriteOffset += unUIntSize;
                    //配列データ
                    Array.Copy(lstbyDataArr[nLoop], 0, tmpMsgArr, unWriteOffset, lstbyDataArr[nLoop].Length);
                    // When the loop ends, unWriteOffset equals unMsgSize, because both come from
                    // the same lengths.
                    unWriteOffset += (uint)lstbyDataArr[nLoop].Length;
                }
            }

            // EncryptData gets the buffer with crypt.IVLen spare bytes after the plaintext and
            // updates unMsgSize through ref. The value it leaves there is what the header and copy
            // below use.
            CCrypt.ECryptError enCryptErr = crypt.EncryptData(true, tmpMsgArr, ref unMsgSize);

            if (enCryptErr == CCrypt.ECryptError.CRYPT_ERR_NONE)
            {
                //ヘッダ付Message配列の作成
                byMsgArr = new byte[MSGSIZE_BYTESIZE + unMsgSize];
                // The header holds the encrypted length, not the plaintext length. Example: a
                // 53-byte plaintext whose encryption reports 64 gives a 68-byte result that starts
                // with 64.
                Array.Copy(BitConverter.GetBytes(unMsgSize), 0, byMsgArr, 0, MSGSIZE_BYTESIZE);
                // Only the first unMsgSize bytes are copied, so any unused part of the spare space
                // is dropped.
                Array.Copy(tmpMsgArr, 0, byMsgArr, MSGSIZE_BYTESIZE, unMsgSize);
            }

            // The CCrypt error is returned as-is; this method produces no protocol-specific error.
            return enCryptErr;
        }

        //通信メッセージ解読
        internal static CCrypt.ECryptError DecodeCommunicationMessage(byte[] byMsgArr, CCrypt crypt,
                    out SCProtocol.EMsgIDDiv enMsgIDDiv, out uint unMsgID, out Version version, out SCProtocol.EMsgKey enMsgKey, out List<byte[]> lstbyDataArr)
        {
            // Treats the whole array as one message starting at offset 0; a null array throws on
            // .Length.
            return DecodeCommunicationMessage(byMsgArr, 0, byMsgArr.Length, crypt, out enMsgIDDiv, out unMsgID, out version, out enMsgKey, out lstbyDataArr);
        }

        //通信メッセージ解読
        internal static CCrypt.ECryptError DecodeCommunicationMessage(byte[] byMsgArr, int nMsgOffset, int nMsgSize, CCrypt crypt,
                    out SCProtocol.EMsgIDDiv enMsgIDDiv, out uint unMsgID, out Version version, out SCProtocol.EMsgKey enMsgKey, out List<byte[]> lstbyDataArr)
        {
            // nCryptErrSize is only the 4-byte width of a uint field, reused for the message ID,
            // the key length and each data length.
            int nReadOffset = 0, nCryptErrSize = (int)MSGSIZE_BYTESIZE, nUShortSize = sizeof(ushort), nLength = 0;
            uint unRcvMsgSize = 0;
            byte[] byDataArr = null;
            Enum eParseEnum = null;
            // It starts as CRYPT_ERR_OTHERS so every early return reports failure.
            CCrypt.ECryptError enCryptErr = CCrypt.ECryptError.CRYPT_ERR_OTHERS;

            //返り値の初期化
            enMsgIDDiv = SCProtocol.EMsgIDDiv.MSGIDDIV_SERVER;
            // The out values get defaults first so they are assigned on every return path. After a
            // failure they may hold defaults or partly parsed values.
            unMsgID = 0;
            version = null;
            enMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_CONNECT;
            lstbyDataArr = null;

            //通信サイズチェック
            if (byMsgArr.Length < nMsgOffset + nMsgSize || !GetCommunicationMessageSize(byMsgArr, nMsgOffset, nMsgSize, out unRcvMsgSize)
                    || nMsgSize != MSGSIZE_BYTESIZE + unRcvMsgSize)
            {
                // Rejects a slice that runs past the array, lacks a 4-byte header, or whose size
                // differs from header plus payload. Example: a header of 64 requires nMsgSize of
                // exactly 68, so two messages passed as one slice fail here.
                return enCryptErr;
            }

            //通信部分抽出
            byte[] byMsgRealArr = new byte[unRcvMsgSize];
            // DecryptData gets this copy of the payload rather than the caller's array.
            Array.Copy(byMsgArr, nMsgOffset + MSGSIZE_BYTESIZE, byMsgRealArr, 0, unRcvMsgSize);

            //解読
            enCryptErr = crypt.DecryptData(true, byMsgRealArr, ref unRcvMsgSize);

            // After DecryptData, unRcvMsgSize holds the decrypted length, which bounds every read
            // below.
            if (enCryptErr == CCrypt.ECryptError.CRYPT_ERR_NONE)
            {
                //フラグ:結果(受信した解読後のサイズが小さいと通信パケットのみのエラー)
                bool bReturn = false;

                // Requires more than the 17 fixed bytes, so at least one byte of key or data must
                // follow. A shorter plaintext leaves bReturn false, and the result becomes
                // CRYPT_ERR_OTHERS.
                if (unRcvMsgSize > GetCommunicationMessageSize(null, null))
                {
                    //【認識子】動作区分
                    enMsgIDDiv = (SCProtocol.EMsgIDDiv)byMsgRealArr[nReadOffset++];
                    //【認識子】メッセージID
                    unMsgID = BitConverter.ToUInt32(byMsgRealArr, nReadOffset);
                    // Reads advance in the order the encoder wrote: the EMsgIDDiv byte at 0, the
                    // ID at 1 to 4, then the version from 5.
                    nReadOffset += nCryptErrSize;

                    //【認識子】バージョン
                    int nVerMajor = BitConverter.ToUInt16(byMsgRealArr, nReadOffset);
                    nReadOffset += nUShortSize;
                    int nVerMinor = BitConverter.ToUInt16(byMsgRealArr, nReadOffset);
                    nReadOffset += nUShortSize;
                    int nVerBuild = BitConverter.ToUInt16(byMsgRealArr, nReadOffset);
                    nReadOffset += nUShortSize;
                    int nVerRevision = BitConverter.ToUInt16(byMsgRealArr, nReadOffset);
                    nReadOffset += nUShortSize;
                    // The version parts are read as ushort, so none can be negative; a sent 65535
                    // comes back as 65535.
                    version = new Version(nVerMajor, nVerMinor, nVerBuild, nVerRevision);

                    //メッセージキーのbyte配列サイズ取得
                    nLength = (int)BitConverter.ToUInt32(byMsgRealArr, nReadOffset);
                    // After this step the offset is 17, the first byte of the key text.
                    nReadOffset += nCryptErrSize;

                    //残りbyte長:配列サイズチェック
                    if (unRcvMsgSize - nReadOffset >= nLength)
                    {
                        //メッセージキー文字列 → 列挙型変換
                        string strAccessTyp = GetString(byMsgRealArr, nReadOffset, nLength);
                        // The offset moves past the key text to the first data frame, if there is
                        // one.
                        nReadOffset += nLength;
                        // When CCommon.GetEnumValue returns false, nothing further is parsed and
                        // the result is CRYPT_ERR_OTHERS.
                        bReturn = CCommon.GetEnumValue(strAccessTyp, typeof(SCProtocol.EMsgKey), ref eParseEnum);

                        if (bReturn)
                        {
                            //メッセージキー Parse成功
                            enMsgKey = (SCProtocol.EMsgKey)eParseEnum;

                            //データ配列認識子取得
                            lstbyDataArr = new List<byte[]>();
                            // Reads length-prefixed frames until the decrypted size is reached. A
                            // plaintext that ends right after the key yields an empty list, not
                            // null.
                            while (nReadOffset < unRcvMsgSize)
                            {
                                //配列サイズチェック
                                if (unRcvMsgSize - nReadOffset < nCryptErrSize)
                                {
                                    // Fewer than 4 remaining bytes cannot hold a length prefix, so
                                    // trailing bytes like these make the message invalid.
                                    bReturn = false;
                                    break;
                                }
                                nLength = (int)BitConverter.ToUInt32(byMsgRealArr, nReadOffset);
                                nReadOffset += nCryptErrSize;
                                //配列サイズチェック
                                if (unRcvMsgSize - nReadOffset < nLength)
                                {
                                    // A length larger than the bytes left, for example 20 with 12
                                    // left, fails here instead of reading past the plaintext.
                                    bReturn = false;
                                    break;
                                }

                                //byte配列切り出し
                                byDataArr = new byte[nLength];
                                // Each frame is copied into its own array, so the returned list
                                // does not reference the decrypt buffer.
                                Array.Copy(byMsgRealArr, nReadOffset, byDataArr, 0, nLength);
                                nReadOffset += nLength;

                                //返却用Listに格納
                                lstbyDataArr.Add(byDataArr);
                            }

                            if (bReturn)
                            {
                                // Both size checks keep the offset from passing the end, so a loop
                                // that ends without a break meets this test; it confirms the
                                // frames exactly fill the plaintext.
                                bReturn = (nReadOffset == unRcvMsgSize);
                            }
                        }
                    }
                }

                // Any parsing failure is reported as CRYPT_ERR_OTHERS, the same code as a bad
                // header, while an error from DecryptData passes through unchanged.
                enCryptErr = bReturn ? CCrypt.ECryptError.CRYPT_ERR_NONE : CCrypt.ECryptError.CRYPT_ERR_OTHERS;
            }

            return enCryptErr;
        }

        //通信メッセージ解読
        internal static CCrypt.ECryptError DecodeCommunicationMessage(byte[] byMsgArr, int nMsgOffset, int nMsgSize, CCrypt crypt, out SCProtocol.SMessage msg)
        {
            // Fills an SMessage by passing its fields as out arguments, which C# allows because
            // msg is itself an out variable.
            return DecodeCommunicationMessage(byMsgArr, nMsgOffset, nMsgSize, crypt, out msg.enMsgIDDiv, out msg.unMsgID, out msg.version, out msg.enMsgKey, out msg.lstbyDataArr);
        }

        //通信メッセージサイズ取得
        internal static bool GetCommunicationMessageSize(byte[] byMsgArr, out uint unMsgSize)
        {
            // Reads the header from the start of the array; a null array throws on .Length.
            return GetCommunicationMessageSize(byMsgArr, 0, byMsgArr.Length, out unMsgSize);
        }

        //通信メッセージサイズ取得
        internal static bool GetCommunicationMessageSize(byte[] byMsgArr, int nMsgOffset, int nMsgSize, out uint unMsgSize)
        {
            // Returns false and 0 when fewer than 4 bytes follow nMsgOffset. Otherwise it reports
            // the header value; for example, bytes 40 00 00 00 on a little-endian machine give 64.
            bool bReturn = false;
            unMsgSize = 0;

            if (byMsgArr.Length - nMsgOffset >= MSGSIZE_BYTESIZE)
            {
                //受信したサイズを取得
                unMsgSize = BitConverter.ToUInt32(byMsgArr, nMsgOffset);
                bReturn = true;
            }

            return bReturn;
        }

        //通信メッセージ
        internal struct SMessage
        {
            /// <summary>
            /// Holds the decoded form of one message. The decoder fills every field, so after a
            /// failed decode the fields hold defaults or partial values.
            /// </summary>
            public SCProtocol.EMsgIDDiv enMsgIDDiv;
            public uint unMsgID;
            public Version version;
            public SCProtocol.EMsgKey enMsgKey;
            public List<byte[]> lstbyDataArr;

            //メッセージ識別子取得
            public SCProtocol.SMessageID GetMessageID()
            {
                // Copies only the EMsgIDDiv and the ID, so messages with the same pair but
                // different keys or data give equal SMessageID values.
                SCProtocol.SMessageID stMsgID;
                stMsgID.enMsgIDDiv = enMsgIDDiv;
                stMsgID.unMsgID = unMsgID;
                return stMsgID;
            }
        }

        //メッセージ識別子
        internal struct SMessageID
        {
            /// <summary>
            /// Pairs the EMsgIDDiv with the ID; as a struct it compares by field values.
            /// </summary>
            public SCProtocol.EMsgIDDiv enMsgIDDiv;
            public uint unMsgID;
        }

        //メッセージ動作区分
        internal enum EMsgIDDiv : byte
        {
            /// <summary>
            /// Stored as a single byte at offset 0 of the plaintext, so values must stay within 0
            /// to 255.
            /// </summary>
            MSGIDDIV_SERVER = 0,                                                        //サーバ
            MSGIDDIV_CLIENT = 1,                                                        //クライアント
            MSGIDDIV_WEBREPORT = 2,                                                     //Webレポート
        }

        //メッセージキー
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        internal enum EMsgKey : int
        {
            /// <summary>
            /// The int values group by top hex digit: 0x0 for the S_ keys, 0x1 for the C_ keys and
            /// 0x2 for the W_ keys. The same middle digits recur across groups, e.g. S_LOGIN
            /// 0x00100000 and C_LOGIN 0x10100000.
            /// </summary>
            [EnumDisplayName("S_CONNECT")]
            MSGKEY_SRV_CONNECT = 0x00000001,
            [EnumDisplayName("S_CONNECT_ANS")]
            MSGKEY_SRV_CONNECT_ANS = 0x00000002,
            [EnumDisplayName("S_LOGIN")]
            MSGKEY_SRV_LOGIN = 0x00100000,
            [EnumDisplayName("S_LOGOFF")]
            MSGKEY_SRV_LOGOFF = 0x00200000,
            [EnumDisplayName("S_CHANGE_PASSWORD")]
            MSGKEY_SRV_CHANGE_PASSWORD = 0x00300000,
            [EnumDisplayName("S_USER_INFO")]
            MSGKEY_SRV_USER_INFO = 0x00400000,
            [EnumDisplayName("S_USER_INFO_UPDATED")]
            MSGKEY_SRV_USER_INFO_UPDATED = 0x00400001,
            [EnumDisplayName("S_FILTER_COUNT")]
            MSGKEY_SRV_FILTER_COUNT = 0x00500000,
            [EnumDisplayName("S_FILTER_NOT_CAN")]
            MSGKEY_SRV_FILTER_NOT_CAN = 0x00500001,
            [EnumDisplayName("S_PUBFILE_UPDATE")]
            MSGKEY_SRV_PUBFILE_UPDATE = 0x00600000,
            [EnumDisplayName("S_FILE_NOT_EXIST")]
            MSGKEY_SRV_FILE_NOT_EXIST = 0x00600001,
            [EnumDisplayName("S_PASSWORD_NOT_VALID")]
            MSGKEY_SRV_PASSWORD_NOT_VALID = 0x00600002,
            [EnumDisplayName("S_TRANSFER_LISTEN")]
            MSGKEY_SRV_TRANSFER_LISTEN = 0x00600003,
            [EnumDisplayName("S_SEND_PUBFILE")]
            MSGKEY_SRV_SEND_PUBFILE = 0x00600004,
            [EnumDisplayName("S_COMPULSIVE_CUT")]
            MSGKEY_SRV_COMPULSIVE_CUT = 0x00700000,
            [EnumDisplayName("S_MSG_NOT_VALID")]
            MSGKEY_SRV_MSG_NOT_VALID = 0x00800000,
            [EnumDisplayName("S_SEND_EXTRACT")]
            MSGKEY_SRV_SEND_EXTRACT = 0x00900000,
            [EnumDisplayName("S_GET_EXTRACT_FILE")]
            MSGKEY_SRV_GET_EXTRACT_FILE = 0x00900001,
            [EnumDisplayName("S_LICENSE_OPTION")]
            MSGKEY_SRV_LICENSE_OPTION = 0x00A00000,
            /// <summary>
            /// S_AUTHENTICATE sits at 0x0F000000, apart from the 0x00n00000 series of the other S_
            /// keys.
            /// </summary>
            [EnumDisplayName("S_AUTHENTICATE")]
            MSGKEY_SRV_AUTHENTICATE = 0x0F000000,

            /// <summary>
            /// Several client keys reuse a server key's lower digits under the 0x1 top digit, e.g.
            /// C_CONNECT 0x10000001 against S_CONNECT 0x00000001.
            /// </summary>
            [EnumDisplayName("C_CONNECT")]
            MSGKEY_CLNT_CONNECT = 0x10000001,
            [EnumDisplayName("C_CONNECT_ANS")]
            MSGKEY_CLNT_CONNECT_ANS = 0x10000002,
            [EnumDisplayName("C_LOGIN")]
            MSGKEY_CLNT_LOGIN = 0x10100000,
            [EnumDisplayName("C_LOGOFF")]
            MSGKEY_CLNT_LOGOFF = 0x10200000,
            [EnumDisplayName("C_CHANGE_PASSWORD")]
            MSGKEY_CLNT_CHANGE_PASSWORD = 0x10300000,
            [EnumDisplayName("C_USER_INFO")]
            MSGKEY_CLNT_USER_INFO = 0x10400000,
            [EnumDisplayName("C_FILTER_TMPFILE")]
            MSGKEY_CLNT_FILTER_TMPFILE = 0x10500000,
            [EnumDisplayName("C_FILTER_SPPFILE")]
            MSGKEY_CLNT_FILTER_SPPFILE = 0x10500001,
            [EnumDisplayName("C_FILTER_COUNT")]
            MSGKEY_CLNT_FILTER_COUNT = 0x10500002,
            [EnumDisplayName("C_PUBFILE")]
            MSGKEY_CLNT_PUBFILE = 0x10600000,
            [EnumDisplayName("C_PUBFILE_UPDATE")]
            MSGKEY_CLNT_PUBFILE_UPDATE = 0x10600001,
            [EnumDisplayName("C_TRANSFER_END")]
            MSGKEY_CLNT_TRANSFER_END = 0x10600002,
            [EnumDisplayName("C_SEND_PUBFILE")]
            MSGKEY_CLNT_SEND_PUBFILE = 0x10600003,
            [EnumDisplayName("C_CLIENT_LOG")]
            MSGKEY_CLNT_CLIENT_LOG = 0x10800000,
            [EnumDisplayName("C_SEND_EXTRACT")]
            MSGKEY_CLNT_SEND_EXTRACT = 0x10900000,
            [EnumDisplayName("C_GET_EXTRACT_FILE")]
            MSGKEY_CLNT_GET_EXTRACT_FILE = 0x10900001,
            [EnumDisplayName("C_LICENSE_OPTION")]
            MSGKEY_CLNT_LICENSE_OPTION = 0x10A00000,

            /// <summary>
            /// The web keys use 0x2 as the top hex digit, separate from both the server and client
            /// ranges.
            /// </summary>
            [EnumDisplayName("W_AUTHENTICATE")]
            MSGKEY_WEB_AUTHENTICATE = 0x20000001,
            [EnumDisplayName("W_ACCESSLOG")]
            MSGKEY_WEB_ACCESSLOG = 0x20100000,
        }

        #endregion
    }
}
