/*
 * Holds a group of flags and path strings as one changeable record. Each value sits in a private
 * field and is read or replaced through a public property with no checks, conversion or side
 * effects. Nothing in this class fills the values in, so the strings stay null until some caller
 * sets them.
 */
using System;
using System.Security;

using Microsoft.Win32;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// Sealed, so it cannot be subclassed. It has only the implicit parameterless constructor, so a
	/// new instance starts with every flag false and every string null.
	/// </summary>
	public sealed class CWahaInfo
	{
		/// <summary>
		/// The three flags are independent of each other. Nothing stops more than one of them, or
		/// none, from being true at the same time.
		/// </summary>
		private bool m_bWahaExists50 = false;
		private bool m_bWahaExists31 = false;
		private bool m_bWahaExists24 = false;
		/// <summary>
		/// Every string field from here down starts as null, not as an empty string. Readers must
		/// handle null until the matching setter has run.
		/// </summary>
		private String m_strVT_DIR;
		private String m_strVT_BIN;
		private String m_strPathDesigner;
		private String m_strPathJobRun;
		private String m_strPathRepoC;
		private String m_strPathVTOptions;
		private String m_strPathDocGen;
		private String m_strPathJobMonitor;
		private String m_strPathLogViewer;
		private String m_strPathManageLogViewer;
		private String m_strPathJobImport;
		private String m_strPathJobExport;
		private String m_strPathJobList;
		private String m_strPathRepList;
		private String m_strPathRepUpdate;
		private String m_strPathVTHelp;

		/// <summary>
		/// Like every property in this class, the setter stores the value exactly as given. Any
		/// flag combination, and a null or empty string, is accepted unchanged.
		/// </summary>
		public bool WahaExists50
		{
			get { return m_bWahaExists50; }
			set { m_bWahaExists50 = value; }
		}
		public bool WahaExists31
		{
			get { return m_bWahaExists31; }
			set { m_bWahaExists31 = value; }
		}
		public bool WahaExists24
		{
			get { return m_bWahaExists24; }
			set { m_bWahaExists24 = value; }
		}
		public String VT_DIR
		{
			get { return m_strVT_DIR; }
			set { m_strVT_DIR = value; }
		}
		public String VT_BIN
		{
			get { return m_strVT_BIN; }
			set { m_strVT_BIN = value; }
		}
		public String PathDesigner
		{
			get { return m_strPathDesigner; }
			set { m_strPathDesigner = value; }
		}
		public String PathJobRun
		{
			get { return m_strPathJobRun; }
			set { m_strPathJobRun = value; }
		}
		public String PathRepoC
		{
			get { return m_strPathRepoC; }
			set { m_strPathRepoC = value; }
		}
		public String PathVTOptions
		{
			get { return m_strPathVTOptions; }
			set { m_strPathVTOptions = value; }
		}
		public String PathDocGen
		{
			get { return m_strPathDocGen; }
			set { m_strPathDocGen = value; }
		}
		public String PathJobMonitor
		{
			get { return m_strPathJobMonitor; }
			set { m_strPathJobMonitor = value; }
		}
		public String PathLogViewer
		{
			get { return m_strPathLogViewer; }
			set { m_strPathLogViewer = value; }
		}
		public String PathManageLogViewer
		{
			get { return m_strPathManageLogViewer; }
			set { m_strPathManageLogViewer = value; }
		}
		public String PathJobImport
		{
			get { return m_strPathJobImport; }
			set { m_strPathJobImport = value; }
		}
		public String PathJobExport
		{
			get { return m_strPathJobExport; }
			set { m_strPathJobExport = value; }
		}
		public String PathJobList
		{
			get { return m_strPathJobList; }
			set { m_strPathJobList = value; }
		}
		public String PathRepList
		{
			get { return m_strPathRepList; }
			set { m_strPathRepList = value; }
		}
		public String PathRepUpdate
		{
			get { return m_strPathRepUpdate; }
			set { m_strPathRepUpdate = value; }
		}
		/// <summary>
		/// As with the other path properties, the getter returns exactly the last value set, or
		/// null if none was.
		/// </summary>
		public String PathVTHelp
		{
			get { return m_strPathVTHelp; }
			set { m_strPathVTHelp = value; }
		}
	}
}
