/*
 * Lists three sort columns numbered from 1, so the default value 0 names none.
 */
namespace Privenex.Despachos.Modelo.Enums
{
    public enum ColumnaOrdenamientoDespachoPendienteAFIPEnum
    {
        FechaConsultaEstados = 1,
        FechaConsultaBloqueos = 2,
        NroDespacho = 3,
    }
}
