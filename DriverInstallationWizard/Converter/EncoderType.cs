namespace DriverInstallationWizard.Converter
{
    /// <summary>
    /// 编码器类型: bound through EncoderTypeConverter by number.
    /// </summary>
    public enum EncoderType
    {
    }
}
