using System;
using DevExpress.XtraEditors;

namespace IS.DaldeNia.UI.Common.WinControls
{
    /// <summary>
    /// Текстовое поле карточки
    /// </summary>
    public class DataTextEdit : TextEdit
    {
    }

    /// <summary>
    /// Поле выбора из списка
    /// </summary>
    public class DataLookUpEdit : LookUpEdit
    {
    }

    /// <summary>
    /// Поле даты
    /// </summary>
    public class CurrentDateEdit : DateEdit
    {
    }

    /// <summary>
    /// Поле даты со временем (дд.мм.гггг чч:мм)
    /// </summary>
    public class CurrentDateWithTimeEdit : DateEdit
    {
        /// <summary>
        /// Дата со временем
        /// </summary>
        public DateTime? EditValueWithTime
        {
            get { return EditValue as DateTime?; }
            set { EditValue = value; }
        }

        public event EventHandler EditValueWithTimeChanged;

        /// <summary>
        /// Только чтение
        /// </summary>
        public bool ReadOnly
        {
            get { return Properties.ReadOnly; }
            set { Properties.ReadOnly = value; }
        }

        protected override string[] EditFormats
        {
            get { return new[] { "dd.MM.yyyy HH:mm", "d.M.yyyy H:mm", "dd.MM.yyyy", "d.M.yyyy" }; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            EditValueWithTimeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
