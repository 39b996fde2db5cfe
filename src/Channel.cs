/*
 * Stores one channel's host name, format, IP string and integer version in private fields, reached
 * only through paired getter and setter methods that assign without any checks.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Runtime.Remoting.Lifetime;
    using Newtonsoft.Json.Serialization;


    internal class Channel
    {
        private String hostName;
        private String format;
        private String ip;
        private int version;

        /// <summary>
        /// Strings start empty rather than null, and the version starts at -1; after construction,
        /// only the setters change them.
        /// </summary>
        public Channel()
        {
            hostName = "";
            ip = "";
            version = -1;
            format = ""; 
        }
        public String HostName() { return hostName; }
        public String Format() { return format; }
        public String IP() { return ip; }
        public int CamVersion() { return version;  }

        public void SetHostName(String sHostName) { hostName = sHostName;}
        public void SetFormat(String sFormat) { format = sFormat;}
        public void SetIP(String sIP) { ip = sIP;}
        public void SetVersion(int sVersion) { version = sVersion; }
    }
}
