/*
 * Runs the whole program end to end: each test feeds lines to the host's Main as standard input
 * and checks what the stub controls print. Search tests first point WebRequest's process-wide
 * default proxy at either the GeoNames stub, started in process on a free port, or a closed port.
 * Deployment.Current's dispatcher is static too, so work queued on it before Run is taken by the
 * next host run.
 */
namespace GeoSearch.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Interop;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Xunit;

    // Each test runs the program's own start on a thread of its own, with standard input and output redirected.
    public class GeoSearchTests
    {
        private const string NoName = "Provide a location name for result";

        [Fact]
        public void EmptyAndBlankNamesAskForANameAndStartNoSearch()
        {
            string output = Run("\n  \n");

            Assert.Equal(2, output.Split('\n').Count(line => line == NoName));
            Assert.DoesNotContain("[busy]", output);
        }

        [Fact]
        public void AnEscapingExceptionIsHandledAndReportedToThePage()
        {
            // Taken after the first empty line is handled, so the second line's prompt must follow
            // the reported error, showing that the program kept reading.
            Deployment.Current.Dispatcher.BeginInvoke(() => throw new InvalidOperationException("boom"));
            string output = Run("\n\n");

            int script = output.IndexOf("throw new Error(\"Unhandled Error in Silverlight Application boom");
            Assert.True(script >= 0, output);
            Assert.True(output.IndexOf(NoName, script) > script, output);
        }

        [Fact]
        public async Task LondonListsEachLondonWithTheCount()
        {
            // Port 0 lets the system pick a free port, which service.Urls holds once started;
            // logging is off so that server lines do not land in the captured console output.
            WebApplication service = GeoNames.Program.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=None" });
            // Answers q=a with a bare count and no places, so the page reports 70000 with no list;
            // other queries go on to /search.
            service.Use((context, next) => context.Request.Query["q"] == "a" ? context.Response.WriteAsync("<geonames><totalResultsCount>70000</totalResultsCount></geonames>") : next());
            await service.StartAsync();
            WebRequest.DefaultWebProxy = new WebProxy(service.Urls.First());

            string output = Run("London\na\n");
            await service.StopAsync();

            // Substring matching makes London hit three places, New London included.
            Assert.Contains("[busy]\nLondon, United Kingdom\nLondon, Canada\nNew London, United States\nAbout 3 results \n[not busy]\n[busy]\nAbout 70000 results \n[not busy]\n", output);
        }

        [Fact]
        public void AnUnreachableServiceShowsTheErrorAndEndsBusy()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Port 0 takes a free port, and stopping the listener leaves nothing there, so the
            // connection is refused.
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);

            string output = Run("London\n");

            Assert.Contains("[busy]\nConnection refused (127.0.0.1:" + port + ")\n[not busy]\n", output);
        }

        private static string Run(string input)
        {
            StringWriter output = new StringWriter();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // A fresh thread gives Main its own synchronization context; Join returns once input
            // runs out and Main returns.
            Thread ui = new Thread(SilverlightHost.Main);
            ui.Start();
            ui.Join();
            return output.ToString();
        }
    }
}
