/*
 * Manages coordinator user accounts: the user list, the login page, creation, editing and details.
 * Creation keeps two stores in step: the external login directory reached through LoginUtils and
 * the application database behind Shared.Db. The local user row stores the directory's UserId as
 * LoginUtilsId. After the local row is written, its machine and service links are saved under the
 * new Id and loaded back onto the User before the Details view is shown. Create and Edit forms get
 * their service and machine choices through ViewBag, so every path that shows a form again fills
 * it again.
 */
using System;
using System.Linq;
using System.Net;
using System.Web.Mvc;
using System.Web.UI;
using Privenex.Coordinador.Interfaces;
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;
using Privenex.Coordinador.WebApp.Models;
using GarneRen.General;
using GarneRen.General.Entidades.Login;
using GarneRen.WebUtils.Entidades.Enums;
using GarneRen.WebUtils.Entidades.Parametros;
using GarneRen.WebUtils.Utils;
using Privenex.VMService;

namespace Privenex.Coordinador.WebApp.Controllers
{
    public class AccountController : CustomBaseController
    {
        public ActionResult Index()
        {
            var users = Shared.Db.GetUsers();

            return View(users);
        }

        [AllowAnonymous]
        [HttpGet]
        public ActionResult Login(string returnUrl, string Login, string RestablecerClave, string OlvidoClave)
        {
            // The shared login helper builds the view parameters from the route target
            // (Home/Index), the login project name and the three query flags, which are passed
            // through unchanged. SubDirectorioWeb is set afterwards on the returned object.
            var parametros = WebUtilsLogin.ObtenerParametrosLogin("Home", "Index",
                Shared.NombreProyectoLogin, LogoEnum.DorbeNor,
                UtilidadesAplicacionEnum.Login, false, Login,
                RestablecerClave, OlvidoClave,
                null, true, "");

            parametros.SubDirectorioWeb = "WebApp";

            return View("~/Views/Shared/_Login.cshtml", parametros);
        }

        [HttpGet]
        public ActionResult Create()
        {
            var services = Shared.Db.GetServices();

            ViewBag.Services = services;
            ViewBag.VirtualMachines = Shared.Db.GetNonDedicatedVirtualMachines();

            return View();
        }

        [HttpPost]
        public ActionResult Create(CreateUserViewModel NewUser)
        {
            // When validation fails, the choice lists must be rebuilt, because ViewBag does not
            // carry over from the GET request.
            if (!ModelState.IsValid)
            {
                var services = Shared.Db.GetServices();

                ViewBag.Services = services;
                ViewBag.VirtualMachines = Shared.Db.GetNonDedicatedVirtualMachines();

                return View(NewUser);
            }


            var TheUser = new User
            {
                Password = NewUser.Password,
                Username = NewUser.Username
            };
            // Two lookups decide the path: the directory account and the local user. If both
            // exist, the user is a duplicate. If only the directory account exists, it is linked
            // to a new local user. Otherwise the directory account is created first.
            var utilidadesUsuario = LoginUtils.ObtenerUsuarioLogin(TheUser.Username);
            var existingUser = Shared.Db.GetUserByUsername(TheUser.Username).FirstOrDefault();

            if (utilidadesUsuario != null && existingUser != null)
            {
                ViewBag.Services = Shared.Db.GetServices();
                ViewBag.VirtualMachines = Shared.Db.GetNonDedicatedVirtualMachines();

                ModelState.AddModelError("", "El usuario ya existe.");

                return View();
            }
            else if (utilidadesUsuario != null)
            {
                TheUser.LoginUtilsId = utilidadesUsuario.UserId;

                CreateUser(NewUser, TheUser);

                return View("Details", TheUser);
            }
            else
            {
                LoginUtils.CrearUsuario(new UtilidadesNuevoUsuario
                {
                    Usuario = TheUser.Username,
                    Password = TheUser.Password,
                    RolAplicacionID = 45
                });

                // The new account's id is read back with a fresh lookup. If that finds nothing, no
                // local user is written and the form is shown with an error.
                TheUser.LoginUtilsId = LoginUtils.ObtenerUsuarioLogin(TheUser.Username)?.UserId;

                if (TheUser.LoginUtilsId == null)
                {
                    ViewBag.Services = Shared.Db.GetServices();
                    ViewBag.VirtualMachines = Shared.Db.GetNonDedicatedVirtualMachines();

                    ModelState.AddModelError("", "Error al crear en LoginUtils.");

                    return View();
                }

                CreateUser(NewUser, TheUser);

                return View("Details", TheUser);
            }
        }

        private static void CreateUser(CreateUserViewModel NewUser, User TheUser)
        {
            // The Id returned by the insert must be set before the relations are written, since
            // both are keyed by it. The last line then loads the saved machines and services onto
            // TheUser for display.
            TheUser.Id = Shared.Db.CreateUser(TheUser);

            Shared.Db.CreateUserMachineRelation(Tuple.Create(TheUser.Id, NewUser.SelectedVirtualMachines));
            Shared.Db.CreateUserServiceRelation(Tuple.Create(TheUser.Id, NewUser.SelectedServices));

            TheUser.IncludeMachines(Shared.Db).IncludeServices(Shared.Db);
        }

        [HttpGet]
        public ActionResult Edit(int? Id)
        {
            if (Id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }

            var services = Shared.Db.GetServices();

            ViewBag.Services = services;

            var User = Shared.Db.GetUsers(Id.Value).FirstOrDefault().IncludeAll(Shared.Db);

            // The union keeps the user's own machines selectable alongside the non-dedicated ones.
            ViewBag.VirtualMachines = Shared.Db.GetNonDedicatedVirtualMachines().Union(User.VirtualMachines);

            var EditUser = new EditUserViewModel(User);

            return View(EditUser);
        }

        [HttpPost]
        public ActionResult Edit(int id, EditUserViewModel UpdatedUser)
        {
            // The route id takes precedence over any Id posted in the form.
            UpdatedUser.Id = id;

            Shared.Db.UpdateUser(UpdatedUser.AsUser());

            return RedirectToAction("Index");
        }

        [HttpGet]
        public ActionResult Details(int? Id)
        {
            if (Id == null)
            {
                return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
            }

            var TheUser = Shared.Db.GetUsers(Id.Value).FirstOrDefault().IncludeMachines(Shared.Db).IncludeServices(Shared.Db);

            return View(TheUser);
        }

        readonly CoordinadorApi Coordinador = new CoordinadorApi();
        readonly IVmService VmService = new Sistema();
    }
}
