/*
 * Lists roles as independent flags, so several can be true at once, next to version, build and
 * notes text.
 */
using System;

namespace SharedLayer.Models
{
    public class RoleModel
    {
        public bool MobileController { get; set; }
        public bool CacheManager { get; set; }
        public bool HubManager { get; set; }
        public bool HTML5 { get; set; }
        public bool BackOffice { get; set; }
        public string Version { get; set; }
        public string Build { get; set; }
        public string Notes { get; set; }
    }
}
