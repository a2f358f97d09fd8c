using System.Runtime.CompilerServices;

namespace GarmeRia
{
	public delegate void TaskGroupPropertyChangeHandler( object source );

	/// <summary>
	/// Only Visible and Expanded raise PropertyChanged; setting Caption, Hint, SmallImageIndex or
	/// Items changes nothing a listener sees until PerformPropertyChange is called.
	/// </summary>
	public class TaskGroup
	{
		
		/// <summary>
		/// A value of -1 marks a group with no icon, as set by the two-argument constructor.
		/// </summary>
		private int m_nSmallImageIndex = -1;

		private string m_sCaption;
		private string m_sHint;
		private bool m_bVisible = true;
		private bool m_bExpanded = true;
		private TaskItem[] m_aItems;
		private TaskGroupPropertyChangeHandler m_PropertyChangeHandler = null;

		/// <summary>
		/// PropertyChanged similar to property changed in .NET
		/// </summary>
		public virtual event TaskGroupPropertyChangeHandler PropertyChanged
		{
			// Subscribing and unsubscribing lock this instance, so listeners added from several
			// threads are not lost when the delegate is combined.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { m_PropertyChangeHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_PropertyChangeHandler -= value; }
		}

		/// <summary>
		/// TaskGroup constructor for caption and hit without Icon index.
		/// </summary>
		/// <param name="caption">The caption for the TaskGroup control.</param>
		/// <param name="hint">The hint for the TaskGroup control.</param>
		public TaskGroup(string caption,string hint)
		{
			// Items stays null here, not empty, so readers of Items must handle null.
			m_sCaption = caption;
			m_sHint = hint;
		}
		/// <summary>
		/// TaskGroup constructor for caption, hint with Icon index.
		/// </summary>
		/// <param name="caption">The caption for the TaskGroup control.</param>
		/// <param name="hint">The hint for the TaskGroup control.</param>
		/// <param name="smallImageIndex">The image index for the TaskGroup control.</param>
		public TaskGroup(string caption,string hint,int smallImageIndex)
		{
			m_nSmallImageIndex = smallImageIndex;
			m_sCaption = caption;
			m_sHint = hint;
		}

		/// <summary>
		/// TaskGroup constructor for caption, task items with Icon index.
		/// </summary>
		/// <param name="caption">The caption for the TaskGroup control.</param>
		/// <param name="hint">The hint for the TaskGroup control.</param>
		/// <param name="smallImageIndex">The image index for the TaskGroup control.</param>
		/// <param name="tis">The array of task items for the TaskGroup control.</param>
		public TaskGroup(string caption,string hint, int smallImageIndex,TaskItem[]  tis)
		{
			m_nSmallImageIndex = smallImageIndex;
			m_sCaption = caption;
			m_sHint = hint;
			// The caller's array is stored, not copied, so later changes to it show up in Items
			// without any notice.
			m_aItems = tis;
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
		/// get or set the caption for the TaskGroup control.
		/// </summary>
		public string Caption 
		{
			get {return m_sCaption;}
			set {m_sCaption = value;}
		}

		/// <summary>
		/// get or set the hint for the TaskGroup control.
		/// </summary>
		public string Hint 
		{
			get {return m_sHint;}
			set {m_sHint = value;}
		}

		/// <summary>
		/// get or set the Visible for the TaskGroup control.
		/// </summary>
		public bool Visible 
		{
			get {return m_bVisible;}
			set 
			{
				m_bVisible = value;
				// The event fires on every assignment, even when the new value equals the old one.
				PerformPropertyChange();
			}
		}

		/// <summary>
		/// get or set the Expanded for the TaskGroup control.
		/// </summary>
		public bool Expanded 
		{
			get {return m_bExpanded;}
			set 
			{
				m_bExpanded = value;
				PerformPropertyChange();
			}
		}

		/// <summary>
		/// get or set the Items array for the TaskGroup control.
		/// </summary>
		public TaskItem[] Items 
		{
			get {return m_aItems;}
			// Replacing the array raises no event.
			set {m_aItems = value;}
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
