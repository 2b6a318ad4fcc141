/*
 * Holds one discovered server: the name to reach it by (resolved host name or IP text), its point
 * info and the machine name it reported.
 */
using ZenbeNia.Public.Model;
using System;

namespace ZenbeNia.Public.AppLogic.MasterX {
    public class MasterXResult {
        internal MasterXResult(string hostName, PointInfo pointInfo, string machineName) {
            this.HostName = hostName;
            this.PointInfo = pointInfo;
            this.MachineName = machineName;
        }

        public string HostName {
            get;
        }

        public PointInfo PointInfo {
            get;
        }

        public string MachineName {
            get;
        }

        /// <summary>
        /// True when the reported name is non-empty and not "localhost" in any letter case.
        /// </summary>
        public bool MachineNameIsValidTarget {
            get {
                return !string.IsNullOrEmpty(this.MachineName) &&
                    this.MachineName.ToLower() != "localhost";
            }
        }

        /// <summary>
        /// Prefers the machine name when usable. For example, MachineName "LOCALHOST" with host
        /// "pc1.lan" gives "pc1.lan - " followed by the point name.
        /// </summary>
        public override string ToString() {
            if (this.MachineNameIsValidTarget) {
                return $"{this.MachineName} - {this.PointInfo.Name}";
            }

            return $"{this.HostName} - {this.PointInfo.Name}";
        }
    }
}
