/*
 * Attaches a cool-down to a control. Setting CoolDown to a positive number of seconds installs an
 * event trigger that runs a storyboard each time the control's triggering event fires, turning an
 * enable property off and back on after that many seconds. Selectors trigger on SelectionChanged
 * and other elements on ButtonBase.Click. Zero or a negative value removes the trigger, and a new
 * positive value replaces the earlier trigger for the same event instead of stacking one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using WPFControls.Controls.CustomButton;
using WPFControls.Controls.CustomCheckBox;

namespace WPFControls.Helpers
{
    public class CdHelper
    {
        public static void SetCoolDown(UIElement element, double value)
        {
            element.SetValue(CoolDownProperty, value);
        }

        public static double GetCoolDown(UIElement element)
        {
            return (double)element.GetValue(CoolDownProperty);
        }

        public static readonly DependencyProperty CoolDownProperty =
            DependencyProperty.RegisterAttached("CoolDown", typeof(double), typeof(CdHelper), new FrameworkPropertyMetadata(OnSetCoolDown));

        /// <summary>
        /// 根据元素类型匹配相应的事件， 如果上方没有匹配到的情况，则使用该默认值.
        /// 该字典越靠上优先级越高
        /// </summary>
        private static Dictionary<System.Type, RoutedEvent> EventDict = new Dictionary<System.Type, RoutedEvent>()
        {
            {typeof(Selector), Selector.SelectionChangedEvent },
        };

        public static void OnSetCoolDown(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var newValue = (double)e.NewValue;

            var evt = ButtonBase.ClickEvent;
            // This picks the first listed base type that the sender derives from. A ListBox, being
            // a Selector, gets SelectionChangedEvent, while a Button keeps the ClickEvent default.
            foreach (var type in EventDict.Keys)
            {
                if (type.IsAssignableFrom(sender.GetType()))
                {
                    evt = EventDict[type];
                    break;
                }
            }

            if (newValue > 0)
            {
                // 实现一个布尔型动画
                string prop = "IsEnabled";
                // These two control types are animated through their CdEnable property instead of
                // IsEnabled, and the property path is resolved against the element when the
                // storyboard runs.
                if (sender is CustomButton || sender is CustomSliderCheckBox)
                {
                    prop = "CdEnable";
                }

                BooleanAnimationUsingKeyFrames booleanAnimation = new BooleanAnimationUsingKeyFrames();
                Storyboard.SetTargetProperty(booleanAnimation, new PropertyPath(prop));

                booleanAnimation.KeyFrames.Add(new DiscreteBooleanKeyFrame
                {
                    KeyTime = TimeSpan.FromSeconds(0),
                    Value = false
                });
                // Example: CoolDown = 3 gives false at 0 s and true at 3 s, so a click disables
                // the control for three seconds. The storyboard's default HoldEnd then keeps the
                // value true.
                booleanAnimation.KeyFrames.Add(new DiscreteBooleanKeyFrame
                {
                    KeyTime = TimeSpan.FromSeconds(newValue),
                    Value = true
                });

                var storyboard = new Storyboard();
                storyboard.Children.Add(booleanAnimation);

                // Removing first keeps at most one such trigger per event when the value changes,
                // for example from 3 to 5.
                TryRemoveCoolDownTrigger(sender as FrameworkElement, evt);

                // 实现一个触发器
                var trigger = new EventTrigger
                {
                    RoutedEvent = evt
                };
                trigger.Actions.Add(new BeginStoryboard { Storyboard = storyboard });
                (sender as FrameworkElement).Triggers.Add(trigger);
            }
            else
            {
                TryRemoveCoolDownTrigger(sender as FrameworkElement, evt);
            }
        }

        private static void TryRemoveCoolDownTrigger(FrameworkElement element, RoutedEvent evt)
        {
            TriggerBase target = null;
            // The loop remembers the last EventTrigger on the event, whoever added it, and removes
            // only that one after the loop, so the collection is never modified while being
            // enumerated.
            foreach (var item in element.Triggers)
            {
                if (item is EventTrigger && (item as EventTrigger).RoutedEvent == evt)
                {
                    target = item;
                }
            }
            if (target != null)
            {
                element.Triggers.Remove(target);
            }
        }
    }
}
