using Privenex.Coordinador.Interfaces.Models;
using System;
using System.Configuration;
using System.Net;

namespace Privenex.Coordinador.Interfaces.Shared
{
    /// <summary>
    /// HTTP client of the Coordinador API (api/{controller}/{action}); its address is the
    /// appSetting "CoordinadorApi" (ending in "api/"). Failed calls come back as a response that
    /// wraps the WebException.
    /// </summary>
    public class CoordinadorApi
    {
        public readonly string ApiUrl;

        public CoordinadorApi() : this(ConfigurationManager.AppSettings["CoordinadorApi"])
        {
        }

        public CoordinadorApi(string ApiUrl)
        {
            if (string.IsNullOrWhiteSpace(ApiUrl))
            {
                throw new ArgumentNullException("NULL CoordinadorApi");
            }

            this.ApiUrl = ApiUrl.EndsWith("/") ? ApiUrl : ApiUrl + "/";
        }

        /// <summary>
        /// Token/Validate answers "True" or "False" as plain text.
        /// </summary>
        public CoordinadorApiResponse<bool?> ValidateToken(string Token)
        {
            return Get($"Token/Validate?Token={Uri.EscapeDataString(Token ?? "")}", x => bool.TryParse(x.Trim().Trim('"'), out bool valid) ? valid : (bool?)null);
        }

        /// <summary>
        /// Opens (or, with Token, resumes) a session of the user on the machine for the service.
        /// </summary>
        public CoordinadorApiResponse<UrlResponse> GetUrl(int UserId, int VmId, CoordinadorServices Service, TimeSpan? SessionDuration, string Token = null)
        {
            var query = $"Session/Url?UserId={UserId}&VmId={VmId}&ServiceId={(int)Service}";
            if (SessionDuration != null) query += $"&DurationSeconds={(int)SessionDuration.Value.TotalSeconds}";
            if (!string.IsNullOrWhiteSpace(Token)) query += $"&Token={Uri.EscapeDataString(Token)}";
            return Get(query, x => CoordinadorApiResponse<UrlResponse>.FromJson(x).ApiResponse);
        }

        public CoordinadorApiResponse<string> EndSession(string Token)
        {
            return Get($"Session/End?Token={Uri.EscapeDataString(Token ?? "")}", x => x);
        }

        public CoordinadorApiResponse<string> ResetSession(string Token)
        {
            return Get($"Session/Reset?Token={Uri.EscapeDataString(Token ?? "")}", x => x);
        }

        public CoordinadorApiResponse<byte[]> DownloadFiles(string Ip, string FileName, string Token)
        {
            try
            {
                using (var client = new WebClient())
                {
                    return new CoordinadorApiResponse<byte[]>(client.DownloadData(ApiUrl + FileQuery("VmDownload", Ip, FileName, Token)));
                }
            }
            catch (WebException ex)
            {
                return new CoordinadorApiResponse<byte[]>(ex);
            }
        }

        public CoordinadorApiResponse<string> ConfirmDownload(string Ip, string FileName, string Token)
        {
            return Get(FileQuery("VmConfirm", Ip, FileName, Token), x => x);
        }

        public CoordinadorApiResponse<string> DeleteFile(string Ip, string FileName, string Token)
        {
            return Get(FileQuery("VmDelete", Ip, FileName, Token), x => x);
        }

        static string FileQuery(string Action, string Ip, string FileName, string Token)
        {
            return $"File/{Action}?Ip={Uri.EscapeDataString(Ip ?? "")}&FileName={Uri.EscapeDataString(FileName ?? "")}&Token={Uri.EscapeDataString(Token ?? "")}";
        }

        CoordinadorApiResponse<T> Get<T>(string Query, Func<string, T> Read)
        {
            try
            {
                using (var client = new WebClient())
                {
                    return new CoordinadorApiResponse<T>(Read(client.DownloadString(ApiUrl + Query)));
                }
            }
            catch (WebException ex)
            {
                return new CoordinadorApiResponse<T>(ex);
            }
        }
    }
}
