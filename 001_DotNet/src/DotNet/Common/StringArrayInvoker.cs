namespace DotNet.Common
{
    /// <summary>
    /// 字符串数组委托
    /// </summary>
    /// <param name="strArray">字符串数组</param>
    public delegate void StringArrayInvoker(string[] strArray);
}
