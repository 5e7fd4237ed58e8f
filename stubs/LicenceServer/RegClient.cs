// Stand-in for the licence web service that 013's FormPower calls through its web-reference proxy
// FenvaLia.com.renrerio.www.RegClient. The maker's licence server cannot be had: this stand-in is
// not that server and never grants anything. Every call refuses: no CD key is known, no client
// information is kept, and every registration is refused.
using System.ComponentModel;
using System.Data;

namespace FenvaLia.com.renrerio.www
{
    public class RegClient : Component
    {
        const string Refused = "授权服务器不可用：此 CDKey 未被认可";

        /// <summary>Licence count of a CD key; "-1": unknown key.</summary>
        public string getClientPowerNum(string cdKey, out string info)
        {
            info = Refused;
            return "-1";
        }

        /// <summary>Client information of a CD key; none is known.</summary>
        public DataTable getAnClientInfo(string cdKey, out string info)
        {
            info = Refused;
            return null;
        }

        public bool setClientInfo(string cdKey, string cname, string ctel, string clinkname, out string info)
        {
            info = Refused;
            return false;
        }

        /// <summary>Registered machines of a CD key; none is known.</summary>
        public DataTable getAnClientAllInfos(string cdKey, out string info)
        {
            info = Refused;
            return null;
        }

        public bool regClient(string cdKey, string hostName, string cpuId, out string info, out string info2)
        {
            info = Refused;
            info2 = "";
            return false;
        }
    }
}
