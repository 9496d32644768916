// Стоит вместо: DevExpress.XtraEditors.Controls и DevExpress.XtraEditors.Mask (DevExpress WinForms) — только то, что вызывают src/.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, MiddleRight, TopCenter, BottomCenter }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Simple }

    /// <summary>Маска ввода (в заглушке хранится и не действует)</summary>
    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, Delete, DropDown, OK, Close, Plus, Minus }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>Кнопка редактора</summary>
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; Visible = true; Enabled = true; Caption = ""; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
                            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
                            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            // Width, isLeft, imageLocation, shortcut, appearance, toolTip, superTip and
            // enableImageTransparency are dropped here. The library's EditorButton keeps them as
            // properties, so that, for example, isLeft puts the button on the left.
            Kind = kind; Caption = caption; Enabled = enabled; Visible = visible; Image = image; Tag = tag;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>Кнопки редактора; сообщает редактору об изменениях</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        internal Action Changed;

        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }

        protected override void InsertItem(int index, EditorButton item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Колонка выпадающего списка LookUpEdit</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; Visible = true; }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString,
                                bool visible, HorzAlignment alignment)
        {
            // formatType, formatString and alignment are dropped here. The library's column keeps
            // them and formats its cells with them.
            FieldName = fieldName; Caption = caption; Width = width; Visible = visible;
        }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    /// <summary>Элементы ComboBoxEdit; сообщает редактору об изменениях</summary>
    public class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;

        public void AddRange(object[] items) { foreach (var i in items) Add(i); }

        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}
