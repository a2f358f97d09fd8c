/////////////////////////////////////////////////////////////////////
//
//      ViewStatus.cs
//
//      Provides a class to handle the StatusChanged Event
//
/////////////////////////////////////////////////////////////////////
using System;

namespace GarmeRia
{
	// StatusChangeEventArgs carries status information to arms of the
    // delegate definition for the StatusChangeHandler. It specifically
    // carries a ViewStatus bearing the status of 
	public class StatusChangeEventArgs : EventArgs
	{
		// Private Data
		private ViewStatus m_vsStatus = null;
		
		// StatusChangeEventArgs Constructor
		public StatusChangeEventArgs( ViewStatus vsStatus ) 
		:base()
		{
			// The status is kept as given and may be null.
			m_vsStatus = vsStatus;
		}
		
		// public members
		public ViewStatus Status
		{
			get
			{
				return m_vsStatus;
			}
		}
	}

	// ViewStatus encapsulates infromation describing the status of a specific view.
	public class ViewStatus
	{
		// Private Data
		private string m_sDescription = null;
		private int m_nProgress = 0;
		
		// ViewStatus Constructor
		public ViewStatus( string sDescription, int nProgress )
		:base()
		{
			m_sDescription = sDescription;
			// Progress is stored without a range check, so nothing here keeps it within 0 to 100.
			m_nProgress = nProgress;
		}
		
		// Public members
		public string Description
		{
			set
			{
				m_sDescription = value;
			}
			get
			{
				return m_sDescription;
			}
		}			
		
		// this number should be from 0 to 100, which is represents
		// from 0 percent to 100 precent.
		public int Progress
		{
			set
			{
				// Any int is accepted, including negatives and values above 100.
				m_nProgress = value;
			}
			get
			{
				return m_nProgress;
			}
		}
	}
}
