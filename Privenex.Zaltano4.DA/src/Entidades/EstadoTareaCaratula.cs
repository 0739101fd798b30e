/*
 * Marks a header task as not done or done, with NoRealizada as the 0 default.
 */
using System.ComponentModel.DataAnnotations;

namespace Privenex.Zaltano4.Entidades
{
    public enum EstadoTareaCaratula
    {
        [Display(Name = "No Realizada")]
        NoRealizada,
        Realizada
    }
}
