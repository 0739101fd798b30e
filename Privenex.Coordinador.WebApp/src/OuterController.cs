/*
 * An MVC controller for listing, uploading, downloading and deleting files of a virtual machine. A
 * session token, when it resolves to a machine, replaces the caller's Ip. Each action first
 * resolves the machine and stores Ip, Inner and Token in the ViewBag. Download and Delete then
 * call the coordinator through Shared.TryPullResource.
 */
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Privenex.Coordinador.WebApp.Controllers
{
	public class OuterController : Controller
	{
		VirtualMachine GetVmFromToken(string Token)
		{
			if (string.IsNullOrWhiteSpace(Token))
				return null;
			// Inactive sessions are included, so an expired token still maps to its machine; a
			// missing session or machine yields null.
			var session = Shared.Db.GetSessionByToken(Token, IncludeInactive: true);
			return session != null
				? Shared.Db.GetVirtualMachines(new[] { session.VirtualMachineId })?.FirstOrDefault()
				: null;
		}

		void SetViewBag(string Ip, bool Inner = true, string Token = null)
		{
			ViewBag.Ip = Ip;
			ViewBag.Inner = Inner;
			ViewBag.Token = Token;
		}

		[HttpGet]
		public ActionResult ListFiles(string Ip, bool Inner = true, string Token = null)
		{
			var machine = GetVmFromToken(Token);
			SetViewBag(machine?.IP ?? Ip, Inner, Token);
			// Only records whose FilePath exists on this server's disk reach the view.
			var files = Shared.Db.GetIpFiles(machine?.IP).Where(x => System.IO.File.Exists(x.FilePath));
			return View("ListFiles", files);
		}

		[HttpGet]
		public ActionResult UploadFiles(string Ip, bool Inner = true, string Token = null)
		{
			var machine = GetVmFromToken(Token);
			SetViewBag(machine?.IP ?? Ip, Inner, Token);
			return View("UploadFiles");
		}

		[HttpGet]
		public ActionResult Download(string Ip, string FileName, bool Inner = true, string Token = null)
		{
			var machine = GetVmFromToken(Token);
			SetViewBag(machine?.IP ?? Ip, Inner, Token);
			var result = Shared.TryPullResource(() => Shared.Coordinador.DownloadFiles(machine?.IP ?? Ip, FileName, Token)).ApiResponse;
			// A null coordinator response sends the user back to the listing, and no download is
			// confirmed.
			if (result == null)
				return RedirectToAction("ListFiles", new { Ip, Inner, Token });
			// The confirmation's result is not checked; the bytes are returned either way.
			Shared.TryPullResource(() => Shared.Coordinador.ConfirmDownload(machine?.IP ?? Ip, FileName, Token));
			ViewBag.DownloadFinished = true;
			return File(result, MimeMapping.GetMimeMapping(FileName), FileName);
		}

		[HttpGet]
		public ActionResult Delete(string Ip, string FileName, bool Inner = true, string Token = null)
		{
			var machine = GetVmFromToken(Token);
			SetViewBag(machine?.IP ?? Ip, Inner, Token);
			Shared.TryPullResource(() => Shared.Coordinador.DeleteFile(machine?.IP ?? Ip, FileName, Token));
			// The redirect carries the original Ip; ListFiles resolves the machine from Token
			// again.
			return RedirectToAction("ListFiles", new { Ip, Inner, Token });
		}

		static string GetVisitorIp()
		{
			var context = System.Web.HttpContext.Current;
			var ipAddress = string.Empty;

			if (context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
				ipAddress = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();

			else if (!string.IsNullOrWhiteSpace(context.Request.UserHostAddress))
				ipAddress = context.Request.UserHostAddress;

			if (ipAddress == "::1")
				ipAddress = "127.0.0.1";

			return ipAddress;
		}
	}
}
