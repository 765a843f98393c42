/*
 * Holds a snapshot of host, user, .NET Framework, memory, data-access, drive and Office details as
 * settable properties, with no logic beyond the constructor creating the empty drive dictionary.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Windows.Forms;
namespace DRAVAVEX.DorriNia {
	public class CSupportSystemInfo {

		/// <summary>
		/// Only DriveInfo gets a value here, so entries can be added straight away; every string
		/// property stays null and SessionID stays 0 until a caller sets them.
		/// </summary>
		public CSupportSystemInfo() {
			DriveInfo = new Dictionary<string, string>();
		}


		#region ============== プロパティ ==============


		public string HostName { get; set; }
		public string IPv4Address { get; set; }
		public string UserName { get; set; }
		public string DomainName { get; set; }
		public string OSVersion { get; set; }
		public string TerminalService { get; set; }
		public int SessionID { get; set; }
		public string FreameworkReflection { get; set; }
		public string FreameworkExecuting { get; set; }

		public string Freamework20 { get; set; }
		public string Freamework30 { get; set; }
		public string Freamework35 { get; set; }
		public string Freamework40Full { get; set; }
		public string Freamework40Client { get; set; }

		/// <summary>
		/// Memory sizes are stored as strings, so any units or number formatting come from whoever
		/// assigns them.
		/// </summary>
		public string PhysicalMemorySize { get; set; }
		public string FreePhysicalMemorySize { get; set; }
		public string PagingFileSize { get; set; }
		public string FreePagingFileSize { get; set; }
		public string VirtualMemorySize { get; set; }
		public string FreeVirtualMemorySize { get; set; }

		public string MDACVersion { get; set; }
		public string MDACFileVersion { get; set; }
		public string TempFolderInfo { get; set; }

		/// <summary>
		/// The public setter can replace the dictionary created in the constructor, including with
		/// null.
		/// </summary>
		public Dictionary<string, string> DriveInfo { get; set; }

		public string ExcelVersion { get; set; }
		public string WordVersion { get; set; }
		public string AccessVersion { get; set; }

		#endregion
	}
}
