// Stand-in for MvvmCross's Android parts (Droid, Platform.Droid, Binding.Droid, Droid.Support) and
// for the library Resource classes whose ids the app's Resource.UpdateIdValues() assigns.
using System;
using System.Linq;
using System.Windows.Input;
using Android;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Platform;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using MvvmCross.Platform.Plugins;

namespace MvvmCross.Platform.Droid.Platform
{
    public interface IMvxAndroidCurrentTopActivity
    {
        Activity Activity { get; }
    }
}

namespace MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        private readonly Context _applicationContext;

        protected MvxAndroidSetup(Context applicationContext)
        {
            _applicationContext = applicationContext;
        }

        // MvvmCross's order: first chance, the framework's services, the app, the bootstrap
        // actions of the app's assembly, the target bindings, last chance.
        public void Initialize()
        {
            InitializeFirstChance();
            Mvx.RegisterSingleton<IMvxAndroidCurrentTopActivity>(_applicationContext.Phone);
            Mvx.RegisterSingleton<IMvxViewPresenter>(_applicationContext.Phone);
            CreateApp().Initialize();
            foreach (var type in GetType().Assembly.GetTypes()
                .Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && !t.IsAbstract))
            {
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
            }
            var registry = new MvxTargetBindingFactoryRegistry();
            Mvx.RegisterSingleton<IMvxTargetBindingFactoryRegistry>(registry);
            FillTargetFactories(registry);
            InitializeLastChance();
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual void InitializeFirstChance()
        {
        }

        protected virtual void InitializeLastChance()
        {
        }

        protected virtual void FillTargetFactories(IMvxTargetBindingFactoryRegistry registry)
        {
        }
    }
}

namespace MvvmCross.Droid.Views
{
    public class MvxActivity : Activity
    {
        // Set by the presenter that starts this view.
        internal Type ViewModelType;

        public MvxViewModel ViewModel { get; set; }

        // The view model is created and started before the derived OnCreate goes on.
        protected override void OnCreate(Bundle bundle)
        {
            // The view model is made with its parameterless constructor, so one that needs
            // constructor arguments fails here, while MvvmCross builds view models through its IoC
            // container and resolves those arguments.
            ViewModel = (MvxViewModel)Activator.CreateInstance(ViewModelType);
            ViewModel.Start();
            base.OnCreate(bundle);
        }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            foreach (var view in Phone.Views(Content).Where(v => v.Bind != null))
            {
                foreach (var binding in view.Bind.Split(';'))
                {
                    Bind(view, binding);
                }
            }
        }

        // "Target Source[, CommandParameter=value]": Click runs the source command; another target
        // goes to the binding that a registered factory makes for it.
        private void Bind(View view, string binding)
        {
            var parts = binding.Split(',');
            var words = parts[0].Trim().Split(' ');
            var source = ViewModel.GetType().GetProperty(words[1]);
            var parameter = parts.Skip(1).Select(p => p.Split('='))
                .Where(p => p[0].Trim() == "CommandParameter").Select(p => p[1].Trim()).FirstOrDefault();
            if (words[0] == "Click")
            {
                view.Click += (s, e) =>
                {
                    var command = (ICommand)source.GetValue(ViewModel);
                    if (command != null && command.CanExecute(parameter))
                    {
                        command.Execute(parameter);
                    }
                };
            }
            else
            {
                // The source value is read and set once, when the layout is bound, so later
                // changes on the view model do not reach the view, while MvvmCross keeps the
                // target updated from the source's property changes.
                Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().CreateBinding(view, words[0])?.SetValue(source.GetValue(ViewModel));
            }
        }
    }

    // Shows its layout, runs the app's setup, then starts the app start.
    public class MvxSplashScreenActivity : Activity
    {
        private readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            var setup = GetType().Assembly.GetTypes().First(t => t.IsSubclassOf(typeof(MvxAndroidSetup)));
            ((MvxAndroidSetup)Activator.CreateInstance(setup, (Context)Phone)).Initialize();
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }
}

namespace MvvmCross.Binding.Droid
{
    public class Resource
    {
        public class Attribute
        {
            public static int MvxBind, MvxDropDownItemTemplate, MvxGroupItemTemplate, MvxItemTemplate, MvxLang, MvxSource, MvxTemplate;
        }

        public class Id
        {
            public static int MvvmCrossTagId, MvxBindingTagUnique;
        }

        public class Styleable
        {
            public static int[] MvxBinding, MvxControl, MvxExpandableListView, MvxImageView, MvxListView;
            public static int MvxBinding_MvxBind, MvxBinding_MvxLang, MvxControl_MvxTemplate, MvxExpandableListView_MvxGroupItemTemplate,
                MvxImageView_MvxSource, MvxListView_MvxDropDownItemTemplate, MvxListView_MvxItemTemplate;
        }
    }
}

namespace MvvmCross.Droid.Support.Core.UI
{
    public class Resource
    {
        public class String
        {
            public static int library_name;
        }
    }
}

namespace MvvmCross.Droid.Support.Fragment
{
    // The same ids as the binding library's, and its own library name.
    public class Resource : Binding.Droid.Resource
    {
        public class String : Support.Core.UI.Resource.String
        {
        }
    }
}

namespace Rssdp
{
    public class Resource
    {
        public class String
        {
            public static int ApplicationName, Hello;
        }
    }
}
