/*
 * Serves the signed-in user's landing page and the AJAX endpoints that page calls. Machines maps
 * the session login to a coordinator user. A non-admin with exactly one machine and a first
 * service other than training goes straight to a loading page with a fresh link and token.
 * Everyone else gets the machine list, built together with the active sessions. Compartir,
 * Terminar and Resetear pass share, end and reset requests to Shared.Coordinador, and
 * GetSessionModel re-renders one machine row when the client's idea of its session state is out of
 * date.
 */
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.Coordinador.WebApp.Helpers;
using Privenex.Coordinador.WebApp.Models;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.General.Entidades.WebService.Enums;
using GarneRen.General.Entidades.WebUtils;
using Privenex.JaldeMex.GeneralLIb.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Privenex.Coordinador.WebApp.Controllers
{
	public class HomeController : CustomBaseController
	{


		/// <summary>
		/// Index only redirects, so Machines is the single entry point for the page.
		/// </summary>
		public ActionResult Index()
		{
			return RedirectToAction("Machines");
		}

		public ActionResult Machines()
		{
			LogsUtils.Loguear(
				$"Init HomeController, running on {(Const.Internal() ? "internal" : "external")} context. Local IP: {NetUtil.GetLocalIp()} " +
				$"\nAPI URL: {Const.CoordinadorApi}" +
				$"\nCabinas URL: {Const.UrlCabinasPublic}");
			// The cast expects the sign-in step to have stored a UtilidadesUsuario under this key;
			// its UserId is a login id, which GetUserByLoginUtilsId maps to the coordinator user.
			var UsuarioLogueado = (UtilidadesUsuario)Session["WebUtilsUsuario"];
			var TheUser = Shared.TryPullResource(() =>
				Shared.Db.GetUserByLoginUtilsId(UsuarioLogueado.UserId)?.IncludeAll(Shared.Db));
			// A null user shows the error view instead of the list.
			if (TheUser == null)
			{
				ViewBag.Error = "Error al obtener usuario.";
				return View("Error");
			}

			// The shortcut needs all of these: exactly one machine, not an admin, a first service
			// that has an id, and that id not Capacitación. For example, a single machine whose
			// first service is Capacitación falls through to the normal list.
			if (TheUser.VirtualMachines.Count() == 1 && !TheUser.Admin
			    && TheUser.Services.FirstOrDefault()?.Id != null
			    && TheUser.Services.FirstOrDefault()?.Id != (int)CoordinadorServices.Capacitación)
			{

				// The caller's token cookie is sent with the request and then replaced by the one
				// in the response, so the coordinator token travels with each new link; no session
				// duration is given here.
				var urlResponse = Shared.TryPullResource(() =>
					Shared.Coordinador.GetUrl(TheUser.Id, TheUser.VirtualMachines.First().ID,
						(CoordinadorServices)TheUser.Services.First().Id, null, Shared.GetTokenCookie(this))).ApiResponse;
				if (urlResponse == null)
				{
					ViewBag.Error = "Error al obtener enlace.";
					return View("Error");
				}
				Shared.SetTokenCookie(this, urlResponse);
				Session["Uri"] = urlResponse.Url.AbsoluteUri;

				var vm = new LoadingVirtualMachineViewModel()
				{
					Machine = TheUser.VirtualMachines.First(),
					Token = urlResponse.Token,
					Url = urlResponse.Url.AbsoluteUri
				};

				return View("LoadingVm", vm);
			}
			ViewBag.UserId = TheUser.Id;
			// All active sessions are loaded, not only this user's, and FromData gets them along
			// with the user's machines and the user.
			var actualSessions = Shared.Db.GetActiveSessions();
			var vms = new List<VirtualMachineListViewModel>().FromData(TheUser.VirtualMachines, actualSessions, TheUser);
			return View(vms);
		}


		/// <summary>
		/// Returns JSON with the link, token and access delay for UserId on MachineId. The target
		/// user's first service picks the service type, and SessionDuration is passed through as
		/// given.
		/// </summary>
		[HttpPost]
		public ActionResult Compartir(int UserId, int MachineId, TimeSpan? SessionDuration = null)
		{
			LogsUtils.Loguear("HomeController.Compartir.");
			var UsuarioLogueado = (UtilidadesUsuario)Session["WebUtilsUsuario"];
			var LoggedUser = Shared.TryPullResource(() =>
				Shared.Db.GetUserByLoginUtilsId(UsuarioLogueado.UserId)?.IncludeAll(Shared.Db));
			// Non-admins may only request links for machines assigned to them; admins may do so
			// for any machine.
			if (LoggedUser == null || (!LoggedUser.Admin && !LoggedUser.VirtualMachines.Any(v => v.ID == MachineId)))
			{
				ViewBag.Error = "Error al obtener enlace.";
				return View("Error");
			}
			var TheUser = Shared.TryPullResource(() =>
				Shared.Db.GetUsers(new int[] { UserId }).FirstOrDefault()?.IncludeServices(Shared.Db));
			LogsUtils.Loguear("The user: " + TheUser.ToJson() + ".");
			var response = Shared.TryPullResource(() =>
				Shared.Coordinador.GetUrl(UserId, MachineId, (CoordinadorServices)TheUser.Services.First().Id, SessionDuration)).ApiResponse;
			LogsUtils.Loguear($"URL: {response}.");
			if (response == null)
			{
				ViewBag.Error = "Error al obtener enlace.";
				return View("Error");
			}
			return Json(new
			{
				link = response.Url,
				token = response.Token,
				accessDelaySeconds = response.AccessDelaySeconds
			});
		}

		/// <summary>
		/// Terminar always answers "Ok", whatever EndSession returns; TryPullResource gets 1 as its
		/// extra argument here.
		/// </summary>
		[HttpPost]
		public ActionResult Terminar(string Token)
		{
			Shared.TryPullResource(() => Shared.Coordinador.EndSession(Token), 1);
			return Json("Ok");
		}

		[HttpPost]
		public ActionResult Resetear(string Token)
		{
			Shared.TryPullResource(() => Shared.Coordinador.ResetSession(Token));
			// The session is read with inactive sessions included, and its remaining seconds go
			// back as newTime.
			var session = Shared.Db.GetSessionByToken(Token, IncludeInactive: true);
			return Json(new
			{
				newTime = session.TimeLeftSeconds
			});
		}

		/// <summary>
		/// CurrentState is whether the client thinks the machine's session is active. "Ok" means no
		/// change; otherwise newMachineInfo holds the re-rendered _VmList partial and newTime the
		/// seconds left.
		/// </summary>
		[HttpPost]
		public ActionResult GetSessionModel(string Token, int UserId, int MachineId, bool CurrentState)
		{
			var session = Shared.Db.GetSessionByMachineId(MachineId);
			// With no session for the machine, the row is built from the request's UserId with no
			// session and a time of 0.
			if (session == null)
			{
				var user = Shared.Db.GetUsers(new[] { UserId }).FirstOrDefault();
				var vm = Shared.Db.GetVirtualMachines(new[] { MachineId }).FirstOrDefault();
				var machineModel = new VirtualMachineListViewModel()
				{
					Machine = vm,
					CurrentSession = null,
					RelatedUser = user,
					IsReload = true
				};
				var machineInfo = RenderRazorViewToString("_VmList", machineModel);
				return Json(new
				{
					newMachineInfo = machineInfo,
					newTime = 0
				});
			}
			// For example, a client sending true while the session is still active gets "Ok". A
			// client sending false while the session is now active gets a new row.
			if (session.Active == CurrentState)
				return Json("Ok");
			// The row uses the session's own user and machine, not the UserId from the request.
			var sessionUser = Shared.Db.GetUsers(new[] { session?.UserId ?? 0 }).FirstOrDefault();
			var sessionVm = Shared.Db.GetVirtualMachines(new[] { session?.VirtualMachineId ?? 0 }).FirstOrDefault();
			var sessionModel = new VirtualMachineListViewModel()
			{
				Machine = sessionVm,
				CurrentSession = session.Active ? session : null,
				RelatedUser = sessionUser,
				IsReload = true
			};
			var sessionMachineInfo = RenderRazorViewToString("_VmList", sessionModel);
			// An inactive session is shown as having no session, with newTime 0.
			return Json(new
			{
				newMachineInfo = sessionMachineInfo,
				newTime = session.Active ? session?.TimeLeftSeconds ?? 0 : 0
			});
		}

	}
}
