// Keeps Application.Properties between runs, as the phone keeps them in the App's storage: one file
// written with the DataContractSerializer, as Xamarin.Forms does on its platforms.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using Xamarin.Forms.Internals;

namespace Host.Platform
{
    public class PropertiesStore : IDeserializer
    {
        private readonly string file;

        public PropertiesStore(string file)
        {
            this.file = file;
        }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = null;
            if (File.Exists(file))
            {
                using (var stream = File.OpenRead(file))
                using (var reader = XmlDictionaryReader.CreateBinaryReader(stream, XmlDictionaryReaderQuotas.Max))
                {
                    try
                    {
                        properties = (IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>)).ReadObject(reader);
                    }
                    catch (SerializationException ex)
                    {
                        Console.Error.WriteLine($"[host] {file} could not be read ({ex.Message}); starting with no stored properties");
                    }
                }
            }
            // A missing or unreadable file gives an empty dictionary here and the task is already
            // finished on return; Xamarin.Forms on Android reads on Task.Run and gives null in
            // those cases.
            return Task.FromResult(properties ?? new Dictionary<string, object>());
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            string temp = file + ".tmp";
            using (var stream = File.Create(temp))
            using (var writer = XmlDictionaryWriter.CreateBinaryWriter(stream))
                new DataContractSerializer(typeof(Dictionary<string, object>)).WriteObject(writer, new Dictionary<string, object>(properties));
            File.Move(temp, file, true);
            // Saving also finishes before the task is returned, where Xamarin.Forms on Android
            // writes on a background task.
            return Task.CompletedTask;
        }
    }
}
