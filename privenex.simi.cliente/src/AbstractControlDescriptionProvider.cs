namespace privenex.simi.cliente
{
    using System;
    using System.ComponentModel;
    
    /// <summary>
    /// This class can be used to redirect the construction of a type to a more derived type.  This is useful when you want a base class
    /// to be used for design time instantiation, but a more derived type should be used at runtime.
    /// </summary>
    /// <typeparam name="TAbstract">The base type.</typeparam>
    /// <typeparam name="TBase">The derived type.</typeparam>
    public class AbstractControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
    {
        /// <summary>
        /// Chains to the provider already registered for TAbstract, so everything not overridden
        /// here keeps the default behaviour.
        /// </summary>
        public AbstractControlDescriptionProvider() :
            base(TypeDescriptor.GetProvider(typeof(TAbstract)))
        {
        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            // Only the exact abstract type is redirected; other types, including other
            // derivatives, fall through unchanged.
            if (objectType == typeof(TAbstract))
                return typeof(TBase);

            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
        {
            // Swapping the type before the base call makes the designer instantiate TBase whenever
            // TAbstract is requested.
            if (objectType == typeof(TAbstract))
                objectType = typeof(TBase);

            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
