/*
 * Identifies a point by Guid, with its name and its software and OS version strings.
 */
using System;

namespace ZenbeNia.Public.Model
{
    public class PointInfo
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string SoftwareVersion { get; set; }
        public string OsVersion { get; set; }
    }
}
