/////////////////////////////////////////////////////////////////////////////
//
//      RuntimeConfigDefiner.cs
//
/////////////////////////////////////////////////////////////////////////////
using COMCONFIGLib;

namespace GarmeRia
{
	// A C# Runtime version of the C-language RuntimeConfigDefiner structure
	//	key			- identifies the key field
	//	defaultvalue	- identifies the default value to use for the field
	//	validator		- identifies the validator applied to the field
    public class RuntimeConfigItem
    {
	    // Public Member functions

	    public RuntimeConfigItem( string key, string defaultvalue, ComValidatorType validator )
	    {
		    // Values are stored without checks and cannot change after construction, since there
		    // are no setters.
		    m_sKey = key;
		    m_sDefaultValue = defaultvalue;
		    m_eValidator = validator;
	    }
		
		
	    // Public Members
	    public string Key
	    {
		    get
		    {
			    return m_sKey;
		    }
	    }

	    public string DefaultValue
	    {
		    get
		    {
			    return m_sDefaultValue;
		    }
	    }

	    public ComValidatorType Validator
	    {
		    get
		    {
			    return m_eValidator;
		    }
	    }

	    // Private Members
	    private string              m_sKey;
	    private string              m_sDefaultValue;
	    private ComValidatorType     m_eValidator;
    }

    /// <summary>
    /// Only derived classes can construct this through the protected constructor, and they supply
    /// the item list by overriding Items.
    /// </summary>
    public abstract class RuntimeConfigDefiner
    {
	    // Public member functions
	    protected RuntimeConfigDefiner()
	    {
	    }

	    // Public members
	    public virtual RuntimeConfigItem[] Items
	    {
		    get
		    {
                // The base returns null, so callers must treat null as no items.
                return null;
		    }
	    }
    }

}
