// Stands in for the remote Hyper-V host that the scripts reach through Invoke-Command (Start-VM, Stop-VM,
// Get-VM -Name 'x'). The state of each machine ("Running"/"Off", per host) is kept in a text file, so it lasts
// from one run of the program to the next: the file named by the environment variable HYPERV_STANDIN_ESTADO,
// else hyperv-estado.txt beside the program, one line "host<TAB>name<TAB>state" per machine. The host's machines are
// those lines: a name the host lacks gives an error record, as on Hyper-V.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management.Automation
{
    static class HyperV
    {
        static readonly object bloqueo = new object();

        static readonly Regex asignacion = new Regex(@"^\$(\w+)\s*=\s*(.*)$");
        static readonly Regex invocar = new Regex(@"^Invoke-Command\s+-ComputerName\s+(?<host>\S*)\s+-ScriptBlock\s+\{(?<bloque>.*)\}\s*(-Credential\s+\$(?<cred>\w+))?\s*$", RegexOptions.IgnoreCase);
        static readonly Regex vm = new Regex(@"^(?<verbo>Start|Stop|Get)-VM\s+-Name\s+'(?<nombre>(?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);

        public static string ArchivoEstado
        {
            get
            {
                var ruta = Environment.GetEnvironmentVariable("HYPERV_STANDIN_ESTADO");
                return string.IsNullOrEmpty(ruta) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "hyperv-estado.txt") : ruta;
            }
        }

        public static IEnumerable<PSObject> Ejecutar(string linea, Dictionary<string, string> variables)
        {
            if (linea == "" || linea.StartsWith("#")) return Enumerable.Empty<PSObject>();
            var m = asignacion.Match(linea);
            if (m.Success)
            {
                variables[m.Groups[1].Value] = m.Groups[2].Value;
                return Enumerable.Empty<PSObject>();
            }
            m = invocar.Match(linea);
            if (m.Success)
            {
                if (m.Groups["host"].Value == "")
                    throw new InvalidOperationException("Invoke-Command: falta el nombre del equipo (-ComputerName).");
                if (m.Groups["cred"].Success && !variables.ContainsKey(m.Groups["cred"].Value))
                    throw new InvalidOperationException("Invoke-Command: la credencial $" + m.Groups["cred"].Value + " no está definida.");
                return EjecutarVm(m.Groups["host"].Value, m.Groups["bloque"].Value.Trim());
            }
            return EjecutarVm("localhost", linea);
        }

        static IEnumerable<PSObject> EjecutarVm(string equipo, string comando)
        {
            var m = vm.Match(comando);
            if (!m.Success)
                throw new InvalidOperationException("El término '" + comando.Split(' ')[0] + "' no se reconoce como nombre de un cmdlet.");
            string nombre = m.Groups["nombre"].Value.Replace("''", "'");
            string verbo = m.Groups["verbo"].Value.ToLowerInvariant();
            lock (bloqueo)
            {
                var estados = Leer();
                string clave = equipo + "\t" + nombre;
                string estado;
                if (!estados.TryGetValue(clave, out estado))
                    throw new InvalidOperationException("Hyper-V no pudo encontrar una máquina virtual con el nombre \"" + nombre + "\" en " + equipo + ".");
                if (verbo == "get")
                    return new[] { new PSObject(new Dictionary<string, object> { { "Name", nombre }, { "State", estado }, { "ComputerName", equipo } }) };
                estados[clave] = verbo == "start" ? "Running" : "Off";
                Escribir(estados);
                return Enumerable.Empty<PSObject>();
            }
        }

        static Dictionary<string, string> Leer()
        {
            var estados = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (!File.Exists(ArchivoEstado)) return estados;
            foreach (var linea in File.ReadAllLines(ArchivoEstado))
            {
                var partes = linea.Split('\t');
                if (partes.Length == 3) estados[partes[0] + "\t" + partes[1]] = partes[2];
            }
            return estados;
        }

        static void Escribir(Dictionary<string, string> estados)
        {
            File.WriteAllLines(ArchivoEstado, estados.Select(x => x.Key + "\t" + x.Value));
        }
    }
}
