namespace DriverInstallationWizard.Converter
{
    /// <summary>
    /// DI/DO设置方式: the DI/DO pane or the virtual DI/DO pane.
    /// </summary>
    public enum DiDoSettingMode
    {
        DIDO,
        VDIDO,
    }
}
