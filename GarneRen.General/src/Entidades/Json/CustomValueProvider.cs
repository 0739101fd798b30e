/*
 * Supplies Json.NET with a member value that is the Descripcion of the member's
 * ParametroWebApiAttribute rather than the value held by the target object.
 */
using Newtonsoft.Json.Serialization;
using System;
using System.Reflection;
using GarneRen.General.Entidades.Atributos.WebApi;

namespace GarneRen.General.Entidades.Json
{
    public class CustomValueProvider : IValueProvider
    {
        private readonly MemberInfo _memberInfo;

        public CustomValueProvider(MemberInfo memberInfo)
        {
            this._memberInfo = memberInfo ?? throw new ArgumentNullException(nameof(memberInfo));
        }

        public object GetValue(object target)
        {
            // The target is ignored; the first matching attribute, inherited ones included, is
            // used, and a member without one yields an empty string.
            Object[] Atributos = this._memberInfo.GetCustomAttributes(typeof(ParametroWebApiAttribute), true);

            if (Atributos.Length > 0)
            {
                ParametroWebApiAttribute Parametro = Atributos[0] as ParametroWebApiAttribute;

                return Parametro.Descripcion;
            }
            else
            {
                return "".Trim();
            }
        }

        public void SetValue(object target, object value)
        {
        }
    }
}
