using System;
using System.Runtime.CompilerServices;

namespace GarmeRia
{
	public delegate void TaskItemPropertyChangeHandler( object source );

	/// <summary>
	/// Caption, Hint, Visible and Enabled raise PropertyChanged, while SmallImageIndex and
	/// ClickHandler do not.
	/// </summary>
	public class TaskItem
	{
		/// <summary>
		/// A value of -1 marks an item with no icon, as set by the three-argument constructor.
		/// </summary>
		private int m_nSmallImageIndex = -1;

		private string m_sCaption;
		private string m_sHint;
		private bool m_bVisible = true;
		private bool m_bEnabled = true;
		private EventHandler m_EventHandler = null;
		private TaskItemPropertyChangeHandler m_PropertyChangeHandler = null;

		/// <summary>
		/// PropertyChanged similar to property changed in .NET
		/// </summary>
		public virtual event TaskItemPropertyChangeHandler PropertyChanged
		{
			// Subscribing and unsubscribing lock this instance, so concurrent combining of the
			// delegate does not drop a listener.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { m_PropertyChangeHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_PropertyChangeHandler -= value; }
		}

		/// <summary>
		/// TaskItem constructor for Task item caption, Hint and EventHandler.
		/// </summary>
		/// <param name="caption">The caption for the TaskItem control.</param>
		/// <param name="hint">The hint for the TaskItem control.</param>
		/// <param name="eh">The EventHandler for the TaskItem control to handle event performed on TaskItem.</param>
		public TaskItem(string caption,string hint,EventHandler eh)
		{
			m_sCaption = caption;
			m_sHint = hint;
			// The handler may be null; this class stores it but never calls it, so the code that
			// raises the click must check for null.
			m_EventHandler = eh;
		}

		/// <summary>
		/// TaskItem constructor for Task item caption, Hint, EventHandler and smallImageIndex.
		/// </summary>
		/// <param name="caption">The caption for the TaskItem control.</param>
		/// <param name="hint">The hint for the TaskItem control.</param>
		/// <param name="eh">The EventHandler for the TaskItem control to handle event performed on TaskItem.</param>
		/// <param name="smallImageIndex">The image index for the TaskItem control.</param>
		public TaskItem(string caption,string hint,EventHandler eh,int smallImageIndex)
		{
			m_nSmallImageIndex = smallImageIndex;
			m_sCaption = caption;
			m_sHint = hint;
			m_EventHandler = eh;
		}

		/// <summary>
		/// get or set the small image index.
		/// </summary>
		public int SmallImageIndex 
		{
			get {return m_nSmallImageIndex;}
			set {m_nSmallImageIndex = value;}
		}
		/// <summary>
		/// get or set the caption of the TaskItem control.
		/// </summary>
		public string Caption 
		{
			get {return m_sCaption;}
			set 
			{
				m_sCaption = value;
				// The event fires on every assignment, even when the value is unchanged, so a
				// listener may redraw for nothing.
				PerformPropertyChange();
			}
		}
		/// <summary>
		/// get or set the hint of the TaskItem control.
		/// </summary>
		public string Hint 
		{
			get {return m_sHint;}
			set 
			{
				m_sHint = value;
				PerformPropertyChange();
			}
		}
		/// <summary>
		/// get or set the Visible property of the Task Item control.
		/// </summary>
		public bool Visible 
		{
			get {return m_bVisible;}
			set 
			{
				m_bVisible = value;
				PerformPropertyChange();
			}
		}
		/// <summary>
		/// get or set the Enabled property of the Task Item control.
		/// </summary>
		public bool Enabled 
		{
			get {return m_bEnabled;}
			set 
			{
				m_bEnabled = value;
				PerformPropertyChange();
			}
		}
		/// <summary>
		/// get or set the EventHandler for the TaskItem control.
		/// </summary>
		public EventHandler ClickHandler 
		{
			get {return m_EventHandler;}
			// Swapping the click action raises no PropertyChanged.
			set {m_EventHandler = value;}
		}

		/// <summary>
		/// Property changes to be called when there is any change in property's value.
		/// </summary>
		public void PerformPropertyChange()
		{
			//  Only raise event if caller is subscribed
			if (m_PropertyChangeHandler != null )
				m_PropertyChangeHandler(this);
		}
	}
}
