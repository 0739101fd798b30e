using System;
using System.Collections.Generic;

namespace GarneRen.General.Entidades.Login
{
    /// <summary>
    /// Importador/exportador asignado a un usuario, identificado por CUIT.
    /// </summary>
    public class UtilidadesImportadorExportador
    {
        public int ID { get; set; }
        public string CUIT { get; set; }
        public string Nombre { get; set; }
    }
}
