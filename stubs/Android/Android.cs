// Stand-in for Mono.Android (no Android workload, SDK or device here): the classes and members
// that the app calls. The phone stand-in (Phone.cs) inflates, draws and drives them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Android.Content
{
    public class Context
    {
        internal Phone Phone;
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Portrait
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Runtime
{
    // Hands the app's resource ids to the libraries once, as Xamarin.Android does at start.
    public static class ResourceIdManager
    {
        internal static Type AppResource;
        private static bool _updated;

        public static void UpdateIdValues()
        {
            if (_updated || AppResource == null)
            {
                return;
            }
            _updated = true;
            AppResource.GetMethod("UpdateIdValues").Invoke(null, null);
        }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class ActionBar
    {
        private readonly Toolbar _toolbar;

        internal ActionBar(Toolbar toolbar)
        {
            _toolbar = toolbar;
        }

        public string Title
        {
            get { return _toolbar.Title; }
            set { _toolbar.Title = value; }
        }
    }

    public class Activity : Context
    {
        internal View Content;
        internal Menu OptionsMenu;

        public string Title { get; set; }

        public ActionBar ActionBar { get; private set; }

        public MenuInflater MenuInflater => new MenuInflater(Phone);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create()
        {
            OnCreate(null);
        }

        public virtual void SetContentView(int layoutResID)
        {
            Content = Phone.Inflate(layoutResID);
        }

        public View FindViewById(int id)
        {
            return Phone.Views(Content).Find(v => v.Id == id);
        }

        public T FindViewById<T>(int id)
            where T : View
        {
            return (T)FindViewById(id);
        }

        public void SetActionBar(Toolbar toolbar)
        {
            ActionBar = new ActionBar(toolbar);
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public void Finish()
        {
            Phone.Finish(this);
        }
    }

    public class AlertDialog
    {
        private readonly Context _context;
        internal string Title;
        internal string Message;
        internal bool Cancelable;
        internal string ButtonText;
        internal EventHandler ButtonHandler;

        private AlertDialog(Context context)
        {
            _context = context;
        }

        public void Show()
        {
            _context.Phone.ShowDialog(this);
        }

        public void Dismiss()
        {
            _context.Phone.DismissDialog(this);
        }

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            public Builder SetTitle(string title)
            {
                _dialog.Title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                _dialog.Cancelable = cancelable;
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler handler)
            {
                _dialog.ButtonText = text;
                _dialog.ButtonHandler = handler;
                return this;
            }

            public AlertDialog Create()
            {
                // Hands back the same dialog on every call, while Android's
                // AlertDialog.Builder.Create makes a new dialog each time.
                return _dialog;
            }
        }
    }
}

namespace Android.Views
{
    public class View
    {
        // The layout's MvxBind text, applied by MvxActivity.
        internal string Bind;

        public int Id { get; set; }

        public string ContentDescription { get; set; }

        public Color BackgroundColor { get; private set; }

        public event EventHandler Click;

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public bool PerformClick()
        {
            // Always returns true, even with no Click handler attached, while Android's
            // PerformClick returns true only when a click listener was called.
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        internal bool Horizontal;
    }

    public interface IMenu
    {
        IMenuItem Add(string title);
    }

    public interface IMenuItem
    {
        string Title { get; }
    }

    internal class Menu : IMenu
    {
        internal readonly List<IMenuItem> Items = new List<IMenuItem>();

        public IMenuItem Add(string title)
        {
            var item = new MenuItem(title);
            Items.Add(item);
            return item;
        }

        private class MenuItem : IMenuItem
        {
            public MenuItem(string title)
            {
                Title = title;
            }

            public string Title { get; }
        }
    }

    public class MenuInflater
    {
        private readonly Phone _phone;

        internal MenuInflater(Phone phone)
        {
            _phone = phone;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            _phone.InflateMenu(menuRes, menu);
        }
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short,
        Long
    }

    public class Toast
    {
        private readonly Context _context;
        private readonly string _text;

        private Toast(Context context, string text)
        {
            _context = context;
            _text = text;
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            // The duration is ignored, since the toast is only printed, while Android uses it to
            // decide how long the toast stays on screen.
            return new Toast(context, text);
        }

        public void Show()
        {
            _context.Phone.Print("(toast) " + _text);
        }
    }

    public class Toolbar : View
    {
        public string Title { get; set; }
    }

    public class TextView : View
    {
        private string _text = "";

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get { return _text; }
            set
            {
                _text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public string Hint { get; set; }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class CheckedTextView : TextView
    {
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public event EventHandler CheckedChange;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                // Raises CheckedChange on every set, even when the value is unchanged, while
                // Android notifies only when the checked state actually changes.
                CheckedChange?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public class CheckBox : CompoundButton
    {
    }

    public class Switch : CompoundButton
    {
    }

    public class SeekBar : View
    {
        private int _progress;

        public event EventHandler ProgressChanged;

        public int Progress
        {
            get { return _progress; }
            set
            {
                _progress = value;
                // Stores any value without clamping and raises ProgressChanged on every set, while
                // Android keeps progress between 0 and the bar's maximum and notifies only on a
                // change.
                ProgressChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
