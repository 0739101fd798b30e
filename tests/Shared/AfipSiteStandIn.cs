// Stands in for the AFIP and mecon web sites in tests: starts the stand-in stubs/AfipSite (AfipSite.exe) on a free
// port of 127.0.0.1, with a data file and a save folder of the test's own, and stops it on Dispose.
// Use: compile this file and ProcesoStandIn.cs into the test project (<Compile Include="../Shared/AfipSiteStandIn.cs" />)
// and add <ProjectReference Include="../../stubs/AfipSite/AfipSite.csproj" ReferenceOutputAssembly="false" /> so it is
// built.
using System;
using System.IO;
using Privenex.Tests.Shared;

namespace Privenex.Tests
{
    public sealed class AfipSiteStandIn : IDisposable
    {
        private readonly ProcesoStandIn _proceso;

        public int Puerto { get; }

        /// <summary>Value for the programs' HostDummy setting (with DoAfipDummy on).</summary>
        public string HostDummy => "127.0.0.1:" + Puerto;

        public string Url => "http://" + HostDummy;

        /// <summary>Temporary folder holding datos.xml and guardado/ (kept PDFs, seti/presentadas.txt, mecon/&lt;codigo&gt;/).</summary>
        public string Carpeta { get; }

        public string CarpetaGuardado => Path.Combine(Carpeta, "guardado");

        /// <summary>Lines the stand-in printed (one per request answered), for assertion messages.</summary>
        public string Registro => _proceso.Salida;

        /// <param name="datosXml">Content of the data file; null takes the sample afip-datos.xml shipped with the stand-in.</param>
        public AfipSiteStandIn(string datosXml = null)
        {
            string exe = BuscarExe();
            Carpeta = Path.Combine(Path.GetTempPath(), "afipsite-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Carpeta);
            string datos = Path.Combine(Carpeta, "datos.xml");
            if (datosXml != null) File.WriteAllText(datos, datosXml);
            else File.Copy(Path.Combine(Path.GetDirectoryName(exe), "afip-datos.xml"), datos);

            Puerto = ProcesoStandIn.PuertoLibre();
            _proceso = new ProcesoStandIn(exe, Puerto + " \"" + datos + "\" \"" + CarpetaGuardado + "\"", "escuchando");
            if (!_proceso.Esperar(30))
            {
                Dispose();
                throw new InvalidOperationException("El stand-in de AFIP no arranco en " + HostDummy + ": " + Registro);
            }
        }

        private static string BuscarExe()
        {
            for (var dir = new DirectoryInfo(ProcesoStandIn.CarpetaPruebas); dir != null; dir = dir.Parent)
                foreach (var config in new[] { "Debug", "Release" })
                {
                    string exe = Path.Combine(dir.FullName, "stubs", "AfipSite", "bin", config, "AfipSite.exe");
                    if (File.Exists(exe)) return exe;
                }
            throw new FileNotFoundException("No se encontro stubs/AfipSite/bin/*/AfipSite.exe (compile stubs/AfipSite/AfipSite.csproj)");
        }

        public void Dispose()
        {
            _proceso.Dispose();
            try { Directory.Delete(Carpeta, true); }
            catch (Exception) { }
        }
    }
}
