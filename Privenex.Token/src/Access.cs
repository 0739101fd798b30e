/*
 * Issues tokens as new random GUID strings and validates a token by asking a CoordinadorApi
 * instance, which is created once per Access object.
 */
using Privenex.Coordinador.Interfaces;
using Privenex.Coordinador.Interfaces.Models;
using Privenex.Coordinador.Interfaces.Shared;
using System;

namespace Privenex.Token
{
    public class Access : Privenex.Coordinador.Interfaces.ITokenService
    {
        private CoordinadorApi Coordinador;

        public Access()
        {
            Coordinador = new CoordinadorApi();
        }

        public string GetToken()
        {
            return Guid.NewGuid().ToString();
        }

        public bool Validate(string value)
        {
            CoordinadorApiResponse<bool?> validateToken = Coordinador.ValidateToken(value);

            // ApiResponse is a nullable bool, so a null response is rejected just like false.
            return (validateToken.ApiResponse == true);
        }
    }
}
