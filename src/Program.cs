/*
 * Starts the Blazor WebAssembly app: builds a default host, mounts the App component into the
 * element matched by "#app", then runs the host.
 */
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using System;
using System.Threading.Tasks;

namespace Coins.Web
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            builder.RootComponents.Add<App>("#app");

            var host = builder.Build();

            await host.RunAsync();
        }
    }

    public partial class App : Microsoft.AspNetCore.Components.ComponentBase
    {
    }

    public partial class _Imports
    {
    }
}
