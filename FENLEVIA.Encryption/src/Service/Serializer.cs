/*
 * JSON serialization with Json.NET, plus byte overloads that add UTF-8 encoding on top of the
 * string methods. Serialize and Deserialize are inverses, and Serialize's bytes are what
 * RsaSignatureHandler signs.
 */
using Newtonsoft.Json;
using System.Text;

namespace FENLEVIA.Encryption.Service
{
    public class Serializer
    {
        public string SerializeString<T>(T data)
        {
            return JsonConvert.SerializeObject(data);
        }

        public byte[] Serialize<T>(T data)
        {
            string jsonString = SerializeString(data);
            return Encoding.UTF8.GetBytes(jsonString);
        }

        public T DeserializeString<T>(string jsonString)
        {
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public T Deserialize<T>(byte[] input)
        {
            var jsonString = Encoding.UTF8.GetString(input);
            return DeserializeString<T>(jsonString);
        }
    }
}
