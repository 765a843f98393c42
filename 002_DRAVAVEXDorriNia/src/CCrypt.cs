using System;
using System.ComponentModel;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 暗号クラス
    /// advapi32を使用して呼び出す。
    /// 
    /// 使用法
    ///     1.暗号鍵データ、初期化ベクタのデータから暗号キー[*3]を作成する
    ///     2.暗号化と復号化を行う
    /// 
    ///     ※使用しない暗号クラスは Dispose()を行うこと。
    ///       派生メソッド呼び出し時にファイナライザ等が呼び出された場合リソースがリークする可能性がある為。
    ///		※暗号キーはできる限り流出を防ぐ為、使用し終わった際、暗号クラスを Dispose()を行うこと。
    /// 
    /// ［参考資料］
    /// MSDN
    /// http://msdn.microsoft.com/ja-jp/library/cc644913.aspx
    /// </summary>
    public partial class CCrypt : IDisposable
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum ECryptError : uint
        {
            /// <summary> 正常終了             </summary>
            [EnumDisplayName("正常に終了しました。")]
            CRYPT_ERR_NONE = 0,
            /// <summary> 鍵コンテナ取得失敗   </summary>
            [EnumDisplayName("鍵コンテナハンドルの取得に失敗しました。")]
            CRYPT_ERR_CONTEXT,
            /// <summary> ハッシュオブジェクト生成失敗  </summary>
            [EnumDisplayName("ハッシュオブジェクトの生成に失敗しました。")]
            CRYPT_ERR_HASH,
            /// <summary> ハッシュデータ追加失敗       </summary>
            [EnumDisplayName("ハッシュオブジェクトへのデータ追加に失敗しました。")]
            CRYPT_ERR_HASH_DATA,
            /// <summary> 暗号キー派生失敗  </summary>
            [EnumDisplayName("暗号キーの派生に失敗しました。")]
            CRYPT_ERR_KEY,
            /// <summary> パディング設定失敗 </summary>
            [EnumDisplayName("パディングの設定に失敗しました。")]
            CRYPT_ERR_PADDING,
            /// <summary> 初期化ベクタ設定失敗  </summary>
            [EnumDisplayName("初期化ベクタの設定に失敗しました。")]
            CRYPT_ERR_IV,
            /// <summary> 暗号モード設定失敗                 </summary>
            [EnumDisplayName("暗号モードの設定に失敗しました。")]
            CRYPT_ERR_MODE,
            /// <summary> 暗号化失敗        </summary>
            [EnumDisplayName("暗号化に失敗しました。")]
            CRYPT_ERR_ENCRYPT,
            /// <summary> 復号化失敗        </summary>
            [EnumDisplayName("復号化に失敗しました。")]
            CRYPT_ERR_DECRYPT,
            /// <summary> その他のエラー </summary>
            [EnumDisplayName("不明なエラーが発生しました。")]
            CRYPT_ERR_OTHERS = 0xFFFFFFFF
        };
        #region 定数
        private const string CRYPT_DLL = "advapi32.dll";

        /// <summary>メモリ保護のブロックサイズ</summary>
        public const uint CRYPTPROTECTMEMORY_BLOCK_SIZE = 16;

        private const uint PROV_RSA_FULL = 1;			// フルサービスプロバイダ
        private const uint PROV_RSA_AES = 24;			// AES実装プロバイダ(Enhanced Cryptographic Provider）
        private const uint CRYPT_NEWKEYSET = 0x00000008;	// パラメータの鍵にマークを付けて、ユーザーの新しい鍵のステートを示す。
        private const uint CRYPT_VERIFYCONTEXT = 0xF0000000;	// パラメータ内の鍵へのアクセスを試みないアプリケーションが使用する。

        /// <summary>
        /// These combine class, type and SID bits. CALG_MD5 = 0x8000 | 0 | 3 = 0x8003, CALG_AES_128
        /// = 0x6000 | 0x600 | 14 = 0x660E, and CALG_RC4 = 0x6000 | 0x800 | 1 = 0x6801. They may use
        /// constants declared below them because constants are resolved at compile time.
        /// </summary>
        private static readonly uint CALG_MD5 = (ALG_CLASS_HASH | ALG_TYPE_ANY | ALG_SID_MD5);			// MD5ハッシュ
        private static readonly uint CALG_AES_128 = (ALG_CLASS_DATA_ENCRYPT | ALG_TYPE_BLOCK | ALG_SID_AES_128);  // AES暗号化アルゴリズム
        private static readonly uint CALG_RC4 = (ALG_CLASS_DATA_ENCRYPT | ALG_TYPE_STREAM | ALG_SID_RC4);  // RC4暗号化アルゴリズム

        /// <summary>
        /// 4 &lt;&lt; 13 = 0x8000; the class field starts at bit 13.
        /// </summary>
        private const uint ALG_CLASS_HASH = (4 << 13);		// アルゴリズムはハッシュアルゴリズムです。類: 32768 暗号化解除などの演算で class の部分のビットはアルゴリズムの種類を指す。
        private const uint ALG_CLASS_DATA_ENCRYPT = (3 << 13);	// アルゴリズムはデータ暗号化アルゴリズムです。クラス: 24576 同上
        private const uint ALG_TYPE_ANY = (0);			// どれにも該当しない
        /// <summary>
        /// 3 &lt;&lt; 9 = 0x600; the type field starts at bit 9.
        /// </summary>
        private const uint ALG_TYPE_BLOCK = (3 << 9);		// ブロック暗号タイプ: 1536 暗号化解除などの演算で type の部分のビットはブロック暗号やストリーム暗号などのアルゴリズムのタイプを指す。
        private const uint ALG_TYPE_STREAM = (4 << 9);		// ストリーム暗号タイプ: 2048 同上
        private const uint ALG_SID_RC4 = 1;			// RC4
        private const uint ALG_SID_MD5 = 3;			// MD5 ハッシュ アルゴリズム
        private const uint ALG_SID_AES_128 = 14;		// AES暗号化アルゴリズム: 14(128) 暗号化解除などの演算で sid の部分のビットはアルゴリズムごとに別の値を持つ。

        private const uint KP_IV = 1;				// pbData は初期化ベクトル
        private const uint KP_PADDING = 3;				// パディングの種類を決める。
        private const uint KP_MODE = 4;			// 暗号化モードを決める。

        private const uint PKCS5_PADDING = 1;			// PKCS5-Paddingの指定	「暗号キーとアルゴリズム」の Topic 参照。
        private const uint CRYPT_MODE_CBC = 1;			// CBCモードの指定	「暗号キーとアルゴリズム」の Topic 参照。

        #endregion

        #region advapi32.dll Imports

		/// <summary> 鍵コンテナ取得 </summary>
        /// <param name="phProv">
        /// 鍵コンテナのハンドルへのポインタ。この関数が成功すると、
        /// CryptAcquireContext はこのパラメータによって返された鍵コンテナのハンドルを指します。
        /// </param>
        /// <param name="strContainer">
        /// 鍵コンテナの名前。
        /// このパラメータが NULL の場合、デフォルトのコンテナは、追加のパラメータで特定しないと検索される。
        /// </param>
        /// <param name="strProvider">
        /// 暗号化サービスプロバイダー (CSP) の名前。
        /// NULL がプロバイダー名に指定される場合、CryptAcquireContext プロバイダとしてデフォルト CSP を使用します。
        /// 暗号化プロバイダーの種類（PROV_RSA_FULL、PROV_RSA_SIG、PROV_DSS、PROV_DSS_DH、またはPROV_FORTEZZA）は、
        /// プロバイダー名が NULL であると dwProvType が有効な暗号化プロバイダーの型を含んでいなければならない。
        /// </param>
        /// <param name="unProvType">
        /// 要求された暗号化サービスプロバイダーの型。
        /// dwProvType パラメータは NULL でないプロバイダー名を指定する時にだけ制御を識別する。
        /// </param>
        /// <param name="unFlags">指定アクセス制御フラグ</param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL, SetLastError=true)]
        private static extern bool CryptAcquireContext(
            ref IntPtr	phProv,
            string		strContainer,
            string		strProvider,
            uint		unProvType,
            uint		unFlags
            );

        /// <summary>  ハッシュオブジェクト作成 </summary>
        /// <param name="phProv">鍵コンテナのハンドル</param>
        /// <param name="unAlgID">ハッシュアルゴリズムID</param>
        /// <param name="phKey">0</param>
        /// <param name="unFlags">0</param>
        /// <param name="phHash">作成ハッシュオブジェクト</param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
        private static extern bool CryptCreateHash(
            IntPtr			phProv,
            uint			unAlgID,		// CALG_MD5
            IntPtr			phKey,
            uint			unFlags,
            out IntPtr		phHash
            );

        /// <summary>  ハッシュオブジェクトへのデータの追加 </summary>
        /// <param name="phHash">ハッシュオブジェクト</param>
        /// <param name="byDataArr">データバイト</param>
        /// <param name="unDataLen">hDataバイトサイズ</param>
        /// <param name="unFlags">常に０</param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
		private static extern bool CryptHashData(
			IntPtr		phHash,
			byte[]		byDataArr,
			uint		unDataLen,
			uint		unFlags
			);

        /// <summary>  ブロック暗号に必要な鍵現在アクティブなCSPが持つ暗号化アルゴリズムを使用してハッシュオブジェクトから暗号化キー派生し、ハンドルを返します。</summary>
        /// <param name="phProv">CryptAcquireContext 呼び出しによって取得されたハンドル。</param>
        /// <param name="unAlgID">暗号化アルゴリズムを要求するために識別します。暗号化アルゴリズムリストを下記にを参照してください。AES の場合は CALG_AES_128、CALG_AES_192、CALG_AES_256 から。RC4 の場合は CALG_RC4 から選択。</param>
        /// <param name="phBaseData">ハッシュされたデータへのハンドル。 pbData は通常、ユーザーのパスワードです。</param>
        /// <param name="unFlags">派生方法に影響を与える一部のフラグ。</param>
        /// <param name="phKey">派生暗号キーへのハンドル。</param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
        private static extern bool CryptDeriveKey(
            IntPtr	phProv,
            uint	unAlgID,
            IntPtr	phBaseData,
            uint	unFlags,
            out IntPtr	phKey
            );

        /// <summary>  認証できる暗号キーを設定パラメータを使用して、暗号キーの操作を自定義できます。	表面的なパラメータのコレクションは、キーの動作を制御する。 </summary>
        /// <param name="phKey">設定暗号キーへのハンドル。</param>
        /// <param name="unParam">設定する KEY パラメータの番号。Ref http://msdn.microsoft.com/ja-jp/library/windows/desktop/aa380272.aspx</param>
        /// <param name="byDataArr">設定値。</param>
        /// <param name="unFlags">一般的に0</param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
        private static extern bool CryptSetKeyParam(
            IntPtr	phKey,
            uint	unParam,
            byte[]	byDataArr,
            uint	unFlags
            );

        /// <summary> 暗号化 </summary>
        /// <param name="phKey">暗号キーへのハンドル。NULLはエラー</param>
        /// <param name="phHash">暗号化前にデータのハッシュカウント</param>
        /// <param name="fFinal">真の最後のブロック、fals途中のブロック</param>
        /// <param name="unFlags">０</param>
        /// <param name="pbData">暗号化・置き換える平文バッファ。</param>
        /// <param name="unDataLen">暗号化するテキストのバイト数。CryptEncrypt 関数はこのパラメータを通して、暗号化テキストの長さを返します。</param>
        /// <param name="unDataArrSize">パラメータ pbData ポイントバッファのサイズ。ストリーム暗号の場合、アプリケーションは、必要に応じて、暗号化テキストのサイズ代わりの平文を増やすに十分な余裕で、ここでのバッファ サイズを渡す可能性があります。ブロック暗号の場合、パラメータ件 Buflen は、パラメータ Buflen に等しいかそれ以上でなければならない gtBufLenation。 
        /// 
        /// fFinal がfalse の場合、1 ブロックの暗号アルゴリズム。次に Buflen が Datalen は、2ブロック sa のすべての畳み込みでなければなりません。 fFinal がtrue の場合、Buflen がデータを暗号化するために必要なバッファ サイズと等しいまたはより大きくなければなりません。
        /// 
        /// Ciphertext の予測される最大サイズ  
        /// 
        /// ブロック暗号では、 Buflen は、Buflen、Datalen + 1 のブロック サイズと等しいかそれ以上でなければなりません。 Buflen と Datalen と等しい場合、CryptEncrypt は、ブロック サイズに収まるように平文を埋めるし、暗号化アルゴリズムによって暗号化する最終ブロックを処理します。
        /// 
        /// </param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL, SetLastError=true)]
        private static extern bool CryptEncrypt(
			IntPtr	phKey,
			IntPtr	phHash,
			bool	fFinal,
			uint	unFlags,
			byte[]	byDataArr,
			ref uint	unDataLen,
			uint	unDataArrSize
			);

        /// <summary> 復号化 </summary>
        /// <param name="phKey">暗号キーへのハンドル。NULLはエラー</param>
        /// <param name="phHash">ブロック暗号に対して serializ。他の家族用 0 にします。</param>
        /// <param name="fFinal">1 ブロックの場合は True。他よ False。</param>
        /// <param name="unFlags">通常：0</param>
        /// <param name="byDataArr">復号化する暗号文を指す。</param>
        /// <param name="unDataLen">
        /// パラメータ pbData が指すデータのバイト数。  
        /// 
        /// CryptDecrypt が成功すると、最終ブロックが暗号スタンプ パディングの場合に復号化で利用可能なデータのバイト数が含まれます。 
        /// 
        /// 最終ブロックを復号すると、 CryptDecrypt はパディングを削除する前にこのパラメータが含まれているサイズ。Cipertext ブロックの数と PKCS5_PADDING パディングおいて、Datalen は、入力がブロックサイズ 1 バイトの下の or バイト係数だったかどうか、Decrypted テキスト [8 バイト] と等しく。8 バイトのブロック サイズの暗号アルゴリズムとパディング PKCS5_PADDING の場合は、入力がブロック サイズ 9 バイトの下の 9 ⇒ 1、8 ⇒ 2、3 ⇒ 5 バイトに等しくなります。 
        /// 
        /// より多くのルールが暗号化で逆転します。[CryptEncrypt]
        /// 
        /// </param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL, SetLastError=true)]
        private static extern bool CryptDecrypt(
            IntPtr	phKey,
            IntPtr	phHash,
            bool	fFinal,
            uint	unFlags,
            byte[]	byDataArr,
            ref uint	unDataLen
            );

        /// <summary> 暗号キーハンドルの解放 </summary>
        /// <param name="phKey"></param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
        private static extern bool CryptDestroyKey(
            IntPtr	phKey
            );

        /// <summary> ハッシュオブジェクトの解放 </summary>
        /// <param name="phHash"></param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
		private static extern bool CryptDestroyHash(
			IntPtr	phHash
			);

        /// <summary> 鍵コンテナの解放 </summary>
        /// <param name="phProv"></param>
        /// <param name="unFlags"></param>
        /// <returns></returns>
        [DllImport(CRYPT_DLL)]
		private static extern bool CryptReleaseContext(
			IntPtr	phProv,
			uint	unFlags
			);
		#endregion

		#region メンバ変数
        /// <summary>鍵コンテナ</summary>
        private IntPtr	m_phProv = IntPtr.Zero;
        /// <summary>ハッシュオブジェクト</summary>
        private IntPtr	m_phHash = IntPtr.Zero;
		/// <summary>暗号キー</summary>
        private IntPtr	m_phKey  = IntPtr.Zero;

		/// <summary>初期化ベクタ長</summary>
		private uint m_unIVLen	= 0;

		/// <summary>ロック用</summary>
		private object		m_lockObj = new object();
		#endregion

		#region プロパティ
		/// <summary>
		/// IVのサイズ(Get)
		/// </summary>
		public uint IVLen
		{
			// This is 0 when there is no AES key, or when the last key was created for RC4.
			get { return m_unIVLen; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CCrypt()
		{
		}

		/// <summary>デストラクタ</summary>
		~CCrypt()
		{
			// Dispose does not suppress finalization, so this runs even after Dispose. It does
			// nothing for handles that were already released successfully.
			DestroyCryptKey();
		}

		/// <summary>リソース解放処理</summary>
		public void Dispose()
		{
			// This can be called more than once; later calls only retry handles whose release
			// failed.
			DestroyCryptKey();
		}

		/// <summary>
		/// 暗号化
		/// [参考資料] http://msdn.microsoft.com/ja-jp/library/cc644913.aspx -> かなり重要 -> 実装手順・暗号化 -> 暗号化関数
		/// </summary>
		/// <param name="fFinal">True:最終ブロック</param>
		/// <param name="byDataArr">暗号化データ・暗号文が返される</param>
		/// <param name="unDataLen">暗号化前文書サイズ[バイト]・暗号化後文書サイズ[バイト]が返される</param>
		/// <returns>エラーコード</returns>
		public ECryptError EncryptData(bool fFinal, byte[] byDataArr, ref uint unDataLen)
		{
			ECryptError		unError		= ECryptError.CRYPT_ERR_NONE;

			// This serializes encrypt calls on this instance. In CBC mode the key carries chaining
			// state between non-final calls, so one message's blocks must go in order.
			lock (m_lockObj)
			{
				if (m_cManagedAes != null)
				{
					return ManagedTransform(true, fFinal, byDataArr, ref unDataLen);
				}
				// The whole array length is passed as the buffer size. With fFinal true, PKCS5
				// padding can add up to one 16-byte block. For example, 20 bytes of plaintext
				// become 32 and 16 bytes become 32, so the array must have that room or the call
				// fails with CRYPT_ERR_ENCRYPT. A null array throws here before the native call.
				if (!CryptEncrypt(m_phKey, IntPtr.Zero, fFinal, 0, byDataArr, ref unDataLen, (uint)byDataArr.Length))
				{
					unError = ECryptError.CRYPT_ERR_ENCRYPT;
				}
			}

			// Native failures are reported only through this code, never as an exception.
			return unError;
		}

		/// <summary>
		/// 復号化
		/// [参考資料] http://msdn.microsoft.com/ja-jp/library/cc644913.aspx -> かなり重要 -> 実装手順・復号化 -> 復号化関数
		/// </summary>
		/// <param name="fFinal">True:最終ブロック</param>
		/// <param name="byDataArr">暗号化データ・元の文書データが返される</param>
		/// <param name="unDataLen">復号化前文書サイズ[バイト]・復号化後文書サイズ[バイト]が返される</param>
		/// <returns>エラーコード</returns>
		public ECryptError DecryptData(bool fFinal, byte[] byDataArr, ref uint unDataLen)
		{
			ECryptError		unError		= ECryptError.CRYPT_ERR_NONE;

			// This serializes decrypt calls on this instance, for the same chaining-state reason
			// as encryption.
			lock(m_lockObj)
			{
                if (m_cManagedAes != null)
                {
                    return ManagedTransform(false, fFinal, byDataArr, ref unDataLen);
                }
                // When the final block is decrypted, unDataLen comes back reduced by the padding
                // length. The padding bytes stay in the array past that length.
                if (!CryptDecrypt(m_phKey, IntPtr.Zero, fFinal, 0, byDataArr, ref unDataLen))
                {
                    unError = ECryptError.CRYPT_ERR_DECRYPT;
                }
			}

			return unError;
		}


        /// <summary>
        ///		暗号キー派生[都度派生]
		///		[参考資料] http://msdn.microsoft.com/ja-jp/library/cc644913.aspx -> かなり重要 -> 暗号キーとアルゴリズム
		/// </summary>
		/// <param name="byKeyArr">暗号キーの値のバイト列を格納した配列</param>
		/// <param name="byIVArr">初期化ベクターのバイト列を格納した配列</param>
        /// <returns></returns>
        public ECryptError CreateCryptKeyByAES(byte[] byKeyArr, byte[] byIVArr)
		{
			// BitConverter gives the 4-byte DWORD in machine byte order, which is what
			// CryptSetKeyParam reads for KP_PADDING and KP_MODE.
			byte[]	byPaddingArr = BitConverter.GetBytes(PKCS5_PADDING);
			byte[]	byModeArr  = BitConverter.GetBytes(CRYPT_MODE_CBC);
			ECryptError unError  = ECryptError.CRYPT_ERR_NONE;

			// Any earlier handles are released first so that re-creating a key does not leak them.
			// This also resets IVLen to 0.
			DestroyCryptKey();
			// No advapi32 CryptoAPI on Mono: the same key is derived in managed code (CreateManagedAES).
			if (IsMonoRuntime)
			{
				return CreateManagedAES(byKeyArr, byIVArr);
			}
			try
			{
				//[1. 鍵コンテナハンドルの取得]
				if (!CryptAcquireContext(ref m_phProv, null, null, PROV_RSA_AES, CRYPT_VERIFYCONTEXT))
				{
					return ECryptError.CRYPT_ERR_CONTEXT;
				}

				//[2. ハッシュオブジェクトを生成]
				if (!CryptCreateHash(m_phProv, CALG_MD5, IntPtr.Zero, 0, out m_phHash))
				{
					// After a failure past step 1, the handles acquired so far stay in the fields.
					// They are released by the next Create call, Dispose or the finalizer.
					unError = ECryptError.CRYPT_ERR_HASH;
				}
				//[3. ハッシュオブジェクトにデータを追加]
				else if (!CryptHashData(m_phHash, byKeyArr, (uint)byKeyArr.Length, 0))
				{
					unError = ECryptError.CRYPT_ERR_HASH_DATA;
				}
				//[4. ハッシュオブジェクトから暗号キーの導出]
				else if (!CryptDeriveKey(m_phProv, CALG_AES_128, m_phHash, (0x80 << 16), out m_phKey))
				{
					unError = ECryptError.CRYPT_ERR_KEY;
				}
				//[5.パディングを設定]
				else if (!CryptSetKeyParam(m_phKey, KP_PADDING, byPaddingArr, 0))
				{
					unError = ECryptError.CRYPT_ERR_PADDING;
				}
				//[6.初期化ベクタを設定]
				else if (!CryptSetKeyParam(m_phKey, KP_IV, byIVArr, 0))
				{
					unError = ECryptError.CRYPT_ERR_IV;
				}
				else
				{
					//[7.モードを設定]
					if (!CryptSetKeyParam(m_phKey, KP_MODE, byModeArr, 0))
					{
						unError = ECryptError.CRYPT_ERR_MODE;
					}

					// IVLen is 0 unless steps 1–6 succeeded.
					m_unIVLen = (uint)byIVArr.Length;
				}
			}
			catch
			{
				DestroyCryptKey();
				throw;
			}

			return unError;
        }

        /// <summary>
        /// RC4 is a stream cipher, so no padding, IV or mode is set, IVLen stays 0, and ciphertext
        /// length equals plaintext length.
        /// </summary>
        public ECryptError CreateCryptKeyByRC4(byte[] byKeyArr)
        {
            ECryptError unError = ECryptError.CRYPT_ERR_NONE;

            DestroyCryptKey();
            try
            {
                //[1. 鍵コンテナハンドルの取得]
                if (!CryptAcquireContext(ref m_phProv, null, null, PROV_RSA_FULL, CRYPT_VERIFYCONTEXT))
                {
                    return ECryptError.CRYPT_ERR_CONTEXT;
                }

                //[2. ハッシュオブジェクトを生成]
                if (!CryptCreateHash(m_phProv, CALG_MD5, IntPtr.Zero, 0, out m_phHash))
                {
                    unError = ECryptError.CRYPT_ERR_HASH;
                }
                //[3. ハッシュオブジェクトにデータを追加]
                else if (!CryptHashData(m_phHash, byKeyArr, (uint)byKeyArr.Length, 0))
                {
                    unError = ECryptError.CRYPT_ERR_HASH_DATA;
                }
                //[4. ハッシュオブジェクトから暗号キーの導出]
                else if (!CryptDeriveKey(m_phProv, CALG_RC4, m_phHash, (0x80 << 16), out m_phKey))
                {
                    unError = ECryptError.CRYPT_ERR_KEY;
                }
            }
            catch
            {
                DestroyCryptKey();
                throw;
            }

            return unError;
        }

        /// <summary>
		///		暗号キーの破棄[破棄]
		///		[参考資料] http://msdn.microsoft.com/ja-jp/library/cc644913.aspx -> かなり重要 -> 実装手順・破棄 -> 暗号キーの破棄
		/// </summary>
		/// <returns>True：正常終了　False:異常終了</returns>
		public bool DestroyCryptKey()
		{
			bool fKeyStat	= true;
			bool fHashStat	= true;
			bool fProvStat	= true;

			// This is reset first so that IVLen reads 0 whenever no AES key is fully set up.
			m_unIVLen		= 0;
			DestroyManagedAES();

			// The key and hash belong to the provider context, so both are destroyed before the
			// context is released.
			if (m_phKey != IntPtr.Zero)
			{
				fKeyStat = CryptDestroyKey(m_phKey);		// dll Import CryptDestroyKey
				if (fKeyStat)
				{
					// A handle is cleared only when its release succeeds, so a failed release is
					// retried on the next call.
					m_phKey = IntPtr.Zero;
				}
			}

			//[8 ハッシュオブジェクトの破棄]
			if (m_phHash != IntPtr.Zero)
			{
				fHashStat = CryptDestroyHash(m_phHash);		// dll Import CryptDestroyHash
				if (fHashStat)
				{
					m_phHash = IntPtr.Zero;
				}
			}

			//[9 鍵コンテナのアンロード]
			if (m_phProv != IntPtr.Zero)
			{
				// This releases the handle from step 1; flags must be 0.
				fProvStat = CryptReleaseContext(m_phProv, 0);	// dll Import CryptReleaseContext
				if (fProvStat)
				{
					m_phProv = IntPtr.Zero;
				}
			}

			// This returns false if any of the three releases failed. The handles that were
			// released stay cleared.
			return (fKeyStat & fHashStat & fProvStat);
		}

        #endregion
    }
}
