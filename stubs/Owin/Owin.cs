// Stand-in for OWIN and SignalR (not served by any registry), written from the program's calls:
// Startup.Configuration(IAppBuilder) maps SignalR. No hub exists in the program, so the mapping is
// only recorded; the portal's Global.asax runs Startup with this builder at application start.
using System.Collections.Generic;

namespace Owin
{
    public interface IAppBuilder
    {
        IDictionary<string, object> Properties { get; }
    }

    public class AppBuilder : IAppBuilder
    {
        public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }

    public static class OwinExtensions
    {
        /// <summary>
        /// Records the SignalR endpoint at its default path, /signalr.
        /// </summary>
        public static IAppBuilder MapSignalR(this IAppBuilder app)
        {
            app.Properties["signalr.path"] = "/signalr";
            return app;
        }
    }
}
