/*
 * Times one piece of work and reports it as a usage event. The constructor fills a fixed set of
 * key/value parameters and starts a stopwatch. Dispose builds the request body from them and
 * passes it to the shared AC_AnalyticsClient. The elapsed time is read only when the body is
 * built, so a using block around the work makes the report cover exactly that work.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System;
using System.Globalization;
using System.Diagnostics;
using Rhino;
using ArchiCAD.Resources;

namespace ArchiCAD.Analytics
{
    internal sealed class AC_Analytics : IDisposable
    {
        readonly IDictionary<string, string> mParameters;
        readonly Stopwatch mStopwatch;

        /// <summary>
        /// An action given alone is filed under the category "SendAsyncCommand".
        /// </summary>
        public AC_Analytics(string action) : this("SendAsyncCommand", action) { }

        public AC_Analytics(string category, string action)
        {
            mParameters = new Dictionary<string, string>()
            {
                { "aid", Resources.Resources.AC_Analytics_Default_Platform_Win },
                { "aiid", AC_Utility.RhinoVersion.ToString() },
                { "an", Resources.Resources.AC_Analytics_Default_Name },
                { "av", PelbeRenInfo.CommandVersion },
                { "cid", AC_Utility.RhinoUserId },
                { "ea", action },
                { "ec", category },
                { "el", string.Empty },
                { "ev", Resources.Resources.AC_Analytics_Default_Event_Value },
                { "t", Resources.Resources.AC_Analytics_Default_Event },
                { "tid", Resources.Resources.AC_Analytics_Default_TrackingId },
                { "uid", AC_Utility.RhinoUserId },
                { "ul", new CultureInfo(Rhino.ApplicationSettings.AppearanceSettings.LanguageIdentifier).Name.ToLower() },
                { "v", Resources.Resources.AC_Analytics_Default_Version }
            };

            mStopwatch = new Stopwatch();
            mStopwatch.Start();
        }

        public string CreateContent()
        {
            // "el" is overwritten on every call; for example, a call after 250 ms stores "250".
            // Because of this the body is never empty.
            mParameters["el"] = mStopwatch.ElapsedMilliseconds.ToString();

            var content = new StringBuilder();
            // Pairs whose value is null or whitespace are left out. Each kept pair is written as
            // key=value followed by '&', so the result always ends with '&'.
            foreach (KeyValuePair<string, string> pair in mParameters)
                if (!string.IsNullOrWhiteSpace(pair.Value))
                    content.Append($"{pair.Key}={pair.Value}&");
            return content.ToString();
        }

        public void Dispose() 
        {
            // The body is built before the stopwatch stops, so "el" spans construction to
            // disposal. In builds without RELEASE this call, including the CreateContent argument,
            // is compiled away.
            AC_AnalyticsClient.Instance.SendReport(CreateContent());

            mStopwatch.Stop();
            GC.SuppressFinalize(this);
        }
    }
}
