using System.Collections.ObjectModel;

namespace InoFunctionDiagramControl.Interface
{
    /// <summary>
    /// A drive variable as the wizard reads and writes it.
    /// </summary>
    public class VariableInfo_Iner
    {
        /// <summary>
        /// 地址
        /// </summary>
        public int Addr { get; set; }

        /// <summary>
        /// 可选项
        /// </summary>
        public Collection<VariableItem_Iner> Items { get; set; }

        /// <summary>
        /// 默认值
        /// </summary>
        public double DefaultVal { get; set; }

        /// <summary>
        /// 最小值
        /// </summary>
        public double MinVal { get; set; }

        /// <summary>
        /// 最大值
        /// </summary>
        public double MaxVal { get; set; }

        /// <summary>
        /// 当前值: the value to be written to the drive.
        /// </summary>
        public double CurentVal { get; set; }
    }

    /// <summary>
    /// One choice of a drive variable.
    /// </summary>
    public class VariableItem_Iner
    {
        /// <summary>
        /// 选项值
        /// </summary>
        public double ItemVal { get; set; }
    }
}
