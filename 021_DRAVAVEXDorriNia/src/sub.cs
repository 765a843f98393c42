namespace DRAVAVEX.DorriNia {

    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// 曜日を示す列挙体です。
    /// </summary>
    [Flags()]
    public enum DaysOfWeek : short {
        
        /// <summary>
        /// なし。
        /// </summary>
        None = 0,
        
        /// <summary>
        /// 日曜日。
        /// </summary>
        Sunday = 1,
        
        /// <summary>
        /// 月曜日。
        /// </summary>
        Monday = 2,
        
        /// <summary>
        /// 火曜日。
        /// </summary>
        Tuesday = 4,
        
        /// <summary>
        /// 水曜日。
        /// </summary>
        Wednesday = 8,
        
        /// <summary>
        /// 木曜日。
        /// </summary>
        Thursday = 16,
        
        /// <summary>
        /// 金曜日。
        /// </summary>
        Friday = 32,
        
        /// <summary>
        /// 土曜日。
        /// </summary>
        Saturday = 64,
    }

    /// <summary>
    /// 月の第何週の何曜日にトリガーを実行するかを表す構造体です。
    /// </summary>
    public struct MonthlyDayOfWeekTrigger {

        /// <summary>
        /// このトリガーが実行される週を取得または設定します。値は<see cref="WhichWeek"/>列挙体のいずれかの値である必要があります。
        /// </summary>
        public WhichWeek WhichWeek
        {
            get
            {
                return this.whichWeek;
            }
            set
            {
                // WhichWeek is a single value rather than flags, so an exact defined-value check
                // is used instead of a range. Combined or out-of-range values throw.
                if(!Enum.IsDefined(typeof(WhichWeek), value)) throw new InvalidEnumArgumentException(nameof(value), (int)value, typeof(WhichWeek));
                this.whichWeek = value;
            }
        }
        
        /// <summary>
        /// 週の何曜日にトリガーが実行されるかを取得または設定します。値は<see cref="DaysOfWeek"/>列挙体のビット演算の組み合わせです。
        /// </summary>
        public DaysOfWeek DaysOfWeek
        {
            get
            {
                return this.daysOfWeek;
            }
            set
            {
                // 127 is the sum of all seven day bits (1 + 2 + 4 + 8 + 16 + 32 + 64), so any mix
                // of days passes. The negative test rejects values with the sign bit of the short
                // set. None (0) is accepted.
                if(((short)value < 0) || ((short)value > 127)) throw new InvalidEnumArgumentException(nameof(value), (int)value, typeof(DaysOfWeek));
                this.daysOfWeek = value;
            }
        }

        /// <summary>
        /// トリガーが実行される月の条件を取得または設定します。値は<see cref="Months"/>列挙体のビット演算の組み合わせです。
        /// </summary>
        public Months Months
        {
            get
            {
                return this.months;
            }
            set
            {
                // 4095 is 2^12 - 1, which allows any combination of the lowest twelve bits and
                // nothing above them. Zero passes this check.
                if(((short)value < 0) || ((short)value > 4095)) throw new InvalidEnumArgumentException(nameof(value), (int)value, typeof(Months));
                this.months = value;
            }
        }
        
        WhichWeek whichWeek;

        DaysOfWeek daysOfWeek;

        Months months;

        /// <summary>
        /// <see cref="MonthlyDayOfWeekTrigger"/>構造体をパラメーターを指定して初期化します。
        /// </summary>
        /// <param name="months">トリガーが実行される月の条件。値は<see cref="Months"/>列挙体のビット演算の組み合わせです。</param>
        /// <param name="whichWeek">トリガーが実行される週を示す値。値は<see cref="WhichWeek"/>列挙体のいずれかの値である必要があります。</param>
        /// <param name="daysOfWeek">週の何曜日にトリガーが実行されるかを示す値。値は<see cref="DaysOfWeek"/>列挙体のビット演算の組み合わせです。</param>
        public MonthlyDayOfWeekTrigger(Months months, WhichWeek whichWeek, DaysOfWeek daysOfWeek) {
            // The constructor repeats the property checks because it assigns the fields directly.
            // A default-constructed struct still skips all checks and holds zeros.
            if(((short)months < 0) || ((short)months > 4095)) throw new InvalidEnumArgumentException(nameof(months), (int)months, typeof(Months));
            if(!Enum.IsDefined(typeof(WhichWeek), whichWeek)) throw new InvalidEnumArgumentException(nameof(whichWeek), (int)whichWeek, typeof(WhichWeek));
            if(((short)daysOfWeek < 0) || ((short)daysOfWeek > 127)) throw new InvalidEnumArgumentException(nameof(daysOfWeek), (int)daysOfWeek, typeof(DaysOfWeek));
            this.months = months;
            this.whichWeek = whichWeek;
            this.daysOfWeek = daysOfWeek;
        }
    }
    
    /// <summary>
    /// トリガーの種類を示す列挙体です。
    /// </summary>
    public enum ETriggerType {
        
        /// <summary>
        /// 指定した時刻に 1 度だけタスクが実行されます。
        /// </summary>
        Once,
        
        /// <summary>
        /// 毎日指定した時刻にタスクが実行されます。
        /// </summary>
        Daily,
        
        /// <summary>
        /// 指定した曜日の指定した時刻にタスクが実行されます。
        /// </summary>
        Weekly,
        
        /// <summary>
        /// 毎月指定した月の指定した日数にタスクが実行されます。
        /// </summary>
        MonthlyDate,
        
        /// <summary>
        /// 月の第何週の何曜日指定でトリガーを実行します。
        /// </summary>
        MonthlyDayOfWeek,
        
        /// <summary>
        /// 指定した時間内に基準(IDLE)状態になった場合にタスクが実行されます。
        /// </summary>
        OnIdle,
        
        /// <summary>
        /// システム起動時にタスクが実行されます。
        /// </summary>
        AtSystemStart,
        
        /// <summary>
        /// ユーザーがログオンしたときにタスクが実行されます。
        /// </summary>
        AtLogon,
    }

    /// <summary>
    /// トリガーの時間に関するオプションを表します。
    /// </summary>
    [Flags()]
    public enum ETriggerFlags {
        
        /// <summary>
        /// どれも指定しません。
        /// </summary>
        None = 0,
        
        /// <summary>
        /// 終了日を持ちます。
        /// </summary>
        HasEndDate = 1,
        
        /// <summary>
        /// 指定した継続時間の最後にあるすべてのインスタンスを強制的に停止します。
        /// </summary>
        KillAtDurationEnd = 2,
        
        /// <summary>
        /// トリガーを無効にします。
        /// </summary>
        Disabled = 4,
    }
    
    /// <summary>
    /// トリガーの実行周期の種類を表す型
    /// </summary>
    public enum ETriggerKind {
        
        Daily,
        
        Weekly,
        
        Monthly,
        
        Once,
    }

    /// <summary>
    /// DayMonthly / MonthlyDayOfWeek Type を保存する
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(LayoutKind.Explicit)]
    internal struct TriggerTypeUnion {
        /// <summary>
        /// Setting any one of these properties overwrites the others. Callers must know from the
        /// trigger type which member to read.
        /// </summary>
        [FieldOffset(0)]
        DailyTrigger daily;
        [FieldOffset(0)]
        WeeklyTrigger weekly;
        [FieldOffset(0)]
        MonthlyDateTrigger monthlyDate;
        [FieldOffset(0)]
        MonthlyDayOfWeekTrigger monthlyDayOfWeek;

        /// <summary>
        /// トリガーが毎日実行された場合に発生するイベントを表す<see cref="DailyTrigger"/>構造体のインスタンスを取得または設定します。
        /// </summary>
        public DailyTrigger Daily
        {
            get
            {
                return this.daily;
            }
            set
            {
                this.daily = value;
            }
        }

        /// <summary>
        /// トリガーが毎週実行された場合に発生するイベントを表す<see cref="WeeklyTrigger"/>構造体のインスタンスを取得または設定します。
        /// </summary>
        public WeeklyTrigger Weekly
        {
            get
            {
                return this.weekly;
            }
            set
            {
                this.weekly = value;
            }
        }

        /// <summary>
        /// トリガーが毎月指定した日に実行された場合に発生するいイベントを表す<see cref="MonthlyDateTrigger"/>構造体のインスタンスを取得または設定します。
        /// </summary>
        public MonthlyDateTrigger MonthlyDate
        {
            get
            {
                return this.monthlyDate;
            }
            set
            {
                this.monthlyDate = value;
            }
        }

        /// <summary>
        /// トリガーが毎月指定した週の指定した曜日に実行された場合に発生するいイベントを表す<see cref="MonthlyDayOfWeekTrigger"/>構造体のインスタンスを取得または設定します。
        /// </summary>
        public MonthlyDayOfWeekTrigger MonthlyDayOfWeek
        {
            get
            {
                return this.monthlyDayOfWeek;
            }
            set
            {
                this.monthlyDayOfWeek = value;
            }
        }
    }

    /// <summary>
    /// タスクスケジューラーが返す結果コードを表します。
    /// </summary>
    public enum HResult {

        /// <summary>
        /// 操作は成功しました。
        /// </summary>
        OK = 0,

        /// <summary>
        /// 操作は失敗を返しました。
        /// </summary>
        False = 1,

        /// <summary>
        /// 機能は実装されていません。
        /// </summary>
        NotImplemented = -2147467263,

        /// <summary>
        /// ファイルは既に存在します。
        /// </summary>
        FileExistsWin32 = 80,

        /// <summary>
        /// その他のエラーが発生しました。
        /// </summary>
        Unexpected = -2147418113,

        /// <summary>
        /// 格納場所がファイルベースではありません。
        /// </summary>
        NotFileBasedStorage = -2147286777,

        /// <summary>
        /// このタスクは無効です。
        /// </summary>
        TaskDisabled = 267010,

        /// <summary>
        /// タスクはまだ実行されていません。
        /// </summary>
        TaskHasNotRun = 267011,

        /// <summary>
        /// このタスクは有効なトリガーを持っていません。
        /// </summary>
        TaskNoValidTriggers = 267015,

        /// <summary>
        /// イベント トリガーのため実行時刻がありません。
        /// </summary>
        EventTrigger = 267016,

        /// <summary>
        /// サービスがインストールされていません。
        /// </summary>
        ServiceNotInstalled = -2147216628,

        /// <summary>
        /// 指定されたユーザー名は存在しません。
        /// </summary>
        AccountNameNotFound = -2147216624,

        /// <summary>
        /// セキュリティーサービスは、無人アクセスポリシー サービスまたはローカルシステム サービスのいずれかでのみ実行する必要があります。
        /// </summary>
        NoSecurityServices = -2147216622,

        /// <summary>
        /// オブジェクトのバージョンはサポートされていないか無効です。
        /// </summary>
        UnknownObjectVersion = -2147216621,

        /// <summary>
        /// ストアアカウントのオプションはサポートされていません。
        /// </summary>
        UnsupportedAccountOption = -2147216620,

        /// <summary>
        /// 指定されたファイルが見つかりません。
        /// </summary>
        CorFileNotFound = -2147024894,

        /// <summary>
        /// アクセスが拒否されました。
        /// </summary>
        AccessDenied = -2147024891,

        /// <summary>
        /// メモリが不足しているため、操作を完了できませんでした。
        /// </summary>
        OutOfMemory = -2147024882,

        /// <summary>
        /// ファイルは既に存在します。
        /// </summary>
        FileExists = -2147024816,

        /// <summary>
        /// 1 つ以上の引数が無効です。
        /// </summary>
        InvalidArg = -2147024809,
    }

    /// <summary>
    /// COM メモリーを操作するクラスです。
    /// </summary>
    public sealed class CoTaskMem : SimpleMemory {

        IntPtr address;

        /// <summary>
        /// アンマネージド メモリのアドレスのポインタを取得します。
        /// </summary>
        public override IntPtr Address
        {
            get
            {
                return this.address;
            }
        }

        /// <summary>
        /// <see cref="CoTaskMem"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="size">割り当てるバイト数。</param>
        public CoTaskMem(int size)
        {
            this.address = Marshal.AllocCoTaskMem(size);
        }

        /// <summary>
        /// <see cref="CoTaskMem"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="ptr">アンマネージド メモリ領域のポインタ。</param>
        public CoTaskMem(IntPtr ptr)
        {
            // This instance takes ownership of the pointer. Dispose frees it with FreeCoTaskMem,
            // so the pointer must come from the COM task allocator and must not be freed
            // elsewhere.
            this.address = ptr;
        }

        /// <summary>
        /// <see cref="IntPtr"/> 値を <see cref="CoTaskMem"/> オブジェクトに暗黙的に変換します。
        /// </summary>
        /// <param name="ptr">アンマネージド メモリ領域のポインタ。</param>
        /// <returns><see cref="CoTaskMem"/> オブジェクト。</returns>
        public static implicit operator CoTaskMem(IntPtr ptr)
        {
            // The conversion also takes ownership, so converting the same pointer twice yields two
            // owners that will each try to free it.
            return new CoTaskMem(ptr);
        }

        /// <summary>
        /// <see cref="CoTaskMem"/> オブジェクトの <see cref="Address"/> プロパティを暗黙的に <see cref="IntPtr"/> 値に変換します。
        /// </summary>
        /// <param name="mem"><see cref="IntPtr"/> プロパティの値を取得する <see cref="CoTaskMem"/> オブジェクト。</param>
        /// <returns><paramref name="mem"/> パラメータの <see cref="Address"/> プロパティの値に初期化された <see cref="IntPtr"/> オブジェクト。</returns>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public static implicit operator IntPtr(CoTaskMem mem)
        {
            return mem.Address;
        }

        /// <summary>
        /// マネージド/アンマネージドリソースを解放します。
        /// </summary>
        /// <param name="disposing">この値が真の場合、マネージド/アンマネージドリソースを解放します。
        /// この値が偽の場合、アンマネージド リソースのみを解放します。</param>
        protected override void Dispose(bool disposing)
        {
            // Clearing the field after freeing makes a second Dispose do nothing. A zero pointer,
            // for example from a failed or empty wrap, is never passed to FreeCoTaskMem.
            if(!this.Address.Equals(IntPtr.Zero))
            {
                Marshal.FreeCoTaskMem(this.Address);
                this.address = IntPtr.Zero;
            }
        }

        /// <summary>
        /// 文字列をアンマネージド メモリにコピーし、その領域を指す <see cref="CoTaskMem"/> オブジェクトを新しく作成します。
        /// </summary>
        /// <param name="value">文字列。</param>
        /// <returns>文字列をコピーした <see cref="CoTaskMem"/> オブジェクト。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> は null です。</exception>
        /// <exception cref="OverflowException">文字列が大きすぎます。</exception>
        /// <exception cref="OutOfMemoryException">メモリが足りません。</exception>
        public static CoTaskMem FromString(string value)
        {
            if(value == null) throw new ArgumentNullException(nameof(value), "null を指定することはできません。");
            // The string is copied with its terminator in the platform's default character width.
            // The result must be disposed to release it.
            return new CoTaskMem(Marshal.StringToCoTaskMemAuto(value));
        }

        /// <summary>
        /// 指定した <see cref="CharSet"/> などで文字列をアンマネージド メモリにコピーし、その領域を指す <see cref="CoTaskMem"/> オブジェクトを新しく作成します。
        /// </summary>
        /// <param name="value">文字列。</param>
        /// <param name="charSet">文字列のコピー時に使用する <see cref="CharSet"/> 値。</param>
        /// <returns>文字列をコピーした <see cref="CoTaskMem"/> オブジェクト。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> は null です。</exception>
        /// <exception cref="OverflowException">文字列が大きすぎます。</exception>
        /// <exception cref="OutOfMemoryException">メモリが足りません。</exception>
        public static CoTaskMem FromString(string value, CharSet charSet)
        {
            if(value == null) throw new ArgumentNullException(nameof(value), "null を指定することはできません。");
            switch(charSet)
            {
                case CharSet.Auto:
                    return FromString(value);
                case CharSet.Unicode:
                    return new CoTaskMem(Marshal.StringToCoTaskMemUni(value));
                // None is treated the same as Ansi here, matching how ReadString reads it.
                case CharSet.None:
                case CharSet.Ansi:
                    return new CoTaskMem(Marshal.StringToCoTaskMemAnsi(value));
                default:
                    throw new InvalidEnumArgumentException(nameof(charSet), (int)charSet, typeof(CharSet));
            }
        }

        /// <summary>
        /// 既存のマネージド オブジェクトが格納されるのに十分な量のアンマネージド メモリを割り当て、コピーして、オブジェクトが格納された領域を指す
        /// <see cref="CoTaskMem"/> オブジェクトを新しく作成します。
        /// </summary>
        /// <param name="value">マネージド オブジェクト。</param>
        /// <returns><paramref name="value"/> オブジェクトを格納した <see cref="CoTaskMem"/> オブジェクト。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> は null です。</exception>
        /// <exception cref="OutOfMemoryException">メモリが足りません。</exception>
        public static CoTaskMem FromStructure(object value)
        {
            if(value == null) throw new ArgumentNullException(nameof(value), "null を指定することはできません。");
            // The block is sized from the marshaled size of the value, not its managed size, so it
            // fits exactly what StructureToPtr writes.
            IntPtr ptr = Marshal.AllocCoTaskMem(Marshal.SizeOf(value));
            // The block is freshly allocated and holds no earlier structure, so false is passed
            // and nothing at the target is freed first.
            Marshal.StructureToPtr(value, ptr, false);
            return new CoTaskMem(ptr);
        }

        /// <summary>
        /// バイト配列を新しく作成したユニマネージメモリ内にコピーして、作成したメモリブロックを
        /// 指す<see cref="CoTaskMem"/> オブジェクトを新しく作成します。
        /// </summary>
        /// <param name="value">格納する配列。</param>
        /// <returns>バイト配列の内容を格納する <see cref="CoTaskMem"/> オブジェクト。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> は null です。</exception>
        /// <exception cref="OutOfMemoryException">メモリが足りません。</exception>
        public static CoTaskMem FromBytes(byte[] value)
        {
            if(value == null) throw new ArgumentNullException(nameof(value), "null を指定することはできません。");
            // A zero-length array still allocates and wraps a block, and Copy then moves no bytes.
            IntPtr ptr = Marshal.AllocCoTaskMem(value.Length);
            Marshal.Copy(value, 0, ptr, value.Length);
            return new CoTaskMem(ptr);
        }
    }

    /// <summary>
    /// このクラスから継続的に派生するクラスは、仮想メモリのコミットと解放を 1 回だけ行います。
    /// </summary>
    public abstract class SimpleMemory : UnmanagedMemory {

        /// <summary>
        /// <see cref="SimpleMemory"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        protected SimpleMemory() : base()
        {
        }

        /// <summary>
        /// <see cref="SimpleMemory"/> オブジェクトの <see cref="UnmanagedMemory.Address"/> プロパティを暗黙的に <see cref="IntPtr"/> 値に変換します。
        /// </summary>
        /// <param name="mem"><see cref="IntPtr"/> プロパティの値を取得する <see cref="SimpleMemory"/> オブジェクト。</param>
        /// <returns><paramref name="mem"/> パラメータの <see cref="UnmanagedMemory.Address"/> プロパティの値に初期化された <see cref="IntPtr"/> オブジェクト。</returns>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public static implicit operator IntPtr(SimpleMemory mem)
        {
            return mem.Address;
        }

        /// <summary>
        /// 指定した距離まで行きアンマネージド領域にあるバイトを指定した数だけ取得し、あなた定義のポインタに格納します。
        /// </summary>
        /// <param name="dest">格納されるユーザーが確保した領域のポインタ。</param>
        /// <param name="size">取得するバイト数。</param>
        /// <param name="offset">進む距離。</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="size"/> が 0 未満です。</exception>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        /// <exception cref="UnauthorizedAccessException">書き込み先が書き込み不可能です。</exception>
        public override void ReadToPtr(IntPtr dest, int size, int offset)
        {
            if(size < 0) throw new ArgumentOutOfRangeException(nameof(size), size, "サイズを 0 よりも小さくすることはできません。");
            // MoveMemory takes the destination first. A size of zero is allowed here and copies
            // nothing. The caller must keep offset plus size inside the block, because nothing
            // here checks the bounds.
            MoveMemory(dest, Offset(offset), new IntPtr(size));
        }

        /// <summary>
        /// 指定した距離まで進みアンマネージド領域にあるバイトを指定した数だけ配列に取得します。
        /// </summary>
        /// <param name="length">取得するバイト数。</param>
        /// <param name="offset">進む距離。</param>
        /// <returns>取得したバイトを格納したアンマネージド領域の各バイトで初期化された配列。</returns>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="length"/> が 0 未満です。</exception>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override byte[] ReadBytes(int length, int offset)
        {
            if(length < 0) throw new ArgumentOutOfRangeException(nameof(length), length, "長さを 0 よりも小さくすることはできません。");
            byte[] buffer = new byte[length];
            // Returning before Offset is called means a zero-length read never touches the
            // address, even one that is zero.
            if(length == 0)
            {
                return buffer;
            }
            // The offset is added to Address by Offset. The range offset to offset + length must
            // lie within the allocated block.
            Marshal.Copy(Offset(offset), buffer, 0, length);
            return buffer;
        }

        /// <summary>
        /// 指定した距離まで進みマネージド オブジェクトを指定した型として取得します。アンマネージド メモリ ブロックは事前に割り当てる必要があります。
        /// </summary>
        /// <param name="type">返されるオブジェクトの型を示す <see cref="Type"/> オブジェクト。これは、アンマネージドコードが公開する構造体に適合する型でなければなりません。</param>
        /// <param name="offset">進む距離。</param>
        /// <returns>アンマネージド メモリ ブロックのコンテンツを使用して割り当てられるマネージド オブジェクト。</returns>
        /// <exception cref="ArgumentNullException"><paramref name="type"/> は null です。</exception>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override object ReadStructure(Type type, int offset)
        {
            // The type must have a marshalable layout that matches the bytes at the offset. A null
            // type is rejected by the marshaler.
            return System.Runtime.InteropServices.Marshal.PtrToStructure(Offset(offset), type);
        }

        /// <summary>
        /// マネージド オブジェクトを指定した型として取得します。アンマネージド メモリ ブロックは事前に割り当てる必要があります。
        /// </summary>
        /// <typeparam name="TFormatted">取得するオブジェクトの型。</typeparam>
        /// <returns>アンマネージド メモリ ブロックのコンテンツを使用して割り当てられるマネージド オブジェクト。</returns>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override TFormatted ReadStructure<TFormatted>()
        {
            return (TFormatted)System.Runtime.InteropServices.Marshal.PtrToStructure(this, typeof(TFormatted));
        }

        /// <summary>
        /// 指定した距離まで進み指定した型のマネージド オブジェクトとして取得されます。アンマネージド メモリ ブロックは事前に割り当てる必要があります。
        /// </summary>
        /// <typeparam name="TFormatted">取得するオブジェクトの型。</typeparam>
        /// <param name="offset">進む距離。</param>
        /// <returns>アンマネージド メモリ ブロックのコンテンツを使用して割り当てられるマネージド オブジェクト。</returns>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override TFormatted ReadStructure<TFormatted>(int offset)
        {
            return (TFormatted)System.Runtime.InteropServices.Marshal.PtrToStructure(Offset(offset), typeof(TFormatted));
        }

        /// <summary>
        /// 指定した <see cref="CharSet"/> によりアンマネージド メモリ ブロック内の文字列を .NET Framework の <see cref="string"/> に取得します。
        /// </summary>
        /// <param name="charSet">文字列の取得時に使うエンコードを指定する <see cref="CharSet"/> 値。</param>
        /// <param name="offset">取得するアンマネージド文字列へのポインタ (<see cref="Address"/> に加算するバイト数)。</param>
        /// <returns><paramref name="charSet"/> に基づいて解釈された <see cref="Address"/> からのアンマネージド メモリ ブロックを含む文字列。</returns>
        /// <exception cref="InvalidEnumArgumentException">値が無効です。</exception>
        /// <exception cref="ArgumentException">パラメーターは解放済みです。</exception>
        /// <exception cref="AccessViolationException">メモリへのアクセスに失敗しました。</exception>
        public override string ReadString(CharSet charSet, int offset)
        {
            // These read up to the first terminator, so the string must be terminated inside the
            // block.
            switch(charSet)
            {
                case CharSet.Auto:
                    return Marshal.PtrToStringAuto(Offset(offset));
                case CharSet.Unicode:
                    return Marshal.PtrToStringUni(Offset(offset));
                // None reads as ANSI, the same mapping FromString uses when writing.
                case CharSet.None:
                case CharSet.Ansi:
                    return Marshal.PtrToStringAnsi(Offset(offset));
                default:
                    throw new InvalidEnumArgumentException(nameof(charSet), (int)charSet, typeof(CharSet));
            }
        }

        /// <summary>
        /// 指定した距離まで進みマネージド オブジェクトを書き込みます。
        /// </summary>
        /// <param name="value">書き込むオブジェクト。</param>
        /// <param name="offset">進む距離。</param>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override void Write(object value, int offset)
        {
            // A null value writes one pointer-sized zero (4 bytes in a 32-bit process, 8 in a
            // 64-bit one) instead of a structure, so a pointer field can be cleared with the same
            // call.
            if(value == null)
            {
                Marshal.WriteIntPtr(Offset(offset), IntPtr.Zero);
                return;
            }
            // Passing true makes the marshaler free what the old structure at this spot referenced
            // before it overwrites it. The target bytes must therefore already hold a valid
            // structure of the same type, or zeros, and never arbitrary data.
            Marshal.StructureToPtr(value, Offset(offset), true);
        }

        /// <summary>
        /// 指定した距離まで進みバイト配列を書き込みます。
        /// </summary>
        /// <param name="value">書き込む配列。</param>
        /// <param name="offset">進む距離。</param>
        /// <exception cref="ArgumentNullException"><paramref name="value"/> が null です。</exception>
        /// <exception cref="ArgumentException"><paramref name="value"/> がサイズより大きいです。</exception>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override void Write(byte[] value, int offset)
        {
            // The whole array is written, so its length plus the offset must fit within the block.
            System.Runtime.InteropServices.Marshal.Copy(value, 0, Offset(offset), value.Length);
        }

        /// <summary>
        /// 指定した距離まで進み<see cref="IntPtr"/>から指定したサイズ分バイトを書き込みます。
        /// </summary>
        /// <param name="ptr">書き込むポインタ。</param>
        /// <param name="size">書き込むサイズ。</param>
        /// <param name="offset">進む距離。</param>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override void Write(IntPtr ptr, int size, int offset)
        {
            // Unlike ReadToPtr, a size of zero is rejected here.
            if(size <= 0) throw new ArgumentOutOfRangeException(nameof(size), size, "サイズを 0 以下にすることはできません。");
            // The order is reversed from ReadToPtr: the block at the offset is the destination and
            // ptr is the source.
            MoveMemory(Offset(offset), ptr, new IntPtr(size));
        }

        /// <summary>
        /// 指定した距離まで進み文字列を書き込みます。
        /// </summary>
        /// <param name="value">書き込む文字列。</param>
        /// <param name="charSet">文字列の書き込み時に使うエンコードを指定する <see cref="CharSet"/> 値。</param>
        /// <param name="offset">進む距離。</param>
        /// <returns>文字列のサイズ。</returns>
        /// <exception cref="InvalidEnumArgumentException">値が無効です。</exception>
        /// <exception cref="ArgumentException">パラメーターは解放済みです。</exception>
        /// <exception cref="AccessViolationException">メモリへのアクセスに失敗しました。</exception>
        public override int Write(string value, CharSet charSet, int offset)
        {
            // The terminator is appended before encoding, so the returned length counts it. For
            // example, "ab" gives 6 bytes as Unicode, and 3 bytes when the ANSI code page uses one
            // byte per character.
            byte[] buffer = null;
            switch(charSet)
            {
				case CharSet.Ansi:
					buffer = System.Text.Encoding.Default.GetBytes(value + '\0');
					break;
                case CharSet.Unicode:
                    buffer = System.Text.Encoding.Unicode.GetBytes(value + '\0');
                    break;
                case CharSet.Auto:
                    // Auto follows the platform's default character size: 2 bytes selects UTF-16
                    // and anything else selects the ANSI code page. This mirrors the reading side,
                    // where Auto goes through PtrToStringAuto.
                    if(Marshal.SystemDefaultCharSize == 2)
                    {
                        buffer = System.Text.Encoding.Unicode.GetBytes(value + '\0');
                    }
                    else
                    {
                        buffer = System.Text.Encoding.Default.GetBytes(value + '\0');
                    }
                    break;
                default:
                    throw new InvalidEnumArgumentException(nameof(charSet), (int)charSet, typeof(CharSet));
            }
            // The bytes go through the byte-array overload, so the same offset handling applies
            // and no length check against the block size is made here.
            Write(buffer, offset);
            return buffer.Length;
        }

        /// <summary>
        /// 指定した距離まで進み0を書き込みます。
        /// </summary>
        /// <param name="size">書き込む個数。</param>
        /// <param name="offset">進む距離。</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="size"/> が 0 よりも小さです。</exception>
        /// <exception cref="ObjectDisposedException">現在のインスタンスが解放済みです。</exception>
        public override void Clear(int size, int offset)
        {
            // A size of zero writes an empty array and changes nothing.
            if(size < 0) throw new ArgumentOutOfRangeException(nameof(size), size, "サイズを 0 よりも小さい値にすることはできません。");
            // Zeroing is done by writing a new managed array, so a large size allocates that many
            // bytes on the managed heap first.
            Write(new byte[size], offset);
        }

        /// <summary>
        /// カーネルが提供するメモリーを直接操作するメソッドです。
        /// </summary>
        /// <param name="dest">コピー先。</param>
        /// <param name="source">コピー元。</param>
        /// <param name="size">コピーするバイト数。</param>
        [DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory", SetLastError = true)]
        static extern void MoveMemory(IntPtr dest, IntPtr source, IntPtr size);
    }
    
    /// <summary>
    /// コンピュータに現在登録されているタスクを列挙するタスク スケジューラのインターフェイスです。
    /// </summary>
    [ComImport()]
    [Guid("148BD528-A2AB-11CE-B11F-00AA00530503")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IEnumWorkItems {
        
        /// <summary>
        /// コンピュータに登録されているタスクの名前を指定した数だけ取得します。
        /// </summary>
        /// <param name="taskNumber">取得するタスクの数。</param>
        /// <param name="fileNames">タスクのファイル名。</param>
        /// <param name="fetchedNumber">取得されたタスクの数を受け取るポインター。</param>
        /// <returns>操作が成功した場合は、S_OK。それ以外の場合は、エラー コードが返されます。 </returns>
        [PreserveSig()]
        HResult Next([MarshalAs(UnmanagedType.I4)] int taskNumber, [MarshalAs(UnmanagedType.SysInt)] out IntPtr fileNames, [MarshalAs(UnmanagedType.SysInt)] IntPtr fetchedNumber);
       
        /// <summary>コンピュータに登録されている指定された数のタスクの名前をスキップします。</summary>
        /// <param name="numberOfToSkip">スキップするタスクの数。</param>
        /// <returns>操作が成功した場合は、S_OK。それ以外の場合は、エラー コードが返されます。 </returns>
        [PreserveSig()]
        HResult Skip([MarshalAs(UnmanagedType.I4)] int numberOfToSkip);
        
        /// <summary>登録されているタスクの列挙を先頭に戻します。</summary>
        /// <returns>操作が成功した場合は、S_OK。それ以外の場合は、エラー コードが返されます。 </returns>
        [PreserveSig()]
        HResult Reset();
        
        /// <summary>タスク スケジューラ内の他の <see cref="IEnumWorkItems"/> インターフェイスのコピーを作成する</summary>
        /// <param name="cloned">タスク スケジューラ内の他の <see cref="IEnumWorkItems"/> インターフェイス。</param>
        /// <returns>操作が成功した場合は、S_OK。それ以外の場合は、エラー コードが返されます。</returns>
        [PreserveSig()]
        HResult Clone([MarshalAs(UnmanagedType.Interface)] out IEnumWorkItems cloned);
    }
}
