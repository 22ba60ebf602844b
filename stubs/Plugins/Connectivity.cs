// Stand-in for Plugin.Connectivity (Xam.Plugin.Connectivity), which no registry here serves. It
// answers from this machine: connected while a network interface is up (the loopback counts, as
// the back end stand-in runs on this machine), a host is reachable when a TCP connection to it
// opens within the timeout, and a change of the machine's network raises ConnectivityChanged.
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        private static readonly Lazy<IConnectivity> implementation = new Lazy<IConnectivity>(() => new ConnectivityImplementation());

        public static bool IsSupported => true;

        public static IConnectivity Current => implementation.Value;
    }

    internal class ConnectivityImplementation : IConnectivity
    {
        public event ConnectivityChangedEventHandler ConnectivityChanged;

        public ConnectivityImplementation()
        {
            NetworkChange.NetworkAvailabilityChanged += (s, e) => RaiseChanged();
            NetworkChange.NetworkAddressChanged += (s, e) => RaiseChanged();
        }

        // Linux reports the loopback's state as unknown rather than up, so only a loopback that is
        // down counts as off.
        public bool IsConnected => NetworkInterface.GetAllNetworkInterfaces().Any(q => q.OperationalStatus == OperationalStatus.Up
            || (q.NetworkInterfaceType == NetworkInterfaceType.Loopback && q.OperationalStatus != OperationalStatus.Down));

        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentNullException(nameof(host));
            if (!IsConnected)
                return false;
            // The host may come as an address ("http://name:port/path" or "name:port"): its own
            // port, when it names one, is the one asked for.
            string name = host.Contains("://") ? host : "tcp://" + host;
            if (Uri.TryCreate(name, UriKind.Absolute, out Uri uri) && !string.IsNullOrEmpty(uri.Host))
            {
                name = uri.Host;
                if (!uri.IsDefaultPort && uri.Port > 0)
                    port = uri.Port;
            }
            else
            {
                name = host;
            }
            using (var client = new TcpClient())
            {
                try
                {
                    Task connect = client.ConnectAsync(name, port);
                    if (await Task.WhenAny(connect, Task.Delay(msTimeout)).ConfigureAwait(false) != connect)
                        return false;
                    await connect.ConfigureAwait(false);
                    return client.Connected;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        private void RaiseChanged()
        {
            ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs { IsConnected = IsConnected });
        }
    }
}

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        event ConnectivityChangedEventHandler ConnectivityChanged;

        bool IsConnected { get; }

        Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000);
    }

    public delegate void ConnectivityChangedEventHandler(object sender, ConnectivityChangedEventArgs e);

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public bool IsConnected { get; set; }
    }
}
