// Стоит вместо: DevExpress.XtraBars (DevExpress WinForms, коммерческая библиотека) — панели кнопок на ToolStrip,
// всплывающее меню на ContextMenuStrip; только типы и члены, которые вызывают src/.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Элемент панели или меню; каждое его место показа — свой ToolStripItem</summary>
    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> _links = new List<ToolStripItem>();
        private string _caption = "";
        private bool _enabled = true;
        private Image _glyph;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; _links.ForEach(x => x.Text = value); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; _links.ForEach(x => x.Enabled = value); }
        }

        public Image Glyph
        {
            get { return _glyph; }
            set { _glyph = value; _links.ForEach(x => x.Image = value); }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal ToolStripItem CreateLink(bool inMenu)
        {
            var item = CreateToolStripItem(inMenu);
            item.Text = Caption;
            item.Image = Glyph;
            item.Enabled = Enabled;
            _links.Add(item);
            return item;
        }

        protected abstract ToolStripItem CreateToolStripItem(bool inMenu);
    }

    public class BarButtonItem : BarItem
    {
        protected override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            var item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            item.Click += (sender, e) => PerformClick();
            return item;
        }
    }

    /// <summary>Выпадающий список элементов</summary>
    public class BarSubItem : BarItem
    {
        private readonly List<BarItem> _items = new List<BarItem>();

        public void AddItem(BarItem item) { _items.Add(item); }

        protected override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            var item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (var child in _items) item.DropDownItems.Add(child.CreateLink(true));
            return item;
        }
    }

    /// <summary>Панель кнопок (ToolStrip в BarDockControl своего BarManager)</summary>
    public class Bar
    {
        internal readonly ToolStrip Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top };

        public Bar() { DockStyle = BarDockStyle.Top; }

        public string BarName { get; set; }
        /// <summary>
        /// DockCol and DockRow are only stored in this stub. DevExpress uses them to place a bar
        /// within its dock row and column.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }

        public string Text
        {
            get { return Strip.Text; }
            set { Strip.Text = value; }
        }

        public void AddItem(BarItem item) { Strip.Items.Add(item.CreateLink(false)); }

        public void ClearLinks() { Strip.Items.Clear(); }
    }

    public class BarCollection : Collection<Bar>
    {
        internal Action Changed;

        public void AddRange(Bar[] bars) { foreach (var bar in bars) Add(bar); }

        protected override void InsertItem(int index, Bar item) { base.InsertItem(index, item); Changed?.Invoke(); }
    }

    /// <summary>Место у края формы, куда встают панели</summary>
    public class BarDockControl : Panel { }

    public class BarManager : Component, ISupportInitialize
    {
        private readonly BarCollection _bars = new BarCollection();
        private readonly List<BarDockControl> _dockControls = new List<BarDockControl>();
        private readonly List<BarItem> _items = new List<BarItem>();
        private bool _initialized;

        public BarManager() { _bars.Changed = ArrangeBars; }

        public BarManager(IContainer container) : this() { container.Add(this); }

        public BarCollection Bars { get { return _bars; } }

        public List<BarDockControl> DockControls { get { return _dockControls; } }

        public List<BarItem> Items { get { return _items; } }

        public Control Form { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            _initialized = true;
            ArrangeBars();
        }

        /// <summary>Ставит панели в BarDockControl по их DockStyle (Bottom — вниз, остальные — вверх)</summary>
        private void ArrangeBars()
        {
            if (!_initialized) return;
            foreach (var bar in Enumerable.Reverse(_bars))
            {
                // A bar with Left, Right, None or Standalone style goes to the top dock control in
                // this stub. DevExpress docks Left and Right bars on those edges instead.
                var edge = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                var dock = _dockControls.FirstOrDefault(x => x.Dock == edge);
                if (dock != null && bar.Strip.Parent != dock) dock.Controls.Add(bar.Strip);
            }
            foreach (var dock in _dockControls.Where(x => x.Dock == DockStyle.Top || x.Dock == DockStyle.Bottom))
            {
                dock.Height = dock.Controls.OfType<ToolStrip>().Sum(x => x.Height);
            }
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    /// <summary>Всплывающее меню из LinksPersistInfo</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private readonly List<LinkPersistInfo> _links = new List<LinkPersistInfo>();
        private ContextMenuStrip _menu;

        public PopupMenu() { }

        public PopupMenu(IContainer container) { container.Add(this); }

        public List<LinkPersistInfo> LinksPersistInfo { get { return _links; } }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            if (_menu != null) _menu.Dispose();
            _menu = new ContextMenuStrip();
            foreach (var link in _links) _menu.Items.Add(link.Item.CreateLink(true));
            _menu.Show(screenPoint);
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
