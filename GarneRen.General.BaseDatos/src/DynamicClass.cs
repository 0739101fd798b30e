/*
 * A dynamic object whose members are fixed at construction from a list of name and type pairs.
 * Each member starts as null, an assignment must match its declared type, and a read returns the
 * stored value.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;

namespace GarneRen.General.BaseDatos
{
    public class DynamicClass : DynamicObject
    {
        private Dictionary<string, KeyValuePair<Type, object>> _fields;

        public DynamicClass(List<Field> fields)
        {
            _fields = new Dictionary<string, KeyValuePair<Type, object>>();
            // Dictionary.Add throws ArgumentException if two fields share a name, so the list must
            // hold each name only once.
            fields.ForEach(x => _fields.Add(x.FieldName, new KeyValuePair<Type, object>(x.FieldType, null)));
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            if (_fields.ContainsKey(binder.Name))
            {
                var type = _fields[binder.Name].Key;
                // Requires the exact runtime type, so subclasses or implicit conversions are
                // rejected; a null value is stored as is.
                if (value == null || value.GetType() == type)
                {
                    _fields[binder.Name] = new KeyValuePair<Type, object>(type, value);
                    return true;
                }
                else
                {
                    throw new Exception("Value " + value + " is not of type " + type.Name);
                }

            }
            // An undeclared name returns false, so the runtime binder raises its own
            // missing-member error.
            return false;
        }

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            // An undeclared name makes the dictionary indexer throw KeyNotFoundException.
            result = _fields[binder.Name].Value;
            return true;
        }
    }

    public class Field
    {
        public string FieldName;
        public Type FieldType;

        public Field(string name, Type type)
        {
            FieldName = name;
            FieldType = type;
        }
    }
}
