/*
 * Lists the modules the Wawi application loads, in two parallel forms: module names from
 * GetWawiModules and file names or file patterns from GetWawiModuleFiles. Most entries are read
 * from a static Name or FileName member of a module type. Five modules are given as string
 * literals instead, and in the file list these become wildcard patterns rooted at the execution
 * folder. The constructor passes the file list for its module base path, together with the
 * version, straight to the ModuleFilelistSource base class, and the class keeps no state of its
 * own.
 */
using CYLATRO.Wawi.Account;
using CYLATRO.Wawi.FulfillmentNetwork.Module;
using CYLATRO.Wawi.Shipping.Tracking;
using System.Collections.Generic;
using System.IO;

// ReSharper disable once CheckNamespace

namespace CYLATRO.Wawi
{
    public sealed class WawiModuleSource : CYLATRO.Infrastructure.Modularity.ModuleFilelistSource
    {
        /// <summary>
        /// GetWawiModuleFiles is static, so it can be called inside the base constructor call,
        /// where instance members are not yet usable; the file list is therefore built from
        /// moduleBasePath before any code of this class runs.
        /// </summary>
        public WawiModuleSource(string moduleBasePath, System.Version version)
            : base(moduleBasePath, version, GetWawiModuleFiles(moduleBasePath))
        {
        }

        /// <summary>
        /// Builds a new list on each call, so a caller that changes its copy does not affect later
        /// calls. These are names, not files; the literal entries carry no folder or extension.
        /// </summary>
        public static IList<string> GetWawiModules()
        {
            // Literal entries like this one are not read from a module type; each literal here is
            // the prefix of the matching wildcard pattern built in GetWawiModuleFiles.
            var sharedModules = "CYLATRO.Wawi.Shared";
            var accountModule = AccountModule.Name;
            var windowsModule = Windows.WawiWindowsModule.Name;
            var shippingTrackingModule = TrackingModule.Name;
            var listViewModule = ListView.ListViewModule.Name;
            var artikelVerwaltungModule = ArtikelVerwaltung.ArtikelVerwaltungModule.Name;
            var viewModelBrowserModule = ViewModelBrowser.ViewModelBrowserModule.Name;
            var webNavigatorModule = WebNavigator.WebNavigatorModule.Name;
            var versandgruppenModule = Marktplatzverwaltung.Versandgruppen.VersandgruppenModule.Name;
            var editorModule = Editors.EditorsModule.Name;
            var vatCheckModule = VatCheck.VatCheckModule.Name;
            // Same literal form as the shared modules; in GetWawiModuleFiles this text gains
            // ".*Module.dll" and the execution folder.
            var informationDialogsModules = "CYLATRO.Wawi.InformationDialogs";
            var updateDialogsModules = "CYLATRO.Wawi.Updates.Dialogs";
            var kundenverwaltungModule = Kundenverwaltung.KundenverwaltungModul.Name;
            var amazonVersandModul = Amazon.ManuellerVersand.AmazonManuellerVersandModule.Name;
            var lieferschwellenModule = Steuer.Lieferschwellen.DeliveryLimitModule.Name;
            var kundenKategorienModule = Stammdaten.KundenKategorien.KundenKategorienModule.Name;
            var eazyAuctionSyncModule = EazyAuction.Synchronization.EazyAuctionSynchronizationModule.Name;
            var eazyAuctionSyncEbayModule = EazyAuction.Synchronization.Ebay.EazyAuctionSynchronizationEbayModule
                .Name;
            var verkaufskanaeleModule = Verkaufskanaele.VerkaufskanaeleModule.Name;
            var widgetWindowModule = WidgetWindow.WidgetWindowModule.Name;
            var oauthModul = Oauth.Module.OauthModule.Name;
            var datevAutomatikModules = "jtldatevautomatik_wawi";
            var testModules = "TestsGoHere";
            var fulfillmentNetworkModule = FulfillmentNetwork2Module.Name;
            var wawiSyncModule = Sync.SyncModule.Name;
            var abrechnungModule = Abrechnung.AbrechnungModul.Name;
            var dashboardModule = cylatroDashboard.DashboardModule.Name;
            var datevModule = Datev.DatevModule.Name;
            var trackingAndTracingModule = TrackAndTrace.Configuration.Module.TrackAndTraceConfigurationModule.
                Name;
            var amazonOfferMappingModule = Amazon.Angebotsmapping.AngebotsmappingModule.Name;
            var repricerModule = Amazon.Repricer.RepricerModule.Name;
            var repricerVerwaltungModule = Amazon.Repricer.Verwaltung.RepricerVerwaltungModule.Name;
            var voucherCloudModule = VoucherCloud.VoucherCloudModule.Name;
            var amazonAbgleichModule = Amazon.Abgleich.AmazonAbgleichModule.Name;
            var amazonClientModule = Amazon.Client.AmazonClientModule.Name;
            var negotiationModule = Ebay.Negotiation.NegotiationModule.Name;

            // The order of this list is close to, but not the same as, the order in
            // GetWawiModuleFiles (the Kundenverwaltung and dashboard entries sit at different
            // positions), so an index in one list does not name the same module in the other.
            var modules = new List<string>()
            {
                sharedModules,
                accountModule,
                windowsModule,
                shippingTrackingModule,
                listViewModule,
                artikelVerwaltungModule,
                viewModelBrowserModule,
                webNavigatorModule,
                versandgruppenModule,
                editorModule,
                vatCheckModule,
                informationDialogsModules,
                updateDialogsModules,
                kundenverwaltungModule,
                amazonVersandModul,
                lieferschwellenModule,
                kundenKategorienModule,
                eazyAuctionSyncModule,
                eazyAuctionSyncEbayModule,
                verkaufskanaeleModule,
                widgetWindowModule,
                oauthModul,
                datevAutomatikModules,
                testModules,
                fulfillmentNetworkModule,
                wawiSyncModule,
                abrechnungModule,
                dashboardModule,
                datevModule,
                trackingAndTracingModule,
                amazonOfferMappingModule,
                repricerModule,
                repricerVerwaltungModule,
                voucherCloudModule,
                amazonAbgleichModule,
                amazonClientModule,
                repricerVerwaltungModule,
                negotiationModule
            };

            return modules;
        }

