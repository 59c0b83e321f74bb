/*
 * Registers each creatable type whose name ends in Service as a lazy singleton under its
 * interfaces, then starts on RemoteViewModel.
 */
#region

using RemoteSamsung_Xamarin.Core.ViewModels;
using MvvmCross.Platform.IoC;

#endregion

namespace RemoteSamsung_Xamarin.Core
{
    public class App : MvvmCross.Core.ViewModels.MvxApplication
    {
        public override void Initialize()
        {

            CreatableTypes()
                .EndingWith("Service")
                .AsInterfaces()
                .RegisterAsLazySingleton();

            RegisterAppStart<RemoteViewModel>();
        }
    }
}
