/*
 * Checks each event sink type listed in Relays against HardwareServerStub proxies, which implement
 * a component interface and let the test raise its events by name. Relays gives one row per
 * relayed event, Sinks reduces the rows to the distinct sink types, and SubscribeToAllEvents
 * listens to all public events of a sink at once. For each row the sink must relay the raised
 * event exactly once, under its own event name and with the same arguments, and must stop after
 * Unadvise. Each sink must also reject null and foreign sources and offer an event for each method
 * of its COM source interface.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Xunit;
using ZENLELIO.MTB.Api;
using ZENLELIO.MTB.Api.Stubs;

namespace ZENLELIO.MTB.Api.Tests
{
    /// <summary>
    /// The event sinks, advised on stand-in components of the hardware server.
    /// </summary>
    public class EventSinkTests
    {
        /// <summary>
        /// Sink type, source interface, source event, sink event and the arguments raised.
        /// </summary>
        public static IEnumerable<object[]> Relays()
        {
            // The same bands and blocking lists are shared by several rows; the relayed arguments
            // are compared with the ones raised.
            List<IMTBRTSpectralGroupBand> bands = new List<IMTBRTSpectralGroupBand> { new MTBRTSpectralGroupBand("Short1", 500, 550, true) };
            List<double> blocking = new List<double> { 488.0 };
            // Source and sink event names differ in some rows, here and in the GDD and CAN task
            // rows, and the test expects the sink to raise the second name.
            yield return new object[] { typeof(MTBRTLaserMonitorDiodeEventSink), typeof(IMTBRTLaserMonitorDiode), "OnTransimpedanzChangedEvent", "MTBTransimpedanzChangedEvent", new object[] { 42 } };
            yield return new object[] { typeof(MTBRTGddPrecompensationEventSink), typeof(IMTBRTLaserGddPrecompensation), "MTBRTGddRangeChangedEvent", "MTBRTGddPrecompensationRangeChangedEvent", new object[] { new Hashtable { { 800, -1.0 } }, new Hashtable { { 800, 1.0 } } } };
            yield return new object[] { typeof(MTBRTLaserEventSink), typeof(IMTBRTLaser), "MTBLaserOnOffChangedEvent", "MTBLaserOnOffChangedEvent", new object[] { MTBOnOff.On } };
            yield return new object[] { typeof(MTBRTLaserEventSink), typeof(IMTBRTLaser), "MTBLaserWarmingUpChangedEvent", "MTBLaserWarmingUpChangedEvent", new object[] { true } };
            // Events without arguments are raised with an empty array.
            yield return new object[] { typeof(MTBRTLaserModuleEventSink), typeof(IMTBRTLaserModule), "MTBRealtimeModeStartedEvent", "MTBRealtimeModeStartedEvent", new object[0] };
            yield return new object[] { typeof(MTBRTLaserModuleEventSink), typeof(IMTBRTLaserModule), "MTBRealtimeModeStoppedEvent", "MTBRealtimeModeStoppedEvent", new object[0] };
            yield return new object[] { typeof(MTBRTIoPortEventSink), typeof(IMTBRTDigitalPort), "MTBRTIoPortValueChangedEvent", "MTBRTIoPortValueChangedEvent", new object[] { true, 12.5 } };
            yield return new object[] { typeof(MTBRTScanJobManagerEventSink), typeof(IMTBRTCtrlScanJobManager), "OnMarkerReceivedEvent", "OnMarkerReceivedEvent", new object[] { 7, 1.25 } };
            yield return new object[] { typeof(MTBRTCanCalibrationTaskEventSink), typeof(IMTBRTCanCalibrationTask), "OnTaskNotification", "OnCanTaskNotificationEvent", new object[] { 3, MTBRTCanTaskNotification.Finish, new[] { "done" } } };
            yield return new object[] { typeof(MTBRTSpectralGroupEventSink), typeof(IMTBRTSpectralGroup), "MTBRTOperationModeChangedEvent", "MTBRTOperationModeChangedEvent", new object[] { MTBRTSpectralGroupOperationMode.LambdaScan } };
            yield return new object[] { typeof(MTBRTSpectralGroupEventSink), typeof(IMTBRTSpectralGroup), "MTBRTChannelModeSettingsChangedEvent", "MTBRTChannelModeSettingsChangedEvent", new object[] { bands, blocking } };
            yield return new object[] { typeof(MTBRTSpectralGroupEventSink), typeof(IMTBRTSpectralGroup), "MTBRTChannelModeSettingsSettledEvent", "MTBRTChannelModeSettingsSettledEvent", new object[] { bands, blocking } };
            yield return new object[] { typeof(MTBRTSpectralGroupEventSink), typeof(IMTBRTSpectralGroup), "MTBRTLambdaScanSettingsChangedEvent", "MTBRTLambdaScanSettingsChangedEvent", new object[] { 520.0, 20.0, blocking } };
            yield return new object[] { typeof(MTBRTSpectralGroupEventSink), typeof(IMTBRTSpectralGroup), "MTBRTLambdaScanSettingsSettledEvent", "MTBRTLambdaScanSettingsSettledEvent", new object[] { 520.0, 20.0, blocking } };
            yield return new object[] { typeof(MTBRTDeviceHealthStatusEventSink), typeof(IMTBRTDeviceHealthStatus), "MTBRTHealthStatusLoggingEvent", "MTBRTHealthStatusLoggingEvent", new object[] { "<item />" } };
        }

        /// <summary>
        /// Every sink type of the relays.
        /// </summary>
        public static IEnumerable<object[]> Sinks()
        {
            // Laser and spectral group sinks appear in several rows, so Distinct makes the
            // per-sink theories run once per type.
            return Relays().Select(row => row[0]).Distinct().Select(sinkType => new object[] { sinkType });
        }

        [Theory]
        [MemberData(nameof(Relays))]
        public void SinkRelaysSourceEventUntilUnadvised(Type sinkType, Type sourceType, string sourceEvent, string sinkEvent, object[] args)
        {
            // Each sink type needs a public parameterless constructor for Activator.
            MTBEventSink sink = (MTBEventSink)Activator.CreateInstance(sinkType);
            object source = HardwareServerStub.Create(sourceType);
            // Subscribing before Advise means any event the sink raised while advising would also
            // be recorded and break the Single check.
            List<KeyValuePair<string, object[]>> received = SubscribeToAllEvents(sink);

            sink.Advise(source);
            // Raise calls the handlers that the sink added through the proxy's add_ accessor,
            // spreading the arguments with DynamicInvoke.
            HardwareServerStub.Raise(source, sourceEvent, args);

            // Exactly one recorded event means the sink raises only the matching event, and only
            // once.
            KeyValuePair<string, object[]> relayed = Assert.Single(received);
            Assert.Equal(sinkEvent, relayed.Key);
            Assert.Equal(args, relayed.Value);

            // Unadvise goes through the proxy's remove_ accessor, which uses Delegate.Remove. The
            // sink must therefore hand back a delegate equal to the one it added, or the second
            // raise would still reach it.
            sink.Unadvise(source);
            HardwareServerStub.Raise(source, sourceEvent, args);
            // Still one entry, so nothing was relayed after Unadvise.
            Assert.Single(received);
        }

        [Theory]
        [MemberData(nameof(Sinks))]
        public void AdviseAndUnadviseRefuseNullAndOtherTypes(Type sinkType)
        {
            MTBEventSink sink = (MTBEventSink)Activator.CreateInstance(sinkType);

            // Null gives ArgumentNullException, and an object that does not implement the sink's
            // source interface gives ArgumentOutOfRangeException, for Advise and Unadvise alike.
            Assert.Throws<ArgumentNullException>(() => sink.Advise(null));
            Assert.Throws<ArgumentNullException>(() => sink.Unadvise(null));
            Assert.Throws<ArgumentOutOfRangeException>(() => sink.Advise(new object()));
            Assert.Throws<ArgumentOutOfRangeException>(() => sink.Unadvise(new object()));
        }

        /// <summary>
        /// A COM connection point delivers a source interface member only through the sink's
        /// event of the same name.
        /// </summary>
        [Theory]
        [MemberData(nameof(Sinks))]
        public void EachSourceInterfaceMemberHasASinkEvent(Type sinkType)
        {
            // The attribute's Value is looked up as a type name in the sink's own assembly, so the
            // test expects it to name a single interface there.
            ComSourceInterfacesAttribute source = sinkType.GetCustomAttribute<ComSourceInterfacesAttribute>();
            foreach (MethodInfo member in sinkType.Assembly.GetType(source.Value).GetMethods())
            {
                // The assertion message names the sink and the member that lacks an event.
                Assert.True(sinkType.GetEvent(member.Name) != null, sinkType.Name + " has no event " + member.Name);
            }
        }

        /// <summary>
        /// Records every public event of the sink with the arguments it carries.
        /// </summary>
        private static List<KeyValuePair<string, object[]>> SubscribeToAllEvents(object sink)
        {
            List<KeyValuePair<string, object[]>> received = new List<KeyValuePair<string, object[]>>();
            foreach (EventInfo sinkEvent in sink.GetType().GetEvents())
            {
                // Copied into a local inside the loop so that each handler records its own event
                // name.
                string name = sinkEvent.Name;
                Action<object[]> record = values => received.Add(new KeyValuePair<string, object[]>(name, values));
                // Handler types differ from event to event, so a delegate of the exact type is
                // built with expression trees. It takes one parameter per Invoke parameter,
                // converts each to object (boxing value types) and packs them into the array
                // passed to record.
                ParameterExpression[] parameters = sinkEvent.EventHandlerType.GetMethod("Invoke").GetParameters()
                    .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
                Expression body = Expression.Invoke(Expression.Constant(record),
                    Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
                // Compile yields a delegate of EventHandlerType, the type AddEventHandler
                // requires.
                sinkEvent.AddEventHandler(sink, Expression.Lambda(sinkEvent.EventHandlerType, body, parameters).Compile());
            }
            return received;
        }
    }
}