        /// <summary>
        /// Builds the file list handed to the base class. The currentExecutionFolder argument is
        /// used only for the five wildcard patterns; every other entry is taken unchanged from a
        /// module's FileName member, so any folder those entries carry comes from that member and
        /// not from this argument.
        /// </summary>
        public static IList<string> GetWawiModuleFiles(string currentExecutionFolder)
        {
            // Path.Combine joins folder and pattern, so with a folder of "bin" on Windows the
            // entry becomes "bin\CYLATRO.Wawi.Shared.*Module.dll"; the asterisk is kept in the
            // string for whatever later matches files against it. A null folder makes Path.Combine
            // throw ArgumentNullException, so the constructor fails before the base class receives
            // any list.
            var sharedModules = Path.Combine(currentExecutionFolder, "CYLATRO.Wawi.Shared.*Module.dll");
            var accountModule = AccountModule.FileName;
            var windowsModule = Windows.WawiWindowsModule.FileName;
            var shippingTrackingModule = TrackingModule.FileName;
            var listViewModule = ListView.ListViewModule.FileName;
            var artikelVerwaltungModule = ArtikelVerwaltung.ArtikelVerwaltungModule.FileName;
            var viewModelBrowserModule = ViewModelBrowser.ViewModelBrowserModule.FileName;
            var webNavigatorModule = WebNavigator.WebNavigatorModule.FileName;
            var versandgruppenModule = Marktplatzverwaltung.Versandgruppen.VersandgruppenModule.FileName;
            var editorModule = Editors.EditorsModule.FileName;
            var vatCheckModule = VatCheck.VatCheckModule.FileName;
            // The verbatim string prefix changes nothing here, since the pattern holds no
            // backslashes or escapes.
            var informationDialogsModules =
                Path.Combine(currentExecutionFolder, @"CYLATRO.Wawi.InformationDialogs.*Module.dll");
            var updateDialogsModules =
                Path.Combine(currentExecutionFolder, @"CYLATRO.Wawi.Updates.Dialogs.*Module.dll");
            var kundenverwaltungModule = Kundenverwaltung.KundenverwaltungModul.FileName;
            var amazonVersandModul = Amazon.ManuellerVersand.AmazonManuellerVersandModule.FileName;
            var lieferschwellenModule = Steuer.Lieferschwellen.DeliveryLimitModule.FileName;
            var kundenKategorienModule = Stammdaten.KundenKategorien.KundenKategorienModule.FileName;
            var eazyAuctionSyncModule = EazyAuction.Synchronization.EazyAuctionSynchronizationModule.FileName;
            var eazyAuctionSyncEbayModule = EazyAuction.Synchronization.Ebay.EazyAuctionSynchronizationEbayModule
                .FileName;
            var verkaufskanaeleModule = Verkaufskanaele.VerkaufskanaeleModule.FileName;
            var widgetWindowModule = WidgetWindow.WidgetWindowModule.FileName;
            var oauthModul = Oauth.Module.OauthModule.FileName;
            // Built like the shared modules pattern; its prefix is the same literal used for this
            // module in GetWawiModules.
            var datevAutomatikModules = Path.Combine(currentExecutionFolder, "jtldatevautomatik_wawi.*Module.dll");
            var testModules = Path.Combine(currentExecutionFolder, "TestsGoHere.*Module.dll");
            var fulfillmentNetworkModule = FulfillmentNetwork2Module.FileName;
            var wawiSyncModule = Sync.SyncModule.FileName;
            var abrechnungModule = Abrechnung.AbrechnungModul.FileName;
            var dashboardModule = cylatroDashboard.DashboardModule.FileName;
            var datevModule = Datev.DatevModule.FileName;
            var trackingAndTracingModule = TrackAndTrace.Configuration.Module.TrackAndTraceConfigurationModule.
                FileName;
            var amazonOfferMappingModule = Amazon.Angebotsmapping.AngebotsmappingModule.FileName;
            var repricerModule = Amazon.Repricer.RepricerModule.FileName;
            var repricerVerwaltungModule = Amazon.Repricer.Verwaltung.RepricerVerwaltungModule.FileName;
            var voucherCloudModule = VoucherCloud.VoucherCloudModule.FileName;
            var amazonAbgleichModule = Amazon.Abgleich.AmazonAbgleichModule.FileName;
            var amazonClientModule = Amazon.Client.AmazonClientModule.FileName;
            var negotiationModule = Ebay.Negotiation.NegotiationModule.FileName;

            // Apart from the wildcard entries, each entry is the FileName counterpart of a Name
            // listed by GetWawiModules, so a module added to one list usually needs its matching
            // entry in the other.
            var modules = new List<string>()
            {
                sharedModules,
                accountModule,
                windowsModule,
                shippingTrackingModule,
                listViewModule,
                artikelVerwaltungModule,
                viewModelBrowserModule,
                webNavigatorModule,
                versandgruppenModule,
                editorModule,
                kundenverwaltungModule,
                vatCheckModule,
                informationDialogsModules,
                updateDialogsModules,
                amazonVersandModul,
                lieferschwellenModule,
                kundenKategorienModule,
                eazyAuctionSyncModule,
                eazyAuctionSyncEbayModule,
                verkaufskanaeleModule,
                widgetWindowModule,
                oauthModul,
                datevAutomatikModules,
                testModules,
                fulfillmentNetworkModule,
                wawiSyncModule,
                abrechnungModule,
                datevModule,
                trackingAndTracingModule,
                dashboardModule,
                amazonOfferMappingModule,
                repricerModule,
                repricerVerwaltungModule,
                voucherCloudModule,
                amazonAbgleichModule,
                amazonClientModule,
                repricerVerwaltungModule,
                negotiationModule
            };

            // A fresh list is returned on every call, so each source instance hands its base class
            // its own list.
            return modules;
        }
    }
}
