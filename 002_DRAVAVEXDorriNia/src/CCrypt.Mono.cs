/*
 * Runs AES-128 in CBC mode entirely in managed code. DeriveAES128KeyFromMD5 turns the caller's key
 * bytes into the AES key, and CreateManagedAES builds a one-block ECB engine plus chaining state
 * for each direction. ManagedTransform does the XOR chaining and the PKCS5 padding itself, and
 * DestroyManagedAES releases it all. The encrypt and decrypt chains are separate fields that each
 * start at the IV, are carried from one non-final call to the next, and go back to the IV after a
 * final call. CreateManagedAES must succeed before ManagedTransform runs, because the transform
 * uses m_cManagedAes and the chain arrays without checking them.
 */
using System;
using System.Security.Cryptography;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// CCrypt on Mono, where advapi32's CryptoAPI is not available: the AES-128-CBC key that
    /// CryptDeriveKey(CALG_AES_128, MD5 hash) gives on Windows is derived here in managed code,
    /// and EncryptData/DecryptData run CBC with PKCS5 padding over the caller's buffer the same way
    /// (chaining carried over non-final calls, reset after the final one).
    /// </summary>
    public partial class CCrypt
    {
        private const int AES_BLOCK_SIZE = 16;

        /// <summary>Mono の上で動いているか</summary>
        private static readonly bool IsMonoRuntime = (Type.GetType("Mono.Runtime") != null);

        /// <summary>AES (ECB 1 ブロック単位で使い、CBC はここで組む)</summary>
        private Aes m_cManagedAes;
        /// <summary>初期化ベクタ</summary>
        private byte[] m_byManagedIV;
        /// <summary>連鎖中の直前の暗号ブロック</summary>
        private byte[] m_byChainEncrypt;
        private byte[] m_byChainDecrypt;

        /// <summary>
        /// CryptDeriveKey for AES with a non-SHA-2 hash: a 64-byte buffer of 0x36 XOR the MD5 value
        /// is hashed again, and its first 16 bytes are the AES-128 key.
        /// </summary>
        internal static byte[] DeriveAES128KeyFromMD5(byte[] byKeyArr)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] byHash = md5.ComputeHash(byKeyArr);
                byte[] byBuf = new byte[64];
                for (int i = 0; i < byBuf.Length; i++)
                {
                    // MD5 yields 16 bytes, so positions 0..15 are 0x36 XOR a hash byte and
                    // positions 16..63 are plain 0x36.
                    byBuf[i] = (byte)(0x36 ^ (i < byHash.Length ? byHash[i] : 0));
                }
                byte[] byDerived = md5.ComputeHash(byBuf);
                byte[] byKey = new byte[AES_BLOCK_SIZE];
                // The second MD5 value is itself 16 bytes, so the copy takes the whole hash as the
                // key.
                Array.Copy(byDerived, byKey, AES_BLOCK_SIZE);
                return byKey;
            }
        }

        private ECryptError CreateManagedAES(byte[] byKeyArr, byte[] byIVArr)
        {
            // The IV must be exactly 16 bytes. A null or wrong-length IV returns CRYPT_ERR_IV
            // before any field is touched.
            if (byIVArr == null || byIVArr.Length != AES_BLOCK_SIZE)
            {
                return ECryptError.CRYPT_ERR_IV;
            }
            Aes aes = Aes.Create();
            // ECB without padding lets ManagedTransform push exactly one 16-byte block per call
            // and do the CBC chaining by hand.
            aes.Mode = CipherMode.ECB;
            aes.Padding = PaddingMode.None;
            aes.Key = DeriveAES128KeyFromMD5(byKeyArr);
            m_cManagedAes = aes;
            // The IV is cloned, so later changes to the caller's array do not affect the reset
            // value used after each final call.
            m_byManagedIV = (byte[])byIVArr.Clone();
            // Encrypt and decrypt get separate copies, so streams in the two directions can be
            // interleaved without disturbing each other's chaining.
            m_byChainEncrypt = (byte[])m_byManagedIV.Clone();
            m_byChainDecrypt = (byte[])m_byManagedIV.Clone();
            // Records the IV length, which is always 16 once this check has passed.
            m_unIVLen = (uint)byIVArr.Length;
            return ECryptError.CRYPT_ERR_NONE;
        }

        /// <summary>
        /// Nulls the chain and IV fields as well as the AES object. A second call only repeats the
        /// nulling.
        /// </summary>
        private void DestroyManagedAES()
        {
            if (m_cManagedAes != null)
            {
                m_cManagedAes.Dispose();
                m_cManagedAes = null;
            }
            m_byManagedIV = null;
            m_byChainEncrypt = null;
            m_byChainDecrypt = null;
        }

        /// <summary>
        /// CBC over byDataArr[0..unDataLen), in place. Encrypting the final block adds PKCS5 padding
        /// (the array must have room); decrypting it removes the padding from unDataLen.
        /// </summary>
        private ECryptError ManagedTransform(bool fEncrypt, bool fFinal, byte[] byDataArr, ref uint unDataLen)
        {
            ECryptError eError = fEncrypt ? ECryptError.CRYPT_ERR_ENCRYPT : ECryptError.CRYPT_ERR_DECRYPT;
            // A length larger than the array is rejected. On any error return, unDataLen keeps its
            // input value, even if some blocks were already transformed in place.
            if (byDataArr == null || unDataLen > byDataArr.Length)
            {
                return eError;
            }
            int nLen = (int)unDataLen;
            if (fEncrypt)
            {
                if (fFinal)
                {
                    // nPad is always 1..16. For example, 20 bytes give 16 - 4 = 12 pad bytes of
                    // value 12, for 32 in all, and 32 bytes get a whole extra block of sixteen
                    // 16s.
                    int nPad = AES_BLOCK_SIZE - (nLen % AES_BLOCK_SIZE);
                    // The pad is written into the caller's array, so a final encrypt needs up to
                    // 16 spare bytes past unDataLen.
                    if (nLen + nPad > byDataArr.Length)
                    {
                        return eError;
                    }
                    for (int i = 0; i < nPad; i++)
                    {
                        byDataArr[nLen + i] = (byte)nPad;
                    }
                    nLen += nPad;
                }
                else if (nLen % AES_BLOCK_SIZE != 0)
                {
                    // Non-final encrypt calls must be whole blocks, because only the final call
                    // pads.
                    return eError;
                }
                using (ICryptoTransform cEncryptor = m_cManagedAes.CreateEncryptor())
                {
                    // byBlock can be reused because TransformFinalBlock returns a new array each
                    // time, and that new array becomes the chain value.
                    byte[] byBlock = new byte[AES_BLOCK_SIZE];
                    for (int nPos = 0; nPos < nLen; nPos += AES_BLOCK_SIZE)
                    {
                        for (int i = 0; i < AES_BLOCK_SIZE; i++)
                        {
                            // CBC step: the plaintext block is XORed with the previous ciphertext
                            // block (the IV for the first block of a message) before encryption.
                            byBlock[i] = (byte)(byDataArr[nPos + i] ^ m_byChainEncrypt[i]);
                        }
                        byte[] byOut = cEncryptor.TransformFinalBlock(byBlock, 0, AES_BLOCK_SIZE);
                        Array.Copy(byOut, 0, byDataArr, nPos, AES_BLOCK_SIZE);
                        m_byChainEncrypt = byOut;
                    }
                }
                if (fFinal)
                {
                    // Resets the chain to the IV, so the next call starts a new message.
                    m_byChainEncrypt = (byte[])m_byManagedIV.Clone();
                }
            }
            else
            {
                // Ciphertext must be whole blocks. A final call with no data is rejected because
                // it could not hold the padding block.
                if (nLen % AES_BLOCK_SIZE != 0 || (fFinal && nLen == 0))
                {
                    return eError;
                }
                using (ICryptoTransform cDecryptor = m_cManagedAes.CreateDecryptor())
                {
                    for (int nPos = 0; nPos < nLen; nPos += AES_BLOCK_SIZE)
                    {
                        // A new array is made for each block because it is kept as
                        // m_byChainDecrypt for the next block and must still hold the ciphertext
                        // after byDataArr is overwritten in place.
                        byte[] byCipher = new byte[AES_BLOCK_SIZE];
                        Array.Copy(byDataArr, nPos, byCipher, 0, AES_BLOCK_SIZE);
                        byte[] byOut = cDecryptor.TransformFinalBlock(byCipher, 0, AES_BLOCK_SIZE);
                        for (int i = 0; i < AES_BLOCK_SIZE; i++)
                        {
                            byDataArr[nPos + i] = (byte)(byOut[i] ^ m_byChainDecrypt[i]);
                        }
                        m_byChainDecrypt = byCipher;
                    }
                }
                if (fFinal)
                {
                    // The chain is reset before the padding check, so even a padding error leaves
                    // the decryptor ready to start a new message.
                    m_byChainDecrypt = (byte[])m_byManagedIV.Clone();
                    // The last plaintext byte gives the pad count. For example, if 32 decrypted
                    // bytes end with twelve 12s, the result length is 20.
                    int nPad = byDataArr[nLen - 1];
                    if (nPad < 1 || nPad > AES_BLOCK_SIZE)
                    {
                        return eError;
                    }
                    for (int i = nLen - nPad; i < nLen; i++)
                    {
                        if (byDataArr[i] != nPad)
                        {
                            return eError;
                        }
                    }
                    nLen -= nPad;
                }
            }
            // The caller sees the padded length after a final encrypt and the unpadded length
            // after a final decrypt. Otherwise the length is unchanged.
            unDataLen = (uint)nLen;
            return ECryptError.CRYPT_ERR_NONE;
        }
    }
}
