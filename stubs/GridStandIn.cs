// A plain stand-in for the commercial data grid and editor library that MainWindow uses, which no
// package registry here serves. It holds only the types and members that src/MainWindow.xaml and
// src/MainWindow.xaml.cs use, written from those callers, so that the window builds. It holds what
// it is given, draws nothing and raises no event by itself: to run the window for real, reference
// the library's own assemblies in its place.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Infragistics.Windows.DataPresenter.Events;

[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]
[assembly: XmlnsDefinition("http://infragistics.com/Editors", "Infragistics.Windows.Editors")]

namespace Infragistics.Windows.DataPresenter
{
    public class XamDataGrid : Control
    {
        #region Properties
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register("DataSource", typeof(IEnumerable), typeof(XamDataGrid));

        public IEnumerable DataSource
        {
            get
            {
                return (IEnumerable)GetValue(DataSourceProperty);
            }
            set
            {
                SetValue(DataSourceProperty, value);
            }
        }

        private FieldLayoutSettings _FieldLayoutSettings;
        public FieldLayoutSettings FieldLayoutSettings
        {
            get
            {
                return _FieldLayoutSettings;
            }
            set
            {
                _FieldLayoutSettings = value;
            }
        }

        private readonly Collection<FieldLayout> _FieldLayouts = new Collection<FieldLayout>();
        public Collection<FieldLayout> FieldLayouts
        {
            get
            {
                return _FieldLayouts;
            }
        }

        private Record _ActiveRecord;
        public Record ActiveRecord
        {
            get
            {
                return _ActiveRecord;
            }
            set
            {
                _ActiveRecord = value;
            }
        }
        #endregion

        #region Events
        // Raised by no one here: the stand-in raises no event by itself.
#pragma warning disable CS0067
        public event EventHandler<RecordUpdatingEventArgs> RecordUpdating;
        public event EventHandler<RecordUpdatedEventArgs> RecordUpdated;
        public event EventHandler<RecordAddedEventArgs> RecordAdded;
        public event EventHandler<InitializeTemplateAddRecordEventArgs> InitializeTemplateAddRecord;
        public event EventHandler<RecordsDeletingEventArgs> RecordsDeleting;
#pragma warning restore CS0067
        #endregion

        public void ExecuteCommand(RoutedCommand command)
        {
            // Draws nothing, so there is no editor for the command to act on.
        }
    }

    public class FieldLayoutSettings
    {
        #region Properties
        private bool _AutoGenerateFields;
        public bool AutoGenerateFields
        {
            get
            {
                return _AutoGenerateFields;
            }
            set
            {
                _AutoGenerateFields = value;
            }
        }

        private bool _AllowAddNew;
        public bool AllowAddNew
        {
            get
            {
                return _AllowAddNew;
            }
            set
            {
                _AllowAddNew = value;
            }
        }
        #endregion
    }

    [ContentProperty("Fields")]
    public class FieldLayout
    {
        private readonly Collection<Field> _Fields = new Collection<Field>();
        public Collection<Field> Fields
        {
            get
            {
                return _Fields;
            }
        }
    }

