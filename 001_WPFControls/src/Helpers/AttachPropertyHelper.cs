/*
 * Registers a second set of attached properties for decorating elements: link text, normal, hover
 * and selected tab images, an icon and a flashing image, a selection command, and two flags for
 * flashing and a red dot. Every setter only calls SetValue and every getter only casts GetValue.
 * No property here has a change callback, so this class never acts on a value; it only stores it
 * per element. Defaults are an empty string for LinkText, false for the two flags and null for the
 * rest.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;


namespace WPFControls.Helpers
{
	/// <summary>
	/// 设置内置属性
	/// </summary>
	public class AttachPropertyHelper
	{
        #region LinkText属性
        public static readonly DependencyProperty LinkTextProperty =
            DependencyProperty.RegisterAttached("LinkText", typeof(string), typeof(AttachPropertyHelper), new UIPropertyMetadata(string.Empty));


        public static string GetLinkText(DependencyObject d) { return (string)d.GetValue(LinkTextProperty); }

        /// <summary>
        /// set link text.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetLinkText(DependencyObject obj, string value) { obj.SetValue(LinkTextProperty, value); }
        #endregion
        #region TabItemImage属性
        /// <summary>
        /// This has the same name as the TabItemImage on AcitivityAttachPropertyHelper, but its
        /// different owner type makes it a separate property. A value set through one class is not
        /// seen by the other class's getter.
        /// </summary>
        public static readonly DependencyProperty TabItemImageProperty =
			DependencyProperty.RegisterAttached("TabItemImage", typeof(ImageSource), typeof(AttachPropertyHelper));


		public static ImageSource GetTabItemImage(DependencyObject d) { return (ImageSource)d.GetValue(TabItemImageProperty); }

		/// <summary>
		/// set icon image source.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetTabItemImage(DependencyObject obj, ImageSource value) { obj.SetValue(TabItemImageProperty, value); }
        #endregion

        #region HoverTabItemImage属性
        /// <summary>
        /// Hover and select images are independent properties, and nothing here falls back to
        /// TabItemImage when one of them is null.
        /// </summary>
        public static readonly DependencyProperty HoverTabItemImageProperty =
			DependencyProperty.RegisterAttached("HoverTabItemImage", typeof(ImageSource), typeof(AttachPropertyHelper));


		public static ImageSource GetHoverTabItemImage(DependencyObject d) { return (ImageSource)d.GetValue(HoverTabItemImageProperty); }

		/// <summary>
		/// set icon image source.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetHoverTabItemImage(DependencyObject obj, ImageSource value) { obj.SetValue(HoverTabItemImageProperty, value); }
        #endregion

        #region SelectTabItemImage属性
        public static readonly DependencyProperty SelectTabItemImageProperty =
			DependencyProperty.RegisterAttached("SelectTabItemImage", typeof(ImageSource), typeof(AttachPropertyHelper));


		public static ImageSource GetSelectTabItemImage(DependencyObject d) { return (ImageSource)d.GetValue(SelectTabItemImageProperty); }

		/// <summary>
		/// set icon image source.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetSelectTabItemImage(DependencyObject obj, ImageSource value) { obj.SetValue(SelectTabItemImageProperty, value); }

		#endregion

		#region IconImage属性
		/// <summary>
		/// IconImage and FlashingImage are registered without metadata, so both read null until
		/// set, even on an element whose NeedFlash is true.
		/// </summary>
		public static readonly DependencyProperty IconImageProperty =
			DependencyProperty.RegisterAttached("IconImage", typeof(ImageSource), typeof(AttachPropertyHelper));


		public static ImageSource GetIconImage(DependencyObject d) { return (ImageSource)d.GetValue(IconImageProperty); }

		/// <summary>
		/// set icon image source.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetIconImage(DependencyObject obj, ImageSource value) { obj.SetValue(IconImageProperty, value); }

		#endregion

		#region FlashingImage属性
		public static readonly DependencyProperty FlashingImageProperty =
			DependencyProperty.RegisterAttached("FlashingImage", typeof(ImageSource), typeof(AttachPropertyHelper));


		public static ImageSource GetFlashingImage(DependencyObject d) { return (ImageSource)d.GetValue(FlashingImageProperty); }

		/// <summary>
		/// set icon image source.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetFlashingImage(DependencyObject obj, ImageSource value) { obj.SetValue(FlashingImageProperty, value); }



		#endregion

		#region TabItemSelectedCommand属性
		/// <summary>
		/// The command is only stored; nothing in this class calls CanExecute or Execute on it.
		/// Running it on selection depends on the code that reads GetTabItemSelectedCommand.
		/// </summary>
		public static readonly DependencyProperty TabItemSelectedCommandProperty =
			DependencyProperty.RegisterAttached("TabItemSelectedCommand", typeof(ICommand), typeof(AttachPropertyHelper));


		public static ICommand GetTabItemSelectedCommand(DependencyObject d) { return (ICommand)d.GetValue(TabItemSelectedCommandProperty); }

		/// <summary>
		/// set tab item selected command.
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetTabItemSelectedCommand(DependencyObject obj, ICommand value) { obj.SetValue(TabItemSelectedCommandProperty, value); }


		/// <summary>
		/// 是否闪烁
		/// </summary>
		public static readonly DependencyProperty NeedFlashProperty =
			DependencyProperty.RegisterAttached("NeedFlash", typeof(bool), typeof(AttachPropertyHelper),
				new PropertyMetadata(false, null));


		/// <summary>
		/// The unboxing cast cannot meet null, since the property is typed bool with a false
		/// default, so an unset element yields false.
		/// </summary>
		public static bool GetNeedFlash(DependencyObject d) { return (bool)d.GetValue(NeedFlashProperty); }

		/// <summary>
		///如果需要闪烁，是否开始执行闪烁
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetNeedFlash(DependencyObject obj, bool value)
		{
                    // This only stores the flag. With no change callback registered, starting or
                    // stopping a flash depends on whatever observes NeedFlashProperty.
                    obj.SetValue(NeedFlashProperty, value);
        }


		/// <summary>
		/// 是否显示小红点
		/// </summary>
		public static readonly DependencyProperty ShowRedDotProperty =
			DependencyProperty.RegisterAttached("ShowRedDot", typeof(bool), typeof(AttachPropertyHelper),
				new PropertyMetadata(false, null));


		public static bool GetShowRedDot(DependencyObject d) { return (bool)d.GetValue(ShowRedDotProperty); }

		/// <summary>
		///设置是否显示小红点
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="value"></param>
		public static void SetShowRedDot(DependencyObject obj, bool value)
		{
                    // As with NeedFlash, setting the same value again raises no property change,
                    // and setting it changes nothing but the stored flag.
                    obj.SetValue(ShowRedDotProperty, value);
        }
        #endregion
    }
}
