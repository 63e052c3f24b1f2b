// Stand-in for the Xam.Plugin.Connectivity plug-in.
using System.Net.NetworkInformation;

namespace Plugin.Connectivity
{
    public class CrossConnectivity
    {
        /// <summary>
        /// Settable in this stub, unlike the plug-in, whose Current has only a getter.
        /// </summary>
        public static CrossConnectivity Current { get; set; } = new CrossConnectivity();

        public virtual bool IsConnected => NetworkInterface.GetIsNetworkAvailable();
    }
}
