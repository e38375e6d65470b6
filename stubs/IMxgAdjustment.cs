// Stand-in for the instrument driver's adjustment interface (outside code, not served by any
// registry): only the members that the library calls.
namespace Agilent.Etms.MeasurementDrivers.Interfaces
{
    /// <summary>
    /// The instrument under adjustment (the DUT), handed in by the caller.
    /// </summary>
    public interface IMxgAdjustment
    {
        double ReadCal(string arrayName, int index);
        void WriteLatch(string latchName, double value);
        double ReadLatch(string latchName);
        bool AttenHoldState { set; }
        double Amplitude_dBm { get; set; }
        double AttenLevel_dB { get; }
        void WriteDevice(string command);
        string ReadDevice();
        void QueryDevice(string query, out int value);
        bool IsWaveformInMemory(string waveformName);
        double ArbRunTimeScalingPercent { set; }
        MxgRfSrcArbState DualArbState { set; }
        bool OptionPresent(string option);
    }

    /// <summary>
    /// State of the dual ARB.
    /// </summary>
    public enum MxgRfSrcArbState
    {
        OFF,
        ON
    }
}
