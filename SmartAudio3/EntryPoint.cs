using System;
using System.Diagnostics;
using System.Resources;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.InteropServices;
using SmartAudio.Core;
using SmartAudio.Core.WinSDKHelpers;
using SmartAudio3.Properties;


namespace SmartAudio3
{
	/// <summary>
	/// Entry point, handles all the exception and makes sure the app closes gracefully.
	/// Contains the Main() method.
	/// </summary>
	public class EntryPoint
	{
		public static int _instanceTimeOutInSec=60;
		private static int errrorToIgnore = -2146233088;//The tool crashes when SA is executed multiple times,so exception added for  this case
		private  static int errorTalkingToDriver = -2147467259;
		/// <summary>
		/// Entry point, it will call the method to initialize the application. If an exception
		/// will be thrown, then it will be shown and the application will be terminated.
		/// </summary>
		/// <param name="args"></param>
		[STAThread]
		public static void Main(string[] args)
		{
			bool suppressDriverNotFoundMessage = false;
			try
			{
				string appName = "SmartAudio3";
				int localInstances = 0; 

				Process[] processes = Process.GetProcessesByName(appName);
				localInstances = processes.GetLength(0);

				if (localInstances > 2)
				{
					return;
				}

                NamedEvent appEvent = new NamedEvent(GlobalDefinitions.AppEventName);
				if (appEvent.Connect())
				{
					appEvent.Wait(_instanceTimeOutInSec);
					appEvent.Close();
				}
				

				// App
				SmartAudioApp application = new SmartAudioApp();
				application.CmdLine.Parse(args);
				if (!application.InitInstance())
				{
					return;
				}
					
				if(application.ClientManager.Configuration.HideDriverNotFoundMessage)
				{
					suppressDriverNotFoundMessage = true ;
				}

				application.Run();   
			}
			// Exception
			catch (Exception exception)
			{
				SmartAudioLog.Log("EntryPoint:Main()", Severity.Error, exception);
                int hresult = System.Runtime.InteropServices.Marshal.GetHRForException(exception);
                if (hresult == errrorToIgnore)
                {
                    SmartAudioLog.Log("EntryPoint:Main()", Severity.Error, "Error while running more than one instance");           
                }
                else if (hresult == errorTalkingToDriver)
                {
                    SmartAudioLog.Log("EntryPoint:Main()", Severity.Error, "Error communicating with driver");
					if(!suppressDriverNotFoundMessage)
					{
						System.Windows.MessageBox.Show(Resources.SA_GalmerexAudioDeviceNotFound, Resources.SA_XAML_SmartAudioII);
					}
                    
                }
                else
                {
                    System.Windows.MessageBox.Show(Resources.SA_FailedToInitialize, Resources.SA_XAML_SmartAudioII);
                }

                if (System.Windows.Application.Current != null)
                {
                    int shutdownCode = -1;
                    System.Windows.Application.Current.Shutdown(shutdownCode);
                }
			}
		}
	}

}
