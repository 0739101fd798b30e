using System;
using System.IO;
using System.Net;
using System.Text;
using Privenex.Util.Log;
using Renci.SshNet;

namespace Privenex.LibreriaProcesoEvritra
{
    /// <summary>
    /// Sube los archivos CUSRES al servidor de Evritra. La dirección es host[:puerto][/carpeta] (con o sin ftp://).
    /// Sin clave SFTP se sube por FTP con usuario y contraseña; con clave (ruta del archivo de clave privada) se sube por
    /// SFTP (puerto 22 si la dirección no indica otro), autenticando con la clave y la contraseña.
    /// </summary>
    public static class ClienteFTP
    {
        public static void SubirArchivo(string pathArchivo, string nombreArchivo, string direccion, string usuario, string password, string claveSftp)
        {
            Subir(File.ReadAllBytes(pathArchivo), nombreArchivo, direccion, usuario, password, claveSftp);
        }

        public static void SubirString(string contenido, string nombreArchivo, string direccion, string usuario, string password, string claveSftp)
        {
            Subir(Encoding.UTF8.GetBytes(contenido), nombreArchivo, direccion, usuario, password, claveSftp);
        }

        private static void Subir(byte[] contenido, string nombreArchivo, string direccion, string usuario, string password, string claveSftp)
        {
            string esquema = string.IsNullOrWhiteSpace(claveSftp) ? "ftp" : "sftp";
            Uri uri = new Uri(direccion.Contains("://") ? direccion : esquema + "://" + direccion);
            string carpeta = uri.AbsolutePath.TrimEnd('/');
            Logger.Debug("Subiendo " + nombreArchivo + " a " + uri.Host + carpeta + " (" + esquema + ")");
            if (esquema == "ftp")
            {
                FtpWebRequest pedido = (FtpWebRequest)WebRequest.Create(new Uri(uri, carpeta + "/" + nombreArchivo));
                pedido.Method = WebRequestMethods.Ftp.UploadFile;
                pedido.Credentials = new NetworkCredential(usuario, password);
                pedido.UseBinary = true;
                pedido.UsePassive = true;
                pedido.ContentLength = contenido.Length;
                using (Stream destino = pedido.GetRequestStream())
                {
                    destino.Write(contenido, 0, contenido.Length);
                }
                using (FtpWebResponse respuesta = (FtpWebResponse)pedido.GetResponse())
                {
                    Logger.Debug("FTP: " + respuesta.StatusDescription);
                }
            }
            else
            {
                var conexion = new ConnectionInfo(uri.Host, uri.Port > 0 ? uri.Port : 22, usuario,
                    new PrivateKeyAuthenticationMethod(usuario, new PrivateKeyFile(claveSftp)),
                    new PasswordAuthenticationMethod(usuario, password));
                using (var sftp = new SftpClient(conexion))
                using (var origen = new MemoryStream(contenido))
                {
                    sftp.Connect();
                    sftp.UploadFile(origen, carpeta + "/" + nombreArchivo, true);
                    sftp.Disconnect();
                }
            }
        }
    }
}
