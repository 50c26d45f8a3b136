using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Net.Http;
using Microsoft.Win32;
using Rhino;
using Rhino.ApplicationSettings;

namespace ArchiCAD
{
    /// <summary>
    /// Class for tracking Grasshopper component usage via Google Analytics.
    /// </summary>
    public class Analytics
    {
        /// <summary>
        /// Empty means not yet read. Both fields are filled on first access and kept for the life
        /// of the process.
        /// </summary>
        private static string _rhino_user_id = string.Empty;
        private static string _rhino_version = string.Empty;

        /// <summary>
        /// Initializes a new instance of Google Analytics Data Class.
        /// </summary>
        /// <param name="TrackingID">The Google Analytics Tracking Identifier. E.g. &quot;UA-XXXXX-Y&quot;.</param>
        /// <param name="Name">Application Name used for Google Analytics.</param>
        public Analytics(string TrackingID, string Name)
        {
            GoogleAnalyticsTrackingID = TrackingID;
            AppName = Name;

            // This constructor puts RhinoApp.Version in the user agent and leaves AppPlatform and
            // AppVersion null.
            UserAgent = string.Format("GHACAnalytics/{1} (Windows NT {0}; Win64; x64) Mozilla/5.0", Environment.OSVersion, RhinoApp.Version);
        }

        /// <summary>
        /// Initializes a new instance of Google Analytics Data Class.
        /// </summary>
        /// <param name="TrackingID">The Google Analytics Tracking Identifier. E.g. &quot;UA-XXXXX-Y&quot;.</param>
        /// <param name="Name">Application Name used for Google Analytics.</param>
        /// <param name="Platform">Application Platform X64 or X86 used for Google Analytics.</param>
        /// <param name="Version">Application Version used for Google Analytics.</param>
        public Analytics(string TrackingID, string Name, string Platform, string Version)
        {
            GoogleAnalyticsTrackingID = TrackingID;
            AppName = Name;
            AppPlatform = Platform;
            AppVersion = Version;
            // Uses RhinoApp.ExeVersion, unlike the two-argument constructor.
            UserAgent = string.Format("GHACAnalytics/{1} (Windows NT {0}; Win64; x64) Mozilla/5.0", Environment.OSVersion, RhinoApp.ExeVersion);
        }

        /// <summary>
        /// Analytics tracking identifier.
        /// </summary>
        public string GoogleAnalyticsTrackingID
        {
            get; set;
        }

        /// <summary>
        /// Application Name.
        /// </summary>
        public string AppName
        {
            get; set;
        }

        /// <summary>
        /// Application platform X86 or x64
        /// </summary>
        public string AppPlatform
        {
            get; set;
        }

        /// <summary>
        /// Application version.
        /// </summary>
        public string AppVersion
        {
            get; set;
        }

        /// <summary>
        /// User agent.
        /// </summary>
        public string UserAgent
        {
            get; set;
        }

        /// <summary>
        /// Sends an event to Google Analytics.
        /// </summary>
        /// <param name="Category">An event category.</param>
        /// <param name="Action">An event action.</param>
        /// <param name="Label">An event label.</param>
        /// <param name="Value">An event value.</param>
        public void Send(string Category, string Action, string Label, uint Value)
        {
            if ( UsageStatisticsEnabled == false )
                return;
            // The value is sent as text, so 1 becomes "1". A null action or label is removed later
            // by the blank-value filter.
            Send(new NameValueCollection {
                { "ec", Category },
                { "ea", Action },
                { "el", Label },
                { "ev", Value.ToString() }
            });
        }

        /// <summary>
        /// Sends an event to Google Analytics.
        /// </summary>
        /// <param name="data">A NameValue collection with event parameters.</param>
        public async void Send ( NameValueCollection data )
        {
            // These fixed fields go with every event, and the same user id fills both uid and cid.
            // The language comes from the Rhino language identifier, so 1033 gives "en-us".
            // Callers cannot await this method or catch its exceptions.
            NameValueCollection ec = new NameValueCollection {
                {"tid", GoogleAnalyticsTrackingID},
                {"v", "1"},
                {"an", AppName},
                {"aid", AppPlatform},
                {"aiid", RhinoVersion},
                {"av", AppVersion},
                {"uid", RhinoUserId},
                {"cid", RhinoUserId},
                {"t", "event"},
                {"ul", new CultureInfo(AppearanceSettings.LanguageIdentifier).Name.ToLower()}
            };

            // This is the same collection, not a copy, so adding here also fills ec.
            NameValueCollection nameValueCollection = ec;

            // Add keeps existing values, so a key in data that matches a fixed field ends up with
            // both values joined by a comma.
            foreach ( string key in data.AllKeys )
                nameValueCollection.Add(key, data[key]);

            // Only keys from data are checked. A null or whitespace value removes the key with all
            // its values, including a fixed value under the same name.
            foreach ( string key in data.AllKeys ) {
                if ( string.IsNullOrWhiteSpace(nameValueCollection[key]) )
                    nameValueCollection.Remove(key);
            }

            Uri collectUri = new Uri("https://ssl.google-analytics.com/collect");
            // A new HttpClient is created and disposed for each event.
            try {
                using ( HttpClient httpClient = GetHttpClient() )
                using ( ByteArrayContent content = GetEncodedContent(nameValueCollection) ) {
                    await httpClient.PostAsync(collectUri, content);
                }
            }
            catch ( Exception ) {
            }
        }

