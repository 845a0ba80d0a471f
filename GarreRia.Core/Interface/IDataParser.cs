namespace GarreRia.Core.Interface
{
    /// <summary>
    /// 响应数据的解析器: turns the text of a reply into its message object.
    /// </summary>
    public interface IDataParser
    {
        object ParseResponseString(string responseString);
    }
}
