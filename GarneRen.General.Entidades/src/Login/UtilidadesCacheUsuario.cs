/*
 * Pairs a user with the DateTime at which it was queried.
 */
using System;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesCacheUsuario
    {
        public DateTime FechaConsulta { get; set; }
        public UtilidadesUsuario Usuario { get; set; }
    }
}
