namespace DotNet.Common
{
    /// <summary>
    /// 文件处理委托
    /// </summary>
    /// <param name="filepath">文件路径</param>
    /// <returns>操作结果</returns>
    public delegate bool FileInvoker(string filepath);
}
