/*
 * Abstract base for a block of unmanaged memory. Subclasses supply Address, the offset-based reads
 * and writes, and Dispose(bool); this class adds the offset-0 overloads and the dispose pattern.
 * Dispose() calls Dispose(true) and suppresses finalization. If Dispose() is never called, the
 * finalizer calls Dispose(false), so the flag tells the subclass which path it is on.
 */
using System;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// アンマネージメモリのブロックを読み書きする基底クラス。
	/// </summary>
	public abstract class UnmanagedMemory : IDisposable
	{
		/// <summary>
		/// ブロックの先頭アドレスを取得します。
		/// </summary>
		public abstract IntPtr Address { get; }

		/// <summary>
		/// 先頭から offset バイト目のアドレスを返します。
		/// </summary>
		protected IntPtr Offset(int offset)
		{
			// The address is widened to 64 bits before adding, so a 64-bit pointer keeps its high
			// bits; for example, 0x1000 plus 16 gives 0x1010. Callers must keep the offset inside
			// the block.
			return new IntPtr(this.Address.ToInt64() + offset);
		}

		public abstract void ReadToPtr(IntPtr dest, int size, int offset);
		public abstract byte[] ReadBytes(int length, int offset);
		public abstract object ReadStructure(Type type, int offset);
		public abstract TFormatted ReadStructure<TFormatted>();
		public abstract TFormatted ReadStructure<TFormatted>(int offset);
		public abstract string ReadString(CharSet charSet, int offset);
		public abstract void Write(object value, int offset);
		public abstract void Write(byte[] value, int offset);
		public abstract void Write(IntPtr ptr, int size, int offset);
		public abstract int Write(string value, CharSet charSet, int offset);
		public abstract void Clear(int size, int offset);

		public byte[] ReadBytes(int length)
		{
			return ReadBytes(length, 0);
		}

		public string ReadString(CharSet charSet)
		{
			return ReadString(charSet, 0);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~UnmanagedMemory()
		{
			Dispose(false);
		}

		protected abstract void Dispose(bool disposing);
	}
}
