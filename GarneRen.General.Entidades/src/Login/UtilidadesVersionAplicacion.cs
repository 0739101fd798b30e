/*
 * A version string with its list of UtilidadesArchivoVersionAplicacion entries; the list starts
 * empty, so files can be added right after construction.
 */
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesVersionAplicacion
    {
        public string Version { get; set; }

        public List<UtilidadesArchivoVersionAplicacion> Archivos { get; set; }

        public UtilidadesVersionAplicacion()
        {
            Archivos = new List<UtilidadesArchivoVersionAplicacion>();
        }
    }
}
