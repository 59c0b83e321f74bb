// Stand-in for the phone: runs the app on the phone stand-in (Android.Phone) and takes typed lines
// from a terminal or a pipe, each once the app is idle.
using System;
using System.Threading;
using Android;

namespace Device
{
    public static class Program
    {
        public static void Main()
        {
            Console.WriteLine("Commands: tap LABEL, type ID TEXT, menu, pick ITEM, back, press BUTTON, quit");
            var phone = new Phone(typeof(RemoteSamsung_Xamarin.Droid.Setup).Assembly, Console.Out);
            phone.Launch();
            phone.WaitIdle(Timeout.InfiniteTimeSpan);
            string line;
            while ((line = Console.ReadLine()) != null && line != "quit")
            {
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine("> " + line);
                }
                phone.Command(line);
                phone.WaitIdle(Timeout.InfiniteTimeSpan);
            }
        }
    }
}
