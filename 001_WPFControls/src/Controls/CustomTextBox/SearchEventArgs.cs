/*
 * Carries a search string as event data in a settable Text property.
 */
using System;

namespace WPFControls.Controls.CustomTextBox
{
    public class SearchEventArgs : EventArgs
    {
        public string Text { get; set; }
    }
}
