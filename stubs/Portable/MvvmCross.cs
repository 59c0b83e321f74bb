// Stand-in for MvvmCross (Core, Platform, Binding), which no registry here serves: only the
// members that the app calls, each doing its work in the plainest way.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.IoC;

namespace MvvmCross.Platform
{
    // The IoC container: one factory for each registered type.
    public static class Mvx
    {
        private static readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public static void RegisterType<TInterface, TType>()
            where TType : class, TInterface, new()
        {
            RegisterType(typeof(TInterface), () => new TType());
        }

        public static void RegisterSingleton<TInterface>(TInterface instance)
        {
            RegisterType(typeof(TInterface), () => instance);
        }

        public static void RegisterType(Type type, Func<object> factory)
        {
            lock (_factories)
            {
                _factories[type] = factory;
            }
        }

        public static T Resolve<T>()
        {
            Func<object> factory;
            lock (_factories)
            {
                if (!_factories.TryGetValue(typeof(T), out factory))
                {
                    // Throws InvalidOperationException, while MvvmCross throws its own IoC resolve
                    // exception type.
                    throw new InvalidOperationException("Failed to resolve type " + typeof(T).FullName);
                }
            }
            return (T)factory();
        }
    }
}

namespace MvvmCross.Platform.IoC
{
    public static class MvxTypeExtensions
    {
        // The concrete classes of an assembly that have a public constructor.
        public static IEnumerable<Type> CreatableTypes(this Assembly assembly)
        {
            return assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && t.GetConstructors().Any());
        }

        public static IEnumerable<Type> EndingWith(this IEnumerable<Type> types, string endingWith)
        {
            return types.Where(t => t.Name.EndsWith(endingWith));
        }

        public static IEnumerable<(Type Implementation, Type[] Services)> AsInterfaces(this IEnumerable<Type> types)
        {
            return types.Select(t => (t, t.GetInterfaces()));
        }

        // Each type is created once, on the first resolve of any of its services.
        public static void RegisterAsLazySingleton(this IEnumerable<(Type Implementation, Type[] Services)> pairs)
        {
            foreach (var pair in pairs)
            {
                // The instance is made with the parameterless constructor, while MvvmCross
                // constructs lazy singletons through the container and injects constructor
                // arguments.
                var instance = new Lazy<object>(() => Activator.CreateInstance(pair.Implementation));
                foreach (var service in pair.Services)
                {
                    Mvx.RegisterType(service, () => instance.Value);
                }
            }
        }
    }

    // Injects view-model properties in MvvmCross; the app only constructs it.
    public class MvxPropertyInjector
    {
    }
}

namespace MvvmCross.Platform.Converters
{
    public abstract class MvxValueConverter<TFrom, TTo>
    {
        protected abstract TTo Convert(TFrom value, Type targetType, object parameter, CultureInfo culture);

        protected abstract TFrom ConvertBack(TTo value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    // Run by the setup for each bootstrap class that it finds in the app's assembly.
    public interface IMvxBootstrapAction
    {
        void Run();
    }

    public class MvxPluginBootstrapAction<TLoader> : IMvxBootstrapAction
        where TLoader : IMvxPluginLoader
    {
        // A plugin's loader is reached through its static Instance.
        public void Run()
        {
            ((IMvxPluginLoader)typeof(TLoader).GetField("Instance").GetValue(null)).EnsureLoaded();
        }
    }
}

namespace MvvmCross.Core.ViewModels
{
    public interface IMvxApplication
    {
        void Initialize();
    }

    public interface IMvxAppStart
    {
        void Start();
    }

    // Shows the view of a view model; the platform's setup registers it.
    public interface IMvxViewPresenter
    {
        void Show(Type viewModelType);
    }

    public class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected IEnumerable<Type> CreatableTypes()
        {
            return GetType().Assembly.CreatableTypes();
        }

        protected void RegisterAppStart<TViewModel>()
            where TViewModel : MvxViewModel
        {
            Mvx.RegisterSingleton<IMvxAppStart>(new MvxAppStart<TViewModel>());
        }
    }

    public class MvxAppStart<TViewModel> : IMvxAppStart
        where TViewModel : MvxViewModel
    {
        public void Start()
        {
            Mvx.Resolve<IMvxViewPresenter>().Show(typeof(TViewModel));
        }
    }

    public class MvxViewModel
    {
        public virtual void Start()
        {
        }

        protected void ShowViewModel<TViewModel>(object parameterValues = null, object presentationBundle = null, object requestedBy = null)
            where TViewModel : MvxViewModel
        {
            // The parameter values, presentation bundle and requester are ignored, while MvvmCross
            // passes the parameters on to the shown view model.
            Mvx.Resolve<IMvxViewPresenter>().Show(typeof(TViewModel));
        }
    }

    public class MvxCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public MvxCommand(Action<T> execute)
        {
            _execute = execute;
        }

        // It can always execute, so it never changes.
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            // The parameter is cast directly, so a string CommandParameter fits only when T is
            // string, while MvvmCross converts the parameter to T first.
            _execute((T)parameter);
        }
    }
}

namespace MvvmCross.Binding.Bindings.Target
{
    // Sets a bound value on its target view.
    public abstract class MvxConvertingTargetBinding
    {
        private readonly object _target;

        protected MvxConvertingTargetBinding(object target)
        {
            _target = target;
        }

        public abstract Type TargetType { get; }

        public void SetValue(object value)
        {
            // The value reaches SetValueImpl unconverted, while MvvmCross first converts it toward
            // TargetType.
            SetValueImpl(_target, value);
        }

        protected abstract void SetValueImpl(object target, object value);
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactory
    {
        // Null when this factory does not bind that target name on that view.
        MvxConvertingTargetBinding CreateBinding(object target, string targetName);
    }

    public interface IMvxTargetBindingFactoryRegistry : IMvxTargetBindingFactory
    {
        void RegisterFactory(IMvxTargetBindingFactory factory);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<IMvxTargetBindingFactory> _factories = new List<IMvxTargetBindingFactory>();

        public void RegisterFactory(IMvxTargetBindingFactory factory)
        {
            _factories.Add(factory);
        }

        public MvxConvertingTargetBinding CreateBinding(object target, string targetName)
        {
            return _factories.Select(f => f.CreateBinding(target, targetName)).FirstOrDefault(b => b != null);
        }
    }

    public class MvxCustomBindingFactory<TTarget> : IMvxTargetBindingFactory
        where TTarget : class
    {
        private readonly string _targetName;
        private readonly Func<TTarget, MvxConvertingTargetBinding> _creator;

        public MvxCustomBindingFactory(string targetName, Func<TTarget, MvxConvertingTargetBinding> creator)
        {
            _targetName = targetName;
            _creator = creator;
        }

        public MvxConvertingTargetBinding CreateBinding(object target, string targetName)
        {
            return target is TTarget t && targetName == _targetName ? _creator(t) : null;
        }
    }
}
