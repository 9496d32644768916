// Стенд-ин для System.Windows.Data.ListCollectionView из PresentationFramework (WPF), которой нет в Mono:
// представление списка с текущим элементом, сортировкой по SortDescriptions и добавлением/удалением.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace System.Windows.Data
{
    public class ListCollectionView : ICollectionView, IList
    {
        private IList _source;
        private List<object> _view = new List<object>();
        private int _position = -1;
        private readonly SortDescriptionCollection _sort = new SortDescriptionCollection();

        public ListCollectionView(IList list)
        {
            _source = list;
            ((INotifyCollectionChanged)_sort).CollectionChanged += (s, e) => Refresh();
            Refresh();
            if (_view.Count > 0) _position = 0;
        }

        public event EventHandler CurrentChanged;
        public event CurrentChangingEventHandler CurrentChanging;
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public IEnumerable SourceCollection { get { return _source; } }
        public SortDescriptionCollection SortDescriptions { get { return _sort; } }
        public int Count { get { return _view.Count; } }
        public bool IsEmpty { get { return _view.Count == 0; } }
        public object CurrentItem { get { return _position >= 0 && _position < _view.Count ? _view[_position] : null; } }
        public int CurrentPosition { get { return _position; } }
        public bool IsCurrentAfterLast { get { return _position >= _view.Count; } }
        public bool IsCurrentBeforeFirst { get { return _position < 0; } }
        /// <summary>
        /// Setting Filter does not refresh the view here, unlike WPF, which refreshes on set; a new
        /// filter applies only at the next Refresh.
        /// </summary>
        public Predicate<object> Filter { get; set; }
        public bool CanFilter { get { return true; } }
        public bool CanSort { get { return true; } }
        /// <summary>
        /// WPF's ListCollectionView supports grouping and returns a non-null GroupDescriptions;
        /// here grouping is off and both group members return null.
        /// </summary>
        public bool CanGroup { get { return false; } }
        public CultureInfo Culture { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<GroupDescription> GroupDescriptions { get { return null; } }
        public System.Collections.ObjectModel.ReadOnlyObservableCollection<object> Groups { get { return null; } }

        public object GetItemAt(int index) { return _view[index]; }
        public bool Contains(object item) { return _view.Contains(item); }
        public int IndexOf(object item) { return _view.IndexOf(item); }
        public IEnumerator GetEnumerator() { return _view.GetEnumerator(); }

        /// <summary>
        /// Перестраивает представление по исходному списку, сохраняя текущий элемент, и сообщает о текущем элементе заново
        /// </summary>
        public virtual void Refresh()
        {
            var current = CurrentItem;
            IEnumerable<object> items = _source.Cast<object>().Where(x => Filter == null || Filter(x));
            IOrderedEnumerable<object> sorted = null;
            // Culture is ignored: keys go through Comparer<object>.Default, and a name missing on
            // an item's type gives a null key.
            foreach (var sd in _sort)
            {
                var name = sd.PropertyName;
                Func<object, object> key = x => x == null ? null : x.GetType().GetProperty(name)?.GetValue(x);
                if (sd.Direction == ListSortDirection.Ascending)
                    sorted = sorted == null ? items.OrderBy(key, Comparer<object>.Default) : sorted.ThenBy(key, Comparer<object>.Default);
                else
                    sorted = sorted == null ? items.OrderByDescending(key, Comparer<object>.Default) : sorted.ThenByDescending(key, Comparer<object>.Default);
            }
            _view = (sorted ?? items).ToList();
            _position = current != null && _view.Contains(current) ? _view.IndexOf(current) : (_view.Count > 0 ? Math.Min(Math.Max(_position, 0), _view.Count - 1) : -1);
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            OnCurrentChanged();
        }

        /// <summary>
        /// WPF holds back every refresh until disposal; here sort changes made inside still refresh
        /// at once, and Dispose adds one more.
        /// </summary>
        public IDisposable DeferRefresh() { return new Deferred(this); }

        public bool MoveCurrentTo(object item) { return MoveCurrentToPosition(_view.IndexOf(item)); }
        public bool MoveCurrentToFirst() { return MoveCurrentToPosition(0); }
        public bool MoveCurrentToLast() { return MoveCurrentToPosition(_view.Count - 1); }
        public bool MoveCurrentToNext() { return MoveCurrentToPosition(_position + 1); }
        public bool MoveCurrentToPrevious() { return MoveCurrentToPosition(_position - 1); }

        public bool MoveCurrentToPosition(int position)
        {
            // Out-of-range positions return false instead of throwing ArgumentOutOfRangeException
            // as WPF does, and a handler's Cancel is never honoured.
            if (position < -1 || position > _view.Count) return false;
            if (position != _position)
            {
                CurrentChanging?.Invoke(this, new CurrentChangingEventArgs(false));
                _position = position;
                OnCurrentChanged();
            }
            return CurrentItem != null;
        }

        protected void OnCurrentChanged()
        {
            CurrentChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Добавляет элемент в исходный список
        /// </summary>
        public object AddNewItem(object newItem)
        {
            // Unlike WPF, no CollectionChanged is raised and current stays put until CommitNew
            // refreshes the view.
            _source.Add(newItem);
            _view.Add(newItem);
            return newItem;
        }

        public void CommitNew() { Refresh(); }

        /// <summary>
        /// Подменяет исходный список (для наследников, перезаполняющих представление)
        /// </summary>
        protected void ReplaceSource(IList list)
        {
            _source = list;
        }

        public void Remove(object item)
        {
            _source.Remove(item);
            var index = _view.IndexOf(item);
            if (index < 0) return;
            _view.RemoveAt(index);
            if (index < _position || _position >= _view.Count) _position--;
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            OnCurrentChanged();
        }

        public void RemoveAt(int index) { Remove(_view[index]); }

        #region IList для привязки данных Windows Forms
        object IList.this[int index] { get { return _view[index]; } set { throw new NotSupportedException(); } }
        bool IList.IsReadOnly { get { return true; } }
        bool IList.IsFixedSize { get { return false; } }
        int IList.Add(object value) { AddNewItem(value); return _view.Count - 1; }
        void IList.Clear() { throw new NotSupportedException(); }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)_view).CopyTo(array, index); }
        #endregion

        private class Deferred : IDisposable
        {
            private readonly ListCollectionView _owner;
            public Deferred(ListCollectionView owner) { _owner = owner; }
            public void Dispose() { _owner.Refresh(); }
        }
    }
}
