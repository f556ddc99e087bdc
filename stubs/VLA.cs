// Stand-in for the outside config library's volume-licence lookup. No volume-licence host is here,
// so it always answers that no volume licence applies and changes nothing.
using NationalInstruments.UDC.Core.Licensing;

namespace NationalInstruments.UDC.Core.Configuration.VLA
{
    public interface IVLAConfigUpdater
    {
        VLAStatus UpdateStatusBasedOnVLA(IConfig config, bool updateOptInSetting);
    }

    public class VLAConfigUpdater : IVLAConfigUpdater
    {
        public VLAStatus UpdateStatusBasedOnVLA(IConfig config, bool updateOptInSetting)
        {
            return VLAStatus.VLANotSupported;
        }
    }
}
