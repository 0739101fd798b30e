namespace GarneRen.General.Entidades.Enums
{
    /// <summary>
    /// File extensions. Only PDF has an explicit value, so the rest run 2 to 9 in order of
    /// declaration; inserting or reordering members shifts every later value.
    /// </summary>
    public enum ExtensionArchivoEnum
    {
        /// <summary>
        /// Archivo portable (Adobe Acrobat)
        /// </summary>
        PDF = 1,
        
        /// <summary>
        /// Documento de Microsoft Word (97-2003)
        /// </summary>
        DOC,
        
        /// <summary>
        /// Documento de Microsoft Word
        /// </summary>
        DOCX,
                    
        /// <summary>
        /// Hoja de Microsoft Excel (97-2003)
        /// </summary>
        XLS,
        
        /// <summary>
        /// Hoja de Microsoft Excel
        /// </summary>
        XLSX,
                    
        /// <summary>
        /// Archivo de imagen
        /// </summary>
        PNG,
        
        /// <summary>
        /// Archivo de imagen
        /// </summary>
        JPG,

        /// <summary>
        /// Archivo de imagen
        /// </summary>
        BMP,

        /// <summary>
        /// Archivo de imagen
        /// </summary>
        JPEG
    }
}
