// Stand-in for the phone (Android itself, which is not here): starts the app's launcher activity,
// keeps the activity stack, runs every callback on one main thread, inflates the app's layouts and
// menus from its Resources folder (ids by name through the app's Resource class), prints each
// screen, toast and dialog, and takes typed commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Core.ViewModels;
using MvvmCross.Droid.Views;
using MvvmCross.Platform.Droid.Platform;

namespace Android
{
    public class Phone : Context, IMvxAndroidCurrentTopActivity, IMvxViewPresenter
    {
        private readonly Assembly _app;
        private readonly Type _resource;
        private readonly TextWriter _output;
        private readonly MainThread _main;
        private readonly List<Activity> _stack = new List<Activity>();
        private readonly StringBuilder _printed = new StringBuilder();
        private string _screen = "";
        private AlertDialog _dialog;

        public Phone(Assembly app, TextWriter output)
        {
            Phone = this;
            _app = app;
            _output = output;
            _resource = app.GetType(app.GetName().Name + ".Resource");
            _main = new MainThread(error => Print(error == null ? null : "(error) " + error.GetBaseException().Message));
        }

        // All that the phone has printed so far.
        public string Printed
        {
            get
            {
                lock (_printed)
                {
                    return _printed.ToString();
                }
            }
        }

        public Activity Activity => _stack.LastOrDefault();

        public void Launch()
        {
            _main.Run(() =>
            {
                ResourceIdManager.AppResource = _resource;
                ResourceIdManager.UpdateIdValues();
                Start(_app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true), null);
            });
        }

        // Until no callback is queued and no async void method runs.
        public bool WaitIdle(TimeSpan timeout)
        {
            return _main.WaitIdle(timeout);
        }

        // tap LABEL, type ID TEXT, menu, pick ITEM, back, press BUTTON (of the dialog).
        public void Command(string line)
        {
            _main.Run(() =>
            {
                var words = line.Trim().Split(new[] { ' ' }, 2);
                var rest = words.Length > 1 ? words[1] : "";
                var top = Activity;
                switch (words[0])
                {
                    case "tap":
                        Find(Views(top.Content).OfType<Button>(), b => b.Text == rest, "button").PerformClick();
                        break;
                    case "type":
                        var field = rest.Split(new[] { ' ' }, 2);
                        Find(Views(top.Content).OfType<EditText>(), e => e.Id == Id(field[0]), "field").Text = field.Length > 1 ? field[1] : "";
                        break;
                    case "menu":
                        Print(MenuLine(top));
                        break;
                    case "pick":
                        top.OnOptionsItemSelected(Find(top.OptionsMenu.Items, i => i.Title == rest, "menu item"));
                        break;
                    case "back":
                        if (_dialog == null)
                        {
                            top.OnBackPressed();
                        }
                        else if (_dialog.Cancelable)
                        {
                            _dialog.Dismiss();
                        }
                        break;
                    case "press":
                        var dialog = Find(new[] { _dialog }, d => d?.ButtonText == rest, "dialog button");
                        // The handler gets the dialog and EventArgs.Empty, while Android passes an
                        // argument that says which dialog button was clicked.
                        dialog.ButtonHandler?.Invoke(dialog, EventArgs.Empty);
                        dialog.Dismiss();
                        break;
                    default:
                        throw new ArgumentException("unknown command: " + line);
                }
            });
        }

        private static T Find<T>(IEnumerable<T> items, Func<T, bool> match, string what)
            where T : class
        {
            return items.FirstOrDefault(match) ?? throw new ArgumentException("no such " + what + " on this screen");
        }

        private static string MenuLine(Activity activity)
        {
            return "(menu) " + string.Join(" | ", activity.OptionsMenu.Items.Select(i => i.Title));
        }

        // The view model's view is the activity named after it, less "Model".
        public void Show(Type viewModelType)
        {
            Start(_app.GetTypes().First(t => t.Name + "Model" == viewModelType.Name && t.IsSubclassOf(typeof(Activity))), viewModelType);
        }

