/*
 * Hosts MyRemoteObject for .NET Remoting clients over TCP, HTTP and IPC at once: Main registers
 * one listening channel per transport, prints each channel's name and priority, publishes the type
 * under one URI, then blocks on console input so the listeners stay open.
 */
using System;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Channels.Http;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting;
using RemoteObject;

namespace NetRemotingHost
{
    class NetRemotingHost
    {
        static void Main(string[] args)
        {
            TcpChannel tcpChannel = new TcpChannel(10001);
            HttpChannel httpChannel = new HttpChannel(10002);
            // IPC listens on a named port rather than a number, so only processes on the same
            // machine can reach it.
            IpcChannel ipcChannel = new IpcChannel("SampleTestIpc");
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(tcpChannel);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(httpChannel);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(ipcChannel);
            Console.WriteLine("The name of the TCPChannel is {0}.", tcpChannel.ChannelName);
            Console.WriteLine("The priority of the TCPChannel is {0}.",
            tcpChannel.ChannelPriority);
            Console.WriteLine("The name of the HttpChannel is {0}.", httpChannel.ChannelName);
            Console.WriteLine("The priority of the HttpChannel is {0}.",
            httpChannel.ChannelPriority);
            Console.WriteLine("The name of the IpcChannel is {0}.", ipcChannel.ChannelName);
            Console.WriteLine("The priority of the IpcChannel is {0}.",
            ipcChannel.ChannelPriority);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(RemoteObject.MyRemoteObject), "RemoteObject.MyRemoteObject", WellKnownObjectMode.Singleton);

            Console.WriteLine("Press any key to exit!");
            // Once this returns, Main ends the process and all three listeners with it.
            Console.ReadLine();
        }
    }
}
