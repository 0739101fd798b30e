/*
 * History entry for an application test: a timestamp, a text detail, and integer IDs linking it to
 * the environment, the test, the test state and the user. Plain record with no behaviour; every ID
 * is a non-nullable int, so an unset link reads as 0.
 */
using GarneRen.General.Entidades.Atributos.DataBinding;
using GarneRen.General.Entidades.Atributos.DataBinding.Attributes;
using GarneRen.General.Entidades.Atributos.WebUtils;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda;
using GarneRen.General.Entidades.Atributos.WebUtils.Busqueda.Enums;
using GarneRen.General.Entidades.Enums;
using System;

namespace GarneRen.General.Entidades.Login.PruebasAplicacion
{
    public class UtilidadesPruebaAplicacion_Historial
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
