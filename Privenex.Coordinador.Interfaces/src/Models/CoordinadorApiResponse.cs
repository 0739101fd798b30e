/*
 * Wraps the result of a coordinator API call, which is either a value deserialized from JSON or a
 * WebException. When it holds a WebException that carries a response, the body of that response is
 * read into ExceptionBodyText.
 */
using System.IO;
using System.Net;
using Privenex.JaldeMex.GeneralLIb.Util;

namespace Privenex.Coordinador.Interfaces.Models
{
    public class CoordinadorApiResponse<T>
    {
        public WebException WrappedException { get; set; }

        public string ExceptionBodyText { get; private set; }

        /// <summary>
        /// Left at default(T) when the instance is built from an exception.
        /// </summary>
        public T ApiResponse { get; }

        public CoordinadorApiResponse(WebException Ex)
        {
            WrappedException = Ex;
            GetBody(Ex);
        }

        public static CoordinadorApiResponse<T> FromJson(string ApiResponse) => new CoordinadorApiResponse<T>(ApiResponse.FromJson<T>());

        public CoordinadorApiResponse(T ApiResponse)
        {
            this.ApiResponse = ApiResponse;
        }

        void GetBody(WebException Ex)
        {
            // Response is null when the request failed before any reply arrived, and then
            // ExceptionBodyText stays null.
            var responseValue = Ex.Response?.GetResponseStream();
            if (responseValue != null)
            {
                using (var sr = new StreamReader(responseValue))
                {
                    ExceptionBodyText = sr.ReadToEnd();
                }
            }
        }
    }
}
