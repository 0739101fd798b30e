/*
 * Carries a Cuit string and a FechaDesde date together as plain data, with no validation or logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Privenex.Despachos.Modelo.Model.Despacho
{
    public class DespachanteDeclaracionCancelar
    {
        public string Cuit { get; set; }
        public DateTime FechaDesde { get; set; }
    }
}
