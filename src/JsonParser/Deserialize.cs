using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace JsonParser
{
    public static class Deserialize
    {
        //
        // Turns a JSON document into nested dictionaries: objects come back as
        // Dictionary<string, object> and arrays as ArrayList, as the chip objects expect.
        //
        public static Dictionary<string, object> deserializeJson(string jsonString)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            return serializer.Deserialize<Dictionary<string, object>>(jsonString);
        }
    }
}
