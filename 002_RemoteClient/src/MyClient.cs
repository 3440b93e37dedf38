/*
 * Gets proxies to the same remote object type from three URLs in the app settings, one per TCP,
 * HTTP and IPC channel, and makes one arithmetic call through each. It prints each result, then
 * waits before exiting.
 */
using System;
using System.Configuration;
using RemoteObject;

namespace RemoteClient
{
	internal class MyClient
	{
		[STAThread]
		private static void Main(string[] args)
		{
			try
			{
				#region 通过Tcp协议调用对象
				// GetObject only builds a proxy, so an unreachable URL fails at the following
				// method call.
				MyRemoteObject objTcp  = (MyRemoteObject)Activator.GetObject( typeof(MyRemoteObject) , ConfigurationSettings.AppSettings["ServiceURLTcp"] );
				Console.WriteLine("This call object by TcpChannel,100+200 = {0}",objTcp.AddForTcpTest(100,200));
				#endregion
				
				#region 通过Http协议调用对象
				MyRemoteObject objHttp  = (MyRemoteObject)Activator.GetObject( typeof(MyRemoteObject) , ConfigurationSettings.AppSettings["ServiceURLHttp"] );
				Console.WriteLine("This call object by HttpChannel,100-200 = {0}",objHttp.MinusForHttpTest(100,200));
				#endregion

				#region 通过Ipc协议调用对象
				MyRemoteObject objIpc  = (MyRemoteObject)Activator.GetObject( typeof(MyRemoteObject) , ConfigurationSettings.AppSettings["ServiceURLIpc"] );
				Console.WriteLine("This call object by IpcChannel,100*200 = {0}",objIpc.MultipleForIpcTest(100,200));
				#endregion
				
			}
			catch(Exception ex)
			{
				// Any failure leaves Main here, skipping the exit prompt below.
				throw ex;
			}
			finally
			{
			}

			Console.WriteLine("Press any key to exit!");
			Console.ReadLine();
		}
	}
}
