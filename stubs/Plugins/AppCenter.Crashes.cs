// Stand-in for the package Microsoft.AppCenter.Crashes: the service type that App hands to AppCenter.Start.
namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
    }
}