    public class Field
    {
        #region Properties
        private string _Name;
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        private string _Label;
        public string Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
            }
        }

        private FieldSettings _Settings;
        public FieldSettings Settings
        {
            get
            {
                return _Settings;
            }
            set
            {
                _Settings = value;
            }
        }
        #endregion
    }

    public class FieldSettings
    {
        #region Properties
        private Type _EditorType;
        public Type EditorType
        {
            get
            {
                return _EditorType;
            }
            set
            {
                _EditorType = value;
            }
        }

        private Style _EditorStyle;
        public Style EditorStyle
        {
            get
            {
                return _EditorStyle;
            }
            set
            {
                _EditorStyle = value;
            }
        }
        #endregion
    }

    public class Record
    {
        private RecordManager _RecordManager;
        public RecordManager RecordManager
        {
            get
            {
                return _RecordManager;
            }
            set
            {
                _RecordManager = value;
            }
        }
    }

    public class DataRecord : Record
    {
        #region Properties
        private object _DataItem;
        public object DataItem
        {
            get
            {
                return _DataItem;
            }
            set
            {
                _DataItem = value;
            }
        }

        /// <summary>
        /// Starts empty and stays so unless a caller adds cells, while the library fills a record's
        /// cells from its field layout; looking up a field name that was never added throws
        /// KeyNotFoundException here.
        /// </summary>
        private readonly CellCollection _Cells = new CellCollection();
        public CellCollection Cells
        {
            get
            {
                return _Cells;
            }
        }
        #endregion

        public void CancelUpdate()
        {
            // Holds no pending edit of its own, so there is nothing to roll back.
        }
    }

    public class RecordManager
    {
        private DataRecord _CurrentAddRecord;
        public DataRecord CurrentAddRecord
        {
            get
            {
                return _CurrentAddRecord;
            }
            set
            {
                _CurrentAddRecord = value;
            }
        }
    }

    /// <summary>
    /// The cells of a record, by position and by their field's name.
    /// </summary>
    public class CellCollection : KeyedCollection<string, Cell>
    {
        protected override string GetKeyForItem(Cell item)
        {
            return item.Field.Name;
        }
    }

    public class Cell
    {
        public Cell(Field field)
        {
            _Field = field;
        }

        #region Properties
        private readonly Field _Field;
        public Field Field
        {
            get
            {
                return _Field;
            }
        }

        private object _Value;
        public object Value
        {
            get
            {
                return _Value;
            }
            set
            {
                _Value = value;
            }
        }

        private bool _IsActive;
        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                _IsActive = value;
            }
        }
        #endregion
    }

    public class CellValuePresenter
    {
        private readonly Cell _Cell;

        private CellValuePresenter(Cell cell)
        {
            _Cell = cell;
        }

        /// <summary>
        /// Always returns a new presenter here, whereas the library gives null when the cell has no
        /// presenter, such as when its record is scrolled out of view.
        /// </summary>
        public static CellValuePresenter FromCell(Cell cell)
        {
            return new CellValuePresenter(cell);
        }

        public void StartEditMode()
        {
            // Draws no editor, so editing the cell comes down to making it the active one.
            _Cell.IsActive = true;
        }
    }

    public enum RecordUpdatingAction
    {
        // The default, so an update goes ahead unless a handler says otherwise.
        AcceptChanges,
        CancelUpdateRetainChanges
    }

    public static class DataPresenterCommands
    {
        public static readonly RoutedCommand StartEditMode = new RoutedCommand("StartEditMode", typeof(DataPresenterCommands));
    }
}

namespace Infragistics.Windows.DataPresenter.Events
{
    public class RecordUpdatingEventArgs : EventArgs
    {
        public RecordUpdatingEventArgs(DataRecord record)
        {
            _Record = record;
        }

        #region Properties
        private readonly DataRecord _Record;
        public DataRecord Record
        {
            get
            {
                return _Record;
            }
        }

        private RecordUpdatingAction _Action;
        public RecordUpdatingAction Action
        {
            get
            {
                return _Action;
            }
            set
            {
                _Action = value;
            }
        }
        #endregion
    }

    public class RecordUpdatedEventArgs : EventArgs
    {
        public RecordUpdatedEventArgs(DataRecord record)
        {
            _Record = record;
        }

        private readonly DataRecord _Record;
        public DataRecord Record
        {
            get
            {
                return _Record;
            }
        }
    }

    public class RecordAddedEventArgs : EventArgs
    {
        public RecordAddedEventArgs(Record record)
        {
            _Record = record;
        }

        private readonly Record _Record;
        public Record Record
        {
            get
            {
                return _Record;
            }
        }
    }

    public class InitializeTemplateAddRecordEventArgs : EventArgs
    {
        public InitializeTemplateAddRecordEventArgs(DataRecord templateAddRecord)
        {
            _TemplateAddRecord = templateAddRecord;
        }

        private readonly DataRecord _TemplateAddRecord;
        public DataRecord TemplateAddRecord
        {
            get
            {
                return _TemplateAddRecord;
            }
        }
    }

    public class RecordsDeletingEventArgs : EventArgs
    {
        public RecordsDeletingEventArgs(Record[] records)
        {
            _Records = records;
        }

        private readonly Record[] _Records;
        public Record[] Records
        {
            get
            {
                return _Records;
            }
        }
    }
}

namespace Infragistics.Windows.Editors
{
    public class XamComboEditor : Control
    {
        #region Properties
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(XamComboEditor));

        public IEnumerable ItemsSource
        {
            get
            {
                return (IEnumerable)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }

        /// <summary>
        /// A plain field in this stub, so it takes no binding, style or trigger, unlike the
        /// library, where SelectedItem is a dependency property.
        /// </summary>
        private object _SelectedItem;
        public object SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;
            }
        }
        #endregion

        #region Events
        public static readonly RoutedEvent SelectedItemChangedEvent = EventManager.RegisterRoutedEvent(
            "SelectedItemChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(XamComboEditor));

        public event RoutedEventHandler SelectedItemChanged
        {
            add
            {
                AddHandler(SelectedItemChangedEvent, value);
            }
            remove
            {
                RemoveHandler(SelectedItemChangedEvent, value);
            }
        }
        #endregion
    }

    /// <summary>
    /// Adds nothing to Control here, so it holds and edits no value, unlike the library's numeric
    /// editor.
    /// </summary>
    public class XamNumericEditor : Control
    {
    }
}
