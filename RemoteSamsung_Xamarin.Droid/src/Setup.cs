/*
 * MvvmCross Android setup that creates the shared App, registers the Android notification service,
 * loads the settings plugin and adds one custom view binding. InitializeFirstChance runs before
 * InitializeLastChance, so DroidNotification is registered before the plugin is loaded.
 */
namespace RemoteSamsung_Xamarin.Droid
{
    using Android.Content;

    using Cheesebaron.MvxPlugins.Settings;
    using MvvmCross.Binding.Bindings.Target.Construction;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Droid.Platform;
    using MvvmCross.Platform;

    using RemoteSamsung_Xamarin.Core;
    using RemoteSamsung_Xamarin.Core.Utils;
    using RemoteSamsung_Xamarin.Droid.Binding;
    using RemoteSamsung_Xamarin.Droid.Utils;
    using MvvmCross.Binding.Bindings.Target;


    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext) : base(applicationContext)
        {
        }

        protected override IMvxApplication CreateApp()
        {
            return new App();
        }

        protected override void InitializeFirstChance()
        {
            base.InitializeFirstChance();
            // RegisterType gives a new DroidNotification each time INotification is resolved.
            Mvx.RegisterType<INotification, DroidNotification>();
        }

        protected override void InitializeLastChance()
        {
            base.InitializeLastChance();
            // Ensures the settings plugin is loaded after the base initialization has finished.
            PluginLoader.Instance.EnsureLoaded();
        }

        protected override void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
            // A layout that binds "CleanString" on any View gets a BackgroundBinding, so the bound
            // value must be a Color.
            registry.RegisterFactory(
                new MvxCustomBindingFactory<Android.Views.View>(
                    "CleanString",
                    view => new BackgroundBinding(view)));
        }
    }
}
