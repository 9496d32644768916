using System;
using System.Collections;
using System.Linq;
using System.Windows.Data;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Представление коллекции, перезаполняемое целиком
    /// </summary>
    public class RangeListCollectionView : ListCollectionView
    {
        private readonly Type _listType;

        public RangeListCollectionView(IList list)
            : base(list)
        {
            _listType = list.GetType();
        }

        /// <summary>
        /// Возникает после перезаполнения коллекции
        /// </summary>
        public event Action ListCollectionChanged;

        /// <summary>
        /// Перезаполняет коллекцию, сохраняя сортировку и текущий элемент (по Id)
        /// </summary>
        public void Refresh(IEnumerable items, object currentItem)
        {
            var list = (IList)Activator.CreateInstance(_listType);
            foreach (var item in items)
                list.Add(item);
            var current = currentItem ?? CurrentItem;
            ReplaceSource(list);
            Refresh();
            var found = current == null ? null : this.Cast<object>().FirstOrDefault(x => CollectionHelper.SameId(x, current));
            if (found != null)
                MoveCurrentTo(found);
            ListCollectionChanged?.Invoke();
        }

        /// <summary>
        /// Копия коллекции в порядке отображения
        /// </summary>
        public RangeListCollectionView GetForPrint()
        {
            return new RangeListCollectionView(this.Cast<object>().ToList());
        }
    }
}
