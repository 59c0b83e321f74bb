/*
 * Shows a message to the user; RemoteClient resolves it to report connection errors.
 */
namespace RemoteSamsung_Xamarin.Core.Utils
{
    public interface INotification
    {
        void Notify(string message);
    }
}
