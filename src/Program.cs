/*
 * Starts the module with one window chosen by the first argument. It loads the current user from
 * appSettings, opens the chosen list in maintenance mode and runs it as the main form. It returns
 * 1 for an unknown window or person, and 0 once the form closes.
 */
using System;
using System.Windows.Forms;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.DAL.NSI;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.Enums;
using IS.DaldeNia.UI.Equipment.WinControls;
using IS.DaldeNia.UI.Equipment.WinForms;

namespace IS.DaldeNia.UI.Equipment
{
    public static class Program
    {
        /// <summary>
        /// Запуск модуля: окно по аргументу (register - реестр по умолчанию, marks, renters, factories, centres, person N)
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            // With no arguments the register opens. Parsing ignores case, so "MARKS" works. A
            // numeric string also parses, and an undefined number such as 9 reaches the default
            // branch and opens the register.
            EquipmentWindow window = EquipmentWindow.Register;
            if (args.Length > 0 && !Enum.TryParse(args[0], true, out window))
            {
                Console.Error.WriteLine("Неизвестное окно: " + args[0]);
                return 1;
            }
            Application.EnableVisualStyles();
            // Reads InspectorateId, InspectorId and Rights before any window is created.
            Current.Load();

            Form form;
            switch (window)
            {
                case EquipmentWindow.Marks:
                    form = Open(new EquipmentMarkDataWinForm());
                    break;
                case EquipmentWindow.Renters:
                    form = Open(new EquipmentRenterDataWinForm());
                    break;
                case EquipmentWindow.Factories:
                    form = Open(new EquipmentOriginFactoryDataWinForm());
                    break;
                case EquipmentWindow.Centres:
                    form = Open(new EquipmentCertificateCenterDataWinForm());
                    break;
                case EquipmentWindow.Person:
                    // The person window needs a second argument, which is parsed as the owner's
                    // account number.
                    var person = new PersonViewDAO(new UnitOfWork(true)).GetByNumber(long.Parse(args[1]));
                    if (person == null)
                    {
                        Console.Error.WriteLine("Нет лица с учётным номером " + args[1]);
                        return 1;
                    }
                    // This window is not a data form: the control fills a plain 900×500 form
                    // titled with the person's name and is executed in Get mode for that person.
                    var control = new EquipmentDataWinControl { Dock = DockStyle.Fill };
                    control.Execute(DataFormExecuteType.Get, person);
                    form = new Form { Text = person.Name, Width = 900, Height = 500 };
                    form.Controls.Add(control);
                    break;
                default:
                    form = Open(new RegisterEquipmentDataWinForm());
                    break;
            }
            // Blocks until the form closes, after which 0 is returned.
            Application.Run(form);
            return 0;
        }

        /// <summary>
        /// Открывает список в режиме ведения
        /// </summary>
        private static Form Open<T>(AbstractDataWinForm<T> form)
        {
            // Get mode with a null parameter opens the list for maintenance. The same form is
            // returned so that Main can run it.
            form.Execute(DataFormExecuteType.Get, null);
            return form;
        }
    }
}
