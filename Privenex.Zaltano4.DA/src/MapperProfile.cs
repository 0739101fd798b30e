using Privenex.Zaltano4.Entidades;
using AutoMapper;

namespace Privenex.Zaltano4
{
    // Profile para mapear entidades a objetos de armadoitems
    internal class MapperProfile : Profile {
        /// <summary>
        /// Maps entity types to their ArmadoItems counterparts by matching member names.
        /// </summary>
        public MapperProfile() {
            // AutoMapper asume que si se lo pasan valores null a las strings tiene que mapearlas a null en el objeto de destino.
            // Eso provoca que se lancen errores de not null exceptions cuando el objeto tiene propiedades que no aceptan nulls.
            // Estas líneas le indican al profiler que si se encuentra con un valor null a mapear, debe mapear un string empty.
            CreateMap<string, string>()
                .ConvertUsing(s => s ?? string.Empty); // Mapear null a vacio
            // String members in these maps go through the conversion above, so a null string
            // arrives as "".
            CreateMap<CaratulaZaltano, ArmadoItems.Caratula>();
            CreateMap<Subitem, ArmadoItems.Subitem>();
            CreateMap<Catalogo, ArmadoItems.Catalogo>();
            CreateMap<ArticuloCatalogo, ArmadoItems.ArticuloCatalogo>();
        }
    }

    // Profile para mapear objetos de armado items a entidades
    internal class MapperProfileAEntidades : Profile
    {
        /// <summary>
        /// Maps grouping results back to entities, the reverse direction of MapperProfile.
        /// </summary>
        public MapperProfileAEntidades()
        {
            CreateMap<ArmadoItems.Item, Entidades.Item>();
            CreateMap<ArmadoItems.SubitemAgrupado, Entidades.SubitemAgrupado>();
        }
    }
}