        private void Start(Type type, Type viewModelType)
        {
            var top = Activity;
            // The dropped activity gets no further callback, while Android finishes a NoHistory
            // activity through its normal lifecycle.
            if (top != null && top.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory)
            {
                _stack.Remove(top);
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Phone = this;
            activity.Title = type.GetCustomAttribute<ActivityAttribute>().Label;
            if (activity is MvxActivity mvxActivity)
            {
                mvxActivity.ViewModelType = viewModelType;
            }
            _stack.Add(activity);
            // Only OnCreate is called, while Android goes on to call OnStart and OnResume on a new
            // activity.
            activity.Create();
        }

        internal void Finish(Activity activity)
        {
            _stack.Remove(activity);
            if (_stack.Count == 0)
            {
                Print("(app closed)");
            }
        }

        internal void ShowDialog(AlertDialog dialog)
        {
            _dialog = dialog;
            Print("(dialog) " + dialog.Title + "\n" + dialog.Message + "\n[" + dialog.ButtonText + "]");
        }

        internal void DismissDialog(AlertDialog dialog)
        {
            if (_dialog == dialog)
            {
                _dialog = null;
                Print("(dialog closed)");
            }
        }

        // Prints the screen when it has changed, then the line.
        internal void Print(string line)
        {
            var screen = Draw();
            if (screen != _screen)
            {
                _screen = screen;
                if (screen.Length > 0)
                {
                    Write(screen);
                }
            }
            if (line != null)
            {
                Write(line);
            }
        }

        private void Write(string text)
        {
            lock (_printed)
            {
                _printed.AppendLine(text);
            }
            _output?.WriteLine(text);
        }

        // The title, the views with their text, the menu's items.
        private string Draw()
        {
            var top = Activity;
            if (top == null)
            {
                return "";
            }
            if (top.OptionsMenu == null && top.Content != null)
            {
                top.OnCreateOptionsMenu(top.OptionsMenu = new Menu());
            }
            var screen = new StringBuilder("== " + (top.ActionBar?.Title ?? top.Title) + " ==\n");
            Draw(top.Content, screen);
            if (top.OptionsMenu?.Items.Count > 0)
            {
                screen.AppendLine(MenuLine(top));
            }
            return screen.ToString().TrimEnd();
        }

        private void Draw(View view, StringBuilder screen)
        {
            if (view is ViewGroup group && group.Horizontal)
            {
                screen.AppendLine(string.Join("  ", group.Children.Select(Label)));
            }
            else if (view is ViewGroup column)
            {
                column.Children.ForEach(v => Draw(v, screen));
            }
            else if (view != null && !(view is Toolbar))
            {
                screen.AppendLine(Label(view));
            }
        }

        private string Label(View view)
        {
            return view is EditText field ? Name("Id", field.Id) + ": " + field.Text
                : view is Button button ? "[" + button.Text + "]"
                : (view as TextView)?.Text;
        }

        internal static List<View> Views(View view)
        {
            var views = new List<View> { view };
            if (view is ViewGroup group)
            {
                views.AddRange(group.Children.SelectMany(Views));
            }
            return views;
        }

        internal View Inflate(int layoutResId)
        {
            return Inflate(Load("Layout", layoutResId));
        }

        private View Inflate(XElement element)
        {
            // An element that names no widget class here, such as a layout container, becomes a
            // plain ViewGroup, and only its orientation is read, while Android creates the named
            // class and applies all of its layout attributes.
            var view = (View)Activator.CreateInstance(
                typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName) ?? typeof(ViewGroup));
            var id = Attribute(element, "id");
            if (id != null)
            {
                view.Id = Id(id.Substring(id.IndexOf('/') + 1));
            }
            if (view is TextView text)
            {
                // The attribute is copied as written, so a "@string/..." reference shows as that
                // text, while Android resolves it to the string resource.
                text.Text = Attribute(element, "text");
            }
            view.Bind = Attribute(element, "MvxBind");
            if (view is ViewGroup group)
            {
                group.Horizontal = Attribute(element, "orientation") == "horizontal";
                group.Children.AddRange(element.Elements().Select(Inflate));
            }
            return view;
        }

        internal void InflateMenu(int menuRes, IMenu menu)
        {
            foreach (var item in Load("Menu", menuRes).Elements())
            {
                menu.Add(Attribute(item, "title"));
            }
        }

        private static string Attribute(XElement element, string name)
        {
            return element.Attributes().FirstOrDefault(a => a.Name.LocalName == name)?.Value;
        }

        // A resource file is named as its id is in the app's Resource class.
        private XElement Load(string kind, int id)
        {
            // The file is read from disk at run time, with no qualifier folders, while Android
            // picks a compiled resource that matches the device configuration.
            return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", kind.ToLowerInvariant(), Name(kind, id) + ".xml")).Root;
        }

        private string Name(string kind, int id)
        {
            return _resource.GetNestedType(kind).GetFields().First(f => f.GetValue(null) as int? == id).Name;
        }

        private int Id(string name)
        {
            return (int)_resource.GetNestedType("Id").GetField(name).GetValue(null);
        }

        // Runs queued callbacks one at a time and counts them with the async void methods still
        // running, so that a caller can wait until the app is idle.
        private class MainThread : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
            private readonly Action<Exception> _afterEach;
            private int _busy;

            public MainThread(Action<Exception> afterEach)
            {
                _afterEach = afterEach;
                new Thread(Loop) { IsBackground = true }.Start();
            }

            private void Loop()
            {
                SetSynchronizationContext(this);
                foreach (var action in _queue.GetConsumingEnumerable())
                {
                    Exception error = null;
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        // The error is printed and the loop goes on to the next callback, while an
                        // exception left unhandled on Android's main thread ends the app.
                        error = e;
                    }
                    _afterEach(error);
                    OperationCompleted();
                }
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                OperationStarted();
                _queue.Add(() => d(state));
            }

            public override void OperationStarted()
            {
                lock (this)
                {
                    _busy++;
                }
            }

            public override void OperationCompleted()
            {
                lock (this)
                {
                    if (--_busy == 0)
                    {
                        Monitor.PulseAll(this);
                    }
                }
            }

            // Runs the action on the main thread and returns when it is done.
            public void Run(Action action)
            {
                using (var done = new ManualResetEventSlim())
                {
                    Post(_ =>
                    {
                        try
                        {
                            action();
                        }
                        finally
                        {
                            done.Set();
                        }
                    }, null);
                    done.Wait();
                }
            }

            public bool WaitIdle(TimeSpan timeout)
            {
                lock (this)
                {
                    while (_busy > 0)
                    {
                        if (!Monitor.Wait(this, timeout))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
        }
    }
}
