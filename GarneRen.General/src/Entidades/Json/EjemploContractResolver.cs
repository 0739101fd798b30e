/*
 * Resolves Json.NET contracts exactly as DefaultContractResolver does, since CreateProperty only
 * forwards the same member and serialization mode to the base implementation.
 */
using GarneRen.General.Entidades.Atributos.WebApi;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Reflection;

namespace GarneRen.General.Entidades.Json
{
    public class EjemploContractResolver : DefaultContractResolver
    {
        protected override JsonProperty CreateProperty(MemberInfo Member, MemberSerialization MemberSerialization)
        {
            return base.CreateProperty(Member, MemberSerialization);
        }
    }
}
