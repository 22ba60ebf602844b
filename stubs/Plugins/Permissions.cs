// Stand-in for Plugin.Permissions (v4+, enum and generic API), which no registry here serves. It
// keeps each permission's status as a phone does: unknown until asked for, granted once requested
// (the person at the host is taken to allow it). There is no settings screen to open here.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        private static readonly Lazy<IPermissions> implementation = new Lazy<IPermissions>(() => new PermissionsImplementation());

        public static IPermissions Current => implementation.Value;
    }

    internal class PermissionsImplementation : IPermissions
    {
        private readonly Dictionary<Permission, PermissionStatus> statuses = new Dictionary<Permission, PermissionStatus>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            lock (statuses)
                return Task.FromResult(statuses.TryGetValue(permission, out PermissionStatus status) ? status : PermissionStatus.Unknown);
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
        {
            return CheckPermissionStatusAsync(new T().Permission);
        }

        /// <summary>
        /// Every permission asked for is set to Granted at once, with no prompt. The real plugin
        /// shows the platform's permission dialog, and the person may deny it there.
        /// </summary>
        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var result = new Dictionary<Permission, PermissionStatus>();
            lock (statuses)
            {
                foreach (Permission permission in permissions)
                {
                    statuses[permission] = PermissionStatus.Granted;
                    result[permission] = PermissionStatus.Granted;
                }
            }
            return Task.FromResult(result);
        }

        public async Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
        {
            Permission permission = new T().Permission;
            return (await RequestPermissionsAsync(permission))[permission];
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            // A rationale is due only after the person refused once.
            lock (statuses)
                return Task.FromResult(statuses.TryGetValue(permission, out PermissionStatus status) && status == PermissionStatus.Denied);
        }

        /// <summary>
        /// No settings screen is opened, and the call always gives false. The real plugin opens the
        /// app's settings page.
        /// </summary>
        public bool OpenAppSettings()
        {
            return false;
        }
    }

    public abstract class BasePermission
    {
        protected BasePermission(Permission permission)
        {
            Permission = permission;
        }

        internal Permission Permission { get; }
    }

    public class CameraPermission : BasePermission
    {
        public CameraPermission() : base(Abstractions.Permission.Camera) { }
    }

    public class StoragePermission : BasePermission
    {
        public StoragePermission() : base(Abstractions.Permission.Storage) { }
    }

    public class LocationPermission : BasePermission
    {
        public LocationPermission() : base(Abstractions.Permission.Location) { }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new();
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
        Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new();
        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
        bool OpenAppSettings();
    }

    public enum Permission
    {
        Camera,
        Location,
        Storage
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Granted
    }
}
