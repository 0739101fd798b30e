/*
 * Base for Web API controllers, so every subclass inherits the LogApi filter.
 */
using GarneRen.WebUtils.Filters;
using System.Web.Http;

namespace GarneRen.WebUtils.Controllers
{
    [LogApi]
    public class WebUtilsBaseApiController : ApiController
    {
    }
}
