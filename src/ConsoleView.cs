using System;
using System.IO;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using COMCONFIGLib;


///////////////////////////////////////////////////////////////////////////////////////
//
//
//      ConsoleView.cs
//  
//      Provides an amibition free base class for console views, handling operations
//      common to this homogenous class of classes.
//
//
//////////////////////////////////////////////////////////////////////////////////////

namespace GarmeRia
{
	#region Receiver delegates used for the even model

	/// <summary>
	/// Handlers receive only the sender, so any status or view details must be read back from the
	/// source object.
	/// </summary>
	public delegate void StatusChangeHandler( object source );
	public delegate void ViewChangeHandler( object source );

	#endregion

	public class ConsoleView : System.Windows.Forms.UserControl
	{
        #region delegates
        /// <summary>
        /// This backing field for StatusChanged stays null until a handler is added.
        /// </summary>
        private StatusChangeHandler StatusChangeHandler = null;
        private ViewChangeHandler ViewChangeHandler = null;
        #endregion

        #region Internal members

        private string[] m_commandLineArgs;
        protected ImageList m_baseImageList = null;
        protected string m_DisplayName = null;
        private System.ComponentModel.Container components = null;

        #endregion

        #region Events
        
        // Status changed event. Hooking this event allows a caller to become
        // apprized of a change in the owned status of this view.
        public virtual event StatusChangeHandler StatusChanged
        {
            // Synchronized locks this instance, so adds and removes from different threads do not
            // lose updates to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                StatusChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                StatusChangeHandler -= value;
            }
        }

        // ViewChanged event, which indicates the ui block of the view has changed in 
        // some way that the container should be made away of.    
        public virtual event ViewChangeHandler ViewChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ViewChangeHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ViewChangeHandler -= value;
            }
        }

        #endregion
        #region Public Methods

        public ConsoleView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Managed components are released only on the Dispose() path; the finalizer path
		/// (disposing false) goes straight to the base class.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConsoleView));
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("$this.Anchor")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("$this.Dock")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ConsoleView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.TabIndex = ((int)(resources.GetObject("$this.TabIndex")));
            this.Visible = ((bool)(resources.GetObject("$this.Visible")));
		}
		#endregion

		#region Public Properties
        
        // CommandLineArgs fies the command line args passed to the container app.
        // The view unit parses this arguments to take immediate automatic action useful
        // to the content, like connect to a given server, start an animation automatically, etc.
        [Browsable(true)]
        public string[] CommandLineArgs
        {
            // The array is stored and returned by reference, so changes the container makes after
            // setting it are seen by the view.
            get
            {
                return m_commandLineArgs;
            }
            set
            {
                m_commandLineArgs = value;
            }
        }

        // Configuration identifies the configuration pool that is active for this view.
        // All configuration for the view are derived from this Instance.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    public virtual COMCONFIGLib.Instance Configuration
	    {
		    // The base class ignores the assigned Instance; a derived view must override this to
		    // keep it.
		    set
		    {
		    }
	    }

        // Hosts identifies the colleciton of servers that are known to the view. A console,
        // can assume that any the hosts are available on some port and produce data in a 
        // manner that the hosts can receive.
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Host[] Hosts
	    {
		    // The base ignores assigned hosts and reports null, so callers must treat a null array
		    // as no known hosts.
		    set 
            {}
            get
            {
                return null;
            }
	    }

      
        // Status indicates the status of the control of the view. 
        [Browsable(false)]       
        public virtual ViewStatus Status
	    {
		    get
		    {
                // Each read builds a new ViewStatus with an empty description and 0 progress, so
                // edits to the returned object are not kept.
                return new ViewStatus("", 0);               
		    }
	    }

        // DisplayName identifies the name of the view
        // as it appears in the user interface. Useful for general viewing or
        // operational diagnostic.
        public virtual string DisplayName
	    {
		    set
		    {
                m_DisplayName = value;
		    }
            get
            {
                return m_DisplayName;
            }
	    }

        // ImageList identifies the common image list used by the runner.
        [Category("Console")]
        [Description("The image list used by the toolbar buttons, etc of this view.")]
        public virtual System.Windows.Forms.ImageList ImageList
	    {
		    set
		    {
                m_baseImageList = value;
		    }
            get
            {
                return m_baseImageList;
            }
	    }

        // ViewMenuItems identifies the menu items intended for the view collection. 
        // The console should negotiate the possible conflicts in key processing
        // but rely on the view maintain its own menuing to allow for interchangeability.
        [Browsable(false)]
        public virtual System.Windows.Forms.MenuItem[] ViewMenuItems
	    {
		    // Null from the base means the view adds no items, so the container must check for
		    // null before merging menus.
		    get
		    {
			    return null;
		    }
	    }

        
        // HelpMenuItems identifies the menu items intended for the help menu.
        // The console should negotiate the possible conflicts in key processing
        // but rely on the view maintain its own menuing to allow for interchangeability.
        [Browsable(false)]
        public virtual System.Windows.Forms.MenuItem[] HelpMenuItems
	    {
		    // As with the view menu, null means no help items.
		    get
		    {
			    return null;
		    }
	    }

        // ToolMenuItems identifies the menu items intended for the tools menu.
        // The console should negotiate the possible conflicts in key processing
        // but rely on the view maintain its own menuing to allow for interchangeability.
        [Browsable(false)]
        public virtual System.Windows.Forms.MenuItem[] ToolMenuItems
	    {
		    get
		    {
			    return null;
		    }
	    }

        // TaskGroups identifies the available sets of tasks the are offered by this view.
        [Browsable(false)]
        public virtual TaskGroup[] TaskGroups
	    {
		    // Null from the base means the view offers no task groups.
		    get
		    {
                return null;
		    }
	    }
		#endregion

        #region Public Functions

        /// <summary>
        /// The base neither reads nor writes the stream, so its position is left unchanged.
        /// </summary>
        public virtual void LoadPreferences(Stream stream)
        {
        }
        public virtual void SavePreferences(Stream stream)
        {
        }
        #endregion
	}
}
