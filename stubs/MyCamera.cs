// Stand-in for the industrial camera vendor's .NET SDK (MvCamCtrl.NET), which no registry serves
// and whose camera cannot be had here. It holds only the device list type that ProConfig keeps.
namespace MvCamCtrl.NET
{
    public class MyCamera
    {
        public struct MV_CC_DEVICE_INFO_LIST
        {
        }
    }
}
