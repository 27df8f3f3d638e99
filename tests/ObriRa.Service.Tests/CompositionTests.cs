/*
 * Checks the composition of the services. It covers shared instances across imports and the error
 * tables loaded at start and reloaded by language tag. It also covers one event object per type,
 * with publish reaching only that type's subscribers. Finally, it checks that relay methods raise
 * their events with their arguments, during the call and in call order.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using ObriRa.Core;
using Xunit;

namespace ObriRa.Service.Tests
{
    public class CompositionTests
    {
        private readonly CompositionContainer container;

        /// <summary>
        /// xUnit builds a new instance for each test, so these two calls run before every test and
        /// each test gets its own container.
        /// </summary>
        public CompositionTests()
        {
            ServiceHost.NewWorkingDirectory();
            container = ServiceHost.Compose();
        }

        [Fact]
        public void EveryImportIsFilledWithOneSharedInstance()
        {
            var controller = container.GetExportedValue<IServiceController>();
            var status = container.GetExportedValue<IGlobalStatus>();

            Assert.NotNull(controller.LanguageService);
            // Assert.Same checks reference identity: the board, relay and aggregator services are
            // single shared instances, not one copy per importer.
            Assert.Same(container.GetExportedValue<ISDK>(), controller.SDKService);
            Assert.Same(controller.SDKService, status.SDKService);
            Assert.Same(controller.GlobalDelegateService, status.GlobalDelegate);
            Assert.Same(container.GetExportedValue<IEventAggregator>(), status.EventAggregator);
            Assert.Same(controller.LanguageService, container.GetExportedValue<ILanguage>());
        }

        [Fact]
        public void BothErrorTablesLoadAtCompositionAndReloadByTag()
        {
            var errors = container.GetExportedValue<IErrorInfo>();
            // Both language tables have the same number of entries.
            Assert.Equal(errors.SysLogInfoENList.Count, errors.SysLogInfoCNList.Count);
            SystemLogInfo first = errors.SysLogInfoENList[0];
            Assert.Equal(new[] { "0x0101", "Connection", "The board does not answer" }, new[] { first.Code, first.ErrType, first.Content });
            Assert.StartsWith("Check the network cable", first.Solution);
            Assert.Equal("板卡无响应", errors.SysLogInfoCNList[0].Content);

            // Clearing both lists shows what each tag reloads: "en" leaves the Chinese list null,
            // and after "zh" both lists hold entries again.
            errors.SysLogInfoENList = null;
            errors.SysLogInfoCNList = null;
            errors.GetAllErrorInfo("en");
            Assert.Null(errors.SysLogInfoCNList);
            errors.GetAllErrorInfo("zh");
            Assert.Equal("0x0101", errors.SysLogInfoENList[0].Code);
            Assert.Equal("连接", errors.SysLogInfoCNList[0].ErrType);
        }

        [Fact]
        public void EachEventTypeHasOneInstanceAndPublishReachesOnlyItsSubscribers()
        {
            var aggregator = container.GetExportedValue<IEventAggregator>();
            var seen = new List<string>();
            aggregator.GetEvent<ProjectLoadedEvent>().Subscribe(b => seen.Add("project " + b));
            aggregator.GetEvent<ParamLoadedEvent>().Subscribe(b => seen.Add("param " + b));
            aggregator.GetEvent<ParamLoadedEvent>().Subscribe(b => seen.Add("param again " + b));

            // GetEvent returns the same object on every call for a type, so subscribing and
            // publishing through separate calls reach the same subscriber list.
            Assert.Same(aggregator.GetEvent<ParamLoadedEvent>(), aggregator.GetEvent<ParamLoadedEvent>());
            aggregator.GetEvent<ParamLoadedEvent>().Publish(true);

            // The ProjectLoadedEvent handler is absent because publishing one event type does not
            // reach another, and the handlers ran in subscription order.
            Assert.Equal(new[] { "param True", "param again True" }, seen);
        }

        [Fact]
        public void RelaysRaiseTheirEventsWithTheirArguments()
        {
            var relay = container.GetExportedValue<IServiceController>().GlobalDelegateService;
            var info = new PRINT_INFO();
            // These calls come before any handler is attached and must return without throwing.
            relay.GetPrintInfo(ref info, true);
            relay.ErrorOccurredFunc("2026-12-13", "0x0101");

            var seen = new List<string>();
            relay.PrintInfoEventHandle += (ref PRINT_INFO i, bool edited) => seen.Add("info " + edited);
            relay.GetSpotColorParamsEvent += (ref PRINT_INFO i) => seen.Add("spot");
            relay.ErrorOccurredEvent += (date, code) => seen.Add(date + " " + code);
            relay.PrintStatusChange += (old, now) => seen.Add("status " + old + ">" + now);
            relay.UpgradeChannelColorEvent += colors => seen.Add("colors " + colors.Length);
            relay.ZAxisMoveFinishedEvent += code => seen.Add("z " + code);

            relay.GetPrintInfo(ref info, true);
            relay.GetSpotColorParamsFunc(ref info);
            relay.ErrorOccurredFunc("2026-12-13", "0x0101");
            relay.PrintStatusChangeFunc(true, false);
            relay.UpgradeChannelColorFunc(new[] { 1, 2, 3 });
            relay.ZAxisMoveFinishedFunc("E1");

            // Each handler ran during its relay call, so the list follows call order and holds
            // nothing from the earlier calls made before subscribing.
            Assert.Equal(new[] { "info True", "spot", "2026-12-13 0x0101", "status True>False", "colors 3", "z E1" }, seen);
        }
    }
}
