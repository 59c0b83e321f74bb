/*
 * Methods that reference Android widget events and properties and a few MvvmCross types, so the
 * Xamarin linker keeps members that data binding otherwise reaches only through reflection. Each
 * Include overload touches the event or property a binding on that type would use. The references
 * keep the members; what the handlers would do if fired does not matter. Removing an overload lets
 * the linker strip that member in linked builds, and the failure appears only at run time when a
 * binding cannot find it.
 */
namespace RemoteSamsung_Xamarin.Droid
{
    using System;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Windows.Input;

    using Android.App;
    using Android.Content;
    using Android.Graphics;
    using Android.Text;
    using Android.Views;
    using Android.Widget;

    using MvvmCross.Platform.IoC;

    // ReSharper disable once UnusedMember.Global
    // ReSharper disable once ClassNeverInstantiated.Global
    public class LinkerPleaseInclude
    {
        public void Include(Button button)
        {
            // Subscribing to Click and both reading and writing Text keep those members for button
            // bindings.
            button.Click += (s, e) => button.Text = button.Text + string.Empty;
        }

        public void Include(CheckBox checkBox)
        {
            checkBox.CheckedChange += (sender, args) => checkBox.Checked = !checkBox.Checked;
        }

        public void Include(Switch @switch)
        {
            @switch.CheckedChange += (sender, args) => @switch.Checked = !@switch.Checked;
        }

        public void Include(View view)
        {
            view.Click += (s, e) => view.ContentDescription = view.ContentDescription + string.Empty;
        }

        public void Include(TextView text)
        {
            text.TextChanged += (sender, args) => text.Text = text.Text + string.Empty;
            // Hint is read and written outside the handler, so both its getter and its setter
            // survive linking.
            text.Hint = text.Hint + string.Empty;
        }

        public void Include(CheckedTextView text)
        {
            text.TextChanged += (sender, args) => text.Text = text.Text + string.Empty;
            text.Hint = text.Hint + string.Empty;
        }

        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += (sender, args) => cb.Checked = !cb.Checked;
        }

        public void Include(SeekBar sb)
        {
            // References ProgressChanged and both accessors of Progress, which a SeekBar progress
            // binding needs.
            sb.ProgressChanged += (sender, args) => sb.Progress = sb.Progress + 1;
        }

        public void Include(Activity act)
        {
            act.Title = act.Title + string.Empty;
        }

        public void Include(INotifyCollectionChanged changed)
        {
            // The format call reads each event-args property a collection binding uses, and its
            // result is discarded.
            changed.CollectionChanged +=
                (s, e) => string.Format(
                              "{0}{1}{2}{3}{4}",
                              e.Action, e.NewItems, e.NewStartingIndex, e.OldItems,
                              e.OldStartingIndex);
        }

        public void Include(ICommand command)
        {
            // References CanExecuteChanged, CanExecute and Execute, the members command bindings
            // work through.
            command.CanExecuteChanged += (s, e) =>
                                 {
                                     if (command.CanExecute(null))
                                     {
                                         command.Execute(null);
                                     }
                                 };
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Constructing the injector keeps its parameterless constructor from being removed.
            injector = new MvxPropertyInjector();
        }

        public void Include(INotifyPropertyChanged changed)
        {
            // Keeps the PropertyChanged event and the PropertyName getter.
            changed.PropertyChanged += (sender, e) => { var test = e.PropertyName; };
        }
    }
}
