/*
 * Keeps the native icon handles it obtains through CCommonFile.SHGetFileInfo, so that each can be
 * destroyed alone or all together on Dispose or finalization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAVAVEX.DorriNia {
	// Iconの管理クラス
	public class CIconMngr: IDisposable {
		private HashSet<IntPtr>	m_hsIconHandles;		// 取得したアイコンのハンドル群

		// コンストラクタ
		public CIconMngr() {
			this.m_hsIconHandles		= new HashSet<IntPtr>();	// ICONのハンドル群を新規生成
		}

		// デストラクタ
		~CIconMngr() {
			// アイコン類を破棄
			this.Dispose();
		}

		// 破棄処理
		public void Dispose() {
			// アイコンのハンドルが1件以上登録されている場合
			foreach (IntPtr hIcon in this.m_hsIconHandles) {
				// アイコンを破棄
				CCommonFile.DestroyIconInfo(hIcon);
			}

			// Clearing the set stops a second Dispose, such as the finalizer's, from destroying
			// the same handles again.
			this.m_hsIconHandles.Clear();
		}

		// アイコンのハンドルを取得
		public Icon CreateIconObject(string strPath, uint unIconFlg) {
			// ファイルパスを元にアイコンハンドルを取得する
			Icon icon = CCommonFile.SHGetFileInfo(strPath, unIconFlg);

			// アイコンのハンドルを登録しておく
			this.m_hsIconHandles.Add(icon.Handle);

			return icon;
		}

		// アイコンの削除
		public bool DestroyIconObject(Icon icon) {
			bool bRet	= false;

			// Only handles registered here get destroyed; for any other icon this returns false.
			if (this.m_hsIconHandles.Remove(icon.Handle)) {
				bRet	= (CCommonFile.DestroyIconInfo(icon.Handle) != 0);
			}

			return bRet;
		}
	}
}
