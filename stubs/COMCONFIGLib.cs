// Stand-in for COMCONFIGLib, the interop library of a COM configuration server that can't be had
// here. It holds only the two types that GarmeRia names; neither does any work.
namespace COMCONFIGLib
{
    // A configuration pool of the server, handed to a ConsoleView.
    public interface Instance
    {
    }

    // The kind of validator the server applies to a configuration field.
    public enum ComValidatorType
    {
    }
}
