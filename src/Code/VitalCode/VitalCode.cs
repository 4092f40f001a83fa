/*
 * Reads the app's unlock state and promo code from the TableQuery store and reports a completed
 * purchase to the server. getCode parses entry "3" into a mode that defaults to 0. IsSuperApp and
 * IsActive test that mode for 1 and 2, and getPromoCode returns entry "5" or an empty string.
 * TrackBuy sends the promo code, the bought theme id and a device description in one buyTracking
 * request.
 */
using SelroVan.Code.Auth;
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using System;

namespace SelroVan.Code.VitalCode
{
    public class VitalCode
    {
        public static int getCode()
        {
            int mode = 0;
            try
            {
                TableQuery ModeRec = TableQuery.Get("3");
                if (ModeRec != null && ModeRec.Value != null)
                {
                    // TryParse leaves mode at 0 for text that is not a number: "2" gives 2 and "x"
                    // gives 0.
                    int.TryParse(ModeRec.Value, out mode);
                }
            }
            catch (Exception ex)
            {
            }
            return mode;
        }
        public static bool IsSuperApp()
        {
            return getCode() == 1;
        }

        public static bool IsActive()
        {
            return getCode() == 2;
        }

        public static string getPromoCode()
        {
            string value = "";
            TableQuery PromoCode = TableQuery.Get("5");
            if (PromoCode != null && PromoCode.Value != null)
            {
                value = PromoCode.Value;
            }
            return value;
        }

        /// <summary>
        /// The theme id comes from App.InAppBuy_ThemeId, which InApp.PurchaseItem sets on a
        /// completed purchase, so the bought theme is only sent after that has run.
        /// </summary>
        public static void TrackBuy()
        {
            string ThemeId = App.InAppBuy_ThemeId;
            string PromoCode = "";
            TableQuery PromoCodeRec = TableQuery.Get("5");
            if (PromoCodeRec != null && PromoCodeRec.Value != null)
            {
                PromoCode = PromoCodeRec.Value;
            }

            string account = "";
            try
            {
                // Joined with ';' in the order app version, device model, OS version and platform;
                // if any of these reads throws, the account stays empty.
                account = string.Format("{0};{1};{2};{3}", Xamarin.Essentials.VersionTracking.CurrentVersion, Xamarin.Essentials.DeviceInfo.Model, Xamarin.Essentials.DeviceInfo.VersionString, Xamarin.Essentials.DeviceInfo.Platform);
            }
            catch
            {

            }

            Http.GetFromServer(Http.Functions.buyTracking, string.Format("&coupon={0}&theme={1}&account={2}", PromoCode, ThemeId, account));
        }

    }
}
