// Stands in for IIS: the object that lives in the web application's AppDomain (created by
// ApplicationHost.CreateApplicationHost) and runs each request through HttpRuntime, waiting for its end.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;

namespace AspNetHost
{
    /// <summary>A request as the listener received it; crosses into the application's AppDomain.</summary>
    [Serializable]
    public sealed class Peticion
    {
        public string Metodo, UrlCruda, Version, IpRemota;
        public int PuertoRemoto, PuertoLocal;
        public string[][] Encabezados;
        public byte[] Cuerpo;
    }

    /// <summary>What HttpRuntime answered: status, headers (Set-Cookie included) and body.</summary>
    [Serializable]
    public sealed class Resultado
    {
        public int Estado = 200;
        public string Descripcion;
        public List<string[]> Encabezados = new List<string[]>();
        public byte[] Cuerpo = new byte[0];
    }

    public sealed class Anfitrion : MarshalByRefObject
    {
        public override object InitializeLifetimeService() => null;

        public Resultado Procesar(Peticion peticion)
        {
            var trabajo = new PeticionTrabajo(peticion, HttpRuntime.AppDomainAppVirtualPath, HttpRuntime.AppDomainAppPath);
            HttpRuntime.ProcessRequest(trabajo);
            return trabajo.Esperar(TimeSpan.FromMinutes(5));
        }
    }
}
