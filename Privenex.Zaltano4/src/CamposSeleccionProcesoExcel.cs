using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4
{
    /// <summary>
    /// Columnas que se pueden asignar al importar una planilla con los items de una caratula (ProcesoExcel). La
    /// caratula guarda cada asignación con el nombre del campo.
    /// </summary>
    public enum CamposSeleccionProcesoExcel
    {
        [Display(Name = "Codigo Articulo")]
        CodigoArticulo,
        Descripcion,
        [Display(Name = "Descripcion Rensatix")]
        DescripcionRensatix,
        Ncm,
        Sufijos,
        [Display(Name = "Sufijos (Parcial)")]
        SufijosParcial,
        [Display(Name = "Sufijo AB/AI")]
        SufijoABAI,
        Cantidad,
        [Display(Name = "Cantidad Estadistica")]
        CantidadEstadistica,
        [Display(Name = "Unidad Declarada")]
        UnidadDeclarada,
        [Display(Name = "Precio Unitario")]
        PrecioUnitario,
        Total,
        [Display(Name = "Kg Neto")]
        KgNeto,
        [Display(Name = "Kg Neto Unitario")]
        KgNetoUnitario,
        [Display(Name = "Pais Origen")]
        PaisOrigen,
        [Display(Name = "Pais Procedencia")]
        PaisProcedencia,
        [Display(Name = "Estado Mercaderia")]
        EstadoMercaderia,
        Marca,
        Modelo,
        Presentacion,
        Filler,
        Otros,
        DJCP,
        [Display(Name = "Numero Factura")]
        NumeroFactura,
        [Display(Name = "Fecha Embarque")]
        FechaEmbarque,
        [Display(Name = "Fecha Arribo")]
        FechaArribo,
        [Display(Name = "Fecha Vencimiento")]
        FechaVencimiento,
        [Display(Name = "Ajuste Incluir")]
        AjusteIncluir,
        [Display(Name = "Ajuste Deducir")]
        AjusteDeducir,
        [Display(Name = "Insumos Temporales")]
        InsumosTemporales,
        [Display(Name = "Insumos A Consumo")]
        InsumosAConsumo
    }
}
