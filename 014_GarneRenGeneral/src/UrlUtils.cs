using System;
using System.Text.RegularExpressions;

namespace GarneRen.General
{
    public static class UrlUtils
    {

        public const string ApiLogin = "https://api2.login.example/";
        public const string ApiAccesoLogin = "https://api2.login.example/";
        public const string ApiLoginAzure = "https://apilogin-azure.example/";
        public const string ApiTelegram = "https://api.telegram.org/";


        public static string CorregirURL(string URL)
        {
            URL = URL.Replace("//", "/");
            URL = Regex.Replace(URL, @"http:/", "http://", RegexOptions.IgnoreCase);
            URL = Regex.Replace(URL, @"https:/", "https://", RegexOptions.IgnoreCase);

            return URL;
        }

    }
}
