using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using RemoteSamsung_Xamarin.Droid;
using Tv;
using Xunit;

// The app's IoC, settings folder and SSDP address are the process's own: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RemoteSamsung_Xamarin.Tests
{
    // Each test runs the app as the phone stand-in starts it, with settings of its own, and with
    // the TV stand-in where it needs one.
    public sealed class RemoteTests : IDisposable
    {
        private const string Ssdp = "127.0.0.1:19000";
        /// <summary>
        /// A folder named by a new GUID for each test instance, so values saved in one test never
        /// appear in another.
        /// </summary>
        private readonly string _settings = Path.Combine(Path.GetTempPath(), "remote-tests-" + Guid.NewGuid());
        private readonly List<string> _frames = new List<string>();
        private TvStandIn _tv;

        public RemoteTests()
        {
            Environment.SetEnvironmentVariable("SETTINGS_FOLDER", _settings);
            Environment.SetEnvironmentVariable("SSDP_ADDRESS", Ssdp);
        }

        public void Dispose()
        {
            // Null when the test started no TV; stopping it frees port 55000 and the SSDP port for
            // the next test.
            _tv?.Dispose();
            if (Directory.Exists(_settings))
            {
                Directory.Delete(_settings, true);
            }
        }

        private void StartTv(string manufacturer, string ssdp = Ssdp)
        {
            _tv = new TvStandIn(manufacturer, IPEndPoint.Parse(ssdp), frame =>
            {
                lock (_frames)
                {
                    _frames.Add(frame);
                }
            });
        }

        private static Phone Launch()
        {
            var phone = new Phone(typeof(Setup).Assembly, null);
            phone.Launch();
            Assert.True(phone.WaitIdle(TimeSpan.FromSeconds(30)));
            return phone;
        }

        // Runs the commands and returns what they printed.
        private static string Run(Phone phone, params string[] commands)
        {
            // Printed holds all output since launch; if it is 120 characters long here and 200
            // after the commands, only the last 80 are returned.
            var before = phone.Printed.Length;
            foreach (var command in commands)
            {
                phone.Command(command);
                Assert.True(phone.WaitIdle(TimeSpan.FromSeconds(30)));
            }
            return phone.Printed.Substring(before);
        }

        private List<string> Frames(int count)
        {
            // Polls up to 100 times, 100 ms apart, so about 10 s, and stops early once count
            // frames are in; with fewer frames the caller's equality check fails.
            for (var waited = 0; waited < 100 && _frames.Count < count; waited++)
            {
                Thread.Sleep(100);
            }
            lock (_frames)
            {
                // Copies the list under the lock, so frames that arrive later do not change the
                // result.
                return _frames.ToList();
            }
        }

        [Fact]
        public void Launch_ShowsTheRemoteScreenWithItsKeys()
        {
            var printed = Launch().Printed;

            Assert.StartsWith("== Remote Control for Samsung TV ==", printed);
            Assert.Contains("[POWER]  [SOURCE]  [SLEEP]", printed);
            Assert.Contains("[REW]  [PLAY]  [FF]  [REC]  [STOP]", printed);
            Assert.Contains("(menu) Configuration", printed);
        }

        [Fact]
        public void Discovery_SavesTheIpOfTheTvThatAnswers()
        {
            StartTv("Samsung Electronics");
            var phone = Launch();

            Assert.Contains("(toast) Found the TV: 127.0.0.1  If remote will not work", phone.Printed);
            Assert.Contains("tvip: 127.0.0.1", Run(phone, "pick Configuration"));
        }

        [Fact]
        public void Discovery_PassesOverADeviceWhoseDescriptionFails()
        {
            // The TV answers on a port of its own; the app's search gets its answer after that of
            // a device that serves no description.
            const string tvSsdp = "127.0.0.1:19001";
            StartTv("Samsung Electronics", tvSsdp);
            // Binds the app's SSDP address itself, so the app's search comes here instead of to
            // the TV on 19001.
            using (var ssdp = new UdpClient(IPEndPoint.Parse(Ssdp)))
            {
                var search = Encoding.ASCII.GetBytes("M-SEARCH * HTTP/1.1\r\n\r\n");
                ssdp.Send(search, search.Length, IPEndPoint.Parse(tvSsdp));
                IPEndPoint app = null;
                // Relays a search to the TV to get a real answer with its description location;
                // app is overwritten by the next Receive.
                var tvAnswer = ssdp.Receive(ref app);
                var noDescription = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nLOCATION: http://127.0.0.1:1/description.xml\r\n\r\n");
                Task.Run(() =>
                {
                    ssdp.Receive(ref app);
                    // Answers the app first with a location on port 1, where no description is
                    // served, then with the TV's answer; Launch must still report the TV.
                    ssdp.Send(noDescription, noDescription.Length, app);
                    ssdp.Send(tvAnswer, tvAnswer.Length, app);
                });

                Assert.Contains("(toast) Found the TV: 127.0.0.1", Launch().Printed);
            }
        }

        [Fact]
        public void Discovery_WithoutSuchTv_ToastsAndOpensTheConfiguration()
        {
            // Any manufacturer other than the expected one makes discovery fail, as if no TV had
            // answered.
            StartTv("Other Maker");
            var printed = Launch().Printed;

            Assert.Contains("== Configuration ==\ntvip: \nmobilemac: aa-aa-aa-aa-aa-aa\nmobileip: 0.0.0.0", printed);
            Assert.EndsWith("(toast) Did not find the TV. Check if TV and Phone are connected to the same network\n", printed);
        }

        [Fact]
        public void Configuration_SavesTheFilledFieldsAndKeepsAnEmptiedOne()
        {
            var phone = Launch();
            // The first back leaves the Configuration screen that a failed discovery opens; typing
            // mobilemac with no value empties that field before the second save.
            var printed = Run(phone, "back", "pick Configuration", "type tvip 10.0.0.7", "type mobileip 10.0.0.9",
                "type mobilemac 01-02-03-04-05-06", "back", "pick Configuration", "type mobilemac", "back");

            Assert.Contains("(toast) Configuration saved\n== Remote Control for Samsung TV ==", printed);
            // A fresh launch reads the same settings file, and mobilemac keeps its earlier value
            // despite being emptied.
            Assert.Contains("tvip: 10.0.0.7\nmobilemac: 01-02-03-04-05-06\nmobileip: 10.0.0.9",
                Launch().Printed);
        }

        [Fact]
        public void KeyPress_SendsPairingThenTheKeyToTheTv()
        {
            StartTv("Samsung Electronics");
            var phone = Launch();
            // Each tap yields a pairing frame and then a key frame, so four taps give the eight
            // frames awaited below.
            Run(phone, "tap VOL+", "tap 5");
            // A key tapped while the one before is still being sent
            phone.Command("tap CH+");
            // CH+ is sent without waiting for idle, yet the expected order keeps each pairing
            // frame right before its own key.
            Run(phone, "tap 6");

            const string pairing = "iphone.LE46C650.iapp.samsung: pairing ip 0.0.0.0, mac aa-aa-aa-aa-aa-aa, name Android Phone";
            Assert.Equal(new[]
            {
                pairing, "iphone.LE46C650.iapp.samsung: key KEY_VOLUP", pairing, "iphone.LE46C650.iapp.samsung: key KEY_5",
                pairing, "iphone.LE46C650.iapp.samsung: key KEY_CHUP", pairing, "iphone.LE46C650.iapp.samsung: key KEY_6"
            }, Frames(8));
        }

        [Fact]
        public void KeyPress_ThatFails_ShowsWhyInADialog()
        {
            // No TV is running, so discovery fails and the first back returns from Configuration
            // to the remote screen.
            var phone = Launch();

            Assert.Contains("Connection refused: Please configure the remote properly\n\n(Invalid arguments)",
                Run(phone, "back", "tap VOL+", "press Ok"));
            Assert.Contains("Connection refused: Please check if the remote is configured properly\n\n(Could not resolve host",
                Run(phone, "pick Configuration", "type tvip nosuchhost.invalid", "back", "tap VOL+", "press Ok"));
            var printed = Run(phone, "pick Configuration", "type tvip 127.0.0.1", "back", "tap VOL+", "press Ok");
            Assert.Contains("(dialog) Remote Control\nConnection refused: \n\n- is the TV switched on?", printed);
            Assert.Contains("(Error: Connection refused)\n[Ok]\n(dialog closed)", printed);
        }
    }
}
