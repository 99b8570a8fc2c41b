namespace DotNet.Common
{
    /// <summary>
    /// 字符串委托
    /// </summary>
    /// <param name="str">字符串</param>
    public delegate void StringInvoker(string str);
}
