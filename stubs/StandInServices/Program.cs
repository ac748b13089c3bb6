// Stand-in HTTP services for this machine: each file maps the routes of one outside service.
using StandInServices;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
StandIns.Map(app);
app.Run();

namespace StandInServices
{
    public static partial class StandIns
    {
        static partial void MapMyProgress(WebApplication app);
        static partial void MapResourceService(WebApplication app);
        static partial void MapUserService(WebApplication app);
        static partial void MapSsrs(WebApplication app);

        public static void Map(WebApplication app)
        {
            MapMyProgress(app);
            MapResourceService(app);
            MapUserService(app);
            MapSsrs(app);
        }
    }
}
