/*
 * Creates one shared Type instance per type argument on first Instance access, using Lazy's
 * thread-safe default.
 */
using System;

namespace WPFLauncher.Common
{
    public class Singleton<Type> where Type : class, new()
    {
        public static Type Instance
        {
            get => lazy.Value;
        }

        protected Singleton()
        {
        }

        private static readonly Lazy<Type> lazy = new Lazy<Type>(() => new Type());
    }
}
