/*
 * Holds a snapshot of host, user, session, operating system, memory and drive details, plus the
 * Freamework, MDAC, temp folder and ExcelVersion, WordVersion and AccessVersion strings, as
 * settable properties. The class does no collecting or checking itself. Nearly every value is kept
 * as a preformatted string, so the code that fills it decides the units and the text. Only
 * SessionID is an int and only DriveInfo is a dictionary.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    public class CSupportSystemInfo
    {
        public string HostName
        {
            get;
            set;
        }

        public string IPv4Address
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string DomainName
        {
            get;
            set;
        }

        public string OSVersion
        {
            get;
            set;
        }

        public string TerminalService
        {
            get;
            set;
        }

        /// <summary>
        /// This is the one numeric field. It stays 0 until it is assigned.
        /// </summary>
        public int SessionID
        {
            get;
            set;
        }

        public string FreameworkReflection
        {
            get;
            set;
        }

        public string FreameworkExecuting
        {
            get;
            set;
        }

        public string Freamework20
        {
            get;
            set;
        }

        public string Freamework30
        {
            get;
            set;
        }

        public string Freamework35
        {
            get;
            set;
        }

        public string Freamework40Full
        {
            get;
            set;
        }

        public string Freamework40Client
        {
            get;
            set;
        }

        public string PhysicalMemorySize
        {
            get;
            set;
        }

        public string FreePhysicalMemorySize
        {
            get;
            set;
        }

        public string PagingFileSize
        {
            get;
            set;
        }

        public string FreePagingFileSize
        {
            get;
            set;
        }

        public string VirtualMemorySize
        {
            get;
            set;
        }

        public string FreeVirtualMemorySize
        {
            get;
            set;
        }

        public string MDACVersion
        {
            get;
            set;
        }

        public string MDACFileVersion
        {
            get;
            set;
        }

        public string TempFolderInfo
        {
            get;
            set;
        }

        /// <summary>
        /// Maps a string key to a string value. The constructor creates it empty, so it is null
        /// only if a caller assigns null through the public setter. Dictionary.Add throws on a key
        /// that already exists, while the indexer overwrites the old value.
        /// </summary>
        public Dictionary<string, string> DriveInfo
        {
            get;
            set;
        }

        public string ExcelVersion
        {
            get;
            set;
        }

        public string WordVersion
        {
            get;
            set;
        }

        public string AccessVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Only DriveInfo gets a starting value here. Every string property starts as null and
        /// SessionID starts as 0 until a caller sets them.
        /// </summary>
        public CSupportSystemInfo()
        {
            DriveInfo = new Dictionary<string, string>();
        }
    }
}
