/*
 * Holds server connection settings in static fields, which the static constructor fills from the
 * string table before the class is first used.
 */
#define TRACE
using SystemControls;
using System.Web;
using JFTUtility;
using System.Runtime.CompilerServices;

namespace BelvaRix {
    public class ServerInfo {
        /// <summary>
        /// CreatePage joins IP into the remote image URL that it rewrites to local paths.
        /// </summary>
        public static string IP;
        public static string WebServicePort;
        public static string WebServicePage;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerInfo() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerInfo() {
            IP = Strings.StringTable.Get(7874);
            WebServicePort = Strings.StringTable.Get(7906);
            WebServicePage = Strings.StringTable.Get(7914);
        }
    }
}
