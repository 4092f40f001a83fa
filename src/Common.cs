/*
 * Static helpers shared across the app. They parse strings into dates, integer lists and typed
 * objects, pull a tag's text out of XML-like strings, and round-trip strings through Base64. They
 * also read purchase state from the KeyValue store and build UI pieces such as a full-screen busy
 * overlay. HasBought and HasBoughtPaket read the purchase row under key "4", either passed in or
 * fetched. GetStyle, GetProgressOverlay and GotoHome expect Application.Current to be set up.
 * Several parsers swallow failures and return null, empty or default values instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using System.Collections;
using Xamarin.Forms;
using System.Globalization;
using SelroVan.Code.VitalCode;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace SelroVan
{
    public class Common
    {
        /// <summary>
        /// DateTime.TryParse uses the current culture; null or unparseable input yields null
        /// instead of an exception.
        /// </summary>
        public static DateTime? ToDateTime(string strFdate)
        {
            if (DateTime.TryParse(strFdate, out DateTime dtm))
            {
                return dtm;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Malformed JSON makes Json.NET throw, and the exception reaches the caller.
        /// </summary>
        public static T ToObject<T>(string Json)
        {
            return JsonConvert.DeserializeObject<T>(Json);
        }

        /// <summary>
        /// T needs a public parameterless constructor. Each key is matched case-insensitively to a
        /// public instance property, and keys with no match are ignored. Non-null values go through
        /// ToString and then the property's TypeConverter in the invariant culture, so the
        /// dictionary may hold strings or other types.
        /// </summary>
        public static T GetObject<T>(IDictionary<string, object> dict)
        {
            Type type = typeof(T);
            object obj = Activator.CreateInstance(type);
            if (dict == null) return (T)obj;

            var props = TypeDescriptor.GetProperties(obj);
            foreach (var kv in dict)
            {
                var prop = type.GetProperty(kv.Key, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                if (prop != null)
                {
                    if (kv.Value == null)
                    {
                        prop.SetValue(obj, kv.Value);
                    }
                    else
                    {
                        var propDesc = props[prop.Name];
                        string strProp = kv.Value.ToString();
                        // The FullName of Nullable<DateTime> also contains System.DateTime, so
                        // nullable dates take this path too. The text is parsed in the current
                        // culture and rewritten in the invariant form the converter reads;
                        // unparseable text becomes an empty string.
                        if (propDesc.PropertyType.FullName.Contains("System.DateTime"))
                        {
                            if (DateTime.TryParse(strProp, out DateTime d))
                            {
                                strProp = d.ToString(CultureInfo.InvariantCulture);
                            }
                            else
                            {
                                strProp = "";
                            }
                        }
                        // Only "1", any casing of "true", and lowercase "on" become true; anything
                        // else, e.g. "0" or "yes", becomes false.
                        if (propDesc.PropertyType.FullName.Contains("System.Boolean"))
                        {
                            if (strProp == "1" || strProp.ToLower() == "true" || strProp == "on")
                                strProp = "true";
                            else
                                strProp = "false";
                        }
                        // A value the converter rejects is dropped, and the property keeps
                        // whatever the constructor set.
                        try
                        {
                            prop.SetValue(obj, propDesc.Converter.ConvertFromInvariantString(strProp));
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
            }
            return (T)obj;
        }
        /// <summary>
        /// Returns the raw value of a case-insensitive key match, or null when the dictionary is
        /// null or nothing matches. If keys differ only in case, the last one enumerated wins. Key
        /// must not be null.
        /// </summary>
        public static object GetObjectValue<T>(IDictionary<string, object> dict, string Key)
        {
            Type type = typeof(T);
            object obj = Activator.CreateInstance(type);
            object oObject = null;
            if (dict == null) return oObject;

            foreach (var kv in dict)
            {
                if (kv.Key.ToLower() == Key.ToLower()) oObject = kv.Value;
            }
            return oObject;
        }
        /// <summary>
        /// Keeps only the comma-separated pieces that int.TryParse accepts, which tolerates
        /// surrounding spaces: "1, 2,x," gives [1, 2].
        /// </summary>
        public static List<int> ConvertStringToList(string Str)
        {
            List<int> numList = new List<int>();
            if (string.IsNullOrEmpty(Str)) return numList;

            string[] strArrays = Str.Split(',');
            for (int i = 0; i < strArrays.Length; i++)
            {
                string strSplitted = strArrays[i];
                if (int.TryParse(strSplitted, out int t))
                {
                    numList.Add(t);
                }
            }
            return numList;
        }
        public static string IfTrueSetValue(bool BoolValue, string StrValue)
        {
            if (BoolValue) return StrValue;
            return "";
        }
        /// <summary>
        /// Returns the text between the first literal "&lt;Knoten&gt;" and the first
        /// "&lt;/Knoten&gt;", so a tag with attributes is not found. For Knoten "a" and
        /// "&lt;a&gt;hi&lt;/a&gt;": start becomes 0+1+2 = 3, end is 5, length 5-3 = 2, result "hi".
        /// A null xml, or a closing tag before the opening one, throws inside the try and gives "".
        /// </summary>
        public static string getXMLValue(string Knoten, string xml, string FirstNode = "/Parameter/", string ValueAttribute = "", string ValueAttribute2 = "", string ValueAttribute3 = "")
        {
            string result = "";
            try
            {
                int startKnoten = xml.IndexOf("<" + Knoten + ">");
                int endeKnoten = xml.IndexOf("</" + Knoten + ">");
                if (startKnoten >= 0 && endeKnoten >= 0)
                {
                    startKnoten = startKnoten + Knoten.Length + 2;
                    endeKnoten = endeKnoten - startKnoten;
                    result = xml.Substring(startKnoten, endeKnoten);
                }
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Encodes the UTF-8 bytes as Base64, and DecryptShort reverses it; null or empty input
        /// gives an empty string.
        /// </summary>
        public static string EncryptShort(string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(value));
            }
            else
                return "";
        }
        /// <summary>
        /// Convert.FromBase64String throws FormatException on invalid Base64, and nothing here
        /// catches it.
        /// </summary>
        public static string DecryptShort(string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value));
            }
            else
                return "";
        }
        public static Style GetStyle(string Key)
        {
            return (Style)Application.Current.Resources[Key];
        }
        public static bool IsPaket(Themes.Item Item)
        {
            return Item.Id == "0011paket" || Item.Id == "c20011paket";
        }
        /// <summary>
        /// A free item counts as bought. Otherwise the purchase string is searched
        /// case-insensitively for the item id with leading 'c' and '2' characters trimmed, so
        /// "c20011paket" is looked up as "0011paket". Finding the package id marks any item bought.
        /// Any exception gives false.
        /// </summary>
        public static bool HasBought(Themes.Item Item, TableQuery Kv)
        {
            try
            {
                if (Item.Free == "1")
                    return true;

                if (Kv != null && !string.IsNullOrEmpty(Kv.Value) &&
                    (Kv.Value.ToLower().Contains(Item.Id.ToString().ToLower().TrimStart("c2".ToCharArray())) || Kv.Value.ToLower().Contains("0011paket")))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Fetches the purchase row itself; a missing row throws on Kv.Value and is reported as
        /// false. Unlike HasBought, this match is case-sensitive.
        /// </summary>
        public static bool HasBoughtPaket()
        {
            bool b = false;
            try
            {
                TableQuery Kv = TableQuery.Get("4");

                if (Kv.Value.Contains("0011paket")) b = true;
            }
            catch (Exception)
            {
            }
            return b;

        }
        /// <summary>
        /// When the screen width is known, the overlay and its stack take the full screen size. Top
        /// padding then puts the indicator near the middle: a height of 800 gives 800/2 - 60 = 340.
        /// </summary>
        public static AbsoluteLayout GetProgressOverlay()
        {
            var Screen = Code.Screen.Screen.Get();
            AbsoluteLayout OverlayElement = new Xamarin.Forms.AbsoluteLayout
            {
                BackgroundColor = App.BgRedColor
            };

            StackLayout sl = new StackLayout
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = App.BgOverlay
            };

            ActivityIndicator ActivityIndicatorControl = new ActivityIndicator { IsRunning = true, IsEnabled = true, VerticalOptions = LayoutOptions.Center };
            sl.Children.Add(ActivityIndicatorControl);
            if (Screen.Width > 0)
            {
                OverlayElement.WidthRequest = Screen.Width;
                OverlayElement.HeightRequest = Screen.Height;
                sl.WidthRequest = Screen.Width;
                sl.HeightRequest = Screen.Height;
                sl.Padding = new Thickness(0, Screen.Height / 2 - 60, 0, 0);
            }
            // The proportional rectangle (0,0,1,1) with AbsoluteLayoutFlags.All makes the stack
            // fill the overlay.
            OverlayElement.Children.Add(sl, new Rectangle(0, 0, 1, 1), AbsoluteLayoutFlags.All);
            return OverlayElement;
        }

        /// <summary>
        /// Strips everything from '&lt;' to the next '&gt;', so "&lt;b&gt;Hi&lt;/b&gt;" becomes
        /// "Hi"; entities stay as they are.
        /// </summary>
        public static string removeHtml(string str)
        {
            if (String.IsNullOrEmpty(str)) return str;
            return System.Text.RegularExpressions.Regex.Replace(str, @"<[^>]*>", String.Empty, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
        /// <summary>
        /// MainPage must be a RootPage or the cast throws. The detail is replaced by a new
        /// navigation stack rooted at Main, which discards the previous stack.
        /// </summary>
        public static void GotoHome()
        {
            var rp = (RootPage)Application.Current.MainPage;
            var nav = new NavigationPage(new SelroVan.Views.Main());
            rp.Detail = nav;
        }
    }
}
