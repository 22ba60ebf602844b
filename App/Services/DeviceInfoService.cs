/*
 * Reports facts about the running device through Xamarin.Essentials DeviceInfo and keeps a
 * per-install identifier. GetInfo joins the model, manufacturer, name, OS version, platform, idiom
 * and device type into one pipe-separated key=value string. GetHardwareId reads an id from
 * StorageService and creates a GUID the first time none is found there. Both methods pass any
 * exception to App.ManageException and return null instead of throwing.
 */
using System;
using Xamarin.Essentials;

namespace App.Services
{
    /// <summary>
    /// Archivo que obtiene la información del dispositivo móvil
    /// </summary>
    public class DeviceInfoService
    {
        /// <summary>
        /// Función que obtiene la información de el equipo
        /// </summary>
        public static string GetInfo()
        {
            try
            {
                string _Model = DeviceInfo.Model;
                string _Manufacturer = DeviceInfo.Manufacturer;
                string _DeviceName = DeviceInfo.Name;
                string _VersionString = DeviceInfo.VersionString;
                var _Platform = DeviceInfo.Platform;
                var _Idiom = DeviceInfo.Idiom;
                var _DeviceType = DeviceInfo.DeviceType;
                // The result looks like Device=X|Manufacturer=Y|...|DeviceType=Physical, with the
                // enum values written by their ToString names.
                return "Device=" + _Model + "|Manufacturer=" + _Manufacturer + "|DeviceName=" + _DeviceName + "|Version=" + _VersionString + "|Platform=" + _Platform.ToString() + "|Idiom=" + _Idiom.ToString() + "|DeviceType=" + _DeviceType.ToString();
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
            return null;
        }

        /// <summary>
        /// Generar un HardwareId
        /// </summary>
        /// <returns></returns>
        internal static string GetHardwareId()
        {
            try
            {
                string HardwareId = ParameterService.HardwareId;
                string _HardwareId = StorageService.GetValue<string>(HardwareId);
                // An empty stored value counts as missing. A new GUID is then saved under the same
                // key, so later calls that find it return the same id.
                if (string.IsNullOrEmpty(_HardwareId))
                {
                    _HardwareId = Guid.NewGuid().ToString();
                    StorageService.SetValue<string>(HardwareId, _HardwareId);
                }
                return _HardwareId;
            }
            catch (Exception frm)
            {
                App.ManageException(frm);
            }
            return null;
        }
    }
}
