/*
 * Implements IDataParser by deserializing a registration JSON response into RegisterResponseInfo,
 * returned as object for the caller to cast.
 */
using GarreRia.Core.Utility;
using GarreRia.Core.Interface;
using GarreRia.Core.Communication.Data;

namespace GarreRia.Core.Communication.DataParser
{
    class RegistDataParser : IDataParser
    {
        public object ParseResponseString(string responseString)
        {
            return Helper.DeserializeJsonString<RegisterResponseInfo>(responseString);
        }
    }
}