        /// <summary>
        /// StringContent derives from ByteArrayContent, and the body is sent as UTF-8 text/plain.
        /// </summary>
        private static ByteArrayContent GetEncodedContent(NameValueCollection nameValueCollection)
        {
            return new StringContent(GetUrlEncodedString(nameValueCollection));
        }

        /// <summary>
        /// Joins the pairs as key=value, each followed by "&amp;", so {t: event, v: 1} gives
        /// "t=event&amp;v=1&amp;". A value longer than 65519 characters keeps only its first 65519.
        /// </summary>
        private static string GetUrlEncodedString(NameValueCollection nameValueCollection)
        {
            string text = string.Empty;
            for (int i = 0; i < nameValueCollection.Count; i++)
            {
                string text2 = text;
                string value = nameValueCollection.Get(i) ?? string.Empty;
                text = text2 + nameValueCollection.Keys[i] + "=" + ((value.Length > 65519) ? value.Substring(0, 65519) : value) + "&";
            }

            return text;
        }

        private HttpClient GetHttpClient()
        {
            HttpClient httpClient = new HttpClient();

            // The header is added only when a user agent is set.
            if ( !string.IsNullOrEmpty(UserAgent) )
                httpClient.DefaultRequestHeaders.UserAgent.ParseAdd(UserAgent);

            return httpClient;
        }

        /// <summary>
        /// Sends a simple event to Google Analytics.
        /// </summary>
        /// <param name="Category">An event category.</param>
        public void Send(string Category)
        {
            // The shorter overloads send value 1 and null for any omitted field.
            Send(Category, null, null, 1U);
        }

        /// <summary>
        /// Sends a simple event to Google Analytics.
        /// </summary>
        /// <param name="Category">An event category.</param>
        /// <param name="Action">An event action.</param>
        public void Send(string Category, string Action)
        {
            Send(Category, Action, null, 1U);
        }

        /// <summary>
        /// Sends a simple event to Google Analytics.
        /// </summary>
        /// <param name="Category">An event category.</param>
        /// <param name="Action">An event action.</param>
        /// <param name="Label">An event label.</param>
        public void Send(string Category, string Action, string Label)
        {
            Send(Category, Action, Label, 1U);
        }

        /// <summary>
        /// Identifies whether or not this machine is allowed to send Rhino Google Analytics Stats.
        /// </summary>
        public static bool UsageStatisticsEnabled
        {
            get
            {
                // Always true, so the check in Send never skips an event.
                return true;
            }
        }

        /// <summary>
        /// Identifies the Rhino user id for this machine.
        /// </summary>
        public static string RhinoUserId
        {
            get
            {
                if ( _rhino_user_id == string.Empty )
                {
                    // CreateSubKey opens the Rhino key under the current user and creates it if
                    // absent.
                    using ( RegistryKey registryKey = Registry.CurrentUser.CreateSubKey("Software\\McNeel") )
                    {
                        if ( registryKey != null )
                        {
                            // Only a non-blank string value is used, and it is upper-cased.
                            if ( registryKey.GetValue("uid") is string text && !string.IsNullOrWhiteSpace(text) )
                                _rhino_user_id = text.ToUpper();
                        }
                    }
                    // With no stored id, a new upper-case GUID is used instead. It is not written
                    // back to the registry, so it lasts only for this process.
                    if ( _rhino_user_id == string.Empty )
                        _rhino_user_id = Guid.NewGuid().ToString().ToUpper();
                }

                return _rhino_user_id;
            }
        }

        /// <summary>
        /// Identifies this Rhino version as reported to Google Analytics.
        /// </summary>
        public static string RhinoVersion
        {
            get
            {
                // Read once, then cached.
                if ( _rhino_version == string.Empty )
                    _rhino_version = RhinoApp.Version.ToString();

                return _rhino_version;
            }
        }
    }
}

/// <summary>
/// GAnalytics
/// </summary>
public static class GAnalytics
{
    /// <summary>
    /// Send
    /// </summary>
    /// <param name="Category">Category</param>
    /// <param name="Action">Action</param>
    /// <param name="Label">Label</param>
    /// <param name="Value">Value</param>
    public static void Send(string Category, string Action, string Label, uint Value)
    {
        // Builds a new Analytics instance per event, with app name "GHAC", platform "Windows" and
        // the command version as the app version.
        new ArchiCAD.Analytics("UA-XXXXXXX-X", "GHAC", "Windows", ArchiCAD.PelbeRenInfo.CommandVersion).Send(Category, Action, Label, Value);
    }
    /// <summary>
    /// Analytics
    /// </summary>
    /// <param name="Category">Category</param>
    /// <param name="Action">Action</param>
    /// <param name="Label">Label</param>
    public static void Send(string Category, string Action, string Label)
    {
        // Sends value 1 and null for any omitted field.
        Send(Category, Action, Label, 1U);
    }
    /// <summary>
    /// Analytics
    /// </summary>
    /// <param name="Category">Category</param>
    /// <param name="Action">Action</param>
    public static void Send(string Category, string Action)
    {
        Send(Category, Action, null, 1U);
    }
    /// <summary>
    /// Analytics
    /// </summary>
    /// <param name="Category">Category</param>
    public static void Send(string Category)
    {
        Send(Category, null, null, 1U);
    }
}
