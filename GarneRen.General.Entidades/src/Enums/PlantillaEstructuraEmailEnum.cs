/*
 * Email template layouts numbered 1 to 9; three alias members reuse values 1 to 3.
 */
namespace GarneRen.General.Entidades.Enums
{
    public enum PlantillaEstructuraEmailEnum
    {
        Privenex2000                 =  1,
        Privenex2000_Clasifica       =  2,
        Privenex2000_SoloEncabezado  =  3,
        Peltetor                 =  4,
        Organizacion              =  5,
        Pelratec                   =  6,
        PrivenexDrive                =  7,
        // Nombres de las plantillas publicadas ({nombre}.htm); las tres primeras son las de Privenex2000.
        Velvanor                  =  Privenex2000,
        /// <summary>
        /// Shared values mean Enum.ToString on 2 can return either name, which matters wherever the
        /// name selects a template file.
        /// </summary>
        VelvanorClasifica         =  Privenex2000_Clasifica,
        VelvanorSoloEncabezado    =  Privenex2000_SoloEncabezado,
        DocumentosWeb             =  8,
        Estandar                  =  9,
    }
}
