/*
 * Hashes strings with SHA-256 into uppercase hex, and encrypts and decrypts strings with
 * RijndaelManaged under a key and IV that are both derived from one UTF-8 keyword.
 * EncryptStringOfAES writes the UTF-8 bytes through an encrypting CryptoStream and returns Base64.
 * DecryptStringOfAES reverses that, so it needs the same keyword to rebuild the same key and IV.
 * ResizeBytesArray is the shared step that fits the keyword bytes to whatever length the key and
 * the IV require.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DRAVAVEX.DorriNia
{
	//-------------------------------------------------------------------------
	/** 
	 * @class       SCEncryptionencrypt 
	 *
	 * @brief       ハッシュ暗号化を行うクラス
	 */
	//-------------------------------------------------------------------------
	public static class SCEncryptionencrypt
	{
		/// <summary>
		/// SHA-2
		/// </summary>
		/// <param name="ClearText">文字列データ</param>
		/// <returns>暗号化された文字列データ</returns>
		public static string EncryptStringOfSHA2(string ClearText)
		{
			//文字列をbyte型配列に変換
			byte[] bs = System.Text.Encoding.UTF8.GetBytes(ClearText);

			//byte型配列をハッシュ値に
			System.Security.Cryptography.SHA256Managed cryptKey = new System.Security.Cryptography.SHA256Managed();
			// SHA-256 always yields 32 bytes, whatever the input length.
			byte[] outBs = cryptKey.ComputeHash(bs);

			//文字列に変換
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < outBs.Length; i++)
			{
				// X2 pads each byte to two uppercase hex digits (0x0A gives "0A"), so the result
				// is always 64 characters long.
				sb.AppendFormat("{0:X2}", outBs[i]);
			}

			return sb.ToString();
		}

		/// <summary>
		/// AES
		/// エンコード
		/// </summary>
		/// <param name="ClearText">文字列データ</param>
		/// <param name="KeyWord">キーワード</param>
		/// <returns>暗号化された文字列データ</returns>
		public static string EncryptStringOfAES(string ClearText, string KeyWord)
		{
			//RijndaelManagedオブジェクトを作成
			System.Security.Cryptography.RijndaelManaged rijndael = new System.Security.Cryptography.RijndaelManaged();

			byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(KeyWord);

			// Key and IV are fitted from the same keyword bytes. With RijndaelManaged's defaults
			// the key takes 32 bytes and the IV 16, so a 20-byte keyword is copied and zero-padded
			// for the key but XOR-folded for the IV.
			rijndael.Key = ResizeBytesArray(keyBytes, rijndael.Key.Length);
			rijndael.IV = ResizeBytesArray(keyBytes, rijndael.IV.Length);

			// --------------------------------------------------------------
			// using構文で記述
			// --------------------------------------------------------------
			using (var ms = new System.IO.MemoryStream())
			using (var encArg = new System.Security.Cryptography.CryptoStream(ms, rijndael.CreateEncryptor(rijndael.Key, rijndael.IV), System.Security.Cryptography.CryptoStreamMode.Write))
			{
				byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(ClearText);

				encArg.Write(strBytes, 0, strBytes.Length);
				// FlushFinalBlock writes the padded last block; reading ms before this call would
				// miss that block.
				encArg.FlushFinalBlock();

			    // 暗号化したデータをbyte配列から文字列（Base64エンコードしたの）に変換して返します
			    return System.Convert.ToBase64String(ms.ToArray());
			}
			// --------------------------------------------------------------
		}

		/// <summary>
		/// AES
		/// デコード
		/// </summary>
		/// <param name="ClearText">文字列データ</param>
		/// <param name="KeyWord">キーワード</param>
		/// <returns>復号化された文字列データ</returns>
		public static string DecryptStringOfAES(string ClearText, string KeyWord)
		{
			//RijndaelManagedオブジェクトを作成
			System.Security.Cryptography.RijndaelManaged rijndael = new System.Security.Cryptography.RijndaelManaged();

			// This must match the keyword given to EncryptStringOfAES, since key and IV are
			// rebuilt from it the same way; errors from bad Base64 or from decryption are not
			// caught here and reach the caller.
			byte[] keyBytes = System.Text.Encoding.UTF8.GetBytes(KeyWord);

			rijndael.Key = ResizeBytesArray(keyBytes, rijndael.Key.Length);
			rijndael.IV = ResizeBytesArray(keyBytes, rijndael.IV.Length);

			// --------------------------------------------------------------
			// using構文で記述
			// --------------------------------------------------------------
			using (var msDecrypt = new System.IO.MemoryStream(System.Convert.FromBase64String(ClearText)))
			using (var cs = new System.Security.Cryptography.CryptoStream(msDecrypt, rijndael.CreateDecryptor(rijndael.Key, rijndael.IV), System.Security.Cryptography.CryptoStreamMode.Read))
			using (var sr = new System.IO.StreamReader(cs, System.Text.Encoding.UTF8))
			{
				//暗号化データを読み出し，平文に戻す
				string dCryptText = sr.ReadToEnd();

				// 復号化した文字列を返します
				return dCryptText;
			}
			// --------------------------------------------------------------
		}

		/// <summary>
		/// AES
		/// ResizeBytesArray
		/// </summary>
		/// <param name="bytes">元のバイト配列</param>
		/// <param name="newSize">変更後のサイズ</param>
		/// <returns>サイズ変更後のバイト配列</returns>
		private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
		{
			// Any position not filled below stays zero.
			byte[] newBytes = new byte[newSize];
			// Input that is shorter or of equal length is copied to the front, and the rest is
			// left zero.
			if (bytes.Length <= newSize)
			{
				for (int i = 0; i < bytes.Length; i++)
				{
					newBytes[i] = bytes[i];
				}
			}
			else
			{
				int pos = 0;
				for (int i = 0; i < bytes.Length; i++)
				{
					// Longer input wraps around and XORs into earlier positions: for a 20-byte
					// input and size 16, bytes 16 to 19 are XORed into positions 0 to 3.
					newBytes[pos++] ^= bytes[i];
					if (pos >= newBytes.Length)
						pos = 0;
				}
			}

			return newBytes;
		}
	}
}
