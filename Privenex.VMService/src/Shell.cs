/*
 * Writes small PowerShell scripts that run Start-VM, Stop-VM or Get-VM on a remote host through
 * Invoke-Command, with the host, user and password taken from app settings, and runs them
 * in-process through the PowerShell SDK. GenerarScript and GenerarScriptState write a fixed-name
 * file under PowerShellScripts and return its path, or null on failure. EncenderMaquina and
 * ApagarMaquina pass that path to EjecutarPowerShell, and ApagarMaquinaOnDemand then polls the
 * state script through EjecutarPowerShellState. Because the file names are fixed, each call
 * overwrites the previous script of the same kind.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Management.Automation;
using System.Threading;
using System.Timers;

namespace Privenex.VMService
{
    public class Shell
    {
        /// <summary>
        /// https://stackoverflow.com/questions/7213806/custom-string-command-or-file-path-in-c-sharp/7214054
        /// Run either a Script or a Command, depending on params.
        /// 
        /// EXAMPLE
        /// Script  = @"Get-AppLockerPolicy -Local -XML";
        /// bool ok = EjecutarPowerShell(null, Script, null);
        /// </summary>
        /// <returns>false when error records were written to the error stream</returns>
        public static bool EjecutarPowerShell(string script, string command, List<string> parametros)
        {
            using (PowerShell PowerShellInstance = PowerShell.Create())
            {
                // A command takes precedence over a script. Callers in this class pass a script
                // file path as script, and AddScript treats that text as a command line, so
                // PowerShell runs the file at that path.
                if (command != null)
                {
                    PowerShellInstance.AddCommand(command);
                }
                else
                {
                    PowerShellInstance.AddScript(script);
                }

                // if we have parameters...
                if (parametros != null)
                {
                    PowerShellInstance.AddParameter("param1", "parameter 1 value!");
                }

                // Output objects are discarded, and the result depends only on whether any record
                // reached Streams.Error.
                PowerShellInstance.Invoke();

                if (PowerShellInstance.Streams.Error.Count > 0)
                {
                    // error records were written to the error stream.
                    Log.Add(String.Format("ERROR - Ejecutando PowerShell - Commando: {0} / Script: {1} - Coleccion PowerShellInstance.Streams.Error contiene:", command, script));
                    foreach (ErrorRecord err in PowerShellInstance.Streams.Error)
                    {
                        Log.Add(err.Exception.ToString());
                    }
                    return false;
                }
                return true;
            }
        }

        public static bool EjecutarPowerShellState(string script)
        {
            bool success = false;
            // Up to three polls may return Running before the method gives up, and only a Running
            // result uses up an attempt.
            int intentos = 3;
            while (!success && intentos > 0)
            {
                // Waits 20 seconds before every poll, including the first, so even an immediate
                // stop is reported only after that first wait.
                System.Threading.Thread.Sleep(20000);
                using (PowerShell PowerShellInstance = PowerShell.Create())
                {
                    PowerShellInstance.AddScript(script);
                    foreach (PSObject PSO in PowerShellInstance.Invoke())
                    {
                        if (PSO != null)
                        {
                            // Reads and logs the State of each object that Get-VM returned. For
                            // example, a first poll of Running sets intentos to 2, and a second
                            // poll of Off sets success, so the method returns true after two
                            // waits.
                            String state = PSO.Members["State"].Value.ToString();
                            Log.Add(String.Format("Resultado PowerShell Estado: {0}", state));
                            // Any state other than Running, such as Off or Saved, counts as
                            // stopped.
                            if (state != "Running")
                            {
                                success = true;
                            }
                            else
                            {
                                intentos--;
                            }
                        }
                    }

                    // Any error record ends polling at once with false, even if a state was
                    // already read in this pass.
                    if (PowerShellInstance.Streams.Error.Count > 0)
                    {
                        // error records were written to the error stream.
                        Log.Add(String.Format("ERROR - Ejecutando PowerShell - Script: {0} - Coleccion PowerShellInstance.Streams.Error contiene:", script));
                        foreach (ErrorRecord err in PowerShellInstance.Streams.Error)
                        {
                            Log.Add(err.Exception.ToString());
                        }
                        return false;
                    }
                    if (success) return true;
                }
            }
            // Reached only when the attempts have run out, because a success returns inside the
            // loop.
            if (success) return true;
            return false;
        }

        public static bool ApagarMaquina(string NombreMaquinaRensatix)
        {
            // Regenerates StopScript.ps1 and runs it. The result is true only when both steps
            // succeed, and either outcome is logged.
            string scriptPath = Shell.GenerarScript(false, NombreMaquinaRensatix);
            if (scriptPath != null && Shell.EjecutarPowerShell(scriptPath, null, null))
            {
                Log.Add(String.Format("DEBUG - Se apago la maquina Rensatix : {0}", NombreMaquinaRensatix));
                return true;
            }
            else
            {
                Log.Add(String.Format("ERROR - Al intentar apagar la maquina Rensatix : {0}", NombreMaquinaRensatix));
                return false;
            }
        }

        public static bool ApagarMaquinaOnDemand(string NombreMaquinaRensatix)
        {
            string scriptPath = Shell.GenerarScriptState(NombreMaquinaRensatix);
            // The state script is written before the stop is sent. Because && short-circuits, no
            // polling happens if script generation or the stop fails.
            if (scriptPath != null && ApagarMaquina(NombreMaquinaRensatix) && Shell.EjecutarPowerShellState(scriptPath))
            {
                Log.Add(String.Format("DEBUG - Se apago la maquina Rensatix: {0}", NombreMaquinaRensatix));
                return true;
            }
            else
            {
                Log.Add(String.Format("ERROR - Al intentar apagar la maquina Rensatix  : {0}", NombreMaquinaRensatix));
                return false;
            }
        }

        public static void Tick(Object source, ElapsedEventArgs e)
        {
            Console.Out.WriteLine("Finished");
        }

        public static bool EncenderMaquina(string NombreMaquinaRensatix)
        {
            // Same flow as ApagarMaquina, but it writes StartScript.ps1 with Start-VM.
            string scriptPath = Shell.GenerarScript(true, NombreMaquinaRensatix);
            if (scriptPath != null && Shell.EjecutarPowerShell(scriptPath, null, null))
            {
                Log.Add(String.Format("DEBUG - Se encendio la maquina Rensatix : {0}", NombreMaquinaRensatix));
                return true;
            }
            else
            {
                Log.Add(String.Format("ERROR - Al intentar encender la maquina Rensatix : {0}", NombreMaquinaRensatix));
                return false;
            }
        }

        /// <summary>
        /// Writes a three-line script: a SecureString built from the configured password, a
        /// PSCredential built from it, and the remote Start-VM call (Run true) or Stop-VM call. Any
        /// exception is logged and null is returned, which callers treat as failure.
        /// </summary>
        public static string GenerarScript(bool Run, string nombreMaquina)
        {
            try
            {
                string scriptPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PowerShellScripts\\");
                Directory.CreateDirectory(scriptPath);
                scriptPath += Run ? "StartScript.ps1" : "StopScript.ps1";
                // StreamWriter(path) overwrites an existing file instead of appending to it.
                using (StreamWriter outputFile = new StreamWriter(scriptPath))
                {
                    outputFile.WriteLine(PasswordConvertPS);
                    outputFile.WriteLine(CredCreationPS);
                    // The machine name sits inside a single-quoted literal and is escaped, while
                    // the ServerPS setting is inserted as it is after -ComputerName.
                    outputFile.WriteLine("Invoke-Command -ComputerName " + ConfigurationManager.AppSettings["ServerPS"] + " -ScriptBlock {" + (Run ? "Start" : "Stop") + "-VM -Name '" + EscaparComillas(nombreMaquina) + "'} -Credential $Cred");
                }
                return scriptPath;
            }
            catch (Exception ex)
            {
                Log.Add(String.Format("ERROR - Al intentar generar los script de PowerShell: {0}", ex.ToString()));
                return null;
            }
        }

        public static string GenerarScriptState(string nombreMaquina)
        {
            try
            {
                string scriptPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PowerShellScripts\\");
                Directory.CreateDirectory(scriptPath);
                scriptPath += "StateScript.ps1";
                // Uses the same three-line layout as GenerarScript, ending in a remote Get-VM
                // whose output carries the State that EjecutarPowerShellState reads.
                StreamWriter outputFile = new StreamWriter(scriptPath);
                outputFile.WriteLine(PasswordConvertPS);
                outputFile.WriteLine(CredCreationPS);
                outputFile.WriteLine("Invoke-Command -ComputerName " + ConfigurationManager.AppSettings["ServerPS"] + " -ScriptBlock {Get-VM -Name '" + EscaparComillas(nombreMaquina) + "'} -Credential $Cred");
                outputFile.Close();
                return scriptPath;
            }
            catch (Exception ex)
            {
                Log.Add(String.Format("ERROR - Al intentar generar el script de estado. PowerShell: {0}", ex.ToString()));
                return null;
            }
        }

        /// <summary>
        /// Inside single-quoted PowerShell strings a quote is written twice, so Web'01 becomes
        /// Web''01 and stays one literal. Null passes through unchanged and concatenates as empty
        /// text.
        /// </summary>
        private static string EscaparComillas(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        static string PasswordConvertPS
        {
            // Places the PassServerPS setting in a single-quoted literal and converts it to the
            // SecureString that the PSCredential constructor needs.
            get { return "$password = ConvertTo-SecureString '" + ConfigurationManager.AppSettings["PassServerPS"] + "' -AsPlainText -Force"; }
        }

        static string CredCreationPS
        {
            // Uses $password, so this line must come after PasswordConvertPS in every generated
            // script.
            get { return "$Cred = New-Object System.Management.Automation.PSCredential ('" + ConfigurationManager.AppSettings["UserServerPS"] + "', $password)"; }
        }
    }
}
