/*
 * Window base class that replaces WPF's DialogResult and ShowDialog with its own result field.
 * Setting DialogResult stores the value and closes the window. ShowDialog resets the result to
 * false, shows modally through ShowModal, and returns whatever was stored.
 */
using System.Windows;
using System.Windows.Interop;
using System.Windows.Controls;
using WPFLauncher.Util;

namespace WPFLauncher.Common
{
    public class BaseWindow : System.Windows.Window
    {
        /// <summary>
        /// Starts as false, so a window closed without setting DialogResult reports false.
        /// </summary>
        private bool? m_result = false;

        /// <summary>
        /// 设置DialogResult刚关闭窗口
        /// </summary>
        public new bool? DialogResult
        {
            get => m_result;
            set
            {
                m_result = value;
                Close();
            }
        }

        /// <summary>
        /// 以模式窗口的方式显示窗口
        /// <para></para>
        /// 通过方法Close（）或者赋值DialogResult（true或者false）关闭模式窗口
        /// <para></para>
        /// 在子窗口中操作窗口，可给出操作后的状态结果
        /// <para></para>
        /// </summary>
        public new bool? ShowDialog()
        {
            m_result = false;
            this.ShowModal();

            return m_result;
        }

        /// <summary>
        /// 用模式窗口方式显示
        /// </summary>
        public new bool? ShowAppDialog()
        {
            // Unlike ShowDialog this does not reset m_result first, so a value left from an
            // earlier showing is returned unless set again.
            base.ShowDialog();

            return m_result;
        }

        public new void Close()
        {
            base.Close();
        }

        public new void Show()
        {
            base.Show();
        }

        public new void Hide()
        {
            base.Hide();
        }
    }
}
