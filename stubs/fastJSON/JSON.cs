// Stand-in for the fastJSON serializer, written for WelteNix: only the members ExtensionMethodsEx
// uses; the work is handed on to Newtonsoft.Json (a DataTable becomes an array of row objects,
// a dictionary an object, other objects their public members).
using Newtonsoft.Json;

namespace fastJSON
{
    public sealed class JSONParameters
    {
        // Kept for the callers; Newtonsoft has no counterpart, so these change nothing.
        public bool UseExtensions;
        public bool UseFastGuid;
        public bool UseOptimizedDatasetSchema;
        // False drops null members (and DBNull cells) from the output.
        public bool SerializeNullValues = true;
    }

    public static class JSON
    {
        public static string ToJSON(object obj, JSONParameters Parameters)
        {
            return JsonConvert.SerializeObject(obj, new JsonSerializerSettings
            {
                NullValueHandling = Parameters.SerializeNullValues ? NullValueHandling.Include : NullValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore
            });
        }
    }
}
