/*
 * Drives the factory, certificate and certification centre forms the way a user would. FormDriver
 * provides the means: WhenOpen arms a timer before a command opens a modal form and acts on that
 * form once it appears, and Find walks the control tree. Click and SaveName press buttons and fill
 * in the name, while Field and ViewModel read private members through reflection. The list
 * subclasses answer Yes to every prompt so deletions go ahead without a message box, and each test
 * starts with a new current inspectorate from FormsTests.UseNewInspectorate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using IS.DaldeNia.Core.Data;
using IS.DaldeNia.DAL.Common;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.WinControls;
using IS.DaldeNia.UI.Common.WinForms;
using IS.DaldeNia.UI.Equipment.ViewModels;
using IS.DaldeNia.UI.Equipment.WinForms;
using Xunit;

namespace IS.DaldeNia.UI.Equipment.Tests
{
    /// <summary>
    /// Действия над открытыми формами в тестах
    /// </summary>
    internal static class FormDriver
    {
        /// <summary>
        /// Выполняет действие над первой показанной формой TForm (в том числе модальной), один раз;
        /// при ошибке действия форма закрывается
        /// </summary>
        public static void WhenOpen<TForm>(Action<TForm> action) where TForm : Form
        {
            // A Windows Forms timer ticks through the message loop, which a modal ShowDialog keeps
            // pumping, so the tick can find the dialog while the call that opened it is still
            // blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
                {
                    // The exact type check skips derived forms, so a test subclass of a list is
                    // not mistaken for the plain list that a command opens; hidden forms are
                    // skipped too.
                    var form = Application.OpenForms.OfType<TForm>().FirstOrDefault(x => x.Visible && x.GetType() == typeof(TForm));
                    if (form == null) return;
                    // Disposed before the action runs, so the action happens only once, even if it
                    // opens more modal forms that keep the message loop running.
                    timer.Dispose();
                    try
                    {
                        action(form);
                    }
                    catch
                    {
                        // Closing the form ends its modal loop, so a failing action does not leave
                        // the test blocked behind an open dialog; the error is then rethrown.
                        form.Close();
                        throw;
                    }
                };
            timer.Start();
        }

        public static IEnumerable<T> Find<T>(Control parent)
        {
            // Searches depth first: for each child, matches among its descendants come before the
            // child itself; casting through object lets T be any type.
            return parent.Controls.Cast<Control>().SelectMany(x => Find<T>(x).Concat(x is T ? new[] { (T)(object)x } : new T[0]));
        }

        public static void Click(Control parent, string text)
        {
            // Single fails when no button, or more than one, carries the text.
            Find<Button>(parent).Single(x => x.Text == text).PerformClick();
        }

        /// <summary>
        /// Вводит наименование (первое текстовое поле карточки) и сохраняет
        /// </summary>
        public static void SaveName(Form card, string name)
        {
            Find<DataTextEdit>(card).First().EditValue = name;
            Click(card, "Сохранить");
        }

        /// <summary>
        /// Элемент формы по имени поля дизайнера
        /// </summary>
        public static T Field<T>(Form form, string name)
        {
            // GetField with NonPublic does not return private fields declared in base classes, so
            // the loop below climbs the hierarchy until it reaches the declaring type.
            var type = form.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static TViewModel ViewModel<T, TViewModel>(AbstractDataWinForm<T> form)
        {
            // DataViewModel is a non-public property of AbstractDataWinForm<T>; the cast fails if
            // the form holds a different view model type.
            return (TViewModel)typeof(AbstractDataWinForm<T>).GetProperty("DataViewModel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }

    /// <summary>
    /// Tests in one xUnit collection never run in parallel, which matters because they share the
    /// open forms and the current inspectorate.
    /// </summary>
    [Collection("Формы")]
    public class FactoryTests
    {
        private class FactoryList : EquipmentOriginFactoryDataWinForm
        {
            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                // Yes confirms the delete prompt that the delete commands in these tests raise.
                return MessageBoxResult.Yes;
            }
        }

        private class CentreList : EquipmentCertificateCenterDataWinForm
        {
            public override MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage image)
            {
                return MessageBoxResult.Yes;
            }
        }

        internal static T Save<T>(T item) where T : class
        {
            // Each call commits through its own new unit of work.
            var uow = new UnitOfWork(false);
            uow.DbSet<T>().Add(item);
            uow.SaveChanges();
            return item;
        }

        [Fact]
        public void Factory_SavedThroughCardLists_DeactivatedHidesUnderOnlyActive()
        {
            FormsTests.UseNewInspectorate();
            var list = new FactoryList();
            list.Execute(DataFormExecuteType.Get, null);
            var viewModel = FormDriver.ViewModel<EquipmentOriginFactory, EquipmentOriginFactoryDataViewModel>(list);
            // Armed before AddCommand, which opens the card modally; the test reads the list only
            // after the card has saved and closed.
            FormDriver.WhenOpen<EquipmentOriginFactoryEditWinForm>(card => FormDriver.SaveName(card, "Завод «Тест»"));

            viewModel.AddCommand.Execute(null);
            var factory = viewModel.DataCollection.Cast<EquipmentOriginFactory>().Single(x => x.Name == "Завод «Тест»");
            viewModel.DataCollection.MoveCurrentTo(factory);
            // With the prompt answered Yes, the factory is deactivated rather than removed: it
            // drops out of the active list but reappears once OnlyActive is off.
            viewModel.DeleteCommand.Execute(null);
            var activeIds = viewModel.DataCollection.Cast<EquipmentOriginFactory>().Select(x => x.Id).ToList();
            // Switching OnlyActive refills DataCollection, which the last assertion reads after
            // the list is closed.
            viewModel.OnlyActive = false;
            list.Close();

            Assert.DoesNotContain(factory.Id, activeIds);
            Assert.Contains(factory.Id, viewModel.DataCollection.Cast<EquipmentOriginFactory>().Select(x => x.Id));
        }

        [Fact]
        public void Certificate_AddedToSavedFactory_ListsWithItsCentre()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var centre = Save(new EquipmentCertificateCenter { Name = "Центр", IsActive = true, Inspectorate_Id = inspectorate.Id });
            var card = new EquipmentOriginFactoryEditWinForm();
            EquipmentCertificateDataViewModel certificates = null;
            // BeginInvoke defers the steps until the Shown handlers finish and the card's own loop
            // is running; Execute below returns only after the card closes.
            card.Shown += (sender, e) => card.BeginInvoke((Action)(() =>
                {
                    // The first grid that has a view model is taken as the certificate grid.
                    certificates = (EquipmentCertificateDataViewModel)FormDriver.Find<DataGridControl>(card).First(x => x.ViewModel != null).ViewModel;
                    FormDriver.Find<DataTextEdit>(card).First().EditValue = "Завод";
                    // The factory is saved first, so the certificate is attached to a stored
                    // factory.
                    FormDriver.Click(card, "Сохранить завод");
                    FormDriver.WhenOpen<EquipmentCertificateEditWinForm>(form =>
                        {
                            var lookUp = FormDriver.Find<DataLookUpEdit>(form).Single();
                            // The look-up value must be an item of the look-up's own data source,
                            // found by the centre's Id.
                            lookUp.EditValue = ((System.Collections.IEnumerable)lookUp.Properties.DataSource).Cast<EquipmentCertificateCenter>().Single(x => x.Id == centre.Id);
                            FormDriver.SaveName(form, "Сертификат");
                        });
                    certificates.AddCommand.Execute(null);
                    // The card is cancelled afterwards, yet the test still expects the certificate
                    // and its centre to be in the database.
                    FormDriver.Click(card, "Отмена");
                }));

            card.Execute(ExecuteType.Add, null, null);

            var certificate = certificates.DataCollection.Cast<EquipmentCertificate>().Single();
            Assert.Equal("Сертификат", certificate.Name);
            Assert.Equal(centre.Id, new UnitOfWork(false).DbSet<EquipmentCertificate>().Single(x => x.Id == certificate.Id).EquipmentCertificateCenter_Id);
        }

        [Fact]
        public void CertificatePicking_OffersOnlyActiveCertificates()
        {
            var inspectorate = FormsTests.UseNewInspectorate();
            var factory = Save(new EquipmentOriginFactory("Завод", "Адрес", true, false, inspectorate.Id, inspectorate));
            var active = Save(new EquipmentCertificate { Name = "Действующий", EquipmentOriginFactory_Id = factory.Id, IsActive = true });
            Save(new EquipmentCertificate { Name = "Недействующий", EquipmentOriginFactory_Id = factory.Id, IsActive = false });
            var form = new EquipmentCertificateDataWinForm();
            List<long> offered = null;
            form.Shown += (sender, e) => form.BeginInvoke((Action)(() =>
                {
                    var viewModel = FormDriver.ViewModel<EquipmentCertificate, EquipmentCertificateDataViewModel>(form);
                    offered = viewModel.DataCollection.Cast<EquipmentCertificate>().Select(x => x.Id).ToList();
                    // Выбрать passes the current row to the callback; with only one row offered,
                    // that row is the active certificate.
                    FormDriver.Click(form, "Выбрать");
                }));
            EquipmentCertificate chosen = null;

            // The factory and the "Active" argument are passed on to the form; the test expects
            // them to limit the rows to the factory's active certificates.
            form.Execute(DataFormExecuteType.Select, item => chosen = item, factory, "Active");

            Assert.Equal(new[] { active.Id }, offered);
            Assert.Equal(active.Id, chosen.Id);
        }

        [Fact]
        public void Centre_AddedEditedAndDeactivated()
        {
            FormsTests.UseNewInspectorate();
            var list = new CentreList();
            list.Execute(DataFormExecuteType.Get, null);
            var viewModel = FormDriver.ViewModel<EquipmentCertificateCenter, EquipmentCertificateCenterDataViewModel>(list);
            FormDriver.WhenOpen<EquipmentCertificateCenterEditWinForm>(card => FormDriver.SaveName(card, "Центр"));
            viewModel.AddCommand.Execute(null);
            // The new inspectorate has only this centre, so the first row is the one just added.
            viewModel.DataCollection.MoveCurrentToFirst();
            FormDriver.WhenOpen<EquipmentCertificateCenterEditWinForm>(card => FormDriver.SaveName(card, "Центр сертификации"));
            viewModel.EditCommand.Execute(null);
            var centre = (EquipmentCertificateCenter)viewModel.DataCollection.CurrentItem;
            // Read before the delete, after which the centre leaves the active list.
            var edited = centre.Name;
            viewModel.DeleteCommand.Execute(null);
            list.Close();

            Assert.Equal("Центр сертификации", edited);
            // Deletion is expected to clear IsActive in the database rather than remove the row.
            Assert.False(new UnitOfWork(false).DbSet<EquipmentCertificateCenter>().Single(x => x.Id == centre.Id).IsActive);
            Assert.Empty(viewModel.DataCollection);
        }
    }
}
