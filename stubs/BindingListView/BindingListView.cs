// Stands in for Equin.ApplicationFramework.BindingListView (package not served): a filterable
// view over a list for data binding. The grid sees one ObjectView<T> per visible item, with the
// properties of T; enumerating the view in code gives the visible T items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Equin.ApplicationFramework
{
    public class ObjectView<T>
    {
        public ObjectView(T obj) { Object = obj; }

        public T Object { get; }
    }

    public class BindingListView<T> : IBindingList, ITypedList, IEnumerable<T>
    {
        private readonly IList<T> origen;
        private readonly List<ObjectView<T>> vista = new List<ObjectView<T>>();
        private Predicate<T> filtro;

        public BindingListView(IList<T> lista)
        {
            origen = lista;
            Refrescar();
        }

        public void ApplyFilter(Predicate<T> filtro)
        {
            this.filtro = filtro;
            Refrescar();
        }

        public void RemoveFilter()
        {
            filtro = null;
            Refrescar();
        }

        private void Refrescar()
        {
            vista.Clear();
            vista.AddRange(origen.Where(o => filtro == null || filtro(o)).Select(o => new ObjectView<T>(o)));
            ListChanged?.Invoke(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        public IEnumerator<T> GetEnumerator() { return vista.Select(v => v.Object).GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return vista.GetEnumerator(); }

        public event ListChangedEventHandler ListChanged;

        public object this[int index] { get { return vista[index]; } set { throw new NotSupportedException(); } }
        public int Count { get { return vista.Count; } }
        public bool IsReadOnly { get { return true; } }
        public bool IsFixedSize { get { return false; } }
        public bool IsSynchronized { get { return false; } }
        public object SyncRoot { get { return vista; } }
        public bool AllowNew { get { return false; } }
        public bool AllowEdit { get { return true; } }
        public bool AllowRemove { get { return false; } }
        public bool SupportsChangeNotification { get { return true; } }
        public bool SupportsSearching { get { return false; } }
        public bool SupportsSorting { get { return false; } }
        public bool IsSorted { get { return false; } }
        public PropertyDescriptor SortProperty { get { return null; } }
        public ListSortDirection SortDirection { get { return ListSortDirection.Ascending; } }
        public bool Contains(object value) { return vista.Contains(value as ObjectView<T>); }
        public int IndexOf(object value) { return vista.IndexOf(value as ObjectView<T>); }
        public void CopyTo(Array array, int index) { ((ICollection)vista).CopyTo(array, index); }
        public int Add(object value) { throw new NotSupportedException(); }
        public void Clear() { throw new NotSupportedException(); }
        public void Insert(int index, object value) { throw new NotSupportedException(); }
        public void Remove(object value) { throw new NotSupportedException(); }
        public void RemoveAt(int index) { throw new NotSupportedException(); }
        public object AddNew() { throw new NotSupportedException(); }
        public void AddIndex(PropertyDescriptor property) { }
        public void RemoveIndex(PropertyDescriptor property) { }
        public void ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        public void RemoveSort() { throw new NotSupportedException(); }
        public int Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        public string GetListName(PropertyDescriptor[] listAccessors) { return typeof(T).Name; }

        /// <summary>
        /// The properties of T, read and written on the item each ObjectView wraps.
        /// </summary>
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return new PropertyDescriptorCollection(TypeDescriptor.GetProperties(typeof(T)).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new PropiedadVista(p)).ToArray());
        }

        private class PropiedadVista : PropertyDescriptor
        {
            private readonly PropertyDescriptor propiedad;

            public PropiedadVista(PropertyDescriptor propiedad) : base(propiedad) { this.propiedad = propiedad; }

            private static object Objeto(object componente) { return componente is ObjectView<T> v ? v.Object : componente; }

            public override Type ComponentType { get { return typeof(ObjectView<T>); } }
            public override bool IsReadOnly { get { return propiedad.IsReadOnly; } }
            public override Type PropertyType { get { return propiedad.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override object GetValue(object component) { return propiedad.GetValue(Objeto(component)); }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { propiedad.SetValue(Objeto(component), value); OnValueChanged(component, EventArgs.Empty); }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
    }
}
