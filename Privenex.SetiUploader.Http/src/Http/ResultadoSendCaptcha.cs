/*
 * Captcha reply shape: a success flag, an error string, and Data holding the boolean answer.
 */
namespace Privenex.SetiUploader.Http
{
    public class Data
    {
        public bool respuestaCaptcha { get; set; }
    };

    public class ResultadoSendCaptcha
    {
        public bool success { get; set; }
        public Data data { get; set; }
        public string error { get; set; }
    }
}
