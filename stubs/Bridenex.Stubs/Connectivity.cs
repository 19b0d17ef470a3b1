// Stand-in for the Xam.Plugin.Connectivity package, which no registry here serves.
// Only CrossConnectivity.Current.IsConnected is called: it reports whether this machine has a
// network interface up other than loopback, unless a test forces a state.
using System.Linq;
using System.Net.NetworkInformation;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        static readonly IConnectivity _current = new MachineConnectivity();

        public static IConnectivity Current { get { return _current; } }

        /// <summary>
        /// Set only by a test; null lets the machine's interfaces answer.
        /// </summary>
        public static bool? ForcedState { get; set; }

        class MachineConnectivity : IConnectivity
        {
            public bool IsConnected
            {
                get
                {
                    return ForcedState ?? NetworkInterface.GetAllNetworkInterfaces().Any(x =>
                        x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                }
            }
        }
    }
}
