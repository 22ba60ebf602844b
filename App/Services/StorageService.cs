/*
 * Reads and persists typed values by key in the Xamarin.Forms Application.Current.Properties
 * dictionary, reporting errors instead of throwing.
 */
using System;
using Xamarin.Forms;

namespace App.Services
{
    public class StorageService
    {
        /// <summary>
        /// Returns default for a null name, a missing key or a null value; a value of another type
        /// fails the cast, and that error is caught and reported, which also gives default.
        /// </summary>
        internal static TModel GetValue<TModel>(string name)
        {
            try
            {
                if (name != null && Application.Current.Properties.ContainsKey(name))
                {
                    object properties = Application.Current.Properties[name];
                    if (properties != null)
                    {
                        return (TModel)properties;
                    }
                }
            }
            catch (Exception exception) { App.ManageException(exception); }
            return default;
        }
        /// <summary>
        /// Is async void, so callers cannot await the save; SavePropertiesAsync runs even when name
        /// is null.
        /// </summary>
        internal static async void SetValue<TModel>(string name, TModel value)
        {
            try
            {
                if (name != null)
                {
                    Application.Current.Properties[name] = value;
                }
                await Application.Current.SavePropertiesAsync();
            }
            catch (Exception exception) { App.ManageException(exception); }
        }
    }
}
