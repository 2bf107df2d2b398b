/*
 * Starts the ContentApi server as a child dotnet process on a free loopback port, exports its
 * address in CONTENT_API_URL and blocks until the server answers. The collection definition at the
 * end ties one shared instance to every class marked with the ContentApi collection. Dispose kills
 * the process once that collection is done.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace App.Tests
{
    /// <summary>
    /// Runs the content API stand-in on a free loopback port for the tests of one collection and
    /// points the app's requests at it through CONTENT_API_URL.
    /// </summary>
    public sealed class ContentApiFixture : IDisposable
    {
        private readonly Process process;

        public ContentApiFixture()
        {
            // Binding port 0 lets the OS choose a free port. The listener is stopped at once so
            // that the server can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            this.BaseAddress = "http://127.0.0.1:" + port;
            var root = AppContext.BaseDirectory;
            // Walks up from the test output folder until it finds one that contains stubs.
            while (!Directory.Exists(Path.Combine(root, "stubs")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }

            // The parent folder name of the output path picks the server's build configuration, so
            // bin/Debug/net10.0/ gives Debug.
            var dll = Path.Combine(root, "stubs/ContentApi/bin", new DirectoryInfo(AppContext.BaseDirectory.TrimEnd('/')).Parent.Name, "net10.0/ContentApi.dll");
            this.process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {this.BaseAddress}") { RedirectStandardOutput = true });
            // Output gathers every stdout line, each followed by a newline.
            this.process.OutputDataReceived += (sender, args) => this.Output += args.Data + "\n";
            this.process.BeginOutputReadLine();
            Environment.SetEnvironmentVariable("CONTENT_API_URL", this.BaseAddress);

            using (var client = new HttpClient())
            {
                // Polls up to 100 times, 100 ms apart, about ten seconds in all. A failed
                // connection surfaces from .Result as AggregateException and leads to the next
                // try. A non-success status throws HttpRequestException, which is not caught and
                // ends the constructor.
                for (var i = 0; i < 100; i++)
                {
                    try
                    {
                        client.GetAsync(this.BaseAddress + "/wp-json/wp/v2/wpo_mailster").Result.EnsureSuccessStatusCode();
                        return;
                    }
                    catch (AggregateException)
                    {
                        Thread.Sleep(100);
                    }
                }
            }

            throw new InvalidOperationException("The content API stand-in did not start");
        }

        public string BaseAddress { get; }

        public string Output { get; private set; } = string.Empty;

        public void Dispose()
        {
            this.process.Kill();
            this.process.Dispose();
        }
    }

    [CollectionDefinition("ContentApi")]
    public class ContentApiCollection : ICollectionFixture<ContentApiFixture>
    {
    }
}
