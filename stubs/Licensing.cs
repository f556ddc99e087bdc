// Stand-in for the outside config library's licensing types.
namespace NationalInstruments.UDC.Core.Licensing
{
    public enum VLAStatus
    {
        VLASupported,
        VLANotSupported
    }
}
