//
//	Host.cs
//
//  Provides a class to encapsulate a generic host. The Host identifies such entities
//  as producers and viewers, that may need to be displayed in a list and which operate as
//  standard out of process hosts for classes like Console applications.
//

using System;
using System.Resources;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using COMCONFIGLib;



namespace GarmeRia
{
	// RunnerHost	
	public class Host
    {
        #region Public Types

        public delegate void HostConnectionChangedHandler( object source );

        public enum eConnectionStatus : int
        {
	        /// <summary>
	        /// Explicit values fix the int that each state converts to.
	        /// </summary>
	        CONNECTED       = 0,            
	        DISCONNECTED    = 1,		      
	        CONNECTING	    = 2,		        
	        ERROR		    = 3,                
	        REMOVE          = 4             // instructs administration to remove a host
        };

        #endregion

        #region Private Types

        private HostConnectionChangedHandler HostConnectionChanged = null;

        #endregion

        #region Private Members

        private string m_sName;
	    private eConnectionStatus m_eStatus;

        #endregion

        #region Public Events

        public event HostConnectionChangedHandler ConnectionChanged
        {
            // Synchronized locks the Host instance for both add and remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                HostConnectionChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                HostConnectionChanged -= value;
            }
        }

        #endregion

        #region Public Methods
        public Host()
        {
            // A new host always starts DISCONNECTED, and no event is raised for it.
            m_eStatus = eConnectionStatus.DISCONNECTED;
        }

        public Host(string sName)
        {
            Name = sName;
            m_eStatus = eConnectionStatus.DISCONNECTED;
        }

        public string Name
        {
            get
            {
                return m_sName;
            }
            set
            {
                m_sName = value;
            }
        }
        // Connection Status
        // When this property is set it causes the a ConnectionChangedEvent to occur.
        public eConnectionStatus ConnectionStatus
		{
			get
			{
				return m_eStatus;
			}
			set
			{
				// The status is stored before the event fires, so handlers read the new value, and
				// the event fires on every assignment, even when the value is unchanged.
				m_eStatus = value;
				PerformConnectionChanged();
			}
		}
		// Perform A Connection Changed Event
		public void PerformConnectionChanged()
		{
			// Handlers run synchronously on the thread that set the status.
			HostConnectionChangedHandler handler = HostConnectionChanged;
			if( handler != null )
			{
				handler( this );
			}
		}

        #endregion

        #region Overridden Members of Object
       
        // equality comparitor
        public static bool operator ==(Host a, Host b) 
        {
            // object.Equals returns true for two nulls and false for a single null before calling
            // the override, so comparing with null never calls Equals on a null reference.
            return object.Equals(a, b);
        }
        // inequality comparitor
        public static bool operator !=(Host a, Host b) 
        {
            return !object.Equals(a, b);
        }
        // Equals
        public override bool Equals(object o)
        {
            Host a = o as Host;
            if (ReferenceEquals(a, null))
            {
                return false;
            }
            
            // Hosts are equal by name alone and the status is ignored; two hosts whose names are
            // both null are equal.
            return (this.Name == a.m_sName);
        }

        public override int GetHashCode()
        {
            // Null and empty names share one fixed hash, which keeps null-named equal hosts
            // hashing alike; the name must not change while the host is a hash key.
            if (this.Name == null || this.Name.Length == 0)
            {
                return "Host".GetHashCode();
            }
            else
            {
                return this.Name.GetHashCode();
            }
        }

        #endregion
	}
}
