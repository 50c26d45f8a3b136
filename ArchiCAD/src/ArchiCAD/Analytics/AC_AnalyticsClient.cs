/*
 * Holds the only HTTP client that posts analytics reports; every caller reaches it through
 * Instance and shares its connection and user agent.
 */
namespace ArchiCAD.Analytics
{
    using Resources;

    using System;
    using System.Diagnostics;
    using System.Net.Http;

    internal sealed class AC_AnalyticsClient
    {
        /// <summary>
        /// Created once when the type is initialized; the private constructor keeps it the sole
        /// instance.
        /// </summary>
        static readonly AC_AnalyticsClient mInstance = new AC_AnalyticsClient();              
        static readonly string mAddress = "https://ssl.google-analytics.com/collect";
        readonly HttpClient mHttpClient;

        public static AC_AnalyticsClient Instance
        {
            get { return mInstance; }
        }

        AC_AnalyticsClient()
        {
            mHttpClient = new HttpClient();
            // The user agent carries the Rhino version and the Windows version string.
            mHttpClient.DefaultRequestHeaders.UserAgent.ParseAdd($"GHACAnalytics/{AC_Utility.RhinoVersion} " +
                                                                 $"(Windows NT {Environment.OSVersion.ToString()}; Win64; x64) " +
                                                                 "Mozilla/5.0");
        }        

        /// <summary>
        /// Calls exist only where RELEASE is defined. The method is async void, so callers cannot
        /// await it: the post runs on its own, and any exception is swallowed by the empty catch.
        /// </summary>
        [Conditional("RELEASE")]
        public async void SendReport(string parameters)
        {
            try
            {
                using (var content = new StringContent(parameters))
                    await mHttpClient.PostAsync(new Uri(mAddress), content);
            }
            catch (Exception)
            {
            }
        }       
    } 
}
