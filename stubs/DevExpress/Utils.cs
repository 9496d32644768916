// Стоит вместо: DevExpress.Utils (DevExpress WinForms, коммерческая библиотека) — только то, что вызывают src/.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Оформление (в заглушке не действует)</summary>
    public class AppearanceObject { }

    public class SerializableAppearanceObject : AppearanceObject { }

    /// <summary>Сочетание клавиш кнопки</summary>
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; private set; }
    }
}
