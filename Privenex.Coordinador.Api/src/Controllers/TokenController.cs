/*
 * Answers whether a token names an active session, as "True" or "False" text. Blank tokens,
 * unknown tokens and inactive sessions all give "False", and any exception gives 500.
 */
using Privenex.Coordinador.Interfaces.Models;
using GarneRen.General.Entidades.WebService.Enums;
using System;
using System.Net.Http;
using System.Web.Http;
using static Privenex.JaldeMex.GeneralLIb.Util.LogUtil;

namespace Privenex.Coordinador.Api.Controllers
{
    public class TokenController : CoordinadorApiBaseController
    {
        [HttpGet]
        [ActionName("Validate")]
        public HttpResponseMessage ValidateToken(string Token)
        {
            try
            {
                Session session = Shared.Db.GetSessionByToken(Token);
                // The database lookup runs even for a blank token; the blank check only decides
                // the result.
                bool result = !String.IsNullOrWhiteSpace(Token) && session != null && session.Active == true;
                Log(string.Format("ValidateToken result for token {0}: {1}", Token, result));

                return Ok(result.ToString());
            }
            catch (Exception ex)
            {
                Log(ex);
                return InternalServerError("Internal Server Error");
            }
        }
    }
}
