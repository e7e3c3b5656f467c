namespace WPFControls.Controls.CustomCheckBox
{
    /// <summary>
    /// CheckBox动画类型
    /// </summary>
    public enum CheckAnimationType
    {
        /// <summary>
        /// 选择动画
        /// </summary>
        IsChecked,
        /// <summary>
        /// 不选择动画
        /// </summary>
        UnChecked,
        /// <summary>
        ///  选择无动画
        /// </summary>
        NoAnimationChecked,
        /// <summary>
        /// 不选择无动画
        /// </summary>
        NoAnimationUnChecked
    }
}
