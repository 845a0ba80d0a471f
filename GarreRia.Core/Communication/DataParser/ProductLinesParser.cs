/*
 * Implements IDataParser by deserializing a JSON response string into ProductLinesInfo, returned
 * as object for callers to cast.
 */
using GarreRia.Core.Interface;
using GarreRia.Core.Communication.Data;

namespace GarreRia.Core.Communication.DataParser
{
    class ProductLinesParser : IDataParser
    {
        public object ParseResponseString(string responseString)
        {
            return Utility.Helper.DeserializeJsonString<ProductLinesInfo>(responseString);
        }
    }
}
