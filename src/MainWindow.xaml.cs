using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Infragistics.Windows.DataPresenter.Events;


namespace InfragisticsDataEntryTest
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        private bool IsEscKeyPressed;
        private Record NewRecord;
            
        //Data Source
        public BindingList<Person> People { get; set; }
        public List<string> Genders { get; set; }

        public MainWindow()
        {
            // The grid is created before People exists, so the DataContext must be set after
            // CreateData for the DataSource binding to see the list.
            InitializeComponent();
            CreateData();
            this.DataContext = this;
        }

        /// <summary>
        /// Runs for the empty add row, so these values show before the user types anything.
        /// </summary>
        private void PeopleGrid_InitializeTemplateAddRecord(object sender, InitializeTemplateAddRecordEventArgs e)
        {
            //initialize the default values for the new person when adding  new row
            e.TemplateAddRecord.Cells["Gender"].Value = Person.Genders.Male.ToString();
            e.TemplateAddRecord.Cells["Name"].Value = "Sam";
        }

        private void PeopleGrid_RecordUpdating(object sender, RecordUpdatingEventArgs e)
        {
            // KeyDown sets the flag on Escape and clears it on any other key, and it is consumed
            // here, so an Escape cancels only an update that follows it with no key between.
            if (IsEscKeyPressed)
            {
                // if ESC is pressed then cancel the update
                e.Record.CancelUpdate();
                IsEscKeyPressed = false;
                return;
            }

            Person person = e.Record.DataItem as Person;

            // Whitespace-only names pass this check; only null or empty is refused.
            if (string.IsNullOrEmpty(person.Name))
            {
                MessageBox.Show("Name cannot be blank.");

                //cancel the update and put the focus back in the cell
                e.Action = RecordUpdatingAction.CancelUpdateRetainChanges;

                // Cells[0] is the Name field because it is declared first in the field layout.
                CellValuePresenter valuePresenter = CellValuePresenter.FromCell(e.Record.Cells[0]);
                valuePresenter.StartEditMode();
                return;
            }

            // NewRecord is set by RecordAdded, so this branch runs once for the first accepted
            // update of a freshly added row.
            if (e.Record == NewRecord)
            {
                XamDataGrid dp = sender as XamDataGrid;

                // Set focus on "Name" cell
                this.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Background,
                    new Action(() =>
                        {
                            DataRecord newRecord = dp.ActiveRecord.RecordManager.CurrentAddRecord;
                            newRecord.Cells[0].IsActive = true;
                            dp.ExecuteCommand(DataPresenterCommands.StartEditMode);                         
                        }));
                
                NewRecord = null;
            }
        }

        private void PeopleGrid_RecordUpdated(object sender, RecordUpdatedEventArgs e)
        {
            // After any committed update, editing restarts on the Name cell of that same record.
            CellValuePresenter valuePresenter = CellValuePresenter.FromCell(e.Record.Cells[0]);
            valuePresenter.StartEditMode();
        }

        private void PeopleGrid_RecordsDeleting(object sender, RecordsDeletingEventArgs e)
        {
            //allows you to get the people getting deleted
            foreach (Record record in e.Records)
            {
                Person deletedPerson = (Person) ((DataRecord) record).DataItem;
            }
        }

        private void PeopleGrid_RecordAdded(object sender, RecordAddedEventArgs e)
        {
            NewRecord = e.Record;
        }

        private void XamDataGrid_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            IsEscKeyPressed = e.Key.Equals(System.Windows.Input.Key.Escape);
        }

        private void Gender_SelectedItemChanged(object sender, RoutedEventArgs e)
        {
            //"Business logic" to update age when you change gender
            if (PeopleGrid.ActiveRecord == null || ((DataRecord)PeopleGrid.ActiveRecord).DataItem == null)
                return;

            Person selectedPerson = ((DataRecord)PeopleGrid.ActiveRecord).DataItem as Person;
            XamComboEditor genderEditor = (XamComboEditor)e.OriginalSource;

            // Compares by text, so this relies on the combo items matching the enum names exactly.
            if (genderEditor.SelectedItem.ToString() == Person.Genders.Male.ToString())
                selectedPerson.Age = 40;
            else
                selectedPerson.Age = 30;
            
            //e.Handled must be set to true otherwise it bubbles up and starts the record update.
            e.Handled = true;
        }

        private void Age_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Genders holds the same strings as the enum names so the combo selection compares equal
        /// to Genders.Male.ToString().
        /// </summary>
        private void CreateData()
        {
            People = new BindingList<Person>();

            People.Add(new Person() { Name = "John Smith", Gender = Person.Genders.Male.ToString(), Age = 27 });
            People.Add(new Person() { Name = "Jane Doe", Gender = Person.Genders.Female.ToString(), Age = 41 });

            Genders = new List<string> { "Male", "Female" };
        }
    }
}
