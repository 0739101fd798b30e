/*
 * Saves the hub connection ID sent by the client into session, replacing any earlier one, and
 * returns empty JSON that GET requests may read.
 */
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class WebUtilsHubController : WebUtilsBaseUtilidadesController
    {
        public JsonResult SetearHubConnectionID(string HubConnectionID)
        {
            Session["HubConnectionID"] = HubConnectionID;

            return Json(null, JsonRequestBehavior.AllowGet);
        }
    }

}
