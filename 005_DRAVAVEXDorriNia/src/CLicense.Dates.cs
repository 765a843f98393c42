// Members of CLicense and CLicenseOptions that the server data (019) reads: the decoded licence and
// trial dates, the trial limit date, and one option by its enum. They only read what the decoder set;
// with no key decoded the dates stay default(DateTime) and every option is off.
using System;

namespace DRAVAVEX.DorriNia {
  public partial class CLicenseOptions {
    /// <summary>
    /// The option's flag (false once the array is released).
    /// </summary>
    public unsafe bool this[EOption enOption] {
      get {
        bool* p = GetOptionsArrPtr();
        return p != null && p[(int)enOption];
      }
    }
  }

  public partial class CLicense {
    /// <summary>
    /// The licence date the decoded key carries (default(DateTime) when none decoded).
    /// </summary>
    public DateTime LicenseDate {
      get { return m_pLicenseDate is DateTime ? (DateTime)m_pLicenseDate : default(DateTime); }
    }

    /// <summary>
    /// The trial date the decoded key carries (default(DateTime) when none decoded).
    /// </summary>
    public DateTime TrialDate {
      get { return m_pTrialDate is DateTime ? (DateTime)m_pTrialDate : default(DateTime); }
    }

    /// <summary>
    /// The last day of the trial: the first-run date the trial record keeps plus the trial days.
    /// Without a first-run record, default(DateTime): the trial counts as over.
    /// </summary>
    public DateTime GetTrialDate(SCTrialMngr.EMode enMode) {
      DateTime dtFirst;
      if (!SCTrialMngr.GetTrialInfo(enMode, out dtFirst)) {
        return default(DateTime);
      }
      return dtFirst.Date.AddDays(TrialDaysCount);
    }
  }
}
