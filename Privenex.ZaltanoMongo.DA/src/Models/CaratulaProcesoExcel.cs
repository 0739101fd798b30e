using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Privenex.ZaltanoMongo.DA.Models
{
    /// <summary>
    /// Cover sheet settings for a spreadsheet import. Carpeta and Campos are required. The nullable
    /// options mean "not set" when null.
    /// </summary>
    public class CaratulaProcesoExcel
    {
        public int NroClientePrivenex { get; set; } //IDENT_PRIVENEX
        public string EmpresaId { get; set; } //IDENT_CLIENTE -> toUpper
        [Required]
        public string Carpeta { get; set; } //CARPETA -> toUpper
        [Required]
        public List<CampoCaratulaExcel> Campos { get; set; } //Lista de campo de la carátula.
        public string Catalogo { get; set; } //Código del catalogo.
        /// <summary>
        /// Null bounds let the import decide where to start and stop. The code here sets no
        /// default.
        /// </summary>
        public int? PrimeraFila { get; set; } //Número de la primera fila donde empieza a leer los datos.
        public int? UltimaFila { get; set; } //Número de la última fila donde termina de leer los datos.
        public string UnidadPorDefecto { get; set; } //Código de la unidad por defecto.
        public string Marca { get; set; } //Marca del catalogo.
        public bool? ForzarMarca { get; set; } //Chequar si forzar la marca del catalogo en el articulo.
        public bool? DarFormatoNCM { get; set; } //Chequar si dar formato a la NCM de los articulos.
        public bool? EliminarGuionesNroArticulo { get; set; } //Chequar si el catalogo reemplaza último N guiones ('-') desde derecha a izquierda por dos ceros letiendo dos subrayados.
        public string Presentacion { get; set; } //Contenido de la presentación.
        public bool? ForzarPresentacion { get; set; } //Chequar si forzar la presentación del catalogo en el articulo.

        #region CAMPOS DE ABM
        public int CreadoPor { get; set; }
        public string NombreCreadoPor { get; set; }
        public DateTime CreadoEl { get; set; }
        public int ModificadoPor { get; set; }
        public string NombreModificadoPor { get; set; }
        public DateTime ModificadoEl { get; set; }
        #endregion
    }
}
