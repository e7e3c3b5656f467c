/*
 * Gives one lazily created, shared Type instance per type argument; Lazy's default thread-safe
 * mode runs the parameterless constructor only once.
 */
using System;

namespace WPFControls.Helpers
{
    /// <summary>
    /// 单例，用于控制器继承.
    /// 工具类使用.
    /// </summary>
    /// <typeparam name="Type"></typeparam>
    public class Singleton<Type> where Type : class, new()
    {
        private static readonly Lazy<Type> lazy = new Lazy<Type>(() => new Type());
        public static Type Instance => lazy.Value;
        protected Singleton() { }
    }
}
