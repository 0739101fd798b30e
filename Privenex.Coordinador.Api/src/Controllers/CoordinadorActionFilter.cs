/*
 * Action filter that logs each Web API action's name and arguments before it runs, and logs any
 * exception the action throws afterwards without changing the response. Actions whose names start
 * with Vm are logged only when the EnableVmLog setting parses as true.
 */
using System;
using System.Linq;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;
using Privenex.JaldeMex.GeneralLIb.Models;
using Privenex.JaldeMex.GeneralLIb.Util;
using GarneRen.General.Entidades.WebService.Enums;

namespace Privenex.Coordinador.Api.Controllers
{
	public class CoordinadorActionFilter : ActionFilterAttribute
	{
		public override void OnActionExecuted(HttpActionExecutedContext actionExecutedContext)
		{
			// check if there is an exception

			if (actionExecutedContext.Exception != null)
			{
				// Exception propagated from executing the action.

				LogUtil.Log(actionExecutedContext.Exception);
			}
		}

		public override void OnActionExecuting(HttpActionContext actionContext)
		{
			var actionName = actionContext.ActionDescriptor.ActionName;

			// A missing or unparsable EnableVmLog falls back to false, so Vm actions, such as
			// every FileController action, are not logged by default.
			if (!BoolUtil.Parse(AppSettings.Instance["EnableVmLog"]?.ToString(), false) && actionName.StartsWith("Vm"))
			{
				base.OnActionExecuting(actionContext);
				return;
			}

			ActionLog(actionContext);
		}

		private static void ActionLog(HttpActionContext actionContext)
		{
			var paramsString = actionContext.ActionArguments.None()
				                   ? ""
				                   : "RouteValues: " + string.Join(", ", actionContext.ActionArguments.Select(x => $"{x.Key}={x.Value}"));
			var fullString = $"Action: {actionContext.ActionDescriptor.ActionName}. {paramsString}";

			LogUtil.Log(fullString);
		}
	}
}
