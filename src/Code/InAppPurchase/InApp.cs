/*
 * Wraps the cross-platform in-app billing plugin for two jobs: restoring the list of bought
 * products into the TableQuery store, and buying one product. Each call connects first and
 * disconnects in a finally block, so the connection is released on every exit path.
 * LoadAndSaveTask reads the store's in-app purchases, strips a leading "c2" from each product id
 * and saves the ids joined by "|" under entry "4". PurchaseItem returns a message for the user. On
 * a completed purchase it records the product id in App.InAppBuy_ThemeId and notifies the app
 * through App.InAppBoughtCallBack.
 */
using Plugin.InAppBilling;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace SelroVan.Code.InAppPurchase
{
    public class InApp
    {
        /// <summary>
        /// Fire-and-forget wrapper around LoadAndSaveTask; the caller gets no result code and is
        /// not told when the save has finished.
        /// </summary>
        public static async void LoadAndSave()
        {
            await LoadAndSaveTask();
        }

        /// <summary>
        /// Returns 1 when the store connected and its purchases were read, even if there were none,
        /// and 0 when the connection failed or any exception was thrown.
        /// </summary>
        public static async Task<int> LoadAndSaveTask()
        {
            var billing = CrossInAppBilling.Current;
            var connected = false;
            try
            {
                connected = await billing.ConnectAsync();
                if (!connected)
                {
                    return 0;
                }

                // in-app purchases
                InAppBillingPurchase[] items = (await CrossInAppBilling.Current.GetPurchasesAsync(ItemType.InAppPurchase))?.ToArray();

                // With no purchases reported, entry "4" is not written, so whatever it held before
                // stays.
                if (items != null && items.Any())
                {
                    List<string> ProductIds = new List<string>();
                    foreach (var item in items)
                    {
                        string ProductId = item.ProductId;
                        ProductIds.Add(ProductId.StartsWith("c2") ? ProductId.Substring(2) : ProductId);  //die c2 vorne dran entfernen
                    }

                    // Example: products "c2a1" and "b7" are saved as the value "a1|b7" under entry
                    // "4".
                    if (ProductIds.Count > 0)
                    {
                        //alle gekauften IDs speichern
                        TableQuery.Save(new TableQuery { Id = "4", Value = string.Join("|", ProductIds) });
                    }

                }

                return 1;
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                return 0;
            }
            catch (Exception ex)
            {
                return 0;
            }
            finally
            {
                // Also runs after the early return 0 when ConnectAsync reports no connection,
                // because that call sits inside the try.
                await billing.DisconnectAsync();
            }
        }

        /// <summary>
        /// Returns a German message asking the user to check the connection when the store can't be
        /// reached, "Abgebrochen" when the purchase comes back null, "Error: " plus the exception
        /// message on failure, and an empty string otherwise.
        /// </summary>
        public static async Task<string> PurchaseItem(string productId, string payload)
        {
            var billing = CrossInAppBilling.Current;
            try
            {
                var connected = await billing.ConnectAsync();
                if (!connected)
                {
                    return "Es konnte kein Verbindung hergestellt werden. Bitte prüfen Sie die Internetverbindung";
                }

                //try to purchase item
                var purchase = await billing.PurchaseAsync(productId, ItemType.InAppPurchase);
                if (purchase == null)
                {
                    return "Abgebrochen";
                }
                else
                {
                    //An item was successfully purchased
                    if (purchase.State == PurchaseState.Purchased)
                    {
                        if(Xamarin.Essentials.DeviceInfo.Platform == DevicePlatform.Android)
                        {
                            //Android Only
                            await Plugin.InAppBilling.CrossInAppBilling.Current.FinalizePurchaseAsync(purchase.TransactionIdentifier);
                        }

                        //finish purchase -> main page!
                        App.InAppBuy_ThemeId = productId;
                        // The theme id is set before the callback, so the callback and
                        // VitalCode.TrackBuy, which reads the same field, see the product just
                        // bought.
                        App.InAppBoughtCallBack(-1, "");
                    }
                }
            }
            catch (InAppBillingPurchaseException purchaseEx)
            {
                return "Error: " + purchaseEx.Message;
            }
            catch (Exception ex)
            {
                return "Error: " + ex.Message;
            }
            finally
            {
                await billing.DisconnectAsync();
            }
            // Reached after a completed purchase and also when the purchase came back in any state
            // other than Purchased; both cases return an empty string.
            return "";
        }

        [Obsolete("Wird nicht mehr verwendet, da direkt auf PurchaseItem zugegriffen wird")]
        public static async Task<string> BuyHausapotheke()
        {
            return "ERROR";
        }
    }
}
