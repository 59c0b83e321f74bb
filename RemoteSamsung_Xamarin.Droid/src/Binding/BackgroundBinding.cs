/*
 * Custom MvvmCross target binding that takes the bound value, casts it to an Android Color and
 * applies it as the target view's background colour.
 */
namespace RemoteSamsung_Xamarin.Droid.Binding
{
    using System;

    using Android.Graphics;
    using Android.Views;

    using MvvmCross.Binding.Bindings.Target;

    public class BackgroundBinding : MvxConvertingTargetBinding
    {
        public BackgroundBinding(View target)
            : base(target)
        {
        }

        public override Type TargetType => typeof(View);

        protected override void SetValueImpl(object target, object value)
        {
            var view = target as View;
            // A value that is not a Color fails this cast with an InvalidCastException.
            var color = (Color)value;
            view.SetBackgroundColor(color);
        }
    }
}
