// Стенд-ин для типов WindowsBase (WPF), которыми пользуется модуль: в Mono DependencyObject.GetHashCode
// не реализован, и привязка Windows Forms к моделям представления падает. Здесь - только вызываемые члены.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;

namespace System.Windows
{
    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty property)
        {
            object value;
            return _values.TryGetValue(property, out value) ? value : property.DefaultValue;
        }

        public void SetValue(DependencyProperty property, object value)
        {
            // Any value is stored with no type check and no change callback, where WPF throws
            // ArgumentException for a value of the wrong type.
            _values[property] = value;
        }
    }

    public class PropertyMetadata
    {
        public PropertyMetadata(object defaultValue) { DefaultValue = defaultValue; }
        public object DefaultValue { get; private set; }
    }

    public sealed class DependencyProperty
    {
        private DependencyProperty() { }

        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public Type OwnerType { get; private set; }
        internal object DefaultValue { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata)
        {
            // Repeated names are accepted and a missing metadata gives null even for value types;
            // WPF rejects a name already registered for the owner and uses the type's default.
            return new DependencyProperty
            {
                Name = name, PropertyType = propertyType, OwnerType = ownerType,
                DefaultValue = typeMetadata == null ? null : typeMetadata.DefaultValue
            };
        }
    }
}

namespace System.ComponentModel
{
    public struct SortDescription
    {
        public SortDescription(string propertyName, ListSortDirection direction) : this()
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; set; }
        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptionCollection : Collection<SortDescription>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override void InsertItem(int index, SortDescription item) { base.InsertItem(index, item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void SetItem(int index, SortDescription item) { base.SetItem(index, item); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }

        private void Changed()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }

    public abstract class GroupDescription
    {
    }

    public class CurrentChangingEventArgs : EventArgs
    {
        public CurrentChangingEventArgs(bool isCancelable) { IsCancelable = isCancelable; }
        public bool IsCancelable { get; private set; }
        /// <summary>
        /// Cancel can be set even when IsCancelable is false, whereas WPF throws
        /// InvalidOperationException in that case.
        /// </summary>
        public bool Cancel { get; set; }
    }

    public delegate void CurrentChangingEventHandler(object sender, CurrentChangingEventArgs e);

    public interface ICollectionView : System.Collections.IEnumerable, INotifyCollectionChanged
    {
        bool CanFilter { get; }
        bool CanGroup { get; }
        bool CanSort { get; }
        CultureInfo Culture { get; set; }
        object CurrentItem { get; }
        int CurrentPosition { get; }
        Predicate<object> Filter { get; set; }
        ObservableCollection<GroupDescription> GroupDescriptions { get; }
        ReadOnlyObservableCollection<object> Groups { get; }
        bool IsCurrentAfterLast { get; }
        bool IsCurrentBeforeFirst { get; }
        bool IsEmpty { get; }
        SortDescriptionCollection SortDescriptions { get; }
        System.Collections.IEnumerable SourceCollection { get; }
        event EventHandler CurrentChanged;
        event CurrentChangingEventHandler CurrentChanging;
        bool Contains(object item);
        IDisposable DeferRefresh();
        bool MoveCurrentTo(object item);
        bool MoveCurrentToFirst();
        bool MoveCurrentToLast();
        bool MoveCurrentToNext();
        bool MoveCurrentToPosition(int position);
        bool MoveCurrentToPrevious();
        void Refresh();
    }
}
