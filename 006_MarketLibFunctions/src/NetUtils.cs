/*
 * Local network queries: the machine's first IPv4 address, and a reachability check that sends an
 * HTTP request to a public web site.
 */
using System.Net;
using System.Net.Sockets;
namespace Market.Lib.Functions
{
    public static class NetUtils
    {
        public static string GetNetworkIP()
        {
            var hostname = Dns.GetHostName();
            if (!hostname.IsEmpty(true)) 
            {
                // Addresses are checked in the order DNS returns them and IPv6 ones are skipped. A
                // null result means no IPv4 address was found.
                foreach (var i in Dns.GetHostAddresses(hostname))
                {
                    if (i.AddressFamily == AddressFamily.InterNetwork)
                        return i.ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Any failure, including the 5 s timeout, gives false. The response is disposed after the check.
        /// </summary>
        public static bool GetNetworkState()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://www.google.com");
                request.Timeout = 5000;
                request.Credentials = CredentialCache.DefaultNetworkCredentials;
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    // Only 200 OK counts as online. Error statuses make GetResponse throw, which
                    // leads to the catch.
                    if (response.StatusCode == HttpStatusCode.OK)
                        return true;
                    return false;
                }
            }
            catch
            {
                return false;
            }            
        }
    }
}
