// Стоит вместо: DevExpress.XtraLayout (DevExpress WinForms, коммерческая библиотека) — подписи элементов рядом с их
// полями; только типы и члены, которые вызывают src/. Поля стоят там, где их поставил дизайнер.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize, AutoSizeInLayoutControl }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>Панель полей: при EndInit ставит подпись каждого LayoutControlItem слева от его поля</summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private readonly OptionsCustomizationForm _optionsCustomizationForm = new OptionsCustomizationForm();

        public LayoutControlGroup Root { get; set; }

        public OptionsCustomizationForm OptionsCustomizationForm { get { return _optionsCustomizationForm; } }

        public void BeginInit() { }

        public void EndInit()
        {
            if (Root == null) return;
            // Only items held directly in Root get a caption and item Location and Size go unused,
            // while DevExpress lays out nested groups and places each control itself.
            foreach (var item in Root.Items.OfType<LayoutControlItem>().Where(x => x.Control != null))
            {
                Controls.Add(item.CreateCaption());
            }
        }
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        private readonly List<BaseLayoutItem> _items = new List<BaseLayoutItem>();

        public List<BaseLayoutItem> Items { get { return _items; } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; }
    }

    /// <summary>Поле Control с подписью Text шириной TextSize</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Label _caption;
        private string _text;

        public LayoutControlItem() { TextVisible = true; TextToControlDistance = 3; }

        public Control Control { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public TextAlignModeItem TextAlignMode { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }

        public override string Text
        {
            get { return _text; }
            set { _text = value; if (_caption != null) _caption.Text = value; }
        }

        internal Label CreateCaption()
        {
            // Position, visibility and width are read once here; later changes to TextVisible,
            // TextSize or the control's place leave the caption as it is, unlike DevExpress.
            _caption = new Label
                {
                    Text = Text,
                    AutoSize = false,
                    Visible = TextVisible,
                    Location = new Point(Control.Left - TextToControlDistance - TextSize.Width, Control.Top + 3),
                    Size = new Size(TextSize.Width, TextSize.Height + 2)
                };
            return _caption;
        }
    }
}
