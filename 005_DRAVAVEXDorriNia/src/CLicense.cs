/*
 * Holds a decoded product licence and the native memory behind it. CLicenseOptions owns a native
 * bool array with one flag per EOption entry, and CLicense owns a native conversion object, a
 * registry accessor, an option set and the list of keys last decoded. Keys come in as strings or
 * are read back through m_pRegistry, and every decode path ends in the private DecodeLicenseKey,
 * which clears all fields, passes each key to NativeModule and records the generation and keys
 * only when all of them pass. Registration runs CheckLicenseKey, which itself decodes, before
 * anything is written. Initialize must run before any decode, and Dispose frees the native
 * objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;
using System.Security;

namespace DRAVAVEX.DorriNia {
  public partial class CLicenseOptions : IDisposable {
    public enum EOption {
      OPT_FUNC_SECURITY,
      OPT_FUNC_EXTRACT,
      OPT_FUNC_CLEANSING,
      OPT_FUNC_SUMMARY,
      OPT_FUNC_ETL,
      OPT_FUNC_APPEND,
      OPT_FUNC_OUTPUT_XDSF,
      OPT_FUNC_OUTPUT_EXCEL,
      OPT_FUNC_OUTPUT_CSV,
      OPT_FUNC_OUTPUT_PDF,
      OPT_FUNC_OUTPUT_HTML,
      OPT_FUNC_OUTPUT_WEBREPORT,
      OPT_FUNC_EXTAPP,
      OPT_FUNC_SCHEDULE,
      OPT_PERM_NATIVEDRIVER,
      OPT_PERM_ONMEM,
      OPT_FUNC_DATA_MATCHING,
      OPT_FUNC_FILE_APPEND
    };

    /// <summary>
    /// Counts the EOption members, 18 here, so the native array gets one flag per option; adding a
    /// member to EOption grows the array automatically.
    /// </summary>
    public static uint LICENSE_OPTION_CNT = (uint)Enum.GetValues(typeof(EOption)).Length;

    /// <summary>
    /// Native memory from NativeModule.AllocBoolArray, owned by this object and null after release.
    /// </summary>
    unsafe private bool* m_pfOptions;

    /// <summary>
    /// Hands the raw array to internal code; the pointer is valid only until Dispose.
    /// </summary>
    internal unsafe bool* GetOptionsArrPtr() {
      return m_pfOptions;
    }

    /// <summary>
    /// Turns every option off (nothing to do once the array is released).
    /// </summary>
    public unsafe void Clear() {
      if (m_pfOptions == null)return;
      // Indexes run 0 to LICENSE_OPTION_CNT - 1, the same length used for the allocation.
      for (uint i = 0; i < LICENSE_OPTION_CNT; i++)m_pfOptions[i] = false;
    }

    public unsafe CLicenseOptions() {
      bool* pLocalOptions = null;
      // The flags are set to false right after allocation, so no decoded state depends on what the
      // native allocator leaves in the block.
      pLocalOptions = (bool*)NativeModule.AllocBoolArray(LICENSE_OPTION_CNT);
      m_pfOptions = pLocalOptions;
      Clear();
      // Keeps this object reachable until the pointer has been stored, so the garbage collector
      // cannot reclaim it while the native call and assignment are in progress.
      GC.KeepAlive(this);
    }

    private void ReleaseManaged() {
      ReleaseNative();

    }

    unsafe private void ReleaseNative() {
      NativeModule.FreeArray(m_pfOptions);
      // Nulling the pointer makes a later Clear return at once instead of writing to freed memory.
      m_pfOptions = null;
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // With disposing false, only native memory is freed; the managed path reaches the same
      // ReleaseNative through ReleaseManaged.
      if (disposing)ReleaseManaged();

      else {

        ReleaseNative();

      }

    }

    public void Dispose() {
      Dispose(true);
      // Once disposed, the object needs no finalization.
      GC.SuppressFinalize(this);
    }

  }

  public partial class CLicense : IDisposable {
    public enum EProductType {
      PRODUCTTYP_DATANATURE = 1
    };

    public enum ELicenseType {
      /// <summary>
      /// Shares the value 1 with PRODUCTTYP_DATANATURE; client licences are 2.
      /// </summary>
      LICENSETYP_STANDALONE = (int)EProductType.PRODUCTTYP_DATANATURE,
      LICENSETYP_CLIENT = 2
    };

    public enum EEditionType {
      EDITIONTYP_PRODUCT,
      EDITIONTYP_TRIAL_CLOSED,
      EDITIONTYP_TRIAL_OPEN
    };

    /// <summary>
    /// Native decoder handed to every NativeModule.DecodeLicenseKey call; it is destroyed and
    /// deleted in ReleaseNative.
    /// </summary>
    unsafe private CLicenseConversion* m_pLicenseConversion;

    private CRegistryParameterInf m_pRegistry;

    private EProductType m_enProductType;
    private ELicenseType m_enLicenseType;
    private EEditionType m_enEditionType;
    private uint m_unLicenseNum;
    private uint m_unLicenseSubNum;
    private uint m_unLicenseCnt;
    /// <summary>
    /// Holds a boxed DateTime; Clear resets it to default(DateTime).
    /// </summary>
    private ValueType m_pLicenseDate;
    private ValueType m_pTrialDate;
    private ushort m_ushrTrialDaysCnt;

    public static uint LICENSE_KEY_MAXCNT = 64;

    public enum EProductNum {
      PRODUCTNUM_1 = 1,
      PRODUCTNUM_2,
      PRODUCTNUM_3,
      PRODUCTNUM_4
    };

    /// <summary>
    /// Enum.GetValues returns members sorted by value, so the last entry is the highest generation,
    /// PRODUCTNUM_4 with value 4.
    /// </summary>
    public static EProductNum LATEST_PRODUCT_NUM = (CLicense.EProductNum)Enum.GetValues(typeof(EProductNum)).GetValue(Enum.GetValues(typeof(EProductNum)).Length - 1);

    public enum EClientRecLimitType {
      CLNTRECLIMITTYP_NONE,
      CLNTRECLIMITTYP_ONE_MILLION_TWO_HUNDRED_THOUSAND,
      CLNTRECLIMITTYP_TEN_MILLION
    };

    private EProductNum m_enProductNum;

    private EClientRecLimitType m_enClientRecLimitType;

    private CLicenseOptions m_pOptions;

    private List<string> m_plstLicenseKey;

    public EProductType ProductType {
      get {
        return m_enProductType;
      }

      set {
        m_enProductType = value;
      }

    }

    public ELicenseType LicenseType {
      get {
        return m_enLicenseType;
      }

      set {
        m_enLicenseType = value;
      }

    }

    public EEditionType EditionType {
      get {
        return m_enEditionType;
      }

      set {
        m_enEditionType = value;
      }

    }

    public uint LicenseNum {
      get {
        return m_unLicenseNum;
      }

      set {
        // The NativeModule maximum is inclusive; a larger value throws and leaves the stored
        // number unchanged. The three setters below follow the same rule.
        if (value <= NativeModule.LICENSE_NUM_MAX)m_unLicenseNum = value;

        else throw new System.ArgumentOutOfRangeException();
      }

    }

    public uint LicenseSubNum {
      get {
        return m_unLicenseSubNum;
      }

      set {
        if (value <= NativeModule.LICENSE_SUBNUM_MAX)m_unLicenseSubNum = value;

        else throw new System.ArgumentOutOfRangeException();
      }

    }

    public uint LicenseCount {
      get {
        return m_unLicenseCnt;
      }

      set {
        if (value <= NativeModule.LICENSE_CNT_MAX)m_unLicenseCnt = value;

        else throw new System.ArgumentOutOfRangeException();
      }

    }

    public ushort TrialDaysCount {
      get {
        return m_ushrTrialDaysCnt;
      }

      set {
        if (value <= NativeModule.TRIAL_DAYS_MAX)m_ushrTrialDaysCnt = value;

        else throw new System.ArgumentOutOfRangeException();
      }

    }

    public EProductNum ProductNum {
      get {
        return m_enProductNum;
      }

      set {
        m_enProductNum = value;
      }

    }

    public EClientRecLimitType ClientRecLimitType {
      get {
        return m_enClientRecLimitType;
      }

      set {
        m_enClientRecLimitType = value;
      }

    }

    public uint ClientRecLimitCount {
      get {
        // Derived from the limit type each time it is read, for example
        // CLNTRECLIMITTYP_TEN_MILLION gives 10000000; there is no stored count.
        return GetClientRecLimitCount(m_enClientRecLimitType);
      }
    }

    public CLicenseOptions Options {
      get {
        return m_pOptions;
      }
    }

    public static ushort GetProvProductNum(uint vunLicenseNum) {
      // The unchecked cast keeps only the low 16 bits of the native result.
      return (ushort)NativeModule.GetProvProductNum(vunLicenseNum);
    }

    /// <summary>
    /// Rows a client may handle under the limit type; CLNTRECLIMITTYP_NONE (no limit) gives 0.
    /// </summary>
    public static uint GetClientRecLimitCount(EClientRecLimitType venClientRecLimitType) {
      switch (venClientRecLimitType) {
        case EClientRecLimitType.CLNTRECLIMITTYP_ONE_MILLION_TWO_HUNDRED_THOUSAND:
          return 1200000;
        case EClientRecLimitType.CLNTRECLIMITTYP_TEN_MILLION:
          return 10000000;
        default:
          return 0;
      }
    }

    private void Clear() {
      m_enProductType = EProductType.PRODUCTTYP_DATANATURE;
      m_enLicenseType = ELicenseType.LICENSETYP_STANDALONE;
      m_enEditionType = EEditionType.EDITIONTYP_PRODUCT;
      m_unLicenseNum = 0;
      m_unLicenseSubNum = 0;
      m_unLicenseCnt = 0;
      DateTime tmpDateTime;
      {
        DateTime loc_tmpDateTime = default(DateTime);
        tmpDateTime = loc_tmpDateTime;
      }
      m_pLicenseDate = tmpDateTime;
      {
        DateTime loc_tmpDateTime = default(DateTime);
        tmpDateTime = loc_tmpDateTime;
      }
      m_pTrialDate = tmpDateTime;
      m_ushrTrialDaysCnt = 0;
      m_enProductNum = EProductNum.PRODUCTNUM_1;
      m_enClientRecLimitType = EClientRecLimitType.CLNTRECLIMITTYP_NONE;
      // m_pOptions and m_plstLicenseKey must already exist, which is why Initialize creates them
      // before calling Clear; after Dispose they are null, so any decode then throws
      // NullReferenceException.
      m_pOptions.Clear();
      m_plstLicenseKey.Clear();
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKey(string vstrLicenseKey, [MarshalAs(UnmanagedType.U1)] bool vfLatestProduct) {
      bool fDecryption = false;
      // The latest-generation path tries the client form first, then the server form.
      if (vfLatestProduct) {
        bool fTmpDecryption = DecodeLicenseKeyForClient(vstrLicenseKey);
        if (!fTmpDecryption)fTmpDecryption = DecodeLicenseKeyForServer(vstrLicenseKey);


        fDecryption = fTmpDecryption;
      }

      else {
        List<string> plstLicenseKey = new List<string>();
        plstLicenseKey.Add(vstrLicenseKey);
        EProductNum productNum;

        var tmpPtr = Enum.GetValues(typeof(EProductNum));
        int intIdx = tmpPtr.Length - 1;

        // Walks the generations from newest to oldest, trying client then server for each, for
        // example PRODUCTNUM_4 client, PRODUCTNUM_4 server, PRODUCTNUM_3 client, and so on. That
        // is at most 8 native decodes, and the first success ends the loop. Each failure clears
        // the fields, so only the successful attempt's values remain.
        for ( ; intIdx >= 0; intIdx--) {
          productNum = (EProductNum)tmpPtr.GetValue(intIdx);

          fDecryption = DecodeLicenseKey(productNum, false, plstLicenseKey);
          if (fDecryption)break;
          fDecryption = DecodeLicenseKey(productNum, true, plstLicenseKey);
          if (fDecryption)break;
        }

      }

      return fDecryption;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKey(string vstrLicenseKey) {
      // Same order as the vfLatestProduct path of the other overload: a key of either form in the
      // newest generation is accepted.
      bool fDecryption = DecodeLicenseKeyForClient(vstrLicenseKey);
      if (!fDecryption)fDecryption = DecodeLicenseKeyForServer(vstrLicenseKey);


      return fDecryption;
    }

    /// <summary>
    /// Decodes the key list in one product generation, in the client or the server form. Every key
    /// must decode; on any refusal the licence is cleared (no options) and false is returned.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    private unsafe bool DecodeLicenseKey(EProductNum venProductNum, [MarshalAs(UnmanagedType.U1)] bool vfServer, List<string> vlstLicenseKey) {
      // Clearing first means a successful call never carries keys or options over from an earlier
      // decode.
      Clear();
      if (vlstLicenseKey == null || vlstLicenseKey.Count == 0)return false;
      foreach (string strLicenseKey in vlstLicenseKey) {
        if (string.IsNullOrEmpty(strLicenseKey) || !NativeModule.DecodeLicenseKey(m_pLicenseConversion, (int)venProductNum, vfServer, strLicenseKey)) {
          Clear();
          return false;
        }
      }

      // The generation and the keys are recorded only after every key has passed; on failure Clear
      // has already reset the generation to PRODUCTNUM_1.
      m_enProductNum = venProductNum;
      m_plstLicenseKey.AddRange(vlstLicenseKey);
      return true;
    }

    /// <summary>
    /// The registry section is not used here: CRegistryParameterInf keeps the licence keys at fixed places.
    /// </summary>
    private unsafe void Initialize(string vstrSection) {
      // The registry accessor, options, key list and native decoder must all exist before Clear
      // runs, because Clear touches the options and the key list.
      m_pRegistry = new CRegistryParameterInf(new string[0]);
      m_pOptions = new CLicenseOptions();
      m_plstLicenseKey = new List<string>();
      m_pLicenseConversion = NativeModule.CreateLicenseConversion();
      Clear();
    }

    public CLicense(string vstrSection) {
      this.Initialize(vstrSection);
    }

    public CLicense() {
      this.Initialize(string.Empty);
    }

    private void ReleaseManaged() {
      {

        IDisposable loc_tmpDisposable = m_pRegistry as IDisposable;
        // Releases the registry accessor only if it implements IDisposable; the reference is
        // dropped either way.
        if (loc_tmpDisposable != null)loc_tmpDisposable.Dispose();


      }

      m_pRegistry = null;
      {

        // A boxed DateTime does not implement IDisposable, so this step only drops the reference.
        IDisposable loc_tmpDisposable = m_pLicenseDate as IDisposable;
        if (loc_tmpDisposable != null)loc_tmpDisposable.Dispose();


      }

      m_pLicenseDate = null;
      CLicenseOptions tmpDisposableObj = m_pOptions;
      if (tmpDisposableObj != null)tmpDisposableObj.Dispose();


      m_pOptions = null;
      {

        // List<string> does not implement IDisposable, so here too only the reference is cleared.
        IDisposable loc_tmpDisposable = m_plstLicenseKey as IDisposable;
        if (loc_tmpDisposable != null)loc_tmpDisposable.Dispose();


      }

      m_plstLicenseKey = null;
      // Native objects are freed last, after the managed fields have been released.
      ReleaseNative();
    }

    unsafe private void ReleaseNative() {
      CLicenseConversion* tmpPtr = m_pLicenseConversion;
      // The null check makes a second release a no-op; the object is destroyed before its memory
      // is deleted.
      if (tmpPtr != null) {
        NativeModule.DestroyLicenseConversion(tmpPtr);
        NativeModule.delete((void*)tmpPtr, 72);
      }

      m_pLicenseConversion = null;
      GC.KeepAlive(this);
    }

    public enum ERegLicenseKeyError {
      REGLICENSE_ERR_NONE,
      REGLICENSE_ERR_NOT_WELLFORMED,
      REGLICENSE_ERR_ALREADY_REGISTERED,
      REGLICENSE_ERR_OVER_COUNT,
      REGLICENSE_ERR_NOT_VALID_PRODUCTNUM,
      REGLICENSE_ERR_NOT_VALID_LICENSETYPE,
      REGLICENSE_ERR_REGISTRATION
    };

    /// <summary>
    /// Checks a new key against the registered ones: a server holds up to LICENSE_KEY_MAXCNT keys, a
    /// client one (a new key replaces it). The key must decode in the newest generation and form.
    /// </summary>
    private ERegLicenseKeyError CheckLicenseKey([MarshalAs(UnmanagedType.U1)] bool vfServer, List<string> vlstLicenseKey, string vstrLicenseKey) {
      // The checks run in this order, so an empty key reports NOT_WELLFORMED even when the list is
      // full, and a duplicate reports ALREADY_REGISTERED before the count limit is checked. On the
      // client path the count check is skipped, so an existing key never blocks a new one.
      if (string.IsNullOrEmpty(vstrLicenseKey))return ERegLicenseKeyError.REGLICENSE_ERR_NOT_WELLFORMED;
      if (vlstLicenseKey.Contains(vstrLicenseKey))return ERegLicenseKeyError.REGLICENSE_ERR_ALREADY_REGISTERED;
      if (vfServer && vlstLicenseKey.Count >= LICENSE_KEY_MAXCNT)return ERegLicenseKeyError.REGLICENSE_ERR_OVER_COUNT;

      List<string> plstNewKey = new List<string>();
      plstNewKey.Add(vstrLicenseKey);
      // Each decode attempt clears and reloads this object's fields, so after the check the object
      // holds the result of the last attempt rather than the previously registered keys.
      if (DecodeLicenseKey(LATEST_PRODUCT_NUM, vfServer, plstNewKey))return ERegLicenseKeyError.REGLICENSE_ERR_NONE;
      // A key of the other form, or of an older generation, is named as such.
      if (DecodeLicenseKey(LATEST_PRODUCT_NUM, !vfServer, plstNewKey))return ERegLicenseKeyError.REGLICENSE_ERR_NOT_VALID_LICENSETYPE;
      // Both forms have already failed in the newest generation, so a success here can only come
      // from an older generation.
      if (DecodeLicenseKey(vstrLicenseKey, false))return ERegLicenseKeyError.REGLICENSE_ERR_NOT_VALID_PRODUCTNUM;
      return ERegLicenseKeyError.REGLICENSE_ERR_NOT_WELLFORMED;
    }

    public ERegLicenseKeyError RegLicenseKeyForClient(string vstrLicenseKey) {
      ERegLicenseKeyError enRegLicenseKeyError = ERegLicenseKeyError.REGLICENSE_ERR_NONE;
      List<string> plstLicenseKey = new List<string>();
      string pLicenseKey = null;
      // The client list holds at most the one stored key, and stays empty when the registry has
      // none.
      if (m_pRegistry.GetLicenseKeyForClient(ref pLicenseKey))plstLicenseKey.Add(pLicenseKey);


      enRegLicenseKeyError = CheckLicenseKey(false, plstLicenseKey, vstrLicenseKey);
      if (enRegLicenseKeyError == ERegLicenseKeyError.REGLICENSE_ERR_NONE) {
        // A key that passes the check but cannot be stored reports REGLICENSE_ERR_REGISTRATION.
        enRegLicenseKeyError = m_pRegistry.SetLicenseKeyForClient(vstrLicenseKey) ? enRegLicenseKeyError : ERegLicenseKeyError.REGLICENSE_ERR_REGISTRATION;
      }

      return enRegLicenseKeyError;
    }

    public ERegLicenseKeyError RegLicenseKeyForServer(string vstrLicenseKey) {
      ERegLicenseKeyError enRegLicenseKeyError = ERegLicenseKeyError.REGLICENSE_ERR_NONE;
      List<string> plstLicenseKey = null;
      plstLicenseKey = new List<string>();
      // Reads the stored server keys so duplicates and the 64-key limit can be checked against
      // them.
      m_pRegistry.GetLicenseKeyListForServer(ref plstLicenseKey);
      enRegLicenseKeyError = CheckLicenseKey(true, plstLicenseKey, vstrLicenseKey);
      if (enRegLicenseKeyError == ERegLicenseKeyError.REGLICENSE_ERR_NONE) {
        // Passes the number of keys read back just before; with three stored keys, that argument
        // is 3.
        enRegLicenseKeyError = m_pRegistry.SetLicenseKeyForServer(plstLicenseKey.Count, vstrLicenseKey) ? enRegLicenseKeyError : ERegLicenseKeyError.REGLICENSE_ERR_REGISTRATION;
      }

      return enRegLicenseKeyError;
    }

    public ERegLicenseKeyError CheckLicenseKeyForClient(string vstrLicenseKey) {
      List<string> plstLicenseKey = new List<string>();
      string pLicenseKey = null;
      if (m_pRegistry.GetLicenseKeyForClient(ref pLicenseKey))plstLicenseKey.Add(pLicenseKey);


      // Returns the same codes as registration but writes nothing to the registry; it still
      // changes this object's decoded state.
      return CheckLicenseKey(false, plstLicenseKey, vstrLicenseKey);
    }

    public ERegLicenseKeyError CheckLicenseKeyForServer(string vstrLicenseKey) {
      List<string> plstLicenseKey = null;
      plstLicenseKey = new List<string>();
      m_pRegistry.GetLicenseKeyListForServer(ref plstLicenseKey);
      return CheckLicenseKey(true, plstLicenseKey, vstrLicenseKey);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKeyForClient(string vstrLicenseKey) {
      List<string> plstLicenseKey = new List<string>();
      plstLicenseKey.Add(vstrLicenseKey);
      // Accepts only a client key of the newest generation.
      return DecodeLicenseKey(LATEST_PRODUCT_NUM, false, plstLicenseKey);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKeyForClient() {
      List<string> plstLicenseKey = new List<string>();
      bool fDecryption = false;
      string pLicenseKey = null;
      // When no client key is stored, nothing is decoded and the fields from any earlier decode
      // stay in place.
      if (m_pRegistry.GetLicenseKeyForClient(ref pLicenseKey)) {
        plstLicenseKey.Add(pLicenseKey);
        fDecryption = DecodeLicenseKey(LATEST_PRODUCT_NUM, false, plstLicenseKey);
      }

      return fDecryption;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKeyForServer(string vstrLicenseKey) {
      List<string> plstLicenseKey = new List<string>();
      plstLicenseKey.Add(vstrLicenseKey);
      return DecodeLicenseKey(LATEST_PRODUCT_NUM, true, plstLicenseKey);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    public bool DecodeLicenseKeyForServer() {
      bool fDecryption = false;
      List<string> plstLicenseKey = null;
      plstLicenseKey = new List<string>();
      // Every stored server key must decode in the newest generation, or the whole set is rejected
      // and the fields are cleared.
      if (m_pRegistry.GetLicenseKeyListForServer(ref plstLicenseKey)) {
          fDecryption = DecodeLicenseKey(LATEST_PRODUCT_NUM, true, plstLicenseKey);
      }

      return fDecryption;
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing)ReleaseManaged();

      else {

        // Without disposing, only the native decoder is freed; the registry accessor and options
        // are left alone.
        ReleaseNative();

      }

    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

  }

}
