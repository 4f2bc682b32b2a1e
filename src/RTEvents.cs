using System;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api {
	//
	// start region MTBRTLaserMonitorDiodeEventSink
	//

	/// <summary>
	/// Represents a event sink for laser monitor diode events.
	/// </summary>
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTLaserMonitorDiodeEventSink")]
	[Guid("e39f09c0-8f8b-11e1-8f14-d067e53c2418")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTLaserMonitorDiodeEvents))]
	public class MTBRTLaserMonitorDiodeEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever the transimpedanz changes.
		/// </summary>
		public event MTBRTMonitorDiodeTransimpedanzChangedHandler MTBTransimpedanzChangedEvent;

		/// <summary>
		/// Handles the MTB transimpedanz changed event.
		/// </summary>
		/// <param name="transimpedanz">The new value for the transimpedanz.</param>
		public void OnTransimpedanzChanged(int transimpedanz) {
			// Without a null check, raising the event when no handler is attached would throw
			// NullReferenceException.
			if (MTBTransimpedanzChangedEvent != null) {
				MTBTransimpedanzChangedEvent(transimpedanz);
			}
		}

		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			// Advise requires a non-null source of the matching interface. A wrong type raises
			// ArgumentOutOfRangeException instead of ArgumentException, and callers that catch by
			// type rely on this.
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTLaserMonitorDiode)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTLaserMonitorDiode)toAdvise).OnTransimpedanzChangedEvent += OnTransimpedanzChanged;
		}

		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			// Unadvise has to get the same source object that was used in Advise. Removing a
			// handler that was never added does nothing.
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTLaserMonitorDiode)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTLaserMonitorDiode)toUnadvise).OnTransimpedanzChangedEvent -= OnTransimpedanzChanged;
		}
	}

	//
	// end region MTBRTLaserMonitorDiodeEventSink
	//

	//
	// start region MTBRTGddPrecompensationEventSink
	//


	/// <summary>
	/// Represents a event sink for general delay distortion events.
	/// </summary>
	[Guid("662BF65D-4558-4096-B2AF-7FD443516B22")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTGddPrecompensationEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTGddPrecompensationEvents))]
	public class MTBRTGddPrecompensationEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever the allowed GDD (General Delay Distortion) range changes.
		/// </summary>
		public event MTBRTGddPrecompensationRangeChangedHandler MTBRTGddPrecompensationRangeChangedEvent;

		/// <summary>
		/// Handles the gdd precompensation range changed event.
		/// </summary>
		/// <param name="minimumPositions">The array of all minimum possible gdd precompensation positions, related to the different wavelength.</param>
		/// <param name="maximumPositions">The array of all maximum possible gdd precompensation positions, related to the different wavelength.</param>
		public void OnGddPrecompensationRangeChanged(System.Collections.Hashtable minimumPositions, System.Collections.Hashtable maximumPositions) {
			// The Hashtables are passed on to subscribers unchanged, so any handler can change
			// what later handlers see.
			if (MTBRTGddPrecompensationRangeChangedEvent != null) {
				MTBRTGddPrecompensationRangeChangedEvent(minimumPositions, maximumPositions);
			}
		}

		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTLaserGddPrecompensation)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTLaserGddPrecompensation)toAdvise).MTBRTGddRangeChangedEvent += OnGddPrecompensationRangeChanged;
		}
		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTLaserGddPrecompensation)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTLaserGddPrecompensation)toUnadvise).MTBRTGddRangeChangedEvent -= OnGddPrecompensationRangeChanged;
		}
	}

	//
	// end region MTBRTGddPrecompensationEventSink
	//

	//
	// start region MTBRTLaserEventSink
	//


	/// <summary>
	/// Represents a event sink for laser events.
	/// </summary>
	[Guid("e39f09af-8f8b-11e1-8f14-d067e53c2418")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTLaserEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTLaserEvents))]
	public class MTBRTLaserEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever the on/off state of the laser changes.
		/// </summary>
		public event MTBRTLaserOnOffChangedHandler MTBLaserOnOffChangedEvent;

		/// <summary>
		/// Handles the MTB laser on/off changed event
		/// </summary>
		/// <param name="onOff">The new value for the on/off status of the laser.</param>
		public void OnOnOffChanged(MTBOnOff onOff) {
			if (MTBLaserOnOffChangedEvent != null) {
				MTBLaserOnOffChangedEvent(onOff);
			}
		}
		/// <summary>
		/// Occurs whenever the laser did change it's warming up status.
		/// </summary>
		public event MTBRTLaserWarmingUpChangedHandler MTBLaserWarmingUpChangedEvent;
		/// <summary>
		/// Handles the MTB laser warming up changed event
		/// </summary>
		/// <param name="isWarmingUp">The new value for the warming up status of the laser.</param>
		public void OnWarmingUpChanged(bool isWarmingUp) {
			if (MTBLaserWarmingUpChangedEvent != null) {
				MTBLaserWarmingUpChangedEvent(isWarmingUp);
			}
		}
		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			// Both laser events are hooked and unhooked together, so a sink always receives either
			// both notifications or neither.
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTLaser)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTLaser)toAdvise).MTBLaserOnOffChangedEvent += OnOnOffChanged;
			((IMTBRTLaser)toAdvise).MTBLaserWarmingUpChangedEvent += OnWarmingUpChanged;
		}
		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTLaser)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTLaser)toUnadvise).MTBLaserOnOffChangedEvent -= OnOnOffChanged;
			((IMTBRTLaser)toUnadvise).MTBLaserWarmingUpChangedEvent -= OnWarmingUpChanged;
		}
	}

	//
	// end region MTBRTLaserEventSink
	//

	//
	// start region MTBRTLaserModuleEventSink
	//


	/// <summary>
	/// Represents a event sink for laser module events.
	/// </summary>
	[Guid("e39f09bf-8f8b-11e1-8f14-d067e53c2418")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTLaserModuleEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTLaserModuleEvents))]
	public class MTBRTLaserModuleEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever the laser module did start an realtime mode.
		/// </summary>
		public event MTBRTLaserModuleRealtimeModeStartedHandler MTBRealtimeModeStartedEvent;
		/// <summary>
		/// Occurs whenever the laser module did start an realtime mode.
		/// </summary>
		public void OnRealtimeModeStarted() {
			if (MTBRealtimeModeStartedEvent != null) {
				MTBRealtimeModeStartedEvent();
			}
		}
		/// <summary>
		/// Occurs whenever the laser module did stop an realtime mode.
		/// </summary>
		public event MTBRTLaserModuleRealtimeModeStoppedHandler MTBRealtimeModeStoppedEvent;
		/// <summary>
		/// Occurs whenever the laser module did stop an realtime mode.
		/// </summary>
		public void OnRealtimeModeStopped() {
			if (MTBRealtimeModeStoppedEvent != null) {
				MTBRealtimeModeStoppedEvent();
			}
		}
		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTLaserModule)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTLaserModule)toAdvise).MTBRealtimeModeStartedEvent += OnRealtimeModeStarted;
			((IMTBRTLaserModule)toAdvise).MTBRealtimeModeStoppedEvent += OnRealtimeModeStopped;
		}
		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTLaserModule)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTLaserModule)toUnadvise).MTBRealtimeModeStartedEvent -= OnRealtimeModeStarted;
			((IMTBRTLaserModule)toUnadvise).MTBRealtimeModeStoppedEvent -= OnRealtimeModeStopped;
		}
	}

	//
	// end region MTBRTLaserModuleEventSink
	//

	//
	// start region MTBRTIoPortEventSink
	//
	/// <summary>
	/// Represents a event sink for the io port events.
	/// </summary>
	[Guid("e39f09b9-8f8b-11e1-8f14-d067e53c2418")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTIoPortEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTIoPortEvents))]
	public class MTBRTIoPortEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever the value was changed.
		/// </summary>
		public event MTBRTIoPortValueChangedHandler MTBRTIoPortValueChangedEvent;
		/// <summary>
		/// Handles the OnValueChanged function.
		/// </summary>
		/// <param name="newValue">The new value of the changed item.</param>
		/// <param name="timeStamp">The timestamp of the new value.</param>
		public void OnValueChanged(object newValue, object timeStamp) {
			// The value and timestamp are passed on as plain objects with no conversion.
			if (MTBRTIoPortValueChangedEvent != null) {
				MTBRTIoPortValueChangedEvent(newValue, timeStamp);
			}
		}

		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTIoPort)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTIoPort)toAdvise).MTBRTIoPortValueChangedEvent += OnValueChanged;
		}

		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTIoPort)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTIoPort)toUnadvise).MTBRTIoPortValueChangedEvent -= OnValueChanged;
		}

	}
	//
	// end region MTBRTIoPortEventSink
	//


	//
	// start region MTBRTScanJobManagerEventSink
	//
	/// <summary>
	/// Represents an event sink for the scan job manager events.
	/// </summary>
	[Guid("e39f09bc-8f8b-11e1-8f14-d067e53c2418")]
	[ProgId("ZENLELIO.MTB2011.Api.MTBRTScanJobManagerEventSink")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces(typeof(IMTBRTScanJobManagerEvents))]
	public class MTBRTScanJobManagerEventSink : MTBEventSink {
		/// <summary>
		/// Occurs whenever a marker has been received oder not processed..
		/// </summary>
		public event MarkerReceivedHandler OnMarkerReceivedEvent;

		/// <summary>
		/// The message handler function after a marker event.
		/// </summary>
		/// <param name="iMarker">The marker that was received.</param>
		/// <param name="dTime">Time stamp when the receival happened</param>
		public void OnMarkerReceived(int iMarker, double dTime) {
			// The marker number and time are passed on unchanged to subscribers of
			// OnMarkerReceivedEvent.
			if (OnMarkerReceivedEvent != null) {
				OnMarkerReceivedEvent(iMarker, dTime);
			}
		}

		///<inheritdoc/>
		public override void Advise(object toAdvise) {
			if (toAdvise == null) {
				throw new ArgumentNullException("toAdvise");
			}
			if (!(toAdvise is IMTBRTCtrlScanJobManager)) {
				throw new ArgumentOutOfRangeException("toAdvise");
			}
			((IMTBRTCtrlScanJobManager)toAdvise).OnMarkerReceivedEvent += OnMarkerReceived;
		}

		///<inheritdoc/>
		public override void Unadvise(object toUnadvise) {
			if (toUnadvise == null) {
				throw new ArgumentNullException("toUnadvise");
			}
			if (!(toUnadvise is IMTBRTCtrlScanJobManager)) {
				throw new ArgumentOutOfRangeException("toUnadvise");
			}
			((IMTBRTCtrlScanJobManager)toUnadvise).OnMarkerReceivedEvent -= OnMarkerReceived;
		}
	}
	//
	// end region MTBRTScanJobManagerEventSink
	//

}
