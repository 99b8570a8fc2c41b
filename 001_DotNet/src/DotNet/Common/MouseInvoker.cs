using System.Windows.Forms;

namespace DotNet.Common
{
    /// <summary>
    /// 鼠标事件委托
    /// </summary>
    /// <param name="e">参数</param>
    public delegate void MouseInvoker(MouseEventArgs e);
}
