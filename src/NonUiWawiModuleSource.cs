/*
 * Supplies the ModuleFilelistSource base class with a smaller module file list, built the same way
 * as in WawiModuleSource.GetWawiModuleFiles: FileName members of module types plus two wildcard
 * patterns rooted at the execution folder. Every entry here also appears in that larger list,
 * while entries such as the list view, editors, dialogs and dashboard are left out.
 */
using CYLATRO.Wawi.Account;
using CYLATRO.Wawi.FulfillmentNetwork.Module;
using CYLATRO.Wawi.Shipping.Tracking;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

// ReSharper disable once CheckNamespace

namespace CYLATRO.Wawi
{
    internal sealed class NonUiWawiModuleSource : CYLATRO.Infrastructure.Modularity.ModuleFilelistSource
    {
        /// <summary>
        /// As in WawiModuleSource, the static list builder runs inside the base constructor call,
        /// so the list exists before this class runs any code.
        /// </summary>
        public NonUiWawiModuleSource(string moduleBasePath, System.Version version)
            : base(moduleBasePath, version, GetNonUiModuleFiles(moduleBasePath))
        {
        }

        /// <summary>
        /// NoInlining keeps the JIT from merging this method into its caller, so the module types
        /// named here are resolved when this method itself is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IList<string> GetNonUiModuleFiles(string currentExecutionFolder)
        {
            // Path.Combine throws ArgumentNullException for a null folder; the folder is used only
            // by this pattern and the DATEV automation pattern.
            var sharedModules =
                Path.Combine(currentExecutionFolder, "CYLATRO.Wawi.Shared.*Module.dll");
            var accountModule = AccountModule.FileName;
            var shippingTrackingModule = TrackingModule.FileName;
            var trackAndTraceModule = TrackAndTrace.Configuration.Module.TrackAndTraceConfigurationModule.FileName;
            var vatCheckModule = VatCheck.VatCheckModule.FileName;
            var fulfillmentNetworkModule = FulfillmentNetwork2Module.FileName;
            var abrechnungModule = Abrechnung.AbrechnungModul.FileName;
            var eazyAuctionSyncModule = EazyAuction.Synchronization.EazyAuctionSynchronizationModule.FileName;
            var eazyAuctionSyncEbayModule = EazyAuction.Synchronization.Ebay.EazyAuctionSynchronizationEbayModule
                .FileName;
            var oauthModule = Oauth.Module.OauthModule.FileName;
            var datevAutomatikModules =
                Path.Combine(currentExecutionFolder, "jtldatevautomatik_wawi.*Module.dll");
            var wawiSyncModule = Sync.SyncModule.FileName;
            var windowsModule = Windows.WawiWindowsModule.FileName;
            var repricerModule = Amazon.Repricer.RepricerModule.FileName;
            var repricerVerwaltungModule = Amazon.Repricer.Verwaltung.RepricerVerwaltungModule.FileName;
            var voucherCloudModule = VoucherCloud.VoucherCloudModule.FileName;
            var amazonAbgleichModule = Amazon.Abgleich.AmazonAbgleichModule.FileName;
            var amazonClientModule = Amazon.Client.AmazonClientModule.FileName;
            var negotiationModule = Ebay.Negotiation.NegotiationModule.FileName;

            // The Windows module comes first here, unlike in the larger list, and each entry
            // appears only once.
            var modules = new List<string>()
            {
                windowsModule,
                sharedModules,
                accountModule,
                shippingTrackingModule,
                vatCheckModule,
                eazyAuctionSyncModule,
                eazyAuctionSyncEbayModule,
                oauthModule,
                datevAutomatikModules,
                wawiSyncModule,
                fulfillmentNetworkModule,
                abrechnungModule,
                trackAndTraceModule,
                repricerModule,
                repricerVerwaltungModule,
                voucherCloudModule,
                amazonAbgleichModule,
                amazonClientModule,
                negotiationModule
            };

            // Returns a new list on every call, so changes made by one caller never reach another.
            return modules;
        }
    }
}
