using System;
using System.Drawing;
using System.IO;

namespace IS.DaldeNia.UI.Common.ViewModels.Controls
{
    /// <summary>
    /// Значки кнопок панели инструментов
    /// </summary>
    public static class BarIconHelper
    {
        /// <summary>
        /// Значок по пути относительно папки программы; пустой значок, если файла нет
        /// </summary>
        public static Image GetGlyph(string path)
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('/'));
            if (File.Exists(file))
                return Image.FromFile(file);
            var size = path.Contains("32") ? 32 : 16;
            return new Bitmap(size, size);
        }
    }
}
