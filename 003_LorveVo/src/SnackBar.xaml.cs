/*
 * A bindable message bar that slides up into view and back down. Setting IsOpen is the single
 * switch: its change callback calls Open or Close, and those methods in turn change IsVisible,
 * Message and IsOpen. WSHelper.DisplayMessage fills in the text, colours and icon before setting
 * IsOpen to true, and ClearMessage closes the bar again. Close hides the bar only after its
 * slide-out animation finishes.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace LorveVo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SnackBar : ContentView
    {
        public static readonly BindableProperty MessageProperty = BindableProperty.Create(nameof(Message), typeof(string), typeof(SnackBar), null, BindingMode.OneWay, null);

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        public static readonly BindableProperty FontSizeProperty = BindableProperty.Create(nameof(FontSize), typeof(float), typeof(SnackBar), default(float), BindingMode.OneWay, null);
        public float FontSize
        {
            get { return (float)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SnackBar), Color.White, BindingMode.OneWay, null);
        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public static readonly BindableProperty ImageIconProperty = BindableProperty.Create(nameof(ImageIcon), typeof(ImageSource), typeof(SnackBar), null, BindingMode.OneWay, null);
        public ImageSource ImageIcon
        {
            get { return (ImageSource)GetValue(ImageIconProperty); }
            set { SetValue(ImageIconProperty, value); }
        }
        /// <summary>
        /// Length in milliseconds of each TranslateTo slide. It is a plain property, so it cannot
        /// be bound from XAML.
        /// </summary>
        public uint AnimationDuration { get; set; }

        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SnackBar), false, BindingMode.OneWay, propertyChanged: IsOpenChanged);
        public bool IsOpen
        {
            get { return (bool)GetValue(IsOpenProperty); }
            set { SetValue(IsOpenProperty, value); }
        }

        /// <summary>
        /// The callback runs only when IsOpen actually changes value. So Close setting IsOpen to
        /// false after a close does not call Close a second time.
        /// </summary>
        static void IsOpenChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable != null && newValue != null)
            {
                // The callback reads IsOpen and Message from the bar itself, not from newValue.
                var sb = (SnackBar)bindable;
                if (!sb.IsOpen)
                    sb.Close();
                else
                    sb.Open(sb.Message);
            }
        }

        public static readonly BindableProperty FontFamilyProperty = BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(SnackBar), null, BindingMode.OneWay, null);
        public string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set { SetValue(FontFamilyProperty, value); }
        }

        /// <summary>
        /// The bar starts hidden, and each slide lasts 150 ms unless a caller changes it.
        /// </summary>
        public SnackBar()
        {
            IsVisible = false;
            AnimationDuration = 150;
            InitializeComponent();
        }

        /// <summary>
        /// async void: callers go on at once and cannot await the slide or see its exceptions. The
        /// bar moves 50 units down out of view before it clears its state.
        /// </summary>
        public async void Close()
        {
            await this.TranslateTo(0, 50, AnimationDuration);
            // A message opened while the bar slid out (its slide-in cuts this one short) stays.
            if (IsOpen)
                return;
            Message = string.Empty;
            // Clears IsOpen as well as IsVisible, so the next IsOpen = true counts as a change and
            // opens the bar again.
            IsOpen = IsVisible = false;
        }

        /// <summary>
        /// The bar is made visible before the slide starts, so the upward move back to offset 0 can
        /// be seen.
        /// </summary>
        public async void Open(string message)
        {
            IsVisible = true;
            Message = message;
            await this.TranslateTo(0, 0, AnimationDuration);
        }
    }
}
