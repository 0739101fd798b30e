/*
 * Reads identifiers and hardware details of the local machine through Windows Management
 * Instrumentation (WMI), DNS and the network interfaces. Each identifier method is independent and
 * returns an empty string on any exception, so callers never see an error.
 * ObtenerInformacionEquipo treats each property name of InformacionEquipo as a WMI class name. It
 * queries that class, collects every instance's properties as strings, and stores the collected
 * data back into the property of the same name.
 */
using GarneRen.General.Entidades.Equipo;
using GarneRen.General.Entidades.Objeto;
using System;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;

namespace GarneRen.General
{
    public static class EquipoUtils
    {
        /// <summary>
        /// Returns the volume serial of a logical disk. A null or empty letter means drive C. The
        /// letter is given without a colon, for example "D", which queries device id "D:".
        /// </summary>
        public static string ObtenerSerialDisco(string LetraDisco = null)
        {
            try
            {
                if (LetraDisco == "" || LetraDisco == null) LetraDisco = "C";

                var disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + LetraDisco + @":""");
                disk.Get();

                return disk["VolumeSerialNumber"].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string ObtenerIdCPU()
        {
            try
            {
                String str1 = string.Empty;
                var managementClass = new ManagementClass("Win32_Processor");
                ManagementObjectCollection instances = managementClass.GetInstances();
                // Only the first processor's ProcessorId is kept. Later instances are skipped
                // because str1 is no longer empty.
                foreach (ManagementObject mbo in instances)
                {
                    if (str1 == string.Empty)
                    {
                        str1 = mbo.Properties["ProcessorId"].Value.ToString();
                    }
                }
                return str1;
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string ObtenerMacAddress()
        {
            try
            {
                var macAddress = "";
                var networkInterfaces = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces();

                // The loop keeps overwriting, so the result is the non-empty address of the last
                // interface in enumeration order, not the first.
                foreach (var networkInterface in networkInterfaces)
                {
                    if (networkInterface.GetPhysicalAddress().ToString().Trim() != "")
                    {
                        macAddress = networkInterface.GetPhysicalAddress().ToString().Trim();
                    }
                }

                return macAddress;
            }
            catch (Exception)
            {
                return "";
            }            
        }

        public static string ObtenerIPLocal()
        {
            try
            {
                IPHostEntry host;
                host = Dns.GetHostEntry(Dns.GetHostName());
                // Returns the first IPv4 address of this host's DNS entry. IPv6 entries are
                // skipped, and a host with none gets an empty string.
                foreach (IPAddress ip in host.AddressList)
                {
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return ip.ToString();
                    }
                }

                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string ObtenerNombreEquipo()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// Each property of InformacionEquipo must be named after a WMI class, since the name goes
        /// straight into the query.
        /// </summary>
        public static InformacionEquipo ObtenerInformacionEquipo()
        {
            var resultado = new InformacionEquipo();
            var informacionEquipo = ObjetoUtils.ObtenerInformacionPropiedades<InformacionEquipo>();

            foreach (var informacion in informacionEquipo)
            {
                ManagementObjectSearcher searchEquipo = new ManagementObjectSearcher("select * from " + informacion.Nombre);
                var datosEquipo = new DatoEquipo();
                
                foreach (ManagementObject objeto in searchEquipo.Get())
                {
                    try
                    {
                        var datoEquipoObjeto = new DatoEquipoObjeto();
                        // An instance without a Name property throws here. The catch below drops
                        // only that instance and keeps the rest.
                        datoEquipoObjeto.Nombre = objeto["Name"].ToString();

                        foreach (PropertyData dato in objeto.Properties)
                        {
                            var datoEquipoObjetoPropiedadMemoryType = new DatoEquipoObjetoPropiedad();
                            datoEquipoObjetoPropiedadMemoryType.Nombre = dato.Name;

                            // Null WMI values are still listed, with no Valor, so the property
                            // list keeps every name the instance reports.
                            if (dato.Value != null)
                            {
                                datoEquipoObjetoPropiedadMemoryType.Valor = dato.Value.ToString();
                            }

                            datoEquipoObjeto.Propiedades.Add(datoEquipoObjetoPropiedadMemoryType);
                        }

                        datosEquipo.Objetos.Add(datoEquipoObjeto);
                    }
                    catch (Exception) { }
                }

                // Stores the data by property name, so the WMI class name and the target property
                // always match.
                ObjetoUtils.AsignarValorPropiedad(informacion.Nombre, datosEquipo, resultado);
            }

            return resultado;
        }
    }
}
