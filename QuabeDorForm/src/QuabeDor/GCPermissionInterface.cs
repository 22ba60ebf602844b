/*
 * Nests a permission status enum and an asynchronous interface whose two methods check or request
 * permissions, each optionally including precise location and Bluetooth, and report the outcome as
 * a GCPermissionStatus.
 */
using System.Threading.Tasks;

namespace QuabeDor
{
  public class GCPermissionInterface
    {
        public enum GCPermissionStatus {
            Unknown = 0,
            Denied = 1,
            Disabled = 2,
            Granted = 3,
            Restricted = 4,
        }

        public interface IGCPermission
        {
            Task<GCPermissionStatus> HasRequiredPermission(bool includePreciseLocationPermission, bool includeBluetoothPermission);
            Task<GCPermissionStatus> RequestRequiredPermission(bool includePreciseLocationPermission, bool includeBluetoothPermission);
        }
    }
}
