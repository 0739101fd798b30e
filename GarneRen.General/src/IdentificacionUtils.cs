using GarneRen.General.Entidades.WebService;
using System;
using System.Linq;
using System.Reflection;

namespace GarneRen.General
{
    public static class IdentificacionUtils
    {
        private static readonly Random RandomCompartido = new Random();

        /// <summary>
        /// Generar un ID
        /// </summary>
        /// <param name="Longitud">La longitud del id</param>
        /// <param name="SoloLetras">Si solo se van a generar letras</param>
        public static string GenerarID(int? Longitud, bool SoloLetras = false)
        {
            if (Longitud == null)
            {
                Longitud = 20;
            }
            // One shared Random is used for every call, so calls made very close together still
            // return different IDs.
            Random Random = RandomCompartido;
            string CaracterValido;
            if (SoloLetras)
            {
                CaracterValido = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            }
            else
            {
                CaracterValido = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            }
            lock (RandomCompartido)
            {
                return new string(Enumerable.Repeat(CaracterValido, Longitud.Value)
                    .Select(s => s[Random.Next(s.Length)])
                    .ToArray());
            }
        }


        /// <summary>
        /// Generar un ID para transferirlo en una funcion javascript (evitar errores de "")
        /// </summary>
        public static string GenerarIDJavascript()
        {
            return GenerarID(20, true);
        }

        /// <summary>
        /// Each part is collected on its own, and any that fails is left unset, so the result is
        /// never null but its fields may be.
        /// </summary>
        public static IdentificacionAplicacionWS ObtenerIdentificacion()
        {
            //Identificacion
            IdentificacionAplicacionWS Identidicacion = new IdentificacionAplicacionWS();

            //Identificacion: Equipo
            EquipoWS Equipo = new EquipoWS();
            try
            {
                Equipo.MacAddress = EquipoUtils.ObtenerMacAddress();
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            try
            {
                Equipo.IP = EquipoUtils.ObtenerIPLocal();
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            try
            {
                Equipo.Nombre = EquipoUtils.ObtenerNombreEquipo();
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            try
            {
                Equipo.IdCPU = EquipoUtils.ObtenerIdCPU();
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            try
            {
                Equipo.SerialDisco = EquipoUtils.ObtenerSerialDisco(null);
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            Identidicacion.Equipo = Equipo;

            //Identificacion: Aplicacion
            AplicacionWS Aplicacion = new AplicacionWS();
            try
            {
                // GetCallingAssembly names the assembly that called this method, so calling it
                // through another wrapper changes the name recorded.
                Aplicacion.Proyecto = System.Reflection.Assembly.GetCallingAssembly().GetName().Name;
            }
            catch (Exception)
            {
                //no hace nada si falla
            }
            Identidicacion.Aplicacion = Aplicacion;
            return Identidicacion;
        }
    }
}
