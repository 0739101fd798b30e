/*
 * Serves four MVC actions that each return the view matching the action's name, with no model or
 * data, so each page's content comes from its view file alone.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace GarneRen.WebUtils.Controllers
{
    public class PruebasController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public ActionResult Index_Nico()
        {
            return View();
        }

        public ActionResult Login()
        {
            return View();
        }

        public ActionResult PruebaFormulario()
        {
            return View();
        }
    }
}
