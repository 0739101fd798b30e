namespace Privenex.ZaltanoMongo.DA
{
    using System;

    /// <summary>
    /// Plain settings holder with no validation; either property may be null or empty, so code that
    /// reads them must check before connecting.
    /// </summary>
    public class OpcionesMongoDb
    {
        public string ConnectionString { get; set; }
        public string NombreDb { get; set; }
    }

    /// <summary>
    /// Lazy Reset: Clase para permitir inicializaciones diferidas con opción de reset.
    /// Parte del "Lazy<T>("Clase existente en .net para permitir inicializaciones diferidas de los objetos")".
    /// Thread-Safe.
    /// </summary>
    public class ReseteableLazy<T>
    {
        private Lazy<T> lazy;
        private readonly Func<T> factory;

        /// <summary>
        /// Start a new instance.
        /// </summary>
        /// <param name="factory">The delegate to invoke to produce a lazily-initialized value when needed.</param>
        public ReseteableLazy(Func<T> factory)
        {
            if (factory == null) throw new ArgumentNullException(nameof(factory));
            // new Lazy<T>(factory) uses ExecutionAndPublication, so concurrent first reads run the
            // factory once and share the value. A thrown exception is cached and rethrown until
            // Reset.
            this.lazy = new Lazy<T>(factory);
            this.factory = factory;
        }

        /// <summary>
        /// Gets the lazily initialized value of the current <see cref="Lazy{T}"/> instance.
        /// </summary>
        public T Value { get { return lazy.Value; } }

        /// <summary>
        /// Borra el cache de valor de la clase. Se regenerará en el siguiente uso.
        /// </summary>
        public void Reset()
        {
            // The field is swapped for a fresh Lazy<T>; readers holding the old instance keep its
            // value, and the old value is not disposed.
            this.lazy = new Lazy<T>(factory);
        }
    }
}
