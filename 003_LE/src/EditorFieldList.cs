/*
 * Keeps one data row per form control or tab page for a media type, holding caption, colour,
 * position, size, tab order, page, visibility and whether it is a built-in System control or a
 * User label or divider added in the editor. Open loads the rows from the media type's XML
 * template. Initialize applies the rows to a TabControl and recreates missing user controls, and
 * Save copies the live controls back into the rows and writes the template. Between BeginEditing
 * and EndEditing the controls are attached to the shared SelectedEditorField so they can be
 * selected, moved and resized. AddNewControl, HideControl, PositionControl and UpdateControlName
 * keep the rows in step with each such change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Xsl;

namespace LE
{
	/// <summary>
	/// Rows are addressed by position, 0 to Count - 1, and a control's name is the only key linking
	/// a row to a control, so names must stay unique across the tab pages; most lookups search only
	/// tab pages and their direct children.
	/// </summary>
	public class EditorFieldList : DataObject
	{
		public delegate void OnEditFieldsDelegate();
		/// <summary>
		/// Compared with the full runtime type name, so only exact TabPage instances count as
		/// pages, not subclasses of TabPage.
		/// </summary>
		public const string CONTROL_TABPAGE = "System.Windows.Forms.TabPage";

		/// <summary>
		/// Set by the caller when a control type is chosen for dropping; AddNewControl clears it
		/// once the control is placed.
		/// </summary>
		private bool isDropping;
		private Constants.ControlTypes dropControl;
		private bool isEditing;
		private string typeOfMedia;
		private DatabaseFieldList databaseFields;
		private SelectedEditorField selectedEditorField;
		/// <summary>
		/// The TabControl passed to Initialize; RefreshControlNames throws if Initialize never ran.
		/// </summary>
		private Control parentTabControl;

		public bool IsDropping
		{
			get { return isDropping; }
			set { isDropping = value; }
		}

		public Constants.ControlTypes DropControl
		{
			get { return dropControl; }
			set { dropControl = value; }
		}

		public bool IsEditing
		{
			get { return isEditing; }
		}

		public string TypeOfMedia
		{
			get { return typeOfMedia; }
		}

		public DatabaseFieldList DatabaseFields
		{
			get { return databaseFields; }
		}

		public SelectedEditorField SelectedEditorField
		{
			get { return selectedEditorField; }
		}

		public event OnEditFieldsDelegate OnEditFieldsEvent;

		private string QUERY_SAVEFIELDSLAYOUT = "Save changes to the layout of this form?";
		private string QUERY_REMOVECONTROL = "Are you sure you want to permanently remove this control?";
		private string QUERY_HIDECONTROL = "Are you sure you want to hide this control?\r\n(The field will NOT be permanently removed but stored in the field list window.)";
		private string ERROR_FAILEDTOADDCONTROL = "A new control could not be added.";

		/// <summary>
		/// Name of the data table holding the rows, set as nameOfQuery in CreateSchema.
		/// </summary>
		private string CONTROL_ITEMNAME = "Item";
		/// <summary>
		/// Type column values: System rows describe controls built into the form, User rows
		/// describe added labels and dividers, which Initialize recreates and HideControl deletes
		/// outright.
		/// </summary>
		private string CONTROL_SYSTEMTYPE = "System";
		private string CONTROL_USERTYPE = "User";
		private string CONTROL_NEWLABEL = "New Label...";

		/// <summary>
		/// Loads nothing; Open must be called before the row methods, and Initialize before any
		/// method that reads databaseFields.
		/// </summary>
		public EditorFieldList( string mediaType )
		{
			// Set initial values
			isDropping = false;
			isEditing = false;
			typeOfMedia = mediaType;

			// Initialize objects
			selectedEditorField = new SelectedEditorField();
		}

		#region DataObject Overrider Methods

		/// <summary>
		/// Column names here must match the keys used by every row getter and setter below; Page
		/// holds a tab page index even though it is declared as text.
		/// </summary>
		public void CreateSchema()
		{
			nameOfQuery = CONTROL_ITEMNAME;

			AddColumn( "Caption", typeof( string ) );
			AddColumn( "Color", typeof( string ) );
			AddColumn( "Control", typeof( string ) );
			AddColumn( "Group", typeof( string ) );
			AddColumn( "Height", typeof( int ) );
			AddColumn( "Left", typeof( int ) );
			AddColumn( "Name", typeof( string ) );
			AddColumn( "Page", typeof( string ) );		
			AddColumn( "Tab", typeof( int ) );
			AddColumn( "Top", typeof( int ) );
			AddColumn( "Type", typeof( string ) );
			AddColumn( "Visible", typeof( bool ) );
			AddColumn( "Width", typeof( int ) );
		}

		/// <summary>
		/// Returns false for a blank media type, for a template that fails to load, or for a
		/// template with no rows; the path is the templates folder, a backslash, the media type's
		/// template name and .xml.
		/// </summary>
		public override bool Open()
		{
			if ( typeOfMedia.Trim() == "" )
				return false;

			// Create schema
			CreateSchema();

			// Generate file name
			var fileName = Helper.GetTemplateFileNameForMediaType( typeOfMedia );
			var fullName = Helper.GetTemplatesFolder() + @"\" + fileName + ".xml";

			// Open XML file
			if ( !OpenFromXML( fullName ) )
				return false;

			// Make sure all records are there
			if ( Count < 1 )
				return false;

			return true;
		}

		/// <summary>
		/// Answering No skips writing and still returns true, so the caller cannot tell a skipped
		/// save from a written one.
		/// </summary>
		public bool Save( ref StringList errorList, Control controlParent  )
		{
			// Ask to save?
			DialogResult result = MessageBox.Show( QUERY_SAVEFIELDSLAYOUT ,"Library Express", MessageBoxButtons.YesNo, MessageBoxIcon.Question );
			if ( result == DialogResult.No )
				return true;

			// Only tab pages are visited: each page's own row takes the page text as caption, then
			// every row is matched against that page's direct children, so rows whose control is
			// on another page are untouched on this pass.
			for ( int i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				// Tab pages contain the captions
				if ( controlParent.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					var index = GetFieldListIndexFromControlName( controlParent.Controls[i].Name );
					if ( index != -1 )
						SetFieldValue( index, "Caption", controlParent.Controls[i].Text );

					for ( var j = 0 ; j < Count ; j++ )
						UpdateFromControlsOnTab( j, controlParent.Controls[i] );
				}
			}

			// Generate file name
			var fileName = Helper.GetTemplateFileNameForMediaType( typeOfMedia );
			var fullName = Helper.GetTemplatesFolder() + @"\" + fileName + ".xml";

			// Set root element name and save it
			dataSet.DataSetName = Helper.CapitalizeWord(typeOfMedia);
			dataSet.WriteXml( fullName );

			return true;
		}

		/// <summary>
		/// Empties the table before Open so the reloaded rows replace the old ones instead of being
		/// appended to them.
		/// </summary>
		public override bool Refresh()
		{
			// Clear table
			dataSet.Tables[nameOfQuery].Clear();

			// Reload all records
			return Open();
		}

		/// <summary>
		/// Records an existing built-in control as a System row. The control must sit directly on a
		/// TabPage inside a TabControl, as the casts require; Page is that page's index, for
		/// example 2 for the third tab.
		/// </summary>
		public void AddFieldToList(
			Control control, string fieldGroup, bool visible )
		{
			// Ready to enter a new record?
			var row = NewRow();

			// Add it
			row["Caption"] = control.Text;
			row["Control"] = GetTypeForControl(control);
			row["Group"] = fieldGroup;
			row["Height"] = control.Height;
			row["Left"] = control.Left;
			row["Name"] = control.Name;

			var tabIndex = ((TabControl)control.Parent.Parent).TabPages.IndexOf( (TabPage)control.Parent );
			row["Page"] = tabIndex;

			row["Tab"] = control.TabIndex;
			row["Top"] = control.Top;
			row["Type"] = CONTROL_SYSTEMTYPE;
			row["Visible"] = visible;
			row["Width"] = control.Width;

			// Save it
			AddNewRow( row );
		}

		/// <summary>
		/// Shorthand that records the control as visible.
		/// </summary>
		public void AddFieldToList(
			Control control, string fieldGroup )
		{
			// Call over-loaded version
			AddFieldToList( control, fieldGroup, true );
		}

		/// <summary>
		/// Only Label and Divider are handled, and the new control is recorded as a User row with
		/// an empty group. Colour is applied only to labels and width only to dividers;
		/// parentControl must be a TabPage within a TabControl, because Page comes from the new
		/// control's grandparent.
		/// </summary>
		public void CreateAndAddFieldToList( 
			Constants.ControlTypes control, string controlName, string captionText, Control parentControl, 
			Color color, int x, int y, int width )
		{
			Control createControl = null;
			if ( control == Constants.ControlTypes.Label )
			{
				createControl = CreateControl(
					Constants.ControlTypes.Label.ToString(), controlName, parentControl, x, y );
				((Label)createControl).Text = captionText;
				((Label)createControl).ForeColor = color;
				((Label)createControl).AutoSize = true;
			}
			else if ( control == Constants.ControlTypes.Divider )
			{
				createControl = CreateControl(
					Constants.ControlTypes.Divider.ToString(), controlName, parentControl, x, y );
				((GroupBox)createControl).Width = width;
			}

			// Ready to enter a new record?
			var row = NewRow();

			// Add it
			row["Caption"] = captionText;
			row["Control"] = GetTypeForControl(createControl);
			row["Group"] = "";
			row["Height"] = createControl.Height;
			row["Left"] = createControl.Left;
			row["Name"] = createControl.Name;

			var tabIndex = ((TabControl)(createControl).Parent.Parent).TabPages.IndexOf( (TabPage)createControl.Parent );
			row["Page"] = tabIndex;

			row["Tab"] = createControl.TabIndex;
			row["Top"] = createControl.Top;
			row["Type"] = CONTROL_USERTYPE;
			row["Visible"] = true;
			row["Width"] = createControl.Width;


			// Save it
			AddNewRow( row );
		}

		/// <summary>
		/// Tab pages are stored with Page -1, zero geometry and Visible false; only Caption and
		/// Name are used later, by Save to capture the tab text and by InitializeControl to restore
		/// it.
		/// </summary>
		public void AddTabToList( Control control )
		{
			// Ready to enter a new record?
			var row = NewRow();

			// Add it
			row["Caption"] = control.Text;
			row["Control"] = GetTypeForControl(control);
			row["Group"] = String.Empty;
			row["Height"] = 0;
			row["Left"] = 0;
			row["Name"] = control.Name;
			row["Page"] = -1;
			row["Tab"] = 0;
			row["Top"] = 0;
			row["Type"] = CONTROL_SYSTEMTYPE;
			row["Visible"] = false;
			row["Width"] = 0;

			// Save it
			AddNewRow( row );
		}

		#endregion

		#region Other Methods

		/// <summary>
		/// System rows are matched with a recursive Find, so built-in controls nested in containers
		/// are still found. User rows are looked up on tab pages only and, if missing, recreated at
		/// 0,0 until InitializeControl applies the saved geometry. The database field list is
		/// loaded once per instance, on the first call.
		/// </summary>
		public void Initialize( Control controlParent )
		{
			// Save a reference to the TabControl
			parentTabControl = controlParent;

			// Create a database fields object?
			if ( databaseFields == null )
			{
				databaseFields = new DatabaseFieldList();
				databaseFields.FillByMediaType( new Media( typeOfMedia ) );
			}

			// Initialize the control with the appropriate info
			for ( var i = 0 ; i < Count ; i++ )
			{
				if ( GetFieldAsString( i, "Type") == CONTROL_SYSTEMTYPE )
				{
					var controls = controlParent.Controls.Find( GetFieldAsString( i, "Name"), true);
					if ( controls.Length > 0 )
						InitializeControl( i, controls[0] );
				}
			}

			// Create controls from scratch
			for ( var i = 0 ; i < Count ; i++ )
			{
				if ( GetFieldAsString( i, "Type") == CONTROL_USERTYPE )
				{
					// Get reference to control, if not, create one
					var control = GetControlByName( GetFieldAsString( i, "Name"), controlParent );
					if ( control == null )
					{
						// Get tab index
						var pageIndex = GetFieldAsInt( i, "Page" );
						// Indexes the TabControl's child collection, which holds its pages, so a
						// stored Page of 1 targets the second tab.
						control = CreateControl( GetFieldAsString( i, "Control" ), GetFieldAsString( i, "Name"), controlParent.Controls[pageIndex], 0, 0 );
					}

					// Initialize this control
					if ( control != null )
						InitializeControl( i, control );
				}
			}
			UI.ShowBusy(false);
		}

		/// <summary>
		/// Only the Label and Divider type names create a control. The generated unique name is
		/// replaced by controlName unless that is empty. AddLabel and AddDivider already set
		/// Parent, which puts the control into controlParent's collection before its name is
		/// changed here.
		/// </summary>
		public Control CreateControl( string controlType, string controlName, Control controlParent, int x, int y )
		{
			Control control = null;

			// Create the specified control on the specified tab
			if ( controlType == Constants.ControlTypes.Label.ToString() )
				control = AddLabel( controlParent, x, y );
			if ( controlType == Constants.ControlTypes.Divider.ToString() )
				control = AddDivider( controlParent, x, y );

			// NOTE, we need to keep the name after placing the control in the collection
			// because the system does not have the same control key... hence we need to
			// set the name AFTER adding it to the collection, otherwise it will error on
			// the control.Name = value step with a "key already exists" message.

			// Is a name specified?
			if ( control != null && controlName != string.Empty )
				control.Name = controlName;

			// Add the control to the controls collection
			controlParent.Controls.Add( control );

			return control;
		}

		/// <summary>
		/// New labels are transparent, use Verdana 8, read New Label... and take their size from
		/// the selection helper's default.
		/// </summary>
		private Control AddLabel( Control controlParent, int x, int y )
		{
			var control = new Label();
			control.BackColor = Color.Transparent;

			// Set font
			var font = new Font("Verdana", 8);
			control.Font = font;

			control.Name = CreateControlName(controlParent , Constants.ControlTypes.Label );
			control.Text = CONTROL_NEWLABEL;
			control.Parent = controlParent;
			control.Left = x;
			control.Top = y;
			control.Size = selectedEditorField.DefaultSizeForControl;
			control.Visible = true;

			return control;
		}

		/// <summary>
		/// Dividers are transparent GroupBoxes sized from the selection helper's default divider
		/// size.
		/// </summary>
		private Control AddDivider( Control controlParent, int x, int y )
		{
			GroupBox control = new GroupBox();
			control.BackColor = Color.Transparent;

			control.Name = CreateControlName(controlParent , Constants.ControlTypes.Divider );
			control.Parent = controlParent;
			control.Left = x;
			control.Top = y;
			control.Size = selectedEditorField.DefaultSizeForDividerControl;
			control.Visible = true;

			return control;
		}

		/// <summary>
		/// Re-applies a System row to a direct child of controlParent with the same name; User rows
		/// are ignored here.
		/// </summary>
		public void InitializeControlsOnTab( int fieldIndex, Control controlParent )
		{
			// Initialize the control with the appropriate info
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				if ( controlParent.Controls[i].Name == GetFieldAsString( fieldIndex, "Name" ) )
				{
					if ( GetFieldAsString( fieldIndex, "Type") == CONTROL_SYSTEMTYPE )
						InitializeControl( fieldIndex, controlParent.Controls[i] );
				}
			}
		}

		/// <summary>
		/// Tab pages only get their caption back. Other controls get their name (User rows only),
		/// then caption and colour if labelled or tab order if not, then position, size, font and
		/// visibility. Finally each control is moved to the page stored in Page; its current parent
		/// must be a tab page of that TabControl.
		/// </summary>
		private void InitializeControl( int fieldIndex, Control control )
		{
			// Initialize the control with the appropriate info
			if ( control.GetType() == typeof( TabPage ) )
			{
				control.Text = GetFieldAsString( fieldIndex, "Caption" );
			}
			else
			{
				if ( GetFieldAsString( fieldIndex, "Type") == CONTROL_USERTYPE )
					control.Name = GetFieldAsString( fieldIndex, "Name");

				// Does it have a label?
				if ( UI.IsControlLabeled( control ) )
				{
					// With no group the saved caption is used. With a group the caption is the
					// database field's custom name plus a colon, for example Director becomes
					// Director:, and the text is left unchanged when the field has no custom name
					// or is not found.
					if ( GetFieldAsString( fieldIndex, "Group") == string.Empty )
						control.Text = GetFieldAsString( fieldIndex, "Caption");
					else
					{
						var order = databaseFields.FindExactForSystemName( GetFieldAsString( fieldIndex, "Group") );
						if ( order != -1 )
						{
							// Does it have a custom name set?
							if ( databaseFields[order].CustomName.Length > 0 )
								control.Text = GetControlCaption( databaseFields[order].CustomName );
						}
					}

					// Colours are stored as a known colour name or as a signed ARGB integer,
					// matching how UpdateFromControlsOnTab writes them; Red is a known name, while
					// -65536 is not a name and becomes opaque red through FromArgb.
					var color = GetFieldAsString( fieldIndex, "Color");
					if ( color.Trim().Length > 0 )
					{
						var colorObj = Color.FromName(color);
						if ( colorObj.IsKnownColor )
							control.ForeColor = Color.FromName( color );
						else
							control.ForeColor = Color.FromArgb(Convert.ToInt32(color));
					}
				}
				else
					control.TabIndex = GetFieldAsInt( fieldIndex, "Tab");
				control.Left = GetFieldAsInt( fieldIndex, "Left");
				control.Top = GetFieldAsInt( fieldIndex, "Top");
				control.Width = GetFieldAsInt( fieldIndex, "Width");
				control.Height = GetFieldAsInt( fieldIndex, "Height");

				// Set font
				var font = new Font("Verdana", 8);
				control.Font = font;

				if ( GetFieldAsBool( fieldIndex, "Visible" ) )
					control.Visible = true;
				else
					control.Visible = false;

				// Move it to parent tab
				control.Parent = (Control)((TabControl)control.Parent.Parent).TabPages[GetFieldAsInt( fieldIndex, "Page")];
			}
		}

		/// <summary>
		/// controlParent must be the TabControl. The control goes onto the selected page, and its
		/// row records that page index, tab order 0 and no group. Any failure is reported in an
		/// error dialog instead of being thrown.
		/// </summary>
		public void AddNewControl( Constants.ControlTypes controlType, string controlName, Control controlParent, int x, int y )
		{
			try
			{
				// Display tab
				var activeTabIndex = ((TabControl)controlParent).SelectedIndex;
				var tabPage = ((TabControl)controlParent).TabPages[activeTabIndex];

				var point = new Point( x, y );

				// Create the control and add it to tab page
				var control = CreateControl( controlType.ToString(), controlName, tabPage, point.X, point.Y );
				// Don't wire with parent tab yet, since they may be dropped onto another tab
				control.Parent = tabPage;

				// Add record
				var row = dataSet.Tables[nameOfQuery].NewRow();
				row["Type"] = CONTROL_USERTYPE;
				row["Caption"] = control.Text;
				row["Control"] = controlType.ToString();
				row["Name"] = control.Name;
				row["Left"] = control.Left;
				row["Height"] = control.Height;
				row["Page"] = ((TabControl)controlParent).SelectedIndex;
				row["Top"] = control.Top;
				row["Width"] = control.Width;
				row["Tab"] = 0;

				if ( control.Visible )
					row["Visible"] = true;
				else
					row["Visible"] = false;

				// Add record
				dataSet.Tables[nameOfQuery].Rows.Add( row );

				// Update state
				isDropping = false;

				// Select it, so it can be resized or positioned
				selectedEditorField.AttachControl( control );
				selectedEditorField.SelectControl( control, null );
			}
			catch( Exception e )
			{
				UI.ShowErrorDialog( ERROR_FAILEDTOADDCONTROL + "\r\n" + e.Message );
			}
		}

		/// <summary>
		/// Matches exact runtime types only, so a subclass of a listed control returns None, as
		/// does any unlisted control.
		/// </summary>
		private Constants.ControlTypes GetTypeForControl( Control control )
		{
			if ( control.GetType() == typeof( CheckboxControl ) )
				return Constants.ControlTypes.Check;
			else if ( control.GetType() == typeof( DatePickerControl ) )
				return Constants.ControlTypes.Date;
			else if ( control.GetType() == typeof( GroupBox ) )
				return Constants.ControlTypes.Divider;
			else if ( control.GetType() == typeof( Label ) )
				return Constants.ControlTypes.Label;
			else if ( control.GetType() == typeof( ListBox ) 
				|| control.GetType() == typeof( ComboBoxControl )
				|| control.GetType() == typeof( ArtistListForItemControl )
				|| control.GetType() == typeof( CategoryListForItemControl )
				|| control.GetType() == typeof( DocumentBrowseControl )
				|| control.GetType() == typeof( CollectionSubItemListControl )
				|| control.GetType() == typeof( CollectionItemContentListControl )
				|| control.GetType() == typeof( CharacterListForItemControl )
				|| control.GetType() == typeof( AwardListControl )
				|| control.GetType() == typeof( ReviewListForItemControl )
				|| control.GetType() == typeof( DocumentLinkListControl )
				|| control.GetType() == typeof( ExtraListForItemControl )
				|| control.GetType() == typeof( CollectionItemCopiesListControl )
			)
				return Constants.ControlTypes.List;
			else if ( control.GetType() == typeof( RadioButton ) )
				return Constants.ControlTypes.Radio;
			else if ( control.GetType() == typeof( TextBoxControl )
					 || control.GetType() == typeof( NumericTextBoxControl )
				     || control.GetType() == typeof( EditBoxControl)
				)
				return Constants.ControlTypes.Text;
			else if ( control.GetType() == typeof( RatingControl ) )
				return Constants.ControlTypes.Rating;

			return Constants.ControlTypes.None;
		}

		/// <summary>
		/// x and y are screen coordinates and are converted to the new parent's client coordinates;
		/// a drop at screen 500,300 over a page whose client origin is at screen 400,200 places the
		/// control at 100,100. The edit event is raised after the control is shown and selected.
		/// </summary>
		public void PositionControl( Control control, Control parentControl, int x, int y )
		{
			// Move it to parent tab
			control.Parent = parentControl;

			// Move it
			var point = control.Parent.PointToClient(new Point(x,y));
			control.Left = point.X;
			control.Top = point.Y;
			
			// Make it visible
			ShowControl( control );

			// Call event
			if ( OnEditFieldsEvent != null )
				OnEditFieldsEvent();
		}

		/// <summary>
		/// Only System rows store visibility here; a User row's Visible value stays as it was.
		/// Controls without a row are ignored.
		/// </summary>
		public void ShowControl( Control control )
		{
			// Get index of record
			var fieldIndex = GetFieldListIndexFromControlName( control.Name );
			if ( fieldIndex == -1 )
				return;

			// What type is it?
			var type = GetFieldAsString( fieldIndex, "Type" );

			// If it's a system field, show it in the field list
			if ( type == CONTROL_SYSTEMTYPE )
				SetFieldValue( fieldIndex, "Visible", true );

			// Show it
			control.Visible = true;

			// Select it
			selectedEditorField.SelectControl( control, null );
		}

		/// <summary>
		/// A System control is only hidden and its row kept with Visible false, which is what
		/// GetListOfFieldsInGroup lists; a User control and its row are deleted. Both paths ask
		/// first and do nothing on No.
		/// </summary>
		public void HideControl( Control control )
		{
			// Get index of record
			var fieldIndex = GetFieldListIndexFromControlName( control.Name );
			if ( fieldIndex == -1 )
				return;

			// What type is it?
			var type = GetFieldAsString( fieldIndex, "Type" );

			// If it's a system field, just hide it and store it in the field list
			if ( type == CONTROL_SYSTEMTYPE )
			{
				// Ask first
				if ( UI.ShowQueryDialog( QUERY_HIDECONTROL ) == DialogResult.No )
					return;

				// Clear all fields, reset to defaults
				SetFieldValue( fieldIndex, "Visible", false );

				// Hide it
				control.Visible = false;

				// Deselect field
				selectedEditorField.DeSelectControl();
			}
			else
			{
				// Ask first
				if ( UI.ShowQueryDialog( QUERY_REMOVECONTROL ) == DialogResult.No )
					return;

				// Remove control from collection and the
				// from the database
				if ( fieldIndex != -1 )
				{
					// Deselect field
					selectedEditorField.DeSelectControl();

					// The control is deselected and detached from the selection helper before it
					// leaves its parent and its row is deleted.
					selectedEditorField.DetachControl( control );

					control.Parent.Controls.Remove( control );
					// Rows are addressed by index, so every later row shifts down by one.
					dataSet.Tables[nameOfQuery].Rows.RemoveAt( fieldIndex );
				}
			}
		}

		/// <summary>
		/// Builds a separate table of the rows in groupName that still have a control on a tab page
		/// but are hidden; visible fields and rows without a control are left out. Errors are shown
		/// in a message box and give null, as does a blank media type.
		/// </summary>
		public DataObject GetListOfFieldsInGroup( string groupName, Control controlParent )
		{
			try
			{
				if ( typeOfMedia.Trim() == "" )
					return null;

				// Generate file name
				var fileName = Helper.GetTemplateFileNameForMediaType( typeOfMedia );

				// Create object
				var dataObj = new DataObject( typeOfMedia );

				// Create schema
				dataObj.AddColumn( "Type", typeof( string ) );
				dataObj.AddColumn( "Control", typeof( string ) );
				dataObj.AddColumn( "Group", typeof( string ) );
				dataObj.AddColumn( "Caption", typeof( string ) );
				dataObj.AddColumn( "Color", typeof( string ) );
				dataObj.AddColumn( "Name", typeof( string ) );
				dataObj.AddColumn( "Left", typeof( int ) );
				dataObj.AddColumn( "Height", typeof( int ) );
				dataObj.AddColumn( "Page", typeof( string ) );		
				dataObj.AddColumn( "Tab", typeof( int ) );
				dataObj.AddColumn( "Top", typeof( int ) );
				dataObj.AddColumn( "Width", typeof( int ) );
				dataObj.AddColumn( "Visible", typeof( bool ) );

				for ( var i = 0 ; i < Count ; i++ )
				{
					// Check for group name
					if ( GetFieldAsString( i, "Group" ) == groupName )
					{
						// Get control from name and tab control
						var name = GetFieldAsString( i, "Name" );
						var control = GetControlByName( name, controlParent );
						if ( control != null )
						{
							// Only add it if it's NOT visible
							if ( !GetFieldAsBool( i, "Visible" ) )
								dataObj.AddRow( GetRow(i) );
						}
					}
				}

				return dataObj;
			}
			catch ( Exception e )
			{
				MessageBox.Show(e.Message);
				return null;
			}
		}

		/// <summary>
		/// Searches only tab pages directly under controlParent and their direct children,
		/// returning the first match in page order; controls nested deeper are not found.
		/// </summary>
		public Control GetControlByName( string controlName, Control controlParent)
		{
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				// TabPages can hold controls
				if ( controlParent.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					// TabPage?
					if ( controlParent.Controls[i].Name == controlName )
						return controlParent.Controls[i];

					// Child of TabPage?
					for ( var j = 0 ; j < controlParent.Controls[i].Controls.Count ; j++ )
					{
						if ( controlParent.Controls[i].Controls[j].Name == controlName )
							return controlParent.Controls[i].Controls[j];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first visible control whose exact type is TextBoxControl, scanning pages in
		/// collection order, or null.
		/// </summary>
		public Control GetFirstEditControl( Control controlParent )
		{
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				if ( controlParent.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					var page = controlParent.Controls[i];
					for ( var j = 0 ; j < page.Controls.Count ; j++ )
					{
						// Is it a title?
						if ( page.Controls[j].GetType() == typeof( TextBoxControl ) && page.Controls[j].Visible )
							return page.Controls[j];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// control must sit directly on a TabPage inside a TabControl, or the casts throw
		/// InvalidCastException.
		/// </summary>
		public int GetTabPageIndexOfControl( Control control )
		{
			// Find index of tab page
			var tabPage = (TabPage)control.Parent;
			return ((TabControl)tabPage.Parent).TabPages.IndexOf( tabPage );
		}

		/// <summary>
		/// Switches the TabControl to the control's page; returns false if the page is not among
		/// its TabPages.
		/// </summary>
		public bool ShowParentTabPage( Control control )
		{
			// Find index of tab page
			var tabPage = (TabPage)control.Parent;
			var tabIndex = ((TabControl)tabPage.Parent).TabPages.IndexOf( tabPage );

			if ( tabIndex != -1 )
			{
				// Display it
				((TabControl)tabPage.Parent).SelectedIndex = tabIndex;
				return true;
			}
			return false;
		}

		/// <summary>
		/// control.Parent.Parent is the TabControl when the control sits on a tab page. The rename
		/// is skipped without notice when the control has no row or newName is already in use;
		/// otherwise the row is renamed before the control so both keep the same key.
		/// </summary>
		public void UpdateControlName( Control control, string newName )
		{
			// Get field index
			var index = GetFieldListIndexFromControlName( control.Name );
			var controlFound = GetControlByName( newName, control.Parent.Parent );

			// Replace the control name
			if ( index != -1 && controlFound == null )
			{
				// Put new control name in file
				SetFieldValue( index, "Name", newName );

				// Give it a new name
				control.Name = newName;			
			}
		}

		/// <summary>
		/// Candidate numbers start at the parent's child count plus one and rise until no direct
		/// child of a tab page under controlParent has the name; a parent with 3 children first
		/// tries Label4, then Label5. Only Label and Divider produce a prefix.
		/// </summary>
		public string CreateControlName( Control controlParent, Constants.ControlTypes controlType )
		{
			var notUniqueName = true;
			var controlCount = controlParent.Controls.Count;
			var searchParent = ( IsControlTabPage( controlParent ) && controlParent.Parent != null ) ? controlParent.Parent : controlParent;
			var controlName = "";
			for ( var i = controlCount + 1 ; notUniqueName ; i++ )
			{
				// Get new potential new control name
				if ( controlType.ToString() == Constants.ControlTypes.Label.ToString() )
					controlName = Constants.ControlTypes.Label.ToString() + i.ToString();
				if ( controlType.ToString() == Constants.ControlTypes.Divider.ToString() )
					controlName = Constants.ControlTypes.Divider.ToString() + i.ToString();

				// Check for unique name
				notUniqueName = false;
				for ( var j = 0 ; j < searchParent.Controls.Count ; j++ )
				{
					if ( searchParent.Controls[j].GetType().ToString() == CONTROL_TABPAGE )
					{
						for ( var k = 0 ; k < searchParent.Controls[j].Controls.Count ; k++ )
						{
							if ( searchParent.Controls[j].Controls[k].Name == controlName )
								notUniqueName = true;
						}
					}
				}
			}
			return controlName;
		}

		/// <summary>
		/// Linear search returning the first row with this name, or -1.
		/// </summary>
		public int GetFieldListIndexFromControlName( string controlName )
		{
			for ( var i = 0 ; i < Count ; i++ )
			{
				// Control found?
				if ( GetFieldAsString( i, "Name" ) == controlName )
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Labels and GroupBox dividers count as user controls; every other type counts as a system
		/// control.
		/// </summary>
		public bool IsSystemControl( Control control )
		{
			// Check for supported controls
			if ( control.GetType() == typeof( Label )
				|| control.GetType() == typeof( GroupBox ) )
				return false;
			
			return true;
		}

		public bool IsControlTabPage( Control control )
		{
			if ( control.GetType().ToString() == CONTROL_TABPAGE )
				return true;

			return false;
		}

		/// <summary>
		/// For example Title becomes Title:.
		/// </summary>
		public string GetControlCaption( string caption )
		{
			// Append a colon to it
			caption = caption + ":";
			return caption;
		}

		/// <summary>
		/// Needs Initialize to have run. Unlike InitializeControl, the custom name here comes from
		/// a DatabaseField built from the Group value, not from databaseFields; controls without a
		/// group or custom name keep their text.
		/// </summary>
		public void RefreshControlNames()
		{
			// Let the exception be caught
			if ( parentTabControl == null )
			{
				var e = Log.ArgumentNullException( GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "parentTabControl" );
				throw e;				
			}

			for ( var i = 0 ; i < parentTabControl.Controls.Count ; i++ )
			{
				// Only process tab pages
				if ( parentTabControl.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					// Load sorted captions
					for ( var j = 0 ; j < Count ; j++ )
					{
						var tabPage = parentTabControl.Controls[i];
						for ( var k = 0 ; k < tabPage.Controls.Count ; k++ )
						{
							if ( tabPage.Controls[k].Name == GetFieldAsString( j, "Name" ) )
							{
								// Only process labeled controls
								if ( UI.IsControlLabeled( tabPage.Controls[k] ) )
								{
									// If it's database cell, get name from database
									var cell = GetFieldAsString( j, "Group" );
									if ( cell != string.Empty )
									{
										var field = new DatabaseField( cell );
										if ( field.CustomName.Length > 0 )
											tabPage.Controls[k].Text = GetControlCaption( field.CustomName );
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Attaches every direct child of each tab page that has a row, then selects and focuses
		/// the first visible text box, if there is one.
		/// </summary>
		public void BeginEditing( Control controlParent )
		{
			// Set state
			isEditing = true;

			// Find tab that it belongs to
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				// Attach all controls on this tab
				if ( controlParent.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					for ( var j = 0 ; j < Count ; j++ )
						AttachControlsOnTab( j, controlParent.Controls[i] );
				}
			}

			// Get first control
			var control = GetFirstEditControl( controlParent );
			if ( control != null )
			{
				selectedEditorField.SelectControl( control, null );
				control.Focus();
			}
		}

		/// <summary>
		/// Every child with the row's name is attached, not just the first.
		/// </summary>
		public void AttachControlsOnTab( int fieldIndex, Control controlParent )
		{
			// Find the control and attach it
			try
			{
				for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
				{
					if ( controlParent.Controls[i].Name == GetFieldAsString( fieldIndex, "Name" ) )
						selectedEditorField.AttachControl( controlParent.Controls[i] );
				}
			}
			catch( Exception e )
			{
				throw e;
			}
		}

		/// <summary>
		/// Detaches the controls but does not deselect the current one.
		/// </summary>
		public void EndEditing( Control controlParent )
		{
			// Set state
			isEditing = false;

			// Find tab that it belongs to
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				// Detach all controls on this tab
				if ( controlParent.Controls[i].GetType().ToString() == CONTROL_TABPAGE )
				{
					for ( var j = 0 ; j < Count ; j++ )
						DetachControlsOnTab( j, controlParent.Controls[i] );
				}
			}
		}

		public void DetachControlsOnTab( int fieldIndex, Control controlParent )
		{
			// Find the control and detach it
			try
			{
				for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
				{
					if ( controlParent.Controls[i].Name == GetFieldAsString( fieldIndex, "Name" ) )
						selectedEditorField.DetachControl( controlParent.Controls[i] );
				}
			}
			catch( Exception e )
			{
				throw e;
			}
		}

		/// <summary>
		/// Copies a control's live state into its row: caption and colour for labelled controls,
		/// tab order for the rest, then geometry and page. Known colours are stored by name and
		/// others as signed ARGB text, which InitializeControl reads back.
		/// </summary>
		public void UpdateFromControlsOnTab( int fieldIndex, Control controlParent )
		{
			// Find the control and update its record
			for ( var i = 0 ; i < controlParent.Controls.Count ; i++ )
			{
				if ( controlParent.Controls[i].Name == GetFieldAsString( fieldIndex, "Name" ) )
				{
					// Does it have a label?
					if ( UI.IsControlLabeled( controlParent.Controls[i] ) )
					{
						SetFieldValue( fieldIndex, "Caption", controlParent.Controls[i].Text );
						if ( controlParent.Controls[i].ForeColor.IsKnownColor )
							SetFieldValue( fieldIndex, "Color", controlParent.Controls[i].ForeColor.Name.ToString() );
						else
							SetFieldValue( fieldIndex, "Color", controlParent.Controls[i].ForeColor.ToArgb().ToString() );
					}
					else
						SetFieldValue( fieldIndex, "Tab", controlParent.Controls[i].TabIndex );
					SetFieldValue( fieldIndex, "Left", controlParent.Controls[i].Left );
					SetFieldValue( fieldIndex, "Top", controlParent.Controls[i].Top );
					SetFieldValue( fieldIndex, "Width", controlParent.Controls[i].Width );
					SetFieldValue( fieldIndex, "Height", controlParent.Controls[i].Height );

					// Find out what tab its on
					var pageFound = -1;
					var parentControlName = controlParent.Controls[i].Parent.Name;
					// controlParent must be a tab page whose parent is the TabControl; if no page
					// name matches, the row is hidden and put on page 0, and with duplicate page
					// names the last match wins.
					for ( var j = 0 ; j < ((TabControl)controlParent.Parent).TabPages.Count ; j++ )
					{
						var tabPageName = ((TabControl)controlParent.Parent).TabPages[j].Name;
						if ( parentControlName == tabPageName )
							pageFound = j;
					}

					if ( pageFound != -1 )
					{
						SetFieldValue( fieldIndex, "Page", pageFound );
					}
					else
					{
						SetFieldValue( fieldIndex, "Visible", false );
						SetFieldValue( fieldIndex, "Page", 0 );
					}
				}
			}
		}

		/// <summary>
		/// Re-reads captions from custom database names, then notifies listeners.
		/// </summary>
		public void EditFieldNames()
		{
			// Reload captions
			RefreshControlNames();

			// Call event
			if ( OnEditFieldsEvent != null )
				OnEditFieldsEvent();
		}

		#endregion
	}
}
