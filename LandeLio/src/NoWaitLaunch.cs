using System;
using System.IO;
using System.Runtime.InteropServices;

namespace LandeLio
{
	class NoWaitLaunch
	{
		#region Native Methods

		// Declare the API functions used. P/Invoke is used to implement these functions.
		[DllImport("CoreDll.DLL", SetLastError=true)]
		static extern int CreateProcess(string imageName, 
			string cmdLine, 
			IntPtr lpProcessAttributes,
			IntPtr lpThreadAttributes,
			int boolInheritHandles,
			int dwCreationFlags,
			IntPtr lpEnvironment,
			IntPtr lpszCurrentDir,
			byte[] si,
			ProcessInfo pi );
		
		[DllImport("CoreDll.dll")]
		static extern int GetLastError();

		[DllImport("CoreDll.dll")]
		static extern int WaitForSingleObject(IntPtr Handle,int Wait);
		#endregion

		public class ProcessInfo
		{
			public IntPtr hProcess = IntPtr.Zero;
			public IntPtr hThread = IntPtr.Zero;
			public int    ProcessId;
			public int    ThreadId;

		}

		public static bool CreateProcess(string ExeName, string CmdLine, ProcessInfo pi)
		{
			try
			{
				if (pi == null)
				{
					pi = new ProcessInfo();
				}
                byte[] startupInfo = new byte[128];
				CreateProcess(ExeName, CmdLine,IntPtr.Zero,IntPtr.Zero ,0 ,0,IntPtr.Zero,IntPtr.Zero, startupInfo, pi);
			}
			catch
			{
				return false;
			}
			return true;
		}
		public static int BlastOff(string strAppPath, string strCmdLineArgs)
		{
			bool bResult;
			ProcessInfo OProcInfo = new ProcessInfo();
            
			if (!File.Exists(strAppPath))
			{
				return -3;
			}
                
			try
			{
				bResult = CreateProcess(strAppPath,strCmdLineArgs,OProcInfo);
				if (bResult == true)
				{
					return 0;
				}
				return -1;

			}
			catch
			{
				return -2;
			}		
        }
	}
}
