namespace DotNet.Common
{
    /// <summary>
    /// 无参数无结果的方法委托
    /// </summary>
    public delegate void VoidInvoker();
}
