/*
 * Works out which Android runtime permissions are needed for location and, optionally, Bluetooth,
 * then checks or requests them as one group through Xamarin.Essentials. Both public methods build
 * the same list from two flags and wrap it in a GCPermissionRequest, which the generic constraint
 * requires to be a BasePermission. A helper awaits its status and maps the Essentials result to
 * GCPermissionStatus.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Android;
using static QuabeDor.GCPermissionInterface;
using Xamarin.Essentials;
using Api = Android.OS.Build.VERSION;

using static Xamarin.Essentials.Permissions;
using static Xamarin.Essentials.PermissionStatus;

namespace GCAndroidSupportPermission
{
    public class GCPermissionImp : IGCPermission
    {
        #region Helpers
        /// <summary>
        /// SdkInt is cast to int and compared, so level 30 gives false and 31 or higher gives true.
        /// </summary>
        private bool hasAndroid12()
        {
            //Android S = 31 I made seperate check for Android12 since needed in multiple places
            return (int)Api.SdkInt > 30;
        }

        /// <summary>
        /// https://docs.microsoft.com/en-us/dotnet/api/xamarin.essentials.permissions.checkstatusasync?view=xamarin-essentials
        /// </summary>
        private GCPermissionStatus ConvertPermissionStatus(PermissionStatus status)
        {
            // Each Essentials status maps to the GCPermissionStatus of the same name, and any
            // value not listed also falls through to Unknown.
            switch (status)
            {
                case Denied:
                    return GCPermissionStatus.Denied;

                case Disabled:
                    return GCPermissionStatus.Disabled;

                case Granted:
                    return GCPermissionStatus.Granted;

                case Restricted:
                    return GCPermissionStatus.Restricted;

                case Unknown:
                default:
                    return GCPermissionStatus.Unknown;
            }
        }

        private async Task<GCPermissionStatus> CheckPermissionAsync<T>(T permission) where T : BasePermission
        {
            //Permissions.CheckStatusAsync only does the runtime permissions so we don't need to waste time
            var status = await permission.CheckStatusAsync();
            return ConvertPermissionStatus(status);
        }

        /// <summary>
        /// A prompt is shown only when the status is not Granted, and the result of RequestAsync
        /// then replaces the checked status.
        /// </summary>
        private async Task<GCPermissionStatus> CheckAndRequestPermissionAsync<T>(T permission) where T : BasePermission
        {
            var status = await permission.CheckStatusAsync();

            //if not granted ask the user
            if (status != Granted)
                status = await permission.RequestAsync();

            return ConvertPermissionStatus(status);
        }

        /// <summary>
        /// Coarse location always comes first. Below SDK 31, fine location is added whatever the
        /// flags are, and the Bluetooth flag is ignored: on SDK 30 with both flags false, the list
        /// is coarse and fine. On SDK 31 with both flags true, it has four entries: coarse, fine,
        /// connect and scan.
        /// </summary>
        private List<string> ParsePermissionRequestConfig(bool includePreciseLocationPermission, bool includeBluetoothPermission)
        {
            var requestPermissions = new List<string>();
            requestPermissions.Add(Manifest.Permission.AccessCoarseLocation);

            if (!hasAndroid12())
            {
                requestPermissions.Add(Manifest.Permission.AccessFineLocation);
                return requestPermissions;
            }

            if (includePreciseLocationPermission)
            {
                requestPermissions.Add(Manifest.Permission.AccessFineLocation);
            }

            if (includeBluetoothPermission)
            {
                requestPermissions.Add(Manifest.Permission.BluetoothConnect);
                requestPermissions.Add(Manifest.Permission.BluetoothScan);
            }
            return requestPermissions;
        }
        #endregion Helpers

        #region Utilities
        /// <summary>
        /// Only reads the combined status and never prompts.
        /// </summary>
        public async Task<GCPermissionStatus> HasRequiredPermission(bool includePreciseLocationPermission, bool includeBluetoothPermission)
        {
            var permissions = ParsePermissionRequestConfig(includePreciseLocationPermission, includeBluetoothPermission);

            return await CheckPermissionAsync(new GCPermissionRequest(permissions));
        }

        /// <summary>
        /// Prompts only when the combined status of the list is not already Granted.
        /// </summary>
        public async Task<GCPermissionStatus> RequestRequiredPermission(bool includePreciseLocationPermission, bool includeBluetoothPermission)
        {
            var permissions = ParsePermissionRequestConfig(includePreciseLocationPermission, includeBluetoothPermission);

            return await CheckAndRequestPermissionAsync(new GCPermissionRequest(permissions));
        }
        #endregion Utilities
    }
}
