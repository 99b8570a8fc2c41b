using System.Windows.Forms;

namespace DotNet.Common
{
    /// <summary>
    /// 有参数无结果的方法委托
    /// </summary>
    /// <param name="ctl">参数</param>
    public delegate void ControlInvoker(Control ctl);
}
