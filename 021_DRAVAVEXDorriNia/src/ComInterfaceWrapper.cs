using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// COM オブジェクトを保持し、破棄時に解放する基底クラス。
	/// </summary>
	public class ComInterfaceWrapper : IDisposable
	{
		object instance;

		/// <summary>
		/// 保持している COM オブジェクトを取得します。
		/// </summary>
		protected object Instance
		{
			get
			{
				if (this.instance == null)
					throw new ObjectDisposedException(GetType().Name);
				return this.instance;
			}
		}

		/// <summary>
		/// 指定した COM オブジェクトを保持するインスタンスを初期化します。
		/// </summary>
		public ComInterfaceWrapper(object instance)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");
			this.instance = instance;
		}

		/// <summary>
		/// HRESULT が失敗を示す場合、対応する例外をスローします。
		/// </summary>
		protected static void CheckHR(HResult hr)
		{
			if ((int)hr < 0)
				Marshal.ThrowExceptionForHR((int)hr);
		}

		/// <summary>
		/// COM オブジェクトを解放します。
		/// </summary>
		public void Dispose()
		{
			if (this.instance != null && Marshal.IsComObject(this.instance))
				Marshal.ReleaseComObject(this.instance);
			this.instance = null;
			GC.SuppressFinalize(this);
		}
	}
}
