namespace SelroVan
{
    public class DeviceInf
    {
        public static decimal getAvailableSpace()
        {
                // Always returns the same fixed figure, whatever the device storage.
                return (decimal)1000000;
        }
    }
}
