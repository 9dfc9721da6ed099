/*
 * Preference page for task properties. It loads every task property from the server, splits them
 * into status, priority and type lists, and binds each list to one ctrlTaskProperties editor.
 * Edits are not sent right away: they are recorded in a dictionary that holds one pending state
 * per property, built from list events and each editor's TaskPropertyDeleted event. SaveChanges
 * later sends those states to the server's TaskPropertyDB. LoadControls must run before any edit
 * can be tracked, because it creates the lists and attaches the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Icon;
using PELDEBEX.Client.Language;
using PELDEBEX.ServerCluster.Common;
using PELDEBEX.ServerCluster.Task;
using log4net;

namespace PELDEBEX.Client.Main.Preference {
  public partial class ctrlTasks : BasePreference {
    private static readonly ILog m_logger = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

    private BindingList<TaskProperty> StatusList { get; set; }
    private BindingList<TaskProperty> PriorityList { get; set; }
    private BindingList<TaskProperty> TypeList { get; set; }
    /// <summary>
    /// Pending state per property: ItemAdded, ItemChanged or ItemDeleted. It is created in
    /// InitControls and emptied entry by entry as SaveChanges sends each one.
    /// </summary>
    private Dictionary<TaskProperty, ListChangedType> TaskPropertyChanges { get; set; }
    #region Constructor/Destructor
    public ctrlTasks() {
      InitializeComponent();

      InitControls();
      InitEvents();
    }

    private void InitControls() {
      SuspendLayout();

      TaskPropertyChanges = new Dictionary<TaskProperty, ListChangedType>();

      ChangeUILanguage();

      ResumeLayout();
    }

    private void InitEvents() {
      LanguageService.OnLanguageChanged += LanguageService_OnLanguageChanged;

      tskStatus.TaskPropertyDeleted += List_TaskPropertyDeleted;
      tskPriority.TaskPropertyDeleted += List_TaskPropertyDeleted;
      tskType.TaskPropertyDeleted += List_TaskPropertyDeleted;
    }

    protected override void Dispose( bool disposing ) {
      if ( disposing ) {
        LanguageService.OnLanguageChanged -= LanguageService_OnLanguageChanged;

        if ( components != null ) {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    /// <summary>
    /// Clearing the hidden editor and then setting a space means its text really changes on every
    /// call, even when it already held a space. Called after each list event.
    /// </summary>
    private void OnChange() {
      m_txtForApply.Text = "";
      m_txtForApply.Text = " ";
    }

    protected override void LoadControls() {
      base.LoadControls();

      // The properties are read once and split by the three filters, so a property with any other
      // PropertyType shows up in no editor.
      IList<TaskProperty> taskProperties = ServerProvider.Server.TaskPropertyDB.ReadAll();

      StatusList = new BindingList<TaskProperty>( taskProperties.Where( t => t.PropertyType == TaskPropertyType.Status ).ToList() );
      PriorityList = new BindingList<TaskProperty>( taskProperties.Where( t => t.PropertyType == TaskPropertyType.Priority ).ToList() );
      TypeList = new BindingList<TaskProperty>( taskProperties.Where( t => t.PropertyType == TaskPropertyType.Type ).ToList() );

      tskStatus.TaskProperties = StatusList;
      tskPriority.TaskProperties = PriorityList;
      tskType.TaskProperties = TypeList;

      // Handlers are attached after the lists are filled, so the loaded rows are never recorded as
      // added.
      StatusList.ListChanged += List_ListChanged;
      PriorityList.ListChanged += List_ListChanged;
      TypeList.ListChanged += List_ListChanged;

      tskStatus.SetIconImageList( ControlIconList.TaskStatusIcons ); 
      tskPriority.SetIconImageList( ControlIconList.TaskPriorityIcons );
      tskType.ShowIconColumn = false;
    }

    /// <summary>
    /// Merges a deletion into any pending state. An unknown property becomes ItemDeleted, and an
    /// ItemChanged one becomes ItemDeleted. An ItemAdded one is dropped entirely, because it never
    /// reached the server. So adding and then deleting a row before saving sends nothing.
    /// </summary>
    private void List_TaskPropertyDeleted( TaskProperty taskProperty ) {
      if ( !TaskPropertyChanges.ContainsKey( taskProperty ) )
        TaskPropertyChanges.Add( taskProperty, ListChangedType.ItemDeleted );
      else {
        if ( TaskPropertyChanges[taskProperty] == ListChangedType.ItemAdded ) //This was a soft-entity - now it will be hard-deleted
          TaskPropertyChanges.Remove( taskProperty );
        else
          TaskPropertyChanges[taskProperty] = ListChangedType.ItemDeleted;
      }
    }

    private void List_ListChanged( object sender, ListChangedEventArgs e ) {
      // The sender is always one of the three lists hooked in LoadControls.
      BindingList<TaskProperty> list = (BindingList<TaskProperty>)sender;
      switch ( e.ListChangedType ) {
        case ListChangedType.ItemAdded:
          TaskProperty taskProperty = list[e.NewIndex];

          // New rows get a fresh Guid here, before they are recorded.
          if ( taskProperty.Id == Guid.Empty )
            taskProperty.Id = Guid.NewGuid();

          // The list a row was added to decides its PropertyType, so a row created in the Priority
          // editor is saved as a Priority.
          if ( list == StatusList )
            taskProperty.PropertyType = TaskPropertyType.Status;
          if ( list == PriorityList )
            taskProperty.PropertyType = TaskPropertyType.Priority;
          if ( list == TypeList )
            taskProperty.PropertyType = TaskPropertyType.Type;

          // An existing entry keeps its state. A row that is added and then edited stays ItemAdded
          // and is inserted with its final values. Other change types record nothing but still
          // reach OnChange.
          if ( !TaskPropertyChanges.ContainsKey( taskProperty ) ) {
            TaskPropertyChanges.Add( taskProperty, ListChangedType.ItemAdded );
          }
          break;
        case ListChangedType.ItemChanged:
          taskProperty = list[e.NewIndex];
          if ( !TaskPropertyChanges.ContainsKey( taskProperty ) ) {
            TaskPropertyChanges.Add( taskProperty, ListChangedType.ItemChanged );
          }
          break;
      }
      OnChange();
    }

    protected override bool SaveChanges() {
      try {
        // Each recorded entry is sent once with its final state; the first server call that throws
        // stops the loop, is logged, and the save reports false. Entries already sent are no
        // longer pending, so a retry does not send them again.
        foreach ( TaskProperty taskProperty in TaskPropertyChanges.Keys.ToList() ) {
          // The keys are copied with ToList because the loop removes entries from the same
          // dictionary.
          switch ( TaskPropertyChanges[taskProperty] ) {
            case ListChangedType.ItemAdded:
              ServerProvider.Server.TaskPropertyDB.Insert( taskProperty );
              break;
            case ListChangedType.ItemChanged:
              ServerProvider.Server.TaskPropertyDB.Update( taskProperty );
              break;
            case ListChangedType.ItemDeleted:
              ServerProvider.Server.TaskPropertyDB.Delete( taskProperty );
              break;
          }
          TaskPropertyChanges.Remove( taskProperty );
        }
        // The base save runs only after every pending entry has been sent without an exception.
        return base.SaveChanges();
      } catch ( Exception ex ) {
        m_logger.Error( ex );
        return false;
      }
    }

    #region Language
    private void LanguageService_OnLanguageChanged( object sender, string newLanguage ) {
      // The event may be raised off the UI thread. BeginInvoke queues the update there without
      // blocking the sender.
      if ( InvokeRequired )
        BeginInvoke( new ChangeUILanguageDlg( ChangeUILanguage ) );
      else
        ChangeUILanguage();
    }

    private delegate void ChangeUILanguageDlg();
    private void ChangeUILanguage() {
      // When the service is disabled, the text set by the designer stays as it is.
      if ( !LanguageService.Enabled )
        return;

      tabStatus.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.tabStatus.Text" );
      tabPriority.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.tabPriority.Text" );
      tabType.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.tabType.Text" );

      lblStatusInfo.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.lblStatusInfo.Text" );
      lblPriorityInfo.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.lblPriorityInfo.Text" );
      lblTypeInfo.Text = LanguageService.GetString( "Form.Main.Preference.ctrlTasks.lblTypeInfo.Text" );
    }
    #endregion
  }
}
