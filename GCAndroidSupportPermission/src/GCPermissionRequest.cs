using System.Collections.Generic;
using System.Linq;
using Xamarin.Essentials;

namespace GCAndroidSupportPermission
{
    /// <summary>
    /// One combined request for the Android permissions given, all runtime permissions: its status
    /// is Granted only when every one of them is granted.
    /// </summary>
    public class GCPermissionRequest : Permissions.BasePlatformPermission
    {
        private readonly List<string> permissions;

        public GCPermissionRequest(List<string> permissions)
        {
            this.permissions = permissions;
        }

        public override (string androidPermission, bool isRuntime)[] RequiredPermissions =>
            permissions.Select(permission => (permission, true)).ToArray();
    }
}
