namespace DotNet.Common
{
    /// <summary>
    /// 有参数无结果的方法委托
    /// </summary>
    /// <param name="data">参数</param>
    public delegate void IntInvoker(int data);
}
