/*
 * Copies property values by name between unrelated objects using reflection. For each public
 * property on the source, a writable destination property with the same name receives the source
 * value. One overload fills an existing object and reports success; the other creates a new TModel
 * and returns it. Both catch every exception and signal failure by returning false or null.
 */
using System;
using System.Linq;

namespace SharedLayer.BusinessLogic
{
    public class POCO
    {
        public static bool Clone(object source, object destination)
        {
            try
            {
                // A null source or destination skips copying and falls through to the false
                // return.
                if (source != null && destination != null)
                {
                    var properties = source.GetType().GetProperties();

                    foreach (var p in properties)
                    {
                        // Matched by name only. A same-named property of another type makes
                        // SetValue throw, which ends the copy and returns false, though earlier
                        // properties were already set.
                        var property = GetProperty(p.Name, destination);

                        //modifico solo le proprietà che ci sono e dopo le setto
                        if (property != null && property.CanWrite)
                        {
                            var value = p.GetValue(source);
                            property.SetValue(destination, value);
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
            }
            return false;
        }

        /// <summary>
        /// Applica i valori del source sul destination.
        /// </summary>
        public static TModel Clone<TModel>(object source) where TModel : class
        {
            try
            {
                if (source != null)
                {
                    // Needs a public parameterless constructor; otherwise the exception is caught
                    // and null is returned.
                    var destination = (TModel)Activator.CreateInstance(typeof(TModel));
                    var properties = source.GetType().GetProperties();

                    foreach (var p in properties)
                    {
                        var property = GetProperty(p.Name, destination);

                        //modifico solo le proprietà che ci sono e dopo le setto
                        if (property != null && property.CanWrite)
                        {
                            var value = p.GetValue(source);
                            property.SetValue(destination, value);
                        }
                    }
                    return destination;
                }
            }
            catch (Exception ex)
            {
            }
            return default(TModel);
        }

        private static System.Reflection.PropertyInfo GetProperty(string name, object destination)
        {
            try
            {
                if (destination != null)
                {
                    // Re-reads the destination's properties on every call, so copying n properties
                    // scans that list n times.
                    return destination.GetType().GetProperties().Where(q => q.Name == name).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
            }
            return null;
        }
    }
}
