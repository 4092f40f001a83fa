/*
 * Reports free storage as a fixed value regardless of the device.
 */
namespace SelroVan
{
    public class DeviceInf
    {
        public static decimal getAvailableSpace()
        {
                return 1000000m;
        }
    }
}
