/*
 * Checks camera permission through the Plugin.Permissions CrossPermissions API and asks the system
 * for it when it is not granted. If access is still refused, a dialog can send the user to the
 * app's settings page. The result is true only when the check or the system request reports
 * Granted.
 */
using System;
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;

namespace App.Services
{
    public static class PermissionsService
    {
        /// <summary>
        /// Set while a check runs, so an overlapping call returns false at once instead of starting
        /// a second request.
        /// </summary>
        private static bool isCheckingCameraPermission;

        public static async Task<bool> CheckAndRequestCameraPermissionAsync()
        {
            try
            {
                if (isCheckingCameraPermission)
                    return false;

                isCheckingCameraPermission = true;

                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Camera);
                if (status != PermissionStatus.Granted)
                {
                    var result = await CrossPermissions.Current.RequestPermissionsAsync(new[] { Permission.Camera });
                    status = result[Permission.Camera];
                    if (status == PermissionStatus.Granted)
                        return true;
                    // This dialog appears after the system request only when access was not
                    // granted.
                    var needPermission = !await NavigatorService.ShowDialog(
                        "ATTENZIONE",
                        "Per utilizzare questa funzionalità, abbiamo bisogno dell’accesso alla tua fotocamera." +
                        "\nConsenti l’accesso per scattare foto o scansionare contenuti direttamente dall’app.",
                        "Abilita",
                        "Non abilitare"
                    );
                    if (!needPermission)
                        needPermission = !await OpenAppSettingAsync();
                    // Reached with needPermission true when the dialog returned false or the
                    // settings page could not be opened.
                    if (needPermission)
                        return false;
                }

                // The status is not read again after the settings page opens, so that path also
                // ends here with false.
                return status == PermissionStatus.Granted;
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions.
                isCheckingCameraPermission = false;
            }
            return false;
        }

        public static Task<bool> OpenAppSettingAsync()
        {
            try
            {
                // Wraps the plugin's synchronous bool result in a completed task; an exception is
                // reported and gives false.
                return CrossPermissions.Current.OpenAppSettings() 
                    ? Task.FromResult(true) 
                    : Task.FromResult(false);
            }
            catch (Exception ex)
            {
                App.ManageException(ex);
            }

            return Task.FromResult(false);
        }
    }
}
