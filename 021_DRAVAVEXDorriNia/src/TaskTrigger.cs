/*
 * Defines the managed form of a scheduler trigger and the per-type schedule structs it can carry.
 * TaskTrigger is laid out sequentially with 2-byte packing, and Task hands it directly to
 * ITaskTrigger.SetTrigger and GetTrigger, so its fields must keep their order, types and sizes.
 * Setters split DateTime and TimeSpan values into the short and int fields and check their ranges.
 * The SetAs methods choose a trigger type and, for the scheduled types, store a DailyTrigger,
 * WeeklyTrigger, MonthlyDateTrigger or MonthlyDayOfWeekTrigger in the union field. The matching
 * GetAs method returns that value only while its type is current.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// タスクアイテムが開始するトリガの情報を表します。
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 2)]
	public sealed class TaskTrigger : ICloneable
	{
		/// <summary>
		/// The marshalled size of the whole class, computed once. Every new instance copies it into
		/// triggerSize, the first field, so the native side receives the structure size.
		/// </summary>
		static readonly short structSize = (short)Marshal.SizeOf(typeof(TaskTrigger));

		/// <summary>
		/// 現在時刻を開始日とする、<see cref="TaskTrigger"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public TaskTrigger()
			: this(DateTime.Now) { }

		/// <summary>
		/// The field order and types define the marshalled layout, so moving, adding or retyping a
		/// field changes what the native side reads. No code here touches reserved1 or reserved2.
		/// </summary>
		short triggerSize = structSize;
		short reserved1;

		short beginYear, beginMonth, beginDay;
		short endYear, endMonth, endDay;
		short startHour, startMinute;
		int minutesDuration, minutesInterval;

		ETriggerFlags flags;
		ETriggerType triggerType;
		TriggerTypeUnion union;
		short reserved2;
		short randomMinutesInterval;

		/// <summary>
		/// 指定した日時を開始日とする、<see cref="TaskTrigger"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="startDateTime">開始日時。1601 年以降。</param>
		public TaskTrigger(DateTime startDateTime)
		{
			// Only the begin date and start time are set. The end date, duration, interval, flags,
			// type and union keep their default zero values.
			this.StartDateTime = startDateTime;
		}

		/// <summary>
		/// タスクトリガが有効な最初の日時を現地時刻で、<see cref="DateTime"/> で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 1601 年より前の日時が指定されました。
		/// </exception>
		public DateTime StartDateTime
		{
			// Seconds are always 0 because only the hour and minute are stored. The DateTime
			// constructor throws if the stored parts do not form a valid date.
			get { return new DateTime(this.beginYear, this.beginMonth, this.beginDay, this.startHour, this.startMinute, 0); }
			set
			{
				// DateTime years stop at 9999, so each part fits in a short, and 1601 is the only
				// extra check. Seconds and smaller parts are discarded; for example, 10:30:45 is
				// stored as 10:30.
				if (value.Year < 1601)
					throw new ArgumentOutOfRangeException("value", value, "1601 よりも小さい値が指定されました。");

				this.beginYear = (short)value.Year;
				this.beginMonth = (short)value.Month;
				this.beginDay = (short)value.Day;
				this.startHour = (short)value.Hour;
				this.startMinute = (short)value.Minute;
			}
		}

		/// <summary>
		/// タスクトリガを有効にする最後の日付を取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 1601 年より前の日付が指定されました。
		/// </exception>
		public DateTime EndDate
		{
			// The constructors leave endYear, endMonth and endDay at 0. Until EndDate is set or
			// the fields are filled from the native side, this getter throws
			// ArgumentOutOfRangeException from the DateTime constructor.
			get { return new DateTime(this.endYear, this.endMonth, this.endDay); }
			set
			{
				if (value.Year < 1601)
					throw new ArgumentOutOfRangeException("value", value, "1601 よりも小さい値が指定されました。");

				this.endYear = (short)value.Year;
				this.endMonth = (short)value.Month;
				this.endDay = (short)value.Day;
			}
		}

		/// <summary>
		/// タスクスケジューラサービスがタスクを終了しようとする時間の長さを、分数で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// マイナスの値、または 2147483647 分よりも大きい値を指定しました。
		/// </exception>
		public TimeSpan TaskDuration
		{
			get
			{
				// The field is read as unsigned, so a raw -1 reads as 4294967295 minutes. The
				// setter never stores more than Int32.MaxValue, so any value it wrote reads back
				// unchanged.
				long value = (UInt32)this.minutesDuration;
				return TimeSpan.FromMinutes(value);
			}
			set
			{
				// TotalMinutes is truncated. For example, 2 minutes 59 seconds stores 2, and any
				// span shorter than one minute in either direction stores 0.
				long minutes = (long)value.TotalMinutes;
				if (minutes < 0 || minutes > Int32.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "マイナスの値、または 2147483647 分よりも大きい値にはできません。");
				this.minutesDuration = (int)minutes;
			}
		}

		/// <summary>
		/// タスクを反復する期間を、単位が分で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// マイナスの値、または 2147483647 分よりも大きい値を指定しました。
		/// </exception>
		public TimeSpan WatchInterval
		{
			get
			{
				// Uses the same unsigned reread as TaskDuration.
				long value = (UInt32)this.minutesInterval;
				return TimeSpan.FromMinutes(value);
			}
			set
			{
				// Uses the same truncation and range as TaskDuration.
				long minutes = (long)value.TotalMinutes;
				if (minutes < 0 || minutes > Int32.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "マイナスの値、または 2147483647 分よりも大きい値にはできません。");
				this.minutesInterval = (int)minutes;
			}
		}

		/// <summary>
		/// トリガーシーケンスの正確な振る舞いを取得または設定します。
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">
		/// 無効なフラグの値が指定されました。
		/// </exception>
		public ETriggerFlags Flags
		{
			get { return this.flags; }
			set
			{
				// Only raw values from 0 to 7 are accepted.
				if ((int)value < 0 || (int)value > 7)
					throw new InvalidEnumArgumentException("value", (int)value, typeof(ETriggerFlags));
				this.flags = value;
			}
		}

		#region トリガタイプ初期化

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、<see cref="DateTime"/> の値を使用した１回実行に設定します。
		/// </summary>
		/// <seealso cref="StartDateTime"/>
		public void SetAsOnce()
		{
			// This and the next three methods change only the type. The union keeps whatever the
			// last scheduled SetAs call stored in it.
			this.triggerType = ETriggerType.Once;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、コンピュータがアイドル状態のときに実行するように設定します。
		/// </summary>
		public void SetAsOnIdle()
		{
			this.triggerType = ETriggerType.OnIdle;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、システムの起動時に実行するように設定します。
		/// </summary>
		public void SetAsAtSystemStart()
		{
			this.triggerType = ETriggerType.AtSystemStart;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、ユーザのログオン時に実行するように設定します。
		/// </summary>
		public void SetAsAtLogon()
		{
			this.triggerType = ETriggerType.AtLogon;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎日設定に実行するように設定します。
		/// </summary>
		public void SetAsDaily(DailyTrigger daily)
		{
			// The union member is written first, then the type. GetAsDaily returns the member only
			// while the type is Daily.
			this.union.Daily = daily;
			this.triggerType = ETriggerType.Daily;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、指定した間隔で毎日実行するように設定します。
		/// </summary>
		public void SetAsDaily(int daysInterval)
		{
			// DailyTrigger's constructor checks the interval, so an out-of-range value throws
			// before this trigger changes.
			this.SetAsDaily(new DailyTrigger(daysInterval));
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎日実行するように設定します。
		/// </summary>
		public void SetAsDaily()
		{
			this.SetAsDaily(new DailyTrigger(1));
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎週設定に実行するように設定します。
		/// </summary>
		public void SetAsWeekly(WeeklyTrigger weekly)
		{
			this.union.Weekly = weekly;
			this.triggerType = ETriggerType.Weekly;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、指定した曜日に毎週実行するように設定します。
		/// </summary>
		public void SetAsWeekly(DaysOfWeek daysOfWeek)
		{
			// The interval is fixed at 1 week, and WeeklyTrigger's constructor checks the day
			// mask.
			this.SetAsWeekly(new WeeklyTrigger(1, daysOfWeek));
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、指定した間隔で毎週設定に実行するように設定します。
		/// </summary>
		public void SetAsWeekly(int weeksInterval, DaysOfWeek daysOfWeek)
		{
			this.SetAsWeekly(new WeeklyTrigger(weeksInterval, daysOfWeek));
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎月の指定した日付に実行するように設定します。
		/// </summary>
		public void SetAsMonthlyDate(MonthlyDateTrigger monthly)
		{
			this.union.MonthlyDate = monthly;
			this.triggerType = ETriggerType.MonthlyDate;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎月の指定した日付に実行するように設定します。
		/// </summary>
		/// <param name="enabledDays">実行する日（例：3、21）。</param>
		/// <exception cref="ArgumentOutOfRangeException">値が間違っています。</exception>
		public void SetAsMonthlyDate(Months months, int[] enabledDays)
		{
			// Starts from an empty MonthlyDateTrigger. The Months setter checks the month mask,
			// and SetDaysEnabled with true sets only the listed days; for example, { 3, 21 } gives
			// a days mask of 0x100004. If either check throws, this trigger is left unchanged.
			MonthlyDateTrigger trigger = new MonthlyDateTrigger();
			trigger.Months = months;
			trigger.SetDaysEnabled(enabledDays, true);
			this.SetAsMonthlyDate(trigger);
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎月の指定した曜日に実行するように設定します。
		/// </summary>
		public void SetAsMonthlyDayOfWeek(MonthlyDayOfWeekTrigger monthly)
		{
			this.union.MonthlyDayOfWeek = monthly;
			this.triggerType = ETriggerType.MonthlyDayOfWeek;
		}

		/// <summary>
		/// タスクスケジューラサービスにより作業アイテムを、毎月の指定した曜日に実行するように設定します。
		/// </summary>
		public void SetAsMonthlyDayOfWeek(Months months, WhichWeek whichWeek, DaysOfWeek daysOfWeek)
		{
			this.SetAsMonthlyDayOfWeek(new MonthlyDayOfWeekTrigger(months, whichWeek, daysOfWeek));
		}

		/// <summary>
		/// 作業アイテムに登録されているトリガの種類を取得します。
		/// </summary>
		public ETriggerType TriggerType
		{
			get { return this.triggerType; }
		}

		/// <summary>
		/// <see cref="TriggerType"/> が <see cref="ETriggerType.Daily"/> である場合にタスクスケジューラサービスによりアイテムを実行するように設定されたトリガ情報を取得します。
		/// </summary>
		public DailyTrigger GetAsDaily()
		{
			// Each GetAs method compares the current type first, so a union member written under
			// another type is never returned.
			if (this.TriggerType != ETriggerType.Daily)
				throw new InvalidOperationException("現在のトリガタイプが TriggerType.Daily ではありません。");
			return this.union.Daily;
		}

		/// <summary>
		/// <see cref="TriggerType"/> が <see cref="ETriggerType.Weekly"/> である場合にタスクスケジューラサービスによりアイテムを実行するように設定されたトリガ情報を取得します。
		/// </summary>
		public WeeklyTrigger GetAsWeekly()
		{
			if (this.TriggerType != ETriggerType.Weekly)
				throw new InvalidOperationException("現在のトリガタイプが TriggerType.Weekly ではありません。");
			return this.union.Weekly;
		}

		/// <summary>
		/// <see cref="TriggerType"/> が <see cref="ETriggerType.MonthlyDate"/> である場合にタスクスケジューラサービスによりアイテムを実行するように設定されたトリガ情報を取得します。
		/// </summary>
		public MonthlyDateTrigger GetAsMonthlyDate()
		{
			if (this.TriggerType != ETriggerType.MonthlyDate)
				throw new InvalidOperationException("現在のトリガタイプが TriggerType.MonthlyDate ではありません。");
			return this.union.MonthlyDate;
		}

		/// <summary>
		/// <see cref="TriggerType"/> が <see cref="ETriggerType.MonthlyDayOfWeek"/> である場合にタスクスケジューラサービスによりアイテムを実行するように設定されたトリガ情報を取得します。
		/// </summary>
		public MonthlyDayOfWeekTrigger GetAsMonthlyDayOfWeek()
		{
			if (this.TriggerType != ETriggerType.MonthlyDayOfWeek)
				throw new InvalidOperationException("現在のトリガタイプが TriggerType.MonthlyDayOfWeek ではありません。");
			return this.union.MonthlyDayOfWeek;
		}

		#endregion

		object ICloneable.Clone()
		{
			// MemberwiseClone makes a shallow copy of every field, including triggerSize and the
			// union, into a new instance.
			return this.MemberwiseClone();
		}

		/// <summary>
		/// This object with copied values.
		/// </summary>
		/// <returns>An object without a reference to this object.</returns>
		public TaskTrigger Clone()
		{
			// A typed public version of the same shallow copy.
			return (TaskTrigger)this.MemberwiseClone();
		}
	}

	/// <summary>
	/// 毎日の指定した間隔で実行されるトリガの情報の構造体。
	/// </summary>
	public struct DailyTrigger
	{
		/// <summary>
		/// A 16-bit field; DaysInterval widens it to int when it is read.
		/// </summary>
		short daysInterval;

		/// <summary>
		/// タスクトリガの日の間隔を、日数で取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public int DaysInterval
		{
			get { return this.daysInterval; }
			set
			{
				// The accepted range is 0..65535, and the cast to short keeps the bit pattern.
				if (value < 0 || value > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "1 よりも小さい値、または 65535 よりも大きい値が指定されました。");
				this.daysInterval = (short)value;
			}
		}

		/// <summary>
		/// 指定した間隔を使用して、<see cref="DailyTrigger"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public DailyTrigger(int daysInterval)
		{
			if (daysInterval < 0 || daysInterval > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("daysInterval", daysInterval, "1 よりも小さい値、または 65535 よりも大きい値が指定されました。");
			this.daysInterval = (short)daysInterval;
		}
	}

	/// <summary>
	/// 毎週の指定した曜日に実行されるタスクトリガの情報を保持する構造体。
	/// </summary>
	public struct WeeklyTrigger
	{
		/// <summary>
		/// A 16-bit interval and a day mask, stored as the union's Weekly member.
		/// </summary>
		short weeksInterval;
		DaysOfWeek daysOfWeek;

		/// <summary>
		/// 反復する週の間隔を取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public int WeeksInterval
		{
			get { return this.weeksInterval; }
			set
			{
				// WeeksInterval requires at least 1, unlike DailyTrigger, which also accepts 0.
				if (value < 1 || value > UInt16.MaxValue)
					throw new ArgumentOutOfRangeException("value", value, "1 よりも小さい値、または 65535 よりも大きい値が指定されました。");
				this.weeksInterval = (short)value;
			}
		}

		/// <summary>
		/// タスクを実行する曜日のリストを取得または設定します。
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">
		/// 値が間違っています。
		/// </exception>
		public DaysOfWeek DaysOfWeek
		{
			get { return this.daysOfWeek; }
			set
			{
				// Only the seven low bits are accepted, that is, raw values from 0 to 127.
				if ((short)value < 0 || (short)value > (((1 << 7) - 1)))
					throw new InvalidEnumArgumentException("value", (short)value, typeof(DaysOfWeek));
				this.daysOfWeek = value;
			}
		}

		/// <summary>
		/// 指定した値で、<see cref="WeeklyTrigger"/> 構造体を初期化します。
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">
		/// 値が間違っています。
		/// </exception>
		public WeeklyTrigger(DaysOfWeek daysOfWeek)
		{
			if ((short)daysOfWeek < 0 || (short)daysOfWeek > (((1 << 7) - 1)))
				throw new InvalidEnumArgumentException("daysOfWeek", (short)daysOfWeek, typeof(DaysOfWeek));
			// The one-argument constructor fixes the interval at 1 week after checking the mask.
			this.weeksInterval = 1;
			this.daysOfWeek = daysOfWeek;
		}

		/// <summary>
		/// 指定した値で、<see cref="WeeklyTrigger"/> 構造体を初期化します。
		/// </summary>
		/// <exception cref="ArgumentException">
		/// 値が間違っています。
		/// </exception>
		public WeeklyTrigger(int weeksInterval, DaysOfWeek daysOfWeek)
		{
			// The day mask is checked before the interval, so a bad mask is reported even when the
			// interval is also out of range.
			if ((short)daysOfWeek < 0 || (short)daysOfWeek > (((1 << 7) - 1)))
				throw new InvalidEnumArgumentException("daysOfWeek", (short)daysOfWeek, typeof(DaysOfWeek));

			if (weeksInterval < 1 || weeksInterval > UInt16.MaxValue)
				throw new ArgumentOutOfRangeException("weeksInterval", weeksInterval, "1 よりも小さい値、または 65535 よりも大きい値が指定されました。");
			this.weeksInterval = (short)weeksInterval;
			this.daysOfWeek = daysOfWeek;
		}
	}

	/// <summary>
	/// 毎月の指定した日または月に実行されるタスクトリガの情報を保持する構造体。
	/// </summary>
	public struct MonthlyDateTrigger
	{
		/// <summary>
		/// days has bit day-1 set for each enabled day. months is a mask limited to its twelve low
		/// bits.
		/// </summary>
		int days;
		Months months;

		/// <summary>
		/// 実行を反復する日を指定するビットフィールドを取得または設定します。
		/// </summary>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public int Days
		{
			get { return this.days; }
			set
			{
				// Negative values are rejected, so bit 31 cannot be set through this setter.
				if (value < 0)
					throw new ArgumentOutOfRangeException("value", value, "値を 0 未満にすることはできません。");
				this.days = value;
			}
		}

		/// <summary>
		/// 実行される月を指定するビットフィールドを取得または設定します。
		/// </summary>
		/// <exception cref="InvalidEnumArgumentException">
		/// 値が間違っています。
		/// </exception>
		public Months Months
		{
			get { return this.months; }
			set
			{
				// Only the twelve low bits are accepted, that is, raw values from 0 to 4095.
				if ((short)value < 0 || (short)value > (((1 << 12) - 1)))
					throw new InvalidEnumArgumentException("value", (short)value, typeof(Months));
				this.months = value;
			}
		}

		/// <summary>
		/// 指定した日が有効かどうか知ります。
		/// </summary>
		/// <param name="day">確認する日（2、30）</param>
		/// <returns>指定した日が有効の場合は true、そうでない場合は false。</returns>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public bool IsDayEnabled(int day)
		{
			if (day < 1 || day > 31)
				throw new ArgumentOutOfRangeException("day", day, "1 から 31 までの値でなければなりません。");
			// Day d maps to bit d-1; for example, day 1 tests 0x1 and day 31 tests 0x40000000.
			return (this.days & ((1 << (day - 1)))) != 0;
		}

		/// <summary>
		/// 指定した日を有効にするかどうかを指定します。
		/// </summary>
		/// <param name="day">有効または無効にする日付（1、2）。</param>
		/// <param name="enabled">日を有効にするには true、無効にするには false。</param>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 1 から 31 までの範囲外の値を指定しました。
		/// </exception>
		public void SetDayEnabled(int day, bool enabled)
		{
			if (day < 1 || day > 31)
				throw new ArgumentOutOfRangeException("day", day, "1 から 31 までの値でなければなりません。");
			// Sets or clears only this day's bit and leaves the other days unchanged.
			this.days = (enabled ? (this.days | (1 << (day - 1))) : (this.days & ~(1 << (day - 1))));
		}

		/// <summary>
		/// 特定の日を有効または無効にします。
		/// </summary>
		/// <param name="enabledDays">有効にする日を表す整数の配列。</param>
		/// <param name="setDisabledOtherDays">指定されていない他の日を無効にするには true、指定されていない他の日を変更しない場合は false。</param>
		/// <exception cref="ArgumentNullException">
		/// <paramref name="enabledDays"/> が null です。
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		/// 値が間違っています。
		/// </exception>
		public void SetDaysEnabled(int[] enabledDays, bool setDisabledOtherDays)
		{
			if (enabledDays == null)
				throw new ArgumentNullException("enabledDays", "null にすることはできません．");

			// true starts from an empty mask and false starts from the current one, so listed days
			// are only ever added. Every day is checked before this.days is assigned, so an
			// invalid entry leaves the struct unchanged. An empty array with true clears all days.
			int temp = (setDisabledOtherDays ? 0x00000000 : this.days);
			foreach (int day in enabledDays)
			{
				if (day < 1 || day > 31)
					throw new ArgumentOutOfRangeException("day", day, "1 から 31 までの値でなければなりません。");

				temp |= (1 << (day - 1));
			}

			this.days = temp;
		}

		/// <summary>
		/// トリガーが機能する日にちを取得します。
		/// </summary>
		/// <returns>整数配列。要素の意味：日付(day - 1)。</returns>
		public int[] GetDaysEnabled()
		{
			// 数える
			uint original = (uint)this.days;
			// Counts the set bits by adding neighbouring fields of width 1, 2, 4, 8 and 16; for
			// example, 0x100004 gives 2. That count sizes the result array.
			original = ((original & 0xAAAAAAAA) >> 1) + ((original & 0x55555555));
			original = ((original & 0xCCCCCCCC) >> 2) + ((original & 0x33333333));
			original = ((original & 0xF0F0F0F0) >> 4) + ((original & 0x0F0F0F0F));
			original = ((original & 0xFF00FF00) >> 8) + ((original & 0x00FF00FF));
			original = ((original & 0xFFFF0000) >> 16) + ((original & 0x0000FFFF));
			int[] result = new int[original];

			// さがす
			int count = 0;
			// Scans bits 0 to 30 and stores each zero-based index, so day 3 appears as 2. For
			// example, 0x100004 gives { 2, 20 }.
			for (int i = 0; i < 31; ++i)
			{
				if ((this.days >> i & 1) == 1)
					result[count++] = i;
			}
			return result;
		}
	}
}
