/*
 * IProgress implementation that calls the given action directly on the reporting thread; with a
 * null action, Report does nothing.
 */
using System;

namespace WPFLauncher.Common
{
    public class Progress<Type> : System.IProgress<Type>
    {
        private System.Action<Type> m_action = null;

        public Progress(Action<Type> action)
        {
            m_action = action;
        }
        public void Report(Type content)
        {
            if(m_action != null)
            {
                m_action(content);
            }
        }
    }
}
