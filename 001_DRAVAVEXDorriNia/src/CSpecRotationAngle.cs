/*
 * A serializable, cloneable set of three float rotation angles in degrees; Adjust wraps each into
 * the range 0 to under 360, and Clone returns a new instance with the same values.
 */
using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 3Dグラフの回転角度(既定の角度からの差分, 度)
	/// </summary>
	[Serializable]
	public class CSpecRotationAngle : System.ICloneable
	{
		private float m_x;
		private float m_y;
		private float m_z;

		/// <summary>ｺﾝｽﾄﾗｸﾀ (0, 0, 0)</summary>
		public CSpecRotationAngle()
		{
		}

		/// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
		public CSpecRotationAngle(float x, float y, float z)
		{
			m_x = x;
			m_y = y;
			m_z = z;
		}

		public float X { get { return m_x; } set { m_x = value; } }
		public float Y { get { return m_y; } set { m_y = value; } }
		public float Z { get { return m_z; } set { m_z = value; } }

		/// <summary>各角度を 0 以上 360 未満に正規化する (-10 は 350, 370 は 10)</summary>
		public void Adjust()
		{
			m_x = Normalize(m_x);
			m_y = Normalize(m_y);
			m_z = Normalize(m_z);
		}

		private static float Normalize(float angle)
		{
			// C# % keeps the sign of the dividend, so -370 % 360 is -10, which the next line turns
			// into 350.
			float a = angle % 360f;
			return a < 0 ? a + 360f : a;
		}

		/// <summary>ｺﾋﾟｰ生成</summary>
		public object Clone()
		{
			return new CSpecRotationAngle(m_x, m_y, m_z);
		}
	}
}
