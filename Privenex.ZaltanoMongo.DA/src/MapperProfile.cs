// Mapeo de AutoMapper: ZaltanoMongoService.UpdateCaratula copia el pedido
// sobre la caratula guardada con IMapper.Map<UpdateCaratulaModel, CaratulaZaltano>(modelo, caratula).
// El host registra este perfil al crear el IMapper que recibe ZaltanoMongoService.
using AutoMapper;
using Privenex.ZaltanoMongo.DA.Models;

namespace Privenex.ZaltanoMongo.DA
{
    public class MapperProfile : Profile
    {
        public MapperProfile()
        {
            // Todos los campos del pedido tienen el mismo nombre y tipo en CaratulaZaltano; los que el
            // pedido no trae (Id, Estado, auditoria, ...) conservan el valor guardado.
            CreateMap<UpdateCaratulaModel, CaratulaZaltano>();
        }
    }
}
