/*
 * CheckBox that records in CheckAnimation which visual transition to play. Handlers attached in
 * the constructor pick an animated state when the check changes while the box is focused, and a
 * no-animation state otherwise.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFControls.Controls.CustomCheckBox
{
    public class CustomSliderCheckBox : CheckBox
    {
        /// <summary>
        /// 要顯示的Checkanimation动作类型
        /// </summary>
        public static readonly DependencyProperty CheckAnimationProperty =
            DependencyProperty.Register("CheckAnimation", typeof(CheckAnimationType), typeof(CustomSliderCheckBox), new PropertyMetadata(CheckAnimationType.NoAnimationUnChecked));

        /// <summary>
        /// Registered with an empty PropertyMetadata, so CdEnable and BindingEnable default to
        /// false here, unlike SimpleButton's true.
        /// </summary>
        public static readonly DependencyProperty CdEnableProperty =
            DependencyProperty.Register("CdEnable", typeof(bool), typeof(CustomSliderCheckBox), new PropertyMetadata());

        public static readonly DependencyProperty BindingEnableProperty =
            DependencyProperty.Register("BindingEnable", typeof(bool), typeof(CustomSliderCheckBox), new PropertyMetadata());

        // CheckAnimation动作类型
        public CheckAnimationType CheckAnimation
        {
            // Starts as NoAnimationUnChecked, which matches an initially unchecked box with no
            // transition.
            get { return (CheckAnimationType)GetValue(CheckAnimationProperty); }
            set { SetValue(CheckAnimationProperty, value); }
        }
        public bool CdEnable
        {
            get { return (bool)GetValue(CdEnableProperty); }
            set { SetValue(CdEnableProperty, value); }
        }
        public bool BindingEnable
        {
            get { return (bool)GetValue(BindingEnableProperty); }
            set { SetValue(BindingEnableProperty, value); }
        }

        public CustomSliderCheckBox()
        {
            // Focus at the moment of the change decides the state: focused gives IsChecked,
            // unfocused gives NoAnimationChecked.
            this.Checked += (sender, e) =>
            {
                if (this.IsFocused)
                {
                    CheckAnimation = CheckAnimationType.IsChecked;
                }
                else
                {
                    CheckAnimation = CheckAnimationType.NoAnimationChecked;
                }
            };
            // After both steps the value depends only on focus: focused gives UnChecked and
            // unfocused gives NoAnimationUnChecked, whatever the first check set.
            this.Unchecked += (sender, e) =>
            {
                if (CheckAnimation == CheckAnimationType.NoAnimationUnChecked)
                    CheckAnimation = CheckAnimationType.UnChecked;
                if (this.IsFocused)
                {
                    CheckAnimation = CheckAnimationType.UnChecked;
                }
                else
                {
                    CheckAnimation = CheckAnimationType.NoAnimationUnChecked;
                }
            };
        }
    }

}
