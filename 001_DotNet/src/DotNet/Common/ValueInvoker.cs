using System;

namespace DotNet.Common
{
    /// <summary>
    /// 有参数无结果的方法委托
    /// </summary>
    /// <typeparam name="Type">参数类型</typeparam>
    /// <param name="value">参数</param>
    public delegate void ValueInvoker<Type>(Type value);
}
