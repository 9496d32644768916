using System.Collections;
using System.Linq;

namespace IS.DaldeNia.UI.Common.ViewModels
{
    /// <summary>
    /// Операции над представлениями коллекций
    /// </summary>
    public static class CollectionHelper
    {
        /// <summary>
        /// Перезаполняет представление элементами, делая текущим элемент с тем же Id, что и currentItem
        /// </summary>
        public static void Refresh(RangeListCollectionView view, IEnumerable items, object currentItem)
        {
            view.Refresh(items, currentItem);
        }

        /// <summary>
        /// Заменяет в представлении элемент с тем же Id
        /// </summary>
        public static void RefreshItem(RangeListCollectionView view, object item)
        {
            var items = view.SourceCollection.Cast<object>().Select(x => SameId(x, item) ? item : x).ToList();
            view.Refresh(items, item);
        }

        internal static bool SameId(object x, object y)
        {
            if (x == null || y == null) return false;
            var px = x.GetType().GetProperty("Id");
            var py = y.GetType().GetProperty("Id");
            if (px == null || py == null) return Equals(x, y);
            return Equals(px.GetValue(x), py.GetValue(y));
        }
    }
}
