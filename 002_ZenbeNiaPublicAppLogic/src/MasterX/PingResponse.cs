/*
 * Carries the point info and machine name a server returns to a ping.
 */
using ZenbeNia.Public.Model;

namespace ZenbeNia.Public.AppLogic.MasterX {
    public class PingResponse {
        public PointInfo PointInfo {
            get; set;
        }

        public string MachineName {
            get; set;
        }
    }
}
