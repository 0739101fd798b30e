/*
 * Delegate that returns attachment files for a given object ID string.
 */
using System.Collections.Generic;
using GarneRen.General.Entidades.Email;

namespace GarneRen.General.Entidades.Metodos
{
    public delegate List<ArchivoAdjunto> ObtenerArchivosAdjuntos(string ObjetoID);
}
