/*
 * Sets up the app's shared look, builds the root page and holds static state that every page can
 * read and write. The constructor fills the resource dictionary with keyed styles before it
 * creates RootPage and makes it MainPage. For in-app purchases, a page stores itself in
 * Nav_VideoStart or Nav_Hausapotheke, and the purchase code later calls InAppBoughtCallBack with a
 * result code. On success that method records the buy and reloads purchase data before it notifies
 * the stored pages, then clears both references. OnStart turns on App Center analytics and crash
 * reporting.
 */
using System;

using Xamarin.Forms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace SelroVan
{
    /// <summary>
    /// Its static members live for the whole process, so a value set by one page stays visible to
    /// every other page until something overwrites it.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Starts at 0. This code only declares it, so whatever sets or reads it lies outside this
        /// class.
        /// </summary>
        public static int SyncFinished { get; set;  } = 0;
        public static int SyncThemeFinished { get; set; } = 0;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add to it or count it without a
        /// null check.
        /// </summary>
        public static System.Collections.Generic.List<string> PlayListIds { get; set; } = new System.Collections.Generic.List<string>();
        public static int PlayListIndex { get; set; } = 0;
        public static bool FirstStartDone { get; set; }
        /// <summary>
        /// Unlike its neighbours this is a public field, not a property, so a binding cannot
        /// observe it.
        /// </summary>
        public static int VideoBackMode = 0;
        public static string InAppBuy_ThemeId { get; set; } = "";
        /// <summary>
        /// Stays null unless the video start page registers for a purchase result.
        /// InAppBoughtCallBack sets it back to null after each purchase result.
        /// </summary>
        public static SelroVan.Views.Video.Start Nav_VideoStart { get; set; } = null;
        public static SelroVan.Views.HausApotheke.HApotheke Nav_Hausapotheke { get; set; } = null;
        public static Xamarin.Forms.Color NavigationBarBGColor = Xamarin.Forms.Color.FromHex("#8E0202");
        public static Xamarin.Forms.Color NavigationBarForeColor = Xamarin.Forms.Color.FromHex("#FFFFFF");
        public static Xamarin.Forms.Color BgColor = Xamarin.Forms.Color.FromHex("#8E0202");
        public static Xamarin.Forms.Color BgRedColor = Xamarin.Forms.Color.FromHex("#bb3939");
        /// <summary>
        /// Uses the same RGB channels as BgRedColor (0xbb is 187 and 0x39 is 57) at 5% opacity. The
        /// divisor 255.0 keeps the division in floating point, because the integer 187 / 255 would
        /// be 0.
        /// </summary>
        public static Xamarin.Forms.Color BgOverlay = Xamarin.Forms.Color.FromRgba(187 / 255.0, 57 / 255.0, 57 / 255.0, 0.05);
        /// <summary>
        /// Set in the constructor. A second App instance would overwrite it.
        /// </summary>
        public static RootPage Root;
        public App()
        {
            // Styles are registered before RootPage is built, so the keyed styles are already in
            // Resources when its pages are constructed.
            SetStyles();
            Root = new RootPage();
            MainPage = Root;
        }

        private void SetStyles()
        {
            // Replaces the whole dictionary, so any resources that existed before this call are
            // dropped.
            Resources = new ResourceDictionary();
            Style red_Label = new Style(typeof(Label))
            {
                Setters =
                {
                new Setter { Property = Label.FontSizeProperty, Value = 12 },
                new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = "Center" },
                new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},
                }
            };
            Style red_LabelWithBG = new Style(typeof(Label))
            {
                Setters =
                {
                new Setter { Property = Label.FontSizeProperty, Value = 12 },
                new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = "Center" },
                new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},
                new Setter { Property = Label.BackgroundColorProperty, Value = BgRedColor},
                }
            };
            // Label.BackgroundColorProperty is the property inherited from VisualElement, so this
            // setter also applies to a ContentPage.
            Style red_Page = new Style(typeof(ContentPage))
            {
                Setters =
                {
                new Setter { Property = Label.BackgroundColorProperty, Value = BgRedColor},
                }
            };
            Style yellow_Page = new Style(typeof(ContentPage))
            {
                Setters =
                {
                new Setter { Property = Label.BackgroundColorProperty, Value = Xamarin.Forms.Color.FromHex("eaa500")},
                }
            };
            Style white_Label = new Style(typeof(Label))
            {
                Setters =
                {
                new Setter { Property = Label.FontSizeProperty, Value = 13 },
                new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = "Center" },
                new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("ffffff")},

                }
            };
            Style StackLayout_Filter = new Style(typeof(StackLayout))
            {
                Setters =
                {
                new Setter { Property =StackLayout.BackgroundColorProperty, Value = Xamarin.Forms.Color.FromHex("820101") },
                new Setter { Property = StackLayout.PaddingProperty, Value = "12,12,12,12" },
                }
            };
            Style buttonHome = new Style(typeof(Button))
            {
                Setters =
                {
                new Setter { Property =Button.BorderWidthProperty, Value = 2 },
                new Setter { Property =Button.BorderColorProperty, Value = BgRedColor },
                new Setter { Property =Button.BorderRadiusProperty, Value = 0 },
                new Setter { Property =Button.BackgroundColorProperty, Value = BgColor },
                new Setter { Property = Button.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},
                new Setter { Property =Button.HeightRequestProperty, Value =60},
                }
            };
            Style buttonCancel = new Style(typeof(Button))
            {
                Setters =
                {
                new Setter { Property =Button.BorderWidthProperty, Value = 1 },
                new Setter { Property =Button.BorderColorProperty, Value = Xamarin.Forms.Color.FromHex("e84545") },
                new Setter { Property =Button.BorderRadiusProperty, Value = 8 },
                new Setter { Property =Button.BackgroundColorProperty, Value = Xamarin.Forms.Color.Transparent },
                new Setter { Property = Button.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("f79494")},
                }
            };
            Style button = new Style(typeof(Button))
            {
                Setters =
                {
                new Setter { Property =Button.BorderWidthProperty, Value = 1 },
                new Setter { Property =Button.BorderColorProperty, Value = Xamarin.Forms.Color.FromHex("ee7710") },
                new Setter { Property =Button.BorderRadiusProperty, Value = 8 },
                new Setter { Property =Button.BackgroundColorProperty, Value = Xamarin.Forms.Color.FromHex("ee7710") },
                new Setter { Property = Button.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},
                }
            };
            Style Yellow_Button = new Style(typeof(Button))
            {
                Setters =
                {
                new Setter { Property =Button.BorderWidthProperty, Value = 1 },
                new Setter { Property =Button.BorderColorProperty, Value = Xamarin.Forms.Color.FromHex("c18800") },
                new Setter { Property =Button.BorderRadiusProperty, Value = 8 },
                new Setter { Property =Button.BackgroundColorProperty, Value = Xamarin.Forms.Color.FromHex("c18800") },
                new Setter { Property = Button.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},
                }
            };
            Style ListCellStack_Layout = new Style(typeof(StackLayout))
            {
                Setters =
                {
                new Setter { Property =StackLayout.BackgroundColorProperty, Value = Xamarin.Forms.Color.FromHex("bd0404") },
                new Setter { Property = StackLayout.PaddingProperty, Value = "12,12,12,12" },
                }
            };
            Style ListCellStack_LayoutLabel = new Style(typeof(Label))
            {
                Setters =
                {
                new Setter { Property = Label.FontSizeProperty, Value = 15 },
                new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = "Center" },
                new Setter { Property = Label.TextColorProperty, Value = Xamarin.Forms.Color.FromHex("FFFFFF")},

                }
            };
            // Pages look these styles up by the string key. Renaming a key breaks those lookups.
            // Adding the same key twice throws, so every key here must stay unique.
            Resources.Add("labelHome", red_Label);
            Resources.Add("labelRed", red_LabelWithBG);
            Resources.Add("Page1", red_Page);
            Resources.Add("Page2", yellow_Page);
            Resources.Add("labelFilter", white_Label);
            Resources.Add("StackLayoutFilter", StackLayout_Filter);
            Resources.Add("buttonHome", buttonHome);
            Resources.Add("ListCellStacklayout", ListCellStack_Layout);
            Resources.Add("ListCellStacklayoutLabel", ListCellStack_LayoutLabel);
            Resources.Add("buttonCancel", buttonCancel);
            Resources.Add("button", button);
            Resources.Add("ButtonYellow", Yellow_Button);
        }
        /// <summary>
        /// Result -1 means success. Every other value, including 0, is treated as a failure.
        /// Message is passed through unchanged to each page that registered.
        /// </summary>
        public static async void InAppBoughtCallBack(int Result, string Message="")
        {
            if (Result == -1)//Success
            {
                Code.VitalCode.VitalCode.TrackBuy();
                // Awaited before the pages are notified, so each callback runs only after the
                // purchase data has been reloaded and saved.
                await Code.InAppPurchase.InApp.LoadAndSaveTask();
                // Each registered page is notified independently. Either one, both or neither may
                // be set.
                if (Nav_VideoStart != null)
                {
                    Nav_VideoStart.InAppBuy_Callback(true, Message);
                }
                if (Nav_Hausapotheke != null)
                {
                    Nav_Hausapotheke.InAppBuy_Callback(true, Message);
                }
            }
            else
            {
                if (Nav_VideoStart != null)
                {
                    Nav_VideoStart.InAppBuy_Callback(false, Message);
                }
                if (Nav_Hausapotheke != null)
                {
                    Nav_Hausapotheke.InAppBuy_Callback(false, Message);
                }
            }
            // Both references are cleared after every result, success or failure, so a page
            // receives only one result per registration and must register again before its next
            // purchase.
            Nav_VideoStart = null;
            Nav_Hausapotheke = null;
        }
        protected override void OnStart()
        {
            // Runs when the app starts. The string holds one platform=value entry per platform,
            // separated by semicolons, and both Analytics and Crashes are enabled.
            AppCenter.Start("ios=YOUR_IOS_APP_SECRET;" +
                  "android=YOUR_ANDROID_APP_SECRET",
                  typeof(Analytics), typeof(Crashes));

        }

        /// <summary>
        /// Nothing is saved when the app goes to the background.
        /// </summary>
        protected override void OnSleep()
        {
        }

        /// <summary>
        /// Nothing is restored when the app resumes. The static state simply keeps whatever values
        /// it held.
        /// </summary>
        protected override void OnResume()
        {
        }
    }
}
