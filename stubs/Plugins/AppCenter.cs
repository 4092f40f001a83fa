// Stand-in for the package Microsoft.AppCenter, which no registry here serves.
// A plain stand-in of the analytics service: there is none to report to, so Start only
// remembers which services the app asked for.
using System;
using System.Collections.Generic;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static List<Type> Services { get; } = new List<Type>();

        public static void Start(string appSecret, params Type[] services)
        {
            Services.AddRange(services);
        }
    }
}
