// Stand-in for Evritra's FTP server (where 033 uploads the CUSRES files and Evritra leaves its XML): a plain FTP server
// on 127.0.0.1 that keeps the files in a local folder. It takes any user and password, works in passive mode and
// serves what an upload needs (USER, PASS, SYST, FEAT, OPTS, PWD, CWD, TYPE, PASV, EPSV, STOR, NOOP, QUIT).
//   mono ServidorFtp.exe <port> <folder>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ServidorFtpStub
{
    public sealed class ServidorFtp : IDisposable
    {
        readonly TcpListener listener;
        readonly string raiz;

        public ServidorFtp(int puerto, string carpeta)
        {
            raiz = Path.GetFullPath(carpeta);
            Directory.CreateDirectory(raiz);
            listener = new TcpListener(IPAddress.Loopback, puerto);
            listener.Start();
            Puerto = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Escuchar) { IsBackground = true }.Start();
        }

        public int Puerto { get; }

        void Escuchar()
        {
            while (true)
            {
                TcpClient cliente;
                try { cliente = listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                new Thread(() => Atender(cliente)) { IsBackground = true }.Start();
            }
        }

        void Atender(TcpClient cliente)
        {
            string actual = "/";
            TcpListener pasivo = null;
            using (cliente)
            using (var control = cliente.GetStream())
            using (var lector = new StreamReader(control, Encoding.UTF8))
            {
                var escritor = new StreamWriter(control, new UTF8Encoding(false)) { NewLine = "\r\n", AutoFlush = true };
                escritor.WriteLine("220 FTP stand-in ready");
                try
                {
                    string linea;
                    while ((linea = lector.ReadLine()) != null)
                    {
                        int espacio = linea.IndexOf(' ');
                        string comando = (espacio < 0 ? linea : linea.Substring(0, espacio)).ToUpperInvariant();
                        string argumento = espacio < 0 ? "" : linea.Substring(espacio + 1);
                        switch (comando)
                        {
                            case "USER": escritor.WriteLine("331 Password required"); break;
                            case "PASS": escritor.WriteLine("230 Logged in"); break;
                            case "SYST": escritor.WriteLine("215 UNIX Type: L8"); break;
                            case "FEAT": escritor.WriteLine("211 No features"); break;
                            case "OPTS": case "TYPE": case "NOOP": escritor.WriteLine("200 OK"); break;
                            case "PWD": escritor.WriteLine("257 \"" + actual + "\""); break;
                            case "CWD":
                                string carpeta = Combinar(actual, argumento);
                                if (Directory.Exists(Local(carpeta))) { actual = carpeta; escritor.WriteLine("250 OK"); }
                                else escritor.WriteLine("550 No such directory");
                                break;
                            case "PASV":
                            case "EPSV":
                                pasivo?.Stop();
                                pasivo = new TcpListener(IPAddress.Loopback, 0);
                                pasivo.Start();
                                int p = ((IPEndPoint)pasivo.LocalEndpoint).Port;
                                escritor.WriteLine(comando == "PASV" ? "227 Entering Passive Mode (127,0,0,1," + (p >> 8) + "," + (p & 255) + ")" : "229 Entering Extended Passive Mode (|||" + p + "|)");
                                break;
                            case "STOR":
                                if (pasivo == null) { escritor.WriteLine("425 Use PASV first"); break; }
                                string destino = Local(Combinar(actual, argumento));
                                escritor.WriteLine("150 Opening data connection");
                                using (var datos = pasivo.AcceptTcpClient())
                                using (var archivo = File.Create(destino))
                                {
                                    datos.GetStream().CopyTo(archivo);
                                }
                                pasivo.Stop();
                                pasivo = null;
                                escritor.WriteLine("226 Transfer complete");
                                break;
                            case "QUIT": escritor.WriteLine("221 Bye"); return;
                            default: escritor.WriteLine("502 Command not implemented"); break;
                        }
                    }
                }
                catch (IOException) { }
                finally { pasivo?.Stop(); }
            }
        }

        static string Combinar(string actual, string ruta)
        {
            string combinada = ruta.StartsWith("/") ? ruta : actual.TrimEnd('/') + "/" + ruta;
            var partes = new System.Collections.Generic.List<string>();
            foreach (string parte in combinada.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (parte == "..") { if (partes.Count > 0) partes.RemoveAt(partes.Count - 1); }
                else if (parte != ".") partes.Add(parte);
            }
            return "/" + string.Join("/", partes);
        }

        string Local(string ruta) => Path.Combine(raiz, ruta.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

        public void Dispose()
        {
            listener.Stop();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            using (var servidor = new ServidorFtp(int.Parse(args[0]), args[1]))
            {
                Console.WriteLine("FTP stand-in listening on 127.0.0.1:" + servidor.Puerto + ", files in " + Path.GetFullPath(args[1]));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
