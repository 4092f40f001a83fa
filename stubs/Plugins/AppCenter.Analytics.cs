// Stand-in for the package Microsoft.AppCenter.Analytics: the service type that App hands to AppCenter.Start.
namespace Microsoft.AppCenter.Analytics
{
    public class Analytics
    {
    }
}
