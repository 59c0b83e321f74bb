/*
 * Empty MvvmCross bootstrap action that has the settings plugin's PluginLoader loaded during
 * startup.
 */
namespace RemoteSamsung_Xamarin.Droid.Bootstrap
{
    using Cheesebaron.MvxPlugins.Settings;
    using MvvmCross.Platform.Plugins;

    public class SettingsPluginBootstrap : MvxPluginBootstrapAction<PluginLoader>
    {
    }
}
