/*
 * Converts between JSON text and .NET objects with DataContractJsonSerializer and logs each JSON
 * string. Both methods build the serializer from the object's runtime type. They pass the
 * simple-dictionary setting through, and it defaults to true.
 */
using Qualerex.Infra.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;

namespace Qualerex.Managed.Helpers
{
    // Pkg = 4050000
    public class JsonParserHelper
    {
        // deserialize a JSON string into .NET object
        public static T DeserializeJson<T>(string json, bool useSimpleDicFormat = true)
        {
            // T needs a public parameterless constructor; this instance only gives the serializer
            // its runtime type and is then replaced by the parsed result.
            T obj = Activator.CreateInstance<T>();
            Logger.CreateMessage((PkgID)4050000).Info("DeserializeJson: Json string = "+json+". Use Simple Dictionary format = " + useSimpleDicFormat);
            // The text becomes UTF-16 bytes here, while SerializeJson decodes its output as UTF-8.
            using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType(),new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = useSimpleDicFormat });
                ms.Position = 0;
                obj = (T)serializer.ReadObject(ms);
            }
            return obj;
        }

        // serialize .NET object into a JSON string
        public static String SerializeJson<T>(T obj, bool useSimpleDicFormat = true)
        {
            string str;           
            using (MemoryStream ms = new MemoryStream())
            { 
                // Uses the argument's runtime type rather than T, so a derived object is written
                // with its own members; a null obj throws here.
                DataContractJsonSerializer serializer = new DataContractJsonSerializer(obj.GetType(), new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = useSimpleDicFormat });
                serializer.WriteObject(ms, obj);
                str = Encoding.UTF8.GetString(ms.ToArray());
            }
            Logger.CreateMessage((PkgID)4050000).Info("SerializeJson: Json string = " + str);
            return str;
        }
    }
}
