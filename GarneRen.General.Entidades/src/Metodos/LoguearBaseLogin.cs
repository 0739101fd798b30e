/*
 * Delegate type for a callback that receives one LogWS entry.
 */
using GarneRen.General.Entidades.WebService;

namespace GarneRen.General.Entidades.Metodos
{
    public delegate void LoguearBaseLogin(LogWS Log);
}
