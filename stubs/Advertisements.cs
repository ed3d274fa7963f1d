// Stand-ins of Unity's ad service and analytics service, not the services themselves: no network.
// An ad is "shown" at once and finishes; what the scripts send is kept, readable by a run.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;
        public static bool isShowing => false;
        // How many stand-in ads were shown.
        public static int Shown { get; private set; }
        // Whether the ad network has an ad to give; a run sets it false to meet no ad ready.
        public static bool Filled = true;

        public static void Initialize(string appId, bool testMode) => initialized = true;
        public static bool isReady(string zoneId) => initialized && Filled;
        public static bool IsReady() => isReady(null);
        public static void Show() => Show(null, null);

        public static void Show(string zoneId, ShowOptions options)
        {
            Shown++;
            options?.resultCallback?.Invoke(ShowResult.Finished);
        }

        internal static void Reset()
        {
            initialized = false;
            Filled = true;
            Shown = 0;
        }
    }
}

namespace UnityEngine.Cloud.Analytics
{
    public static class UnityAnalytics
    {
        // The project id that the SDK was started with, and the transactions sent.
        public static string ProjectId { get; private set; }
        public static readonly List<(string productId, decimal amount, string currency)> Transactions = new List<(string, decimal, string)>();

        public static void StartSDK(string projectId) => ProjectId = projectId;

        public static void Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature) =>
            Transactions.Add((productId, amount, currency));

        internal static void Reset()
        {
            ProjectId = null;
            Transactions.Clear();
        }
    }
}
