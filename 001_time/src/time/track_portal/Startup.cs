/*
 * Maps SignalR hubs into the OWIN pipeline at their default path.
 */
using Owin;

namespace time.track_portal
{
    public class Startup
    {
        public void Configuration(IAppBuilder app)
        {
            app.MapSignalR();
        }
    }
}
