/*
 * One history entry for an application test: a date, a detail, and IDs linking to the environment,
 * the test, its state and the user.
 */
using System;

namespace GarneRen.General.Entidades.Login
{
    public class UtilidadesHistorialPruebaAplicacion
    {
        public int ID { get; set; }
        public DateTime Fecha { get; set; }
        public string Detalle { get; set; }
        public int AmbienteAplicacionID { get; set; }
        public int PruebaAplicacionID { get; set; }
        public int EstadoPruebaAplicacionID { get; set; }
        public int UserId { get; set; }
    }
}
