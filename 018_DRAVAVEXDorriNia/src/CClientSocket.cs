/*
 * Holds the state of one accepted client connection: its socket and remote IP, who logged on, a
 * receive buffer with the chunks collected so far, and the processes and temporary files tied to
 * it. A liveness timer is created stopped; InitializeLivedTime(int) arms it, and when it runs out
 * LivedTimeEvent marks the connection TIME_OUT, stops the timer and calls the callback given to
 * SetTimeoutCallback. Close stops the timer, shuts the socket down and deletes every file listed
 * in DeleteFileList.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.IO;


namespace DRAVAVEX.DorriNia
{
	internal class CClientSocket
	{
		public string LogonUserName;
		public string MachineName;
		public string WindowsAccountName;
		public DateTime ConnectStartTime;
		public Socket Socket = null;
		public string IPAddress;
		public byte[] ReceiveBuffer = new byte[BUFF_SIZE];

		/// <summary>
		/// Received chunks and their byte counts sit in two parallel lists; InitializeReceiveData
		/// clears both together with the buffer.
		/// </summary>
		public List<byte[]> ReceiveData = new List<byte[]>();
		public List<int> ReceiveDataSize = new List<int>();

		public bool IsAuthentication { get; set; }
		public CAuthentication.EMode AuthenticMode {get; set;}
		public string SessionID;

		public Dictionary<uint, CProcessMngr> TransferProcessList = new Dictionary<uint, CProcessMngr>();
		public Dictionary<string, List<string>> DeleteFileList = new Dictionary<string, List<string>>();


		private EConnectState m_eConnectState;
		public const int BUFF_SIZE = 256;

		public enum EConnectState
		{
			DEFAULT = 0,
			ACCEPT,
			CONNECT,
			TIME_OUT,
			NON_CONNECT
		}

		public enum EConnectType
		{
			CLIENT = 0,
			WEBREPORT
		}

		public struct SDataFilter
		{
			public string FormatFilePath;
			public string TargetFilePath;
			public string FilterFilePath;
			public bool CanAction;
			
			public void Initial()
			{
				FormatFilePath = String.Empty;
				TargetFilePath = String.Empty;
				FilterFilePath = String.Empty;
				CanAction = false;
			}
		}

		public delegate void TimeoutCallback(CClientSocket cClientSocket);


		public EConnectType ConnectType { get; set; }
		private int m_nConnectTime;

		public int ID { get; set; }
		public UInt64 JobID { get; set; }

		public string DataExtractFile { get; set; }
		public void InitializeReceiveData()
		{
			ReceiveData.Clear();
			ReceiveDataSize.Clear();
			Array.Clear(ReceiveBuffer, 0, BUFF_SIZE);
		}

		private Timer m_cLivedTime;
		private TimeoutCallback m_TimeoutCallback = null;
		
		public CClientSocket(Socket cSocket)
		{
			IsAuthentication = false;

			m_cLivedTime = new Timer(new TimerCallback(LivedTimeEvent));

			// -1 is Timeout.Infinite, so the timer stays idle until InitializeLivedTime is called.
			m_cLivedTime.Change(-1, -1);

			Socket = cSocket;
			// RemoteEndPoint is cast to IPEndPoint so only the address text is kept.
			IPEndPoint ipEndAddress = Socket.RemoteEndPoint as IPEndPoint;
			IPAddress = ipEndAddress.Address.ToString();

			DataExtractFile = String.Empty;
		}

		public string ConnectUserInfo
		{

			get
			{
				// Builds multi-line text, labelled in Japanese, with machine name, Windows
				// account, IP address, logon user and connect start time.
				return String.Format("マシン名:{0}" +
					"\r\nWindowsアカウント名:{1}" +
					"\r\nIPアドレス:{2}" +
					"\r\nログオンユーザー名:{3}" +
					"\r\n接続開始時刻:{4}",
					MachineName,
					WindowsAccountName,
					IPAddress,
					LogonUserName,
					ConnectStartTime.ToString());
			}
		}

		public bool IsCountConnected
		{
			get
			{
				bool bRet = false;
				// Counts only authenticated CLIENT connections in the CONNECT state; WEBREPORT
				// connections never count.
				if (IsAuthentication && EConnectState.CONNECT == m_eConnectState && EConnectType.CLIENT == ConnectType)
				{
					bRet = true;
				}
				return bRet;
			}
		}
        

		public void SetConnectState(EConnectState eConnectState)
		{
			m_eConnectState = eConnectState;
		}

		public void Close()
		{
			InvalidLivedTime();
			lock (this)
			{
                // The socket is set to null inside the lock, so a second Close skips the shutdown.
                if (Socket != null)
                {
                    Socket.Shutdown(SocketShutdown.Both);
                    Socket.Disconnect(false);
                    Socket = null;
                }
                

				TransferProcessList.Clear();

				foreach (List<string> cFileList in DeleteFileList.Values)
				{
					foreach (string strFilePath in cFileList)
					{
						// Every file registered under any key of DeleteFileList is deleted when
						// the connection closes.
						File.Delete(strFilePath);
					}
				}
			}
		}

		public void SetTimeoutCallback(TimeoutCallback TimeoutCallback)
		{
			m_TimeoutCallback = TimeoutCallback;
		}

		private void LivedTimeEvent(object state)
		{
			SetConnectState(EConnectState.TIME_OUT);

			// Stops the periodic timer so the callback runs once per arming.
			m_cLivedTime.Change(-1, -1);
			if (m_TimeoutCallback != null)
			{
				m_TimeoutCallback(this);
			}
		}


		public void InvalidLivedTime()
		{
			m_cLivedTime.Change(-1, -1);
		}

		public void InitializeLivedTime()
		{
			// Restarts the countdown with the last stored interval; before any successful
			// InitializeLivedTime(int) call the interval is 0, so the timer fires at once.
			m_cLivedTime.Change(m_nConnectTime, m_nConnectTime);
		}

		public bool InitializeLivedTime(int nConnectTime)
		{
			bool bRet = false;
			// Guards against overflow: the value is multiplied by 2000, so it must stay below
			// 1073741.
			if (nConnectTime < Int32.MaxValue / 1000 / 2)
			{
				// Seconds become milliseconds, doubled; e.g. 30 gives 60000 ms as both due time
				// and period.
				m_nConnectTime = nConnectTime * 1000 * 2;
				InitializeLivedTime();
				bRet = true;
			}
			return bRet;
		}
	}
}
