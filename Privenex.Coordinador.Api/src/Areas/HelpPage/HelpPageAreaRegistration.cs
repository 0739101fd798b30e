/*
 * Registers the HelpPage MVC area with a Help/{action}/{apiId} route that defaults to the Help
 * controller's Index with an optional apiId, then applies the help-page settings to the global Web
 * API configuration.
 */
using System.Web.Http;
using System.Web.Mvc;

namespace Privenex.Coordinador.Api.Areas.HelpPage
{
    public class HelpPageAreaRegistration : AreaRegistration 
    {
        public override string AreaName 
        {
            get 
            {
                return "HelpPage";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context) 
        {
            context.MapRoute(
                "HelpPage_Default",
                "Help/{action}/{apiId}",
                new { controller = "Help", action = "Index", apiId = UrlParameter.Optional });

            HelpPageConfig.Register(GlobalConfiguration.Configuration);
        }
    }
}
