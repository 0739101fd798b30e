/*
 * Registers the script and style bundles with System.Web.Optimization, each under a virtual path
 * that pages request to get the combined files.
 */
using System.Web;
using System.Web.Optimization;

namespace Privenex.Coordinador.Api
{
	public class BundleConfig
	{
		// Vea http://go.microsoft.com/fwlink/?LinkId=301862 para obtener información sobre el uso de Bundling.
		public static void RegisterBundles(BundleCollection bundles)
		{
			// {version} matches the version part of a jQuery file name, so updating the package
			// needs no change here.
			bundles.Add(
			    new ScriptBundle("~/bundles/jquery").Include(
			                                                 "~/Scripts/jquery-{version}.js"
			                                                )
			);

			//// Use la versión de desarrollo de Modernizr para desarrollar y obtener información. De este modo, estará
			//// preparado para la producción y podrá utilizar la herramienta de compilación disponible en http://modernizr.com para seleccionar solo las pruebas que necesite.
			bundles.Add(
			    new ScriptBundle("~/bundles/modernizr").Include(
			                                                    "~/Scripts/modernizr-*"
			                                                   )
			);

			bundles.Add(
			    new ScriptBundle("~/bundles/bootstrap").Include(
			                                                    "~/Scripts/bootstrap.js"
			                                                   )
			);

			// Files are joined in the listed order, so site.css comes after bootstrap.css and its
			// rules win where both set the same property.
			bundles.Add(
			    new StyleBundle("~/Content/css").Include(
			                                             "~/Content/bootstrap.css",
			                                             "~/Content/site.css"
			                                            )
			);
		}
	}
}
