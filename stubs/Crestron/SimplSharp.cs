// Stand-in for the Crestron runtime: the members of Crestron.SimplSharp that the project calls.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace Crestron.SimplSharp
{
    public class CCriticalSection
    {
        readonly object sync = new object();

        public void Enter() { Monitor.Enter(sync); }

        public void Leave() { Monitor.Exit(sync); }
    }

    public class CEvent
    {
        readonly ManualResetEvent handle = new ManualResetEvent(false);

        public void Close() { handle.Close(); }

        public bool Reset() { return handle.Reset(); }

        public bool Set() { return handle.Set(); }

        public bool Wait(int timeOutInMs) { return handle.WaitOne(timeOutInMs); }
    }

    public class CMutex
    {
        readonly Mutex mutex = new Mutex();

        public void Close() { mutex.Close(); }

        public void ReleaseMutex() { mutex.ReleaseMutex(); }

        public bool WaitForMutex() { return mutex.WaitOne(); }
    }

    public static class CrestronConsole
    {
        public static void PrintLine(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }

    public enum EthernetAdapterType { EthernetLANAdapter }

    public static class CrestronEthernetHelper
    {
        public enum ETHERNET_PARAMETER_TO_GET { GET_CURRENT_IP_ADDRESS }

        /// <summary>The one LAN adapter of this machine is adapter 0.</summary>
        public static short GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType type)
        {
            // This always returns 0, whatever type is passed, unlike the Crestron helper, which
            // looks up the adapter of the requested type.
            return 0;
        }

        /// <summary>The first IPv4 address of this machine's interfaces, loopback last.</summary>
        public static string GetEthernetParameter(ETHERNET_PARAMETER_TO_GET parameter, short adapterId)
        {
            // Both the parameter and adapterId are ignored here, whereas the Crestron helper
            // returns the requested parameter of the given adapter.
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus != OperationalStatus.Down)
                .OrderBy(n => n.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
            return address == null ? "" : address.Address.ToString();
        }
    }
}
