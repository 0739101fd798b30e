// Stand-in for RazorGenerator.Mvc's PrecompiledMvcEngine: a view engine that serves the views compiled into an
// assembly (classes derived from WebPageRenderingBase carrying [PageVirtualPath]) and, as IVirtualPathFactory,
// hands them to Web Pages (once registered with VirtualPathFactoryManager) for layouts, start pages and RenderPage. With UsePhysicalViewsIfNewer a view file on disk
// newer than the assembly is left to the next engine (the Razor engine compiles it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine, IVirtualPathFactory
    {
        private readonly Dictionary<string, Type> _vistas;
        private readonly string _rutaAssembly;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            _rutaAssembly = assembly.Location;
            _vistas = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (Type tipo in assembly.GetTypes().Where(t => typeof(WebPageRenderingBase).IsAssignableFrom(t) && !t.IsAbstract))
            {
                PageVirtualPathAttribute ruta = tipo.GetCustomAttribute<PageVirtualPathAttribute>();
                if (ruta != null)
                    _vistas[ruta.VirtualPath] = tipo;
            }

            AreaViewLocationFormats = new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            AreaMasterLocationFormats = AreaViewLocationFormats;
            AreaPartialViewLocationFormats = AreaViewLocationFormats;
            ViewLocationFormats = new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
            MasterLocationFormats = ViewLocationFormats;
            PartialViewLocationFormats = ViewLocationFormats;
            FileExtensions = new[] { "cshtml" };
        }

        public bool UsePhysicalViewsIfNewer { get; set; }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return Exists(virtualPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledMvcView(partialPath, _vistas[partialPath], false);
        }

        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledMvcView(viewPath, _vistas[viewPath], true);
        }

        public bool Exists(string virtualPath)
        {
            return _vistas.ContainsKey(virtualPath) && !HayVistaFisicaMasNueva(virtualPath);
        }

        public object CreateInstance(string virtualPath)
        {
            return Exists(virtualPath) ? Activator.CreateInstance(_vistas[virtualPath]) : null;
        }

        private bool HayVistaFisicaMasNueva(string virtualPath)
        {
            if (!UsePhysicalViewsIfNewer || HttpRuntime.AppDomainAppVirtualPath == null)
                return false;
            string ruta = HttpContext.Current != null ? HttpContext.Current.Server.MapPath(virtualPath) : null;
            return ruta != null && File.Exists(ruta) && File.GetLastWriteTimeUtc(ruta) > File.GetLastWriteTimeUtc(_rutaAssembly);
        }
    }

    public class PrecompiledMvcView : IView
    {
        private readonly string _ruta;
        private readonly Type _tipo;
        private readonly bool _ejecutarViewStart;

        public PrecompiledMvcView(string virtualPath, Type type, bool runViewStartPages)
        {
            _ruta = virtualPath;
            _tipo = type;
            _ejecutarViewStart = runViewStartPages;
        }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            WebViewPage pagina = (WebViewPage)Activator.CreateInstance(_tipo);
            pagina.VirtualPath = _ruta;
            pagina.ViewContext = viewContext;
            pagina.ViewData = viewContext.ViewData;
            pagina.InitHelpers();

            WebPageRenderingBase paginaInicio = null;
            if (_ejecutarViewStart)
                paginaInicio = StartPage.GetStartPage(pagina, "_ViewStart", new[] { "cshtml" });

            pagina.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, paginaInicio);
        }
    }
}
