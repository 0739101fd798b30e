// Stands in for System.Management.Automation's PowerShell class (Windows PowerShell 5.1): Create, AddScript,
// AddCommand, AddParameter, Invoke and Streams.Error. A script is a file path or text; its lines are run by
// HyperV.cs, which keeps the state of each virtual machine.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace System.Management.Automation
{
    public sealed class PowerShell : IDisposable
    {
        readonly List<string> comandos = new List<string>();

        public PSDataStreams Streams { get; } = new PSDataStreams();

        PowerShell()
        {
        }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        /// <summary>
        /// As in PowerShell, a script naming an existing file runs that file.
        /// </summary>
        public PowerShell AddScript(string script)
        {
            comandos.Add(script != null && File.Exists(script) ? File.ReadAllText(script) : script ?? "");
            return this;
        }

        public PowerShell AddCommand(string cmdlet)
        {
            comandos.Add(cmdlet);
            return this;
        }

        /// <summary>
        /// Appends -name 'value' to the last command.
        /// </summary>
        public PowerShell AddParameter(string parameterName, object value)
        {
            if (comandos.Count > 0)
            {
                comandos[comandos.Count - 1] += " -" + parameterName + " '" + Convert.ToString(value)?.Replace("'", "''") + "'";
            }
            return this;
        }

        public Collection<PSObject> Invoke()
        {
            var salida = new Collection<PSObject>();
            var variables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var comando in comandos)
            {
                foreach (var linea in comando.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    try
                    {
                        foreach (var objeto in HyperV.Ejecutar(linea.Trim(), variables))
                        {
                            salida.Add(objeto);
                        }
                    }
                    catch (Exception ex)
                    {
                        Streams.Error.Add(new ErrorRecord(ex, "HyperV", ErrorCategory.InvalidOperation, linea));
                    }
                }
            }
            return salida;
        }

        public void Dispose()
        {
        }
    }

    public sealed class PSDataStreams
    {
        public PSDataCollection<ErrorRecord> Error { get; } = new PSDataCollection<ErrorRecord>();
    }

    public class PSDataCollection<T> : Collection<T>
    {
    }

    public enum ErrorCategory
    {
        NotSpecified = 0,
        InvalidArgument = 5,
        InvalidOperation = 8,
        ObjectNotFound = 13
    }

    public class ErrorRecord
    {
        public ErrorRecord(Exception exception, string errorId, ErrorCategory errorCategory, object targetObject)
        {
            Exception = exception;
            FullyQualifiedErrorId = errorId;
            CategoryInfo = errorCategory;
            TargetObject = targetObject;
        }

        public Exception Exception { get; }
        public string FullyQualifiedErrorId { get; }
        public ErrorCategory CategoryInfo { get; }
        public object TargetObject { get; }

        public override string ToString() => Exception.Message;
    }

    public class PSObject
    {
        public PSObject(IDictionary<string, object> propiedades)
        {
            foreach (var p in propiedades)
            {
                Members.Add(new PSMemberInfo(p.Key, p.Value));
            }
        }

        public PSMemberInfoCollection<PSMemberInfo> Members { get; } = new PSMemberInfoCollection<PSMemberInfo>();
    }

    public class PSMemberInfo
    {
        public PSMemberInfo(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public class PSMemberInfoCollection<T> : Collection<T> where T : PSMemberInfo
    {
        public T this[string name]
        {
            get
            {
                foreach (var m in this)
                {
                    if (string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)) return m;
                }
                return null;
            }
        }
    }
}
