/*
 * Mirrors the view model's bar models as DevExpress toolbars and keeps them current by rebuilding
 * them in full. Setting ViewModel or BarsCollection, raising ToolbarCreated, changing the bar
 * list, changing a bar's or group's command list, or changing a command's IsVisible all lead to
 * CreateButtons. CreateButtons first detaches every handler it attached last time, empties every
 * bar and then rebuilds from scratch. Other command property changes only refresh the caption and
 * enabled state of the existing item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using DevExpress.XtraBars;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Панели инструментов из BarModel модели представления: кнопка на каждую видимую команду,
    /// выпадающий список на MyGroupCommand; перестраиваются при ToolbarCreated и изменении панелей и команд
    /// </summary>
    public class DataBarManager : BarManager
    {
        /// <summary>
        /// Detach actions for every handler attached during the last rebuild. They are run and
        /// cleared at the start of each rebuild, so collections and commands from earlier rebuilds
        /// stop triggering rebuilds.
        /// </summary>
        private readonly List<Action> _unsubscribe = new List<Action>();
        private IAbstractViewModel _viewModel;
        private ObservableCollection<BarModel> _barsCollection;

        public DataBarManager()
        {
        }

        public DataBarManager(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Модель представления: её Bars и ToolbarCreated
        /// </summary>
        public IAbstractViewModel ViewModel
        {
            get { return _viewModel; }
            set
            {
                if (_viewModel != null) _viewModel.ToolbarCreated -= CreateButtons;
                _viewModel = value;
                if (_viewModel != null) _viewModel.ToolbarCreated += CreateButtons;
                // Setting BarsCollection rebuilds at once; a null view model leaves every bar
                // empty.
                BarsCollection = _viewModel == null ? null : _viewModel.Bars;
            }
        }

        /// <summary>
        /// Показываемые панели (BarModel по порядку в Bars; недостающие Bar добавляются)
        /// </summary>
        public ObservableCollection<BarModel> BarsCollection
        {
            get { return _barsCollection; }
            set
            {
                _barsCollection = value;
                CreateButtons();
            }
        }

        private void CreateButtons()
        {
            _unsubscribe.ForEach(x => x());
            _unsubscribe.Clear();
            // Bars beyond the count of bar models are emptied but not removed.
            foreach (var bar in Bars) bar.ClearLinks();
            if (_barsCollection == null) return;

            Watch(_barsCollection);
            for (var i = 0; i < _barsCollection.Count; i++)
            {
                // Missing toolbars are added by position; for example, three bar models with one
                // existing Bar add two new ones.
                if (i >= Bars.Count) Bars.Add(new Bar());
                Watch(_barsCollection[i].Commands);
                foreach (var command in _barsCollection[i].Commands.Where(x => x.IsVisible))
                    Bars[i].AddItem(CreateItem(command));
            }
        }

        private BarItem CreateItem(MyCommand command)
        {
            BarItem item;
            var groupCommand = command as MyGroupCommand;
            if (groupCommand != null)
            {
                var subItem = new BarSubItem();
                Watch(groupCommand.Commands);
                foreach (var child in groupCommand.Commands.Where(x => x.IsVisible))
                    subItem.AddItem(CreateItem(child));
                item = subItem;
            }
            else
            {
                item = new BarButtonItem();
                item.ItemClick += (sender, e) => command.Execute(null);
            }
            item.Caption = command.Caption;
            item.Glyph = command.SmallGlyph;
            item.Enabled = command.IsEnabled;

            // An IsVisible change rebuilds everything, since items appear or disappear. Any other
            // property change re-reads only the caption and enabled state, not the glyph.
            PropertyChangedEventHandler changed = (sender, e) =>
                {
                    if (e.PropertyName == "IsVisible")
                    {
                        CreateButtons();
                        return;
                    }
                    item.Caption = command.Caption;
                    item.Enabled = command.IsEnabled;
                };
            command.PropertyChanged += changed;
            // Recorded so that the next rebuild detaches this handler from the command.
            _unsubscribe.Add(() => command.PropertyChanged -= changed);
            return item;
        }

        private void Watch(INotifyCollectionChanged collection)
        {
            NotifyCollectionChangedEventHandler changed = (sender, e) => CreateButtons();
            collection.CollectionChanged += changed;
            _unsubscribe.Add(() => collection.CollectionChanged -= changed);
        }
    }
}
