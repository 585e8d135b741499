using System;
using System.Configuration;
using System.Net;
using System.Net.NetworkInformation;

namespace Alto
{
    /// <summary>
    /// Addresses on the program's web server. The server's address is the "ServerUrl" setting of
    /// the program's configuration file; without it the server is looked for on this machine.
    /// </summary>
    public static class WebUtils
    {
        public static string ServerUrl
        {
            get
            {
                string url = System.Configuration.ConfigurationManager.AppSettings["ServerUrl"];
                if (string.IsNullOrEmpty(url))
                {
                    url = "http://localhost:8080/";
                }
                return url.EndsWith("/") ? url : url + "/";
            }
        }

        /// <summary>
        /// The full address of a path on the server.
        /// </summary>
        public static string GetURL(string path)
        {
            return ServerUrl + path.TrimStart('/');
        }

        /// <summary>
        /// Whether the server answers at all.
        /// </summary>
        public static bool GetAvailableServer()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ServerUrl);
                request.Method = "HEAD";
                request.Timeout = 5000;
                using (request.GetResponse())
                {
                    return true;
                }
            }
            catch (WebException e)
            {
                // The server answered, with an error status.
                return e.Response != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetIsNetworkAvailable();
        }
    }
}
