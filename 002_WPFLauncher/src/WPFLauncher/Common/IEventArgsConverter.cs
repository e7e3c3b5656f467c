/*
 * Contract turning an event value into another object, given a parameter.
 */
using System;

namespace WPFLauncher.Common
{
    public interface IEventArgsConverter
    {
        object Convert(object value, object parameter);
    }
}
