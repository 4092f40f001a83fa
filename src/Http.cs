/*
 * Sends one request per call to the content server, with the operation chosen by the numeric mode
 * parameter from Functions. A non-empty AppendPost makes it a form-encoded POST; otherwise it is a
 * GET.
 */
using System;
using System.Net;

namespace SelroVan
{
    public class Http
    {
        /// <summary>
        /// The content server's address; every request to api.aspx is built from it.
        /// </summary>
        public static string ServerAddress { get; set; } = "https://app.content-server.example/api.aspx";

        /// <summary>
        /// These numbers are sent as the mode parameter and must match what the server expects.
        /// </summary>
        public enum Functions
        {
            getThemeConfig = 2,
            getConfig = 3,
            getThemeImg = 4,
            buyTracking = 7,
            checkVitalCode = 9,
            News = 12,
        }
        /// <summary>
        /// AppendQuerystring is appended unchanged after mode, so it must start with '&amp;' and
        /// already be encoded: getConfig with "&amp;x=1" gives "?mode=3&amp;x=1". On any exception
        /// the exception message is returned instead of a response, so callers cannot tell it apart
        /// from server text by type.
        /// </summary>
        public static string GetFromServer(Functions Function, string AppendQuerystring = "", string AppendPost = "")
        {
            string sResult = "";
            try
            {
                string Url = string.Format("{0}?mode={1}{2}", ServerAddress, (int)Function, AppendQuerystring);
                using (WebClient wb = new WebClient())
                {
                    if (!string.IsNullOrEmpty(AppendPost))
                    {
                        wb.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                        sResult = wb.UploadString(Url, "POST", AppendPost);
                    }
                    else
                    {
                        sResult = wb.DownloadString(Url);
                    }
                }
            }
            catch (Exception e)
            {
                if (e != null) sResult = e.Message;
            }
            return sResult;
        }
    }
}
