using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ZENLELIO.MTB.Api
{
    /// <summary>
    /// A COM-creatable sink that relays task notifications from an IMTBRTCanCalibrationTask to the
    /// subscribers of OnCanTaskNotificationEvent. COM clients register and create it by its Guid
    /// and ProgId, so changing either breaks existing clients.
    /// </summary>
    [Guid("e39f09e1-8f8b-11e1-8f14-d067e53c2418")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBRTCanTaskNotificationEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBRTCanCalibrationTaskEventSink")]
    public class MTBRTCanCalibrationTaskEventSink : MTBEventSink
    {
        /// <summary>
        /// Raised with exactly the arguments received from the task.
        /// </summary>
        public event MTBRTCanTaskNotificationHandler OnCanTaskNotificationEvent;

        /// <summary>
        /// Attached to the task's OnTaskNotification by Advise. With no subscriber, the
        /// notification is dropped silently. The arguments are passed on as received, with no
        /// filtering.
        /// </summary>
        public void OnCanTaskNotification(int taskIdx, MTBRTCanTaskNotification notification, string[] datas)
        {
            if (OnCanTaskNotificationEvent != null)
            {
                OnCanTaskNotificationEvent(taskIdx, notification, datas);
            }
        }

        #region MTBEventSink overrides
        /// <summary>
        /// Attaches this sink to one task. Advising the same task twice subscribes twice. Every
        /// notification is then relayed twice until Unadvise has been called just as often.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            // The null test must come before the type test. The "is" test yields false for null,
            // so without this check null would be reported as ArgumentOutOfRangeException instead
            // of ArgumentNullException.
            if (toAdvise == null)
            {
                throw new ArgumentNullException("toAdvise");
            }
            // Any object that is not an IMTBRTCanCalibrationTask is rejected, so this sink can
            // only listen to calibration tasks.
            if (!(toAdvise is IMTBRTCanCalibrationTask))
            {
                throw new ArgumentOutOfRangeException("toAdvise");
            }
            ((IMTBRTCanCalibrationTask)toAdvise).OnTaskNotification += OnCanTaskNotification;
        }

        /// <summary>
        /// Must be given the same task that was passed to Advise. The method group builds a new
        /// delegate, and that delegate equals the one added because both have this sink as target
        /// and the same method. Removing a handler that was never added does nothing.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (toUnadvise == null)
            {
                throw new ArgumentNullException("toUnadvise");
            }
            // Uses the same type rule as Advise, so a wrong object fails with
            // ArgumentOutOfRangeException.
            if (!(toUnadvise is IMTBRTCanCalibrationTask))
            {
                throw new ArgumentOutOfRangeException("toUnadvise");
            }
            ((IMTBRTCanCalibrationTask)toUnadvise).OnTaskNotification -= OnCanTaskNotification;
        }
        #endregion
    }

    /// <summary>
    /// Relays the spectral group notifications. Channel-mode and lambda-scan settings each have a
    /// Changed event and a Settled event with one shared delegate type. The sink keeps them apart
    /// by forwarding each source event to its own event here. COM clients create it by its Guid and
    /// ProgId as written.
    /// </summary>
    [Guid("e39f09f8-8f8b-11e1-8f14-d067e53c2418")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBRTSpectralGroupEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.IMTBRTSpectralGroupEventSink")]
    public class MTBRTSpectralGroupEventSink : MTBEventSink
    {
        #region Events

        /// <summary>
        /// Only the operation mode has its own delegate type. The four settings events below share
        /// two delegate types between them.
        /// </summary>
        public event MTBRTSpectralGroupOperationModeChangedHandler MTBRTOperationModeChangedEvent;
        public event MTBRTSpectralGroupChannelModeSettingsChangedHandler MTBRTChannelModeSettingsChangedEvent;
        public event MTBRTSpectralGroupChannelModeSettingsChangedHandler MTBRTChannelModeSettingsSettledEvent;
        public event MTBRTSpectralGroupLambdaScanSettingsChangedHandler MTBRTLambdaScanSettingsChangedEvent;
        public event MTBRTSpectralGroupLambdaScanSettingsChangedHandler MTBRTLambdaScanSettingsSettledEvent;

        public void OnMTBRTOperationModeChangedEvent(MTBRTSpectralGroupOperationMode mode)
        {
            if (MTBRTOperationModeChangedEvent != null)
            {
                MTBRTOperationModeChangedEvent(mode);
            }
        }

        /// <summary>
        /// The same list instances go to every subscriber. If one handler modifies bands or
        /// blockingWavelength, the handlers invoked after it see the changed contents.
        /// </summary>
        public void OnMTBRTChannelModeSettingsChangedEvent(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelength)
        {
            if (MTBRTChannelModeSettingsChangedEvent != null)
            {
                MTBRTChannelModeSettingsChangedEvent(bands, blockingWavelength);
            }
        }

        public void OnMTBRTChannelModeSettingsSettledEvent(List<IMTBRTSpectralGroupBand> bands, List<double> blockingWavelength)
        {
            if (MTBRTChannelModeSettingsSettledEvent != null)
            {
                MTBRTChannelModeSettingsSettledEvent(bands, blockingWavelength);
            }
        }

        /// <summary>
        /// blockingWavelength is shared by reference across all subscribers, just like the lists of
        /// the channel-mode events.
        /// </summary>
        public void OnMTBRTLambdaScanSettingsChangedEvent(double centerWavelength, double width, List<double> blockingWavelength)
        {
            if (MTBRTLambdaScanSettingsChangedEvent != null)
            {
                MTBRTLambdaScanSettingsChangedEvent(centerWavelength, width, blockingWavelength);
            }
        }

        public void OnMTBRTLambdaScanSettingsSettledEvent(double centerWavelength, double width, List<double> blockingWavelength)
        {
            if (MTBRTLambdaScanSettingsSettledEvent != null)
            {
                MTBRTLambdaScanSettingsSettledEvent(centerWavelength, width, blockingWavelength);
            }
        }

        #endregion

        #region MTBEventSink overrides

        /// <summary>
        /// Subscribes five handlers one after another. If one subscription throws, the handlers
        /// added before it stay attached, and no rollback happens here.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (toAdvise == null)
            {
                throw new ArgumentNullException("toAdvise");
            }
            // Any object that is not an IMTBRTSpectralGroup is rejected.
            if (!(toAdvise is IMTBRTSpectralGroup))
            {
                throw new ArgumentOutOfRangeException("toAdvise");
            }

            ((IMTBRTSpectralGroup)toAdvise).MTBRTOperationModeChangedEvent += new MTBRTSpectralGroupOperationModeChangedHandler(OnMTBRTOperationModeChangedEvent);
            ((IMTBRTSpectralGroup)toAdvise).MTBRTChannelModeSettingsChangedEvent += new MTBRTSpectralGroupChannelModeSettingsChangedHandler(OnMTBRTChannelModeSettingsChangedEvent);
            ((IMTBRTSpectralGroup)toAdvise).MTBRTChannelModeSettingsSettledEvent += new MTBRTSpectralGroupChannelModeSettingsChangedHandler(OnMTBRTChannelModeSettingsSettledEvent);
            ((IMTBRTSpectralGroup)toAdvise).MTBRTLambdaScanSettingsChangedEvent += new MTBRTSpectralGroupLambdaScanSettingsChangedHandler(OnMTBRTLambdaScanSettingsChangedEvent);
            ((IMTBRTSpectralGroup)toAdvise).MTBRTLambdaScanSettingsSettledEvent += new MTBRTSpectralGroupLambdaScanSettingsChangedHandler(OnMTBRTLambdaScanSettingsSettledEvent);
        }

        /// <summary>
        /// Removes the same five handlers that Advise added. Each freshly created delegate compares
        /// equal to its counterpart because target and method match. If a removal throws, the ones
        /// after it stay attached.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (toUnadvise == null)
            {
                throw new ArgumentNullException("toUnadvise");
            }
            // Uses the same type rule as Advise, so a wrong object fails with
            // ArgumentOutOfRangeException.
            if (!(toUnadvise is IMTBRTSpectralGroup))
            {
                throw new ArgumentOutOfRangeException("toUnadvise");
            }

            ((IMTBRTSpectralGroup)toUnadvise).MTBRTOperationModeChangedEvent -= new MTBRTSpectralGroupOperationModeChangedHandler(OnMTBRTOperationModeChangedEvent);
            ((IMTBRTSpectralGroup)toUnadvise).MTBRTChannelModeSettingsChangedEvent -= new MTBRTSpectralGroupChannelModeSettingsChangedHandler(OnMTBRTChannelModeSettingsChangedEvent);
            ((IMTBRTSpectralGroup)toUnadvise).MTBRTChannelModeSettingsSettledEvent -= new MTBRTSpectralGroupChannelModeSettingsChangedHandler(OnMTBRTChannelModeSettingsSettledEvent);
            ((IMTBRTSpectralGroup)toUnadvise).MTBRTLambdaScanSettingsChangedEvent -= new MTBRTSpectralGroupLambdaScanSettingsChangedHandler(OnMTBRTLambdaScanSettingsChangedEvent);
            ((IMTBRTSpectralGroup)toUnadvise).MTBRTLambdaScanSettingsSettledEvent -= new MTBRTSpectralGroupLambdaScanSettingsChangedHandler(OnMTBRTLambdaScanSettingsSettledEvent);
        }

        #endregion
    }

    /// <summary>
    /// Relays health-status logging from an IMTBRTDeviceHealthStatus to COM clients. COM connection
    /// points find the event to raise by name. The event name matches the member of
    /// IMTBRTDeviceHealthStatusEvents, so renaming either side stops COM clients from receiving it
    /// without any error.
    /// </summary>
    [Guid("e39f09fb-8f8b-11e1-8f14-d067e53c2418")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IMTBRTDeviceHealthStatusEvents))]
    [ProgId("ZENLELIO.MTB2011.Api.MTBRTDeviceHealthStatusEventSink")]
    public class MTBRTDeviceHealthStatusEventSink : MTBEventSink
    {
        #region Events
        /// <summary>
        /// Raised with the XML string exactly as OnHealthStatusLogging receives it.
        /// </summary>
        public event MTBRTHealthStatusLoggingEventHandler MTBRTHealthStatusLoggingEvent;

        /// <summary>
        /// The XML string is passed on without being parsed or validated.
        /// </summary>
        public void OnHealthStatusLogging(string healthStatusXml)
        {
            if (MTBRTHealthStatusLoggingEvent != null)
            {
                MTBRTHealthStatusLoggingEvent(healthStatusXml);
            }
        }
        #endregion

        #region MTBEventSink overrides

        /// <summary>
        /// Attaches to one health-status source. Advising the same source twice delivers each log
        /// entry twice.
        /// </summary>
        public override void Advise(object toAdvise)
        {
            if (toAdvise == null)
            {
                throw new ArgumentNullException("toAdvise");
            }
            // Any object that is not an IMTBRTDeviceHealthStatus is rejected.
            if (!(toAdvise is IMTBRTDeviceHealthStatus))
            {
                throw new ArgumentOutOfRangeException("toAdvise");
            }
            ((IMTBRTDeviceHealthStatus)toAdvise).MTBRTHealthStatusLoggingEvent += new MTBRTHealthStatusLoggingEventHandler(OnHealthStatusLogging);
        }

        /// <summary>
        /// Must be given the same source that was advised. The new delegate equals the one added
        /// because target and method match.
        /// </summary>
        public override void Unadvise(object toUnadvise)
        {
            if (toUnadvise == null)
            {
                throw new ArgumentNullException("toUnadvise");
            }
            // Uses the same type rule as Advise, so a wrong object fails with
            // ArgumentOutOfRangeException.
            if (!(toUnadvise is IMTBRTDeviceHealthStatus))
            {
                throw new ArgumentOutOfRangeException("toUnadvise");
            }
            ((IMTBRTDeviceHealthStatus)toUnadvise).MTBRTHealthStatusLoggingEvent -= new MTBRTHealthStatusLoggingEventHandler(OnHealthStatusLogging);
        }
        #endregion
    }


    #region Interfaces

    /// <summary>
    /// ComVisible(false) keeps this interface out of the COM type library despite its Guid, so only
    /// managed callers can use it. Its doc comments set the order of a recalibration: get, set,
    /// send to hardware, then store to file.
    /// </summary>
    [Guid("e39f09c8-8f8b-11e1-8f14-d067e53c2418")]
    [ComVisible(false)]
    public interface IMTBCalibration
    {
        /// <summary>
        /// Checks if calibration data is available for the current system settings.
        /// </summary>
        /// <returns>
        /// true if the optional calibration data is available and applied else false.
        /// </returns>
        bool IsCalibrated();
        /// <summary>
        /// Get calibration data, which may be used for data processing independent from current connected hardware.
        /// </summary>
        /// <param name="calibrationData">out: calibration data</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        bool GetCalibration(out MTBRTCalibration calibrationData);
        /// <summary>
        /// Get calibration data, which may be used for data processing independent from current connected hardware.
        /// </summary>
        /// <param name="serialNumber">specifies the serialnumber of a system which has not been created yet, so a desired CalibrationDataSet could be selected before its creation, so new calibrations could already be stored with additionalInformation from a new system, but the corresponding calibration files will be for an older firmware version (e.g. to bridge commissioning time)</param>
        /// <param name="calibrationData">out: calibration data</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        bool GetCalibration(out MTBRTCalibration calibrationData, string serialNumber);
        /// <summary>
        /// Set calibration data, which should be used for all following data processing.
        /// <para>Only a few manufacturer tasks need to set calibration.</para>
        /// </summary>
        /// <param name="calibrationData">calibration data</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        /// <remarks>
        /// <para>Modifying calibration should always be preceded by a call of GetCalibration to make sure, that the interface object really represents the actually selected calibration data.</para>
        /// </remarks>
        bool SetCalibration(MTBRTCalibration calibrationData);
        /// <summary>
        /// Set calibration data, which should be used for all following data processing.
        /// <para>Only a few manufacturer tasks need to set calibration.</para>
        /// </summary>
        /// <param name="calibrationData">calibration data</param>
        /// <param name="serialNumber">specifies the serialnumber of a system which has not been created yet, so a desired CalibrationDataSet could be selected before its creation, so new calibrations could already be stored with additionalInformation from a new system, but the corresponding calibration files will be for an older firmware version (e.g. to bridge commissioning time)</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        /// <remarks>
        /// <para>Modifying calibration should always be preceded by a call of GetCalibration to make sure, that the interface object really represents the actually selected calibration data.</para>
        /// </remarks>
        bool SetCalibration(MTBRTCalibration calibrationData, string serialNumber);
        /// <summary>
        /// Regenerate the calibration with standard calibration parts
        /// for a new hardware setup. After the call ist necessary to
        /// get the new calibration data. If hardware is connected the 
        /// new calibration will be applied.
        /// </summary>
        /// <param name="serialNumber">specifies the serialnumber of a system which has not been created yet, so a desired CalibrationDataSet could be selected before its creation, so new calibrations could already be stored with additionalInformation from a new system, but the corresponding calibration files will be for an older firmware version (e.g. to bridge commissioning time)</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        bool GenerateStandardCalibrationData(string serialNumber);

        /// <summary>
        /// Applies the currently active calibration data to the currently connected hardware.
        /// </summary>
        /// <param name="calibrationData">old value, should be ignored</param>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        /// <remarks>
        /// <para>
        /// (Re-)Calibration of the whole system should be done in the following sequence:
        /// <list type="bullet">
        /// <item>Starting the calibration task synchronizes the hardware</item>
        /// <item>Get the system calibration data (either with <see cref="GetCalibration(out MTBRTCalibration)"/> or generate with <see cref="GenerateStandardCalibrationData"/>)</item>
        /// <item>Get single calibration data from the calibration tasks</item>
        /// <item>Apply these singe calibration data with <see cref="SetCalibration(MTBRTCalibration)"/></item>
        /// <item>Transfer calibration to hardware with <see cref="SendCalibrationToHardware"/></item>
        /// <item>Store calibration data to file with <see cref="StoreToFile"/></item>
        /// </list>
        /// </para>
        /// </remarks>
        bool SendCalibrationToHardware(MTBRTCalibration calibrationData);
        /// <summary>
        /// Store the complete calibration of the detection hardware which will be automatically applied the next time the system will be configured.
        /// Then the system is synchronised with the current hardware.
        /// </summary>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        /// <remarks>
        /// If the calibration has been modified with <see cref="SetCalibration(MTBRTCalibration)"/> or
        /// <see cref="SendCalibrationToHardware"/> this method stores these data.
        /// Due to its content it is not a usefull export structure for a calibration values for another system.
        /// </remarks>
        bool StoreToFile();
        /// <summary>
        /// Reload the current setup related calibration data from harddisk.
        /// Good for testing or undo manual calibration an switch back to the previous stored calibration of this setup.
        /// </summary>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        /// <remarks>
        /// <para>Not supported anymore!</para>
        /// </remarks>
        bool ReloadFromFile();
        /// <summary>
        /// Reload the current setup related calibration data from hardware.
        /// Good for testing or undo manual calibration an reload of the current loaded calibration from the hardware.
        /// Note that till now everything is already loaded by RtConfiguration.Connect or MtbSetRtMicroscopeSystem.Connect(),
        /// so it is mainly helpful for future extensions.
        /// </summary>
        /// <returns>
        /// true: everything works well else false
        /// </returns>
        bool ReloadFromHardware();
    }

    /// <summary>
    /// The analog counterpart of IMTBRTDigitalPort, with double values. GetValueRange reports the
    /// limits of the port and signals success through its result.
    /// </summary>
    [Guid("e39f09b5-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTAnalogPort : IMTBRTIoPort
    {
        /// <summary>
        /// Set the value as double
        /// </summary>
        /// <param name="newValue">value to set</param>
        bool SetValue(double newValue);
        /// <summary>
        /// Get the value as double
        /// </summary>
        /// <returns>value of the analog port</returns>
        double GetValue();
        /// <summary>
        /// Get the min and max port values
        /// </summary>
        /// <param name="minValue">min output value</param>
        /// <param name="maxValue">max output value</param>
        bool GetValueRange(out double minValue, out double maxValue);
    }


    /// <summary>
    /// The three beamshape interfaces repeat IMTBChangerElement and IMTBIdent next to
    /// IMTBRTBeamshape. Each one adds only read-only geometry for its shape.
    /// </summary>
    public interface IMTBRTBeamshapeCircle : IMTBRTBeamshape, IMTBChangerElement, IMTBIdent
    {
        double Diameter { get; }
    }

    public interface IMTBRTBeamshapeCross : IMTBRTBeamshape, IMTBChangerElement, IMTBIdent
    {
        double Barlength { get; }
        double Barthickness { get; }
    }

    public interface IMTBRTBeamshapeRectangle : IMTBRTBeamshape, IMTBChangerElement, IMTBIdent
    {
        double Width { get; }
        double Height { get; }
    }


  
  /// <summary>
  /// The X and Y positions are exposed as separate IMTBContinual controls, so reads and writes go
  /// through those controls rather than through this interface.
  /// </summary>
  [Guid("e39f09ef-8f8b-11e1-8f14-d067e53c2418")]
  public interface IMTBRTBeamshiftCompensator
  {
    /// <summary>
    /// Gets the X position control.
    /// </summary>
    IMTBContinual GetXPosControl();
    /// <summary>
    /// Gets the Y position control.
    /// </summary>
    IMTBContinual GetYPosControl();
    /// <summary>
    /// Gets the name of the Axis.
    /// </summary>
    /// <value>
    /// The name of the Axis.
    /// </value>
    string Name { get; }
  }

  /// <summary>
  /// ComVisible(false) makes this interface available to managed callers only. Success is reported
  /// through the return value, and the converted number comes back in outputValue.
  /// </summary>
  [Guid("e39f09e5-8f8b-11e1-8f14-d067e53c2418")]
  [ComVisible(false)]
  public interface IMTBRTCalibratedUnit
  {
      bool ConvertPositionUnit(string inputUnit, double inputValue, string outputUnit, out double outputValue);
  }

    /// <summary>
    /// Tasks are addressed by taskIdx. Every call except GetTaskCount reports success through its
    /// bool result. Progress and requests for user interaction arrive through OnTaskNotification,
    /// which MTBRTCanCalibrationTaskEventSink passes on to COM clients.
    /// </summary>
    [Guid("e39f09dd-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTCanCalibrationTask
    {
        int GetTaskCount();
        bool GetAllPropertiesOfTask(int taskIdx, out string[] taskProperties);
        bool GetPropertyValue(int taskIdx, string property, out string value);
        bool SetPropertyValue(int taskIdx, string property, string value);
        bool UpdatePropertyValue(int taskIdx, string property, string value);
        bool StartTask(int taskIdx);
        bool AbortTask(int taskIdx);
        bool GetTaskStatus(int taskIdx, out int percent);
        bool ReplyUserInteraction(int taskIdx, uint interactionId, string interactionReply);
        bool SetupProcessNotification(int taskIdx, MTBRTCanTaskNotification switchOffMask);

        event MTBRTCanTaskNotificationHandler OnTaskNotification;

        bool GetErrorDescriptionFromId(uint errorId, out string errorDescription);
    }

    /// <summary>
    /// A dispatch-only interface. Late-bound clients reach OnCanTaskNotificationEvent through
    /// DispId 1, so the DispId must stay fixed for clients that are already built.
    /// </summary>
    [Guid("e39f09df-8f8b-11e1-8f14-d067e53c2418")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTCanTaskNotificationEvents
    {
        [DispId(1)]
        void OnCanTaskNotificationEvent(int taskIdx, MTBRTCanTaskNotification notification, string[] datas);
    }

    /// <summary>
    /// Connect reports success through its result, while Disconnect returns nothing.
    /// </summary>
    [Guid("e39f09f2-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTConfiguration
    {
        bool Connect();
        void Disconnect();
        string GetConnectedHardware();
    }

    /// <summary>
    /// Declares the same array-size members and marker event as IMTBRTCtrlScanJobManager, but
    /// without its component base interfaces.
    /// </summary>
    [Guid("e39f09ba-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTCtrlRTWrapperManager
    {
        void SetScanTaskArraySize(int iSize);
        int GetScanTaskArraySize();
        void SetScanJobArraySize(int indexTask, int iSize);
        int GetScanJobArraySize(int indexTask);

        event MarkerReceivedHandler OnMarkerReceivedEvent;
    }

    /// <summary>
    /// Arrays in this interface come with a separate count argument, such as arraySize, planesCount
    /// or actionTriggerOutArraySize. The count is passed beside the array rather than taken from
    /// it.
    /// </summary>
    [Guid("e39f09bb-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTCtrlScanJobManager : IMTBComponent, IMTBBase, IMTBIdent
    {
        void SetScanTaskArraySize(int size);

        int GetScanTaskArraySize();

        void SetScanJobArraySize(int indexTask, int size);

        int GetScanJobArraySize(int indexTask);

        event MarkerReceivedHandler OnMarkerReceivedEvent;

        void GetCurrentIndexes(out int currentScanTaskIndex, out int currentScanJobIndex);

        bool SetScanJobInterface(int indexScanTask, int indexScanJob);

        /// <summary>
        /// This overload takes scanJob, task and triggerPort, which the shorter ConfigureEvent on
        /// IMTBRTGlobalSettings does not.
        /// </summary>
        void ConfigureEvent(MTBRTScanJobEventSource eventSource, int index, int stackNumber, int stackNumberRepeat, double timeInterval, MTBRTScanJobEventAction eventActionFlags, double actionTimeInterval, int actionTriggerOutArraySize, int[] actionTriggerOutArray, int triggerPosition, int actionReportMarker, int scanJob, int task, int softwareTrigger, MTBRTScanJobInterruptMode interruptMode, MTBRTScanJobTriggerPort triggerPort, string triggerCommand);

        void EnableAttenuator(int listIndex, int trackIndex, int arraySize, int[] enableArray);

        void EnableCamera(int trackIndex, int camera, int pixels, bool enabled);

        void EnableDetector(int trackIndex, int detectorIndex, bool enabled);

        void EnableTrack(int trackIndex, bool enabled);

        void EndMultiPropertyTransfer(int marker);

        void ScanDemand();

        void SetAdcAcquisitionMode(int adc, MTBRTScanJobAdcAcquisitionMode mode);

        void SetAmplifierGain(int trackIndex, int detectorIndex, double gain);

        void SetAmplifierGainIncrementZ(int trackIndex, int detectorIndex, double gainIncrement);

        void SetAmplifierGainZCorrection(int trackNumber, int detectorIndex, int planesCount, float[] amplifierGainMultiplicator);

        void SetAmplifierOffset(int trackIndex, int detectorIndex, double offset);

        void SetAmplifierOffsetIncrementZ(int trackIndex, int detectorIndex, double offsetIncrement);

        void SetAmplifierOffsetZCorrection(int trackIndex, int detectorIndex, int planesCount, float[] amplifieroffsetSummand);

        void SetAttenuatorIncrementZ(int listIndex, int trackIndex, int arraySize, double[] powerIncrementArray);

        void SetAttenuatorListSize(int size);

        void SetAttenuatorPower(int listIndex, int trackIndex, int arraySize, double[] powerArray);

        void SetAttenuatorZCorrection(int lTrackNo, int lAttenuatorNo, int lRoiListIndex, int lPlanesCount, float[] pfIlluminationMultiplicator);

        void SetInterleaveY(int interleave);

        void SetLineDataProcessing(MTBRTScanJobDataProcessingMode mode, int bytesPerSample, int rightShift, int count);

        void SetLineThickness(double thickness);

        void SetNumberTracks(int numberTracks);

        void SetPhotonCounting(int trackIndex, int detectorIndex, bool photonCounting);

        void SetRepeatT(int repeatT);

        void SetRepeatTElevationMap(int repeatT, double[] pdElevations);

        void SetRepeatZ(int repeatZ);

        void SetResumeMarker(int resumeMarker);

        void SetRoiMaskLine(int listIndex, int arraySize, int[] pixels, int[] attenuatorListIndexes);

        void SetRoiMaskLineArraysSize(int size);

        void SetRtScannerSuperSampling(int superSamplingFactor, double step);

        void SetSPIMultiplexer(int trackIndex, int detectorIndex, int inputChannelsMask);

        void SetScanAmplitude(double amplitudeX, double amplitudeY, double amplitudeZ);

        void SetScanFieldSize(int pixelsX, int pixelsY, int pixelsZ, int pixelsT);

        void SetScanLine(MTBRTScanJobScanLineMode mode, int arraySize, double[] x, double[] y, double[] z);

        void SetScanNutation(double nutation);

        void SetScanOffsetXY(double offsetX, double offsetY);

        void SetScanOffsetZ(double offsetZ);

        void SetScanPixelPeriod(double pixelPeriod);

        void SetScanRotation(double rotation);

        void SetScanner(int scannerIndexX, int scannerIndexY, int scannerIndexZ);

        void SetScannerOnlineCalibration(bool enable);

        void Cleanup();

        void SetSpeedOptimizationMode(MTBRTScanJobScanOptimizationMode modeX, MTBRTScanJobScanOptimizationMode modeY, MTBRTScanJobScanOptimizationMode modeZ);

        void SetStartMarker(int startMarker);

        void SetStopMarker(int stopMarker);

        void SetSuspendMarker(int suspendMarker);

        void SetTimeSeriesInterval(double intervalTime);

        void StartMultiPropertyTransfer();

        void StartScan(MTBRTScanJobInterruptMode interruptMode, int startScanMarker);

        void StartScanOnDemand(MTBRTScanJobInterruptMode interruptMode, int marker);

        void Stop(int marker);

        /// <summary>
        /// The results come back through out parameters beside the returned status.
        /// </summary>
        MTBRTScanJobStatus WaitForNextGrabBuffer(double timeout, out int validBytes, out byte[] grabBuffer, out int timestamps, out int marker);

        void ReleaseGrabBuffer(int bytes);

        int GetNumberTimestamps();

        void GetNextTimestamp(out double timestamp);

        void GetTimestamps(out double[] timestamps);

        void CleanupTimestampBuffer();

        void CleanupAdcBuffers();

        void CleanupGrabBuffers();

        void CleanupMarkerBuffer();

        void ForceMarkerPolling();

        void SetZScannerMicroStepMode(Int16 eSourceCoordinate, double StartOffset, double EndOffset);
        void EnableTrackSwitchPerPlane(bool Enable);
    }

    [Guid("e39f09c4-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTDetector
    {
        /// <summary>
        /// A generic method cannot be called through COM interop, so features are reachable only
        /// from managed code. T must be a class that implements IMTBRTDetectorFeature.
        /// </summary>
        T GetFeature<T>() where T : class, IMTBRTDetectorFeature;
        bool HasHV();
        double GetMinHighVoltage();
        double GetMaxHighVoltage();
        double GetMinInputHighVoltage();
        double GetMaxInputHighVoltage();

        bool HasAmplifier();
        double GetMinHVGain();
        double GetMaxHVGain();
        double GetMinDigitalGain();
        double GetMaxDigitalGain();
        double GetMinDigitalOffset();
        double GetMaxDigitalOffset();

        void SetHV(double hvValue);
        double GetHV();
        void SetHVGain(double hvGain);
        double GetHVGain();
        void SetDigitalGain(double digitalGain);
        double GetDigitalGain();
        void SetDigitalOffset(double digitalOffset);
        double GetDigitalOffset();
        string GetDetectorGroupId();
        void SwitchHVOnOff(MTBOnOff onOff);
        MTBOnOff GetHVOnOff();
        /// <summary>
        /// Unlike the other capability checks on this interface, this one is a property, not a
        /// method.
        /// </summary>
        bool HasHVOnOff { get; }

        MTBRTDetectorGroupType GetDetectorType();
        string GetDetectorId();
        /// <summary>
        /// Gets the detector index.
        /// </summary>
        int GetDetectorIndex();
        uint GetNumberInDetectorGroup();
        uint GetGrabDataIndex();
        uint GetNumberGabberChannels();
        double GetFcsVoltage();
        double GetPhotonCountingVoltage();
        double GetLambdaModeDigitalGainFactor();
        double GetChannelModeDigitalGainFactor();
        double GetFcsFrequency();
        double GetMaximumPhotonCountingFrequency();
        uint GetInputChannelNo();
        uint GetNumberOutputChannels();
        bool SupportsIntegration();
        bool SupportsPhotonCounting();
        bool SupportsFCS();
        bool IsGainCalibrated();
        string Name { get; }
        void GetDigitalGainGuiRange(out double minDigitalGainGui, out double maxDigitalGainGui);
        double GetDigitalGainAsGuiValue();
        void SetDigitalGainFromGui(double digitalGainGui);
        double ConvertDigitalGainGuiValueToRtValue(double digitalGainGui);
        double ConvertDigitalOffsetGuiValueToRtValue(double hvValue, double digitalGainGui, double digitalOffsetGui, double bitsPerPixel);
        double GetDigitalOffsetAsGuiValue(double digitalGainGui, double bitsPerPixel);
        void SetDigitalOffsetFromGui(double hvValue, double digitalOffsetGui, double digitalGainGui, double bitsPerPixel);

        /// <summary>
        /// Gets the new digital offset values as gui values.
        /// The gui values are calculated with the bit depth of the detector "active" retrieved by GetBitsPerPixel
        /// </summary>
        void GetDigitalOffsetGuiValues(double digGainGuiNew, double digGainGuiOld, double digOffsetGuiOld, double bitsPerPixel, out double maxDigitalOffsetNew, out double minDigitalOffsetNew, out double digOffsetGuiNew);
        /// <summary>
        /// Both flags are read-only properties. GetHvOverloadDetection and ResetHvOverload act on
        /// the overload state.
        /// </summary>
        bool IsInMetaDetectorGroup { get; }
        bool HasHvOverloadDetection { get; }
        /// <summary>
        /// Returns current HvOverload and HvAverage Status of the connected Microscope.
        /// </summary>
        void GetHvOverloadDetection(out bool HvOverload, out bool HvAverage);
        /// <summary>
        /// Sends Reset command to connected Microscope.
        /// </summary>
        void ResetHvOverload();
    }

    /// <summary>
    /// Besides the XML description, the health items are exposed as IMTBContinual controls. Logged
    /// status is delivered through MTBRTHealthStatusLoggingEvent, which
    /// MTBRTDeviceHealthStatusEventSink passes on.
    /// </summary>
    [Guid("e39f09ca-8f8b-11e1-8f14-d067e53c2418")]                                         
    public interface IMTBRTDeviceHealthStatus : IMTBComponent, IMTBBase, IMTBIdent
    {
        IMTBContinual[] DeviceStatusContinual { get; }

        /// <summary>
        /// XML Schema with the Description of the Heath Status Items
        /// <example>
        /// <code>
        ///  <item>
        ///    <IntOrEnum size="4" indexmin="0" indexmax="71"</IntOrEnum>
        ///    <XyzNum size="4" indexMin="72" indexMax="149"</XyzNum>
        ///    <DateTime size="13" indexMin="150" indexMax="150"</DateTime>
        ///    <Empty size="1" indexMin="151" indexMax="151"</Empty>
        ///  </item>
        /// </code>
        /// </example>
        /// </summary>
        String GetHealthStatusXML();

        event MTBRTHealthStatusLoggingEventHandler MTBRTHealthStatusLoggingEvent;
    }

    /// <summary>
    /// A dispatch-only interface. The member name must stay equal to the event on
    /// MTBRTDeviceHealthStatusEventSink, and late-bound clients call it by DispId 1.
    /// </summary>
    [Guid("e39f09fa-8f8b-11e1-8f14-d067e53c2418")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTDeviceHealthStatusEvents
    {
        [DispId(1)]
        void MTBRTHealthStatusLoggingEvent(string healthStatusXml);
    }

    /// <summary>
    /// The digital counterpart of IMTBRTAnalogPort, with the port state carried as bool.
    /// </summary>
    [Guid("e39f09b4-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTDigitalPort : IMTBRTIoPort
    {
        /// <summary>
        /// Set the value as bool
        /// </summary>
        /// <param name="newValue">true / false</param>
        bool SetValue(bool newValue);
        /// <summary>
        /// Get the value as bool
        /// </summary>
        /// <returns>Port state as bool</returns>
        bool GetValue();
        
    }

  /// <summary>
  /// Minimum and maximum positions arrive as two separate Hashtables in one call.
  /// </summary>
  [Guid("D3121DA3-4016-48E3-B3F4-7C1541CB36FF")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface IMTBRTGddPrecompensationEvents
  {
    [DispId(1)]
    void MTBRTGddPrecompensationRangeChangedEvent(System.Collections.Hashtable minimumPositions, System.Collections.Hashtable maximumPositions);
  }


  /// <summary>
  /// Settings are addressed by scanner, attenuator or trigger index. No member here returns a
  /// success value.
  /// </summary>
  [Guid("e39f09cf-8f8b-11e1-8f14-d067e53c2418")]
  public interface IMTBRTGlobalSettings
  {
    void SetParkPosition(int scannerIndex, double position);
    void EnableAttenuator(int attenuatorIndex, bool enable);
    void SetAttenuator(int attenuatorIndex, double power);
    void SetWaitMode(MTBRTGlobalSettingsWaitMode mode);
    void SetTriggerOutPulseLenght(int triggerIndex, double time);
    void ConfigureEvent(MTBRTGlobalSettingsEventSource eEventSource, int index, double timeInterval, MTBRTGlobalSettingsEventAction eventActionFlags, int actionReportMarker);
  }

  /// <summary>
  /// Each kind of hardware (IO ports, ADCs, DACs, switches, triggers) has a count method and
  /// getters addressed by index. Each getter reports success through its bool result and delivers
  /// values through out parameters.
  /// </summary>
  [Guid("e39f09ce-8f8b-11e1-8f14-d067e53c2418")]
  public interface IMTBRTHardwareAdmin
  {
    /// <summary>
    /// Get the name of the changer object
    /// </summary>
    System.String Name { get; }

    /// <summary>
    /// IO ports are the only kind here that carries an IoMode string.
    /// </summary>
    int GetNumberOfRtIoPorts();
    bool GetNameOfRtIoPort(int index, out System.String Name);
    bool GetRtIndexOfRtIoPort(int index, out int RtIndex);
    bool GetRtAddressOfRtIoPort(int index, out int RtAddress);
    bool GetIFLinkOfRtIoPort(int index, out int IFLink);
    bool GetIFBoardOfRtIoPort(int index, out int IFBoard);
    bool GetModeOfRtIoPort(int index, out System.String IoMode);
    bool GetValueOfRtIoPort(int index, out uint Value);
    bool SetValueOfRtIoPort(int index, uint Value);

    int GetNumberOfRtAdcs();
    bool GetNameOfRtAdc(int index, out System.String Name);
    bool GetRtIndexOfRtAdc(int index, out int RtIndex);
    bool GetRtAddressOfRtAdc(int index, out int RtAddress);
    bool GetIFLinkOfRtAdc(int index, out int IFLink);
    bool GetIFBoardOfRtAdc(int index, out int IFBoard);
    bool GetMinMaxValuesOfRtAdc(int index, out double MinValue, out double MaxValue);
    bool GetModeOfRtAdc(int index, out System.String AdcMode);
    bool GetValueOfRtAdc(int index, out double Value);

    int GetNumberOfRtDacs();
    bool GetNameOfRtDac(int index, out System.String Name);
    bool GetRtAddressOfRtDac(int index, out int RtAddress);
    bool GetRtIndexOfRtDac(int index, out int RtIndex);
    bool GetIFLinkOfRtDac(int index, out int IFLink);
    bool GetIFBoardOfRtDac(int index, out int IFBoard);
    bool GetMinMaxValuesOfRtDac(int index, out double MinValue, out double MaxValue);
    bool GetResolutionOfRtDac(int index, out int Resolution);
    bool GetChangeDirectionOfRtDac(int index, out bool ChangeDirection);
    bool GetPostInitOfRtDac(int index, out bool PostInit, out double PostInitValue);
    bool GetValueOfRtDac(int index, out double Value);
    bool SetValueOfRtDac(int index, double Value);


    int GetNumberOfRtSwitches();
    bool GetNameOfRtSwitch(int index, out System.String Name);
    bool GetRtAddressOfRtSwitch(int index, out int RtAddress);
    bool GetRtIndexOfRtSwitch(int index, out int RtIndex);
    bool GetIFLinkOfRtSwitch(int index, out int IFLink);
    bool GetIFBoardOfRtSwitch(int index, out int IFBoard);
    bool GetPolarityOfRtSwitch(int index, out bool Polarity);
    bool GetBitOfRtSwitch(int index, out int Bit);
    bool GetPostInitOfRtSwitch(int index, out bool PostInit, out bool PostInitValue);
    bool GetValueOfRtSwitch(int index, out bool Value);
    bool SetValueOfRtSwitch(int index, bool Value);

    /// <summary>
    /// Triggers are the only kind that carries a mode, a UI name and a position relative to the
    /// first pixel.
    /// </summary>
    int GetNumberOfRtTriggers();
    bool GetNameOfRtTrigger(int index, out System.String Name);
    bool GetRtAddressOfRtTrigger(int index, out int RtAddress);
    bool GetRtIndexOfRtTrigger(int index, out int RtIndex);
    bool GetIFLinkOfRtTrigger(int index, out int IFLink);
    bool GetIFBoardOfRtTrigger(int index, out int IFBoard);
    bool GetPolarityOfRtTrigger(int index, out bool Polarity);
    bool GetBitOfRtTrigger(int index, out int Bit);
    bool GetValueOfRtTrigger(int index, out bool Value);
    bool GetScanjobUsabilityOfRtTrigger(int index, out bool IsForScanjobs);
    bool GetUiNameOfRtTrigger(int index, out System.String UiName);
    bool GetPositionToFirstPixelOfRtTrigger(int index, out double positionToFirstPixel);
    bool GetModeOfRtTrigger(int index, out MTBRTTriggerMode mode);
  }

  /// <summary>
  /// Exposes only the real-time index of a hardware tree component.
  /// </summary>
  [Guid("e39f09d6-8f8b-11e1-8f14-d067e53c2418")]
  public interface IMTBRTHardwareTreeComponent
  {
    int GetRtIndex();
  }

  /// <summary>
  /// All three properties are read-only.
  /// </summary>
  [Guid("e39f09ee-8f8b-11e1-8f14-d067e53c2418")]
  public interface IMTBRTInterfaceBoardInformation
  {
    /// <summary>
    /// Base clock of the interface board
    /// </summary>
    Int64 BaseClock { get; }
    /// <summary>
    /// Time and date of installation of this component
    /// </summary>
    Double TimeStamp { get; }
    /// <summary>
    /// Interface type of this interface board
    /// </summary>
    RtInterfaceType InterfaceType { get; }
  }

    /// <summary>
    /// The common base of digital and analog ports. Value changes are raised through
    /// MTBRTIoPortValueChangedEvent. PollingFrequency and ThrowEventsDuringTriggeredExperiments can
    /// be set by clients, while the other members are read-only.
    /// </summary>
    [Guid("e39f09b3-8f8b-11e1-8f14-d067e53c2418")]
    public interface IMTBRTIoPort
    {
        event MTBRTIoPortValueChangedHandler MTBRTIoPortValueChangedEvent;

        bool Generic { get; }
        string PortKey { get; }
        bool IsReadOnly { get; }
        MTBRTPortPollingFrequency PollingFrequency { get; set; }
        bool ThrowEventsDuringTriggeredExperiments { get; set; }
    }

    /// <summary>
    /// newValue and timeStamp are typed object, so one dispatch signature serves every port type
    /// derived from IMTBRTIoPort. Both cross COM as VARIANT.
    /// </summary>
    [Guid("e39f09b2-8f8b-11e1-8f14-d067e53c2418")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMTBRTIoPortEvents
    {
        [DispId(1)]
        void MTBRTIoPortValueChangedEvent(object newValue, object timeStamp);
    }
    #endregion
}
