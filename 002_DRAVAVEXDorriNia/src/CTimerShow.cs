using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// タイマー表示用クラス
	/// </summary>
	class CTimerShow
	{
		private const int MAX_SECONDS = 59;
		private const int MAX_MINUTES = 59;
		private const int MAX_HOUR = 23;
		private const string TIME_FORMAT = "{0:D2}:{1:D2}:{2:D2}";
		private const int PROGRESS_PERCENT = 100;
		private const string PROGRESS_FORMAT = "{0}%";
		private const double SECONDS_UNIT = 1000.0;

		private double m_dSeconds;						//経過秒数
		private double m_dMinutes;						//経過分
		private double m_dHours;						//経過時

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CTimerShow()
		{
		}

		/// <summary>
		/// 時間アクセサ
		/// </summary>
		public double Hour
		{
			get { return m_dHours; }
			set { m_dHours = value; }
		}

		/// <summary>
		/// 分アクセサー
		/// </summary>
		public double Minutes
		{
			get { return m_dMinutes; }
			set { m_dMinutes = value; }
		}

		/// <summary>
		/// 秒アクセサー
		/// </summary>
		public double Seconds
		{
			get { return m_dSeconds; }
			set { m_dSeconds = value; }
		}

		/// <summary>
		/// 経過時間を文字列に変換
		/// </summary>
		/// <returns>経過時間を文字列に変換した物</returns>
		public string GetPassTimeString()
		{
			int intSeconds, intMinutes, intHour;

			try
			{
				intSeconds = (int)m_dSeconds;
				intMinutes = (int)m_dMinutes;
				intHour = (int)m_dHours;
			}
			catch
			{
				// Casting double to int does not throw in an unchecked context, so this fallback
				// is normally not reached. NaN or out-of-range values give an unspecified int
				// instead.
				intHour = intMinutes = intSeconds = 0;
			}

			// D2 pads to two digits. For example 1 h, 5 min and 3.7 s gives "01:05:03", because
			// the casts truncate.
			return String.Format(TIME_FORMAT, intHour, intMinutes, intSeconds);
		}

		/// <summary>
		/// 次の時間にする
		/// </summary>
		/// <param name="dNextSecond">次の時間</param>
		public void SetNextSecond(double dNextSecond)
		{
			// 時間をセットし、秒２桁（59）を超えるか？
			m_dSeconds += dNextSecond / SECONDS_UNIT;
			// Seconds accumulate as fractions. Once they reach 60, for example 59.4 + 1.0 = 60.4,
			// 60 is subtracted and the fractional remainder is carried.
			if (MAX_SECONDS + 1 <= m_dSeconds)
			{
				// 超えた場合は60秒を分へ繰り上げる
				m_dSeconds -= MAX_SECONDS + 1;

				// そのうえで、分を +1し、分２桁（59）を超えるか？
				m_dMinutes++;
				// Minutes advance by one per seconds rollover, no matter how large dNextSecond
				// was.
				if (MAX_MINUTES < m_dMinutes)
				{
					// 超えた場合は分数をリセットで、次の時間を計算（+1）
					m_dMinutes = 0;
					m_dHours++;
					// Hours wrap from 23 to 0, so elapsed time beyond a day is not represented.
					if (MAX_HOUR < m_dHours)
					{
						// 超えた場合は時間をリセット
						m_dHours = 0;
					}
				}
			}
		}
	}
}
