// Stand-in for Microsoft.AspNet.SignalR.SystemWeb's MapHubs: hubs cannot be hosted here (the OWIN host packages are
// not served), so the SignalR route answers 501 and the pages' hub connection fails; server code that pushes through
// GlobalHost.ConnectionManager still runs (with no connected clients).
using System.Web;

namespace System.Web.Routing
{
    public static class SignalRRouteExtensions
    {
        public static RouteBase MapHubs(this RouteCollection routeTable)
        {
            Route ruta = new RutaSignalR();
            routeTable.Add(ruta);
            return ruta;
        }

        // Only answers requests to signalr/...; it builds no links, so ActionLink/Url.Action go on to the next routes.
        private class RutaSignalR : Route
        {
            public RutaSignalR() : base("signalr/{*operation}", new SignalRNoDisponibleRouteHandler()) { }

            public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values) => null;
        }

        private class SignalRNoDisponibleRouteHandler : IRouteHandler, IHttpHandler
        {
            public bool IsReusable => true;

            public IHttpHandler GetHttpHandler(RequestContext requestContext) => this;

            public void ProcessRequest(HttpContext context)
            {
                context.Response.StatusCode = 501;
                context.Response.ContentType = "text/plain";
                context.Response.Write("SignalR no está disponible en este servidor.");
            }
        }
    }
}
