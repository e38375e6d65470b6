// Stand-in for the instrument driver's general instrument interface (outside code, not served by
// any registry): only the member that the library reads.
namespace Agilent.CalTest.MeasurementDrivers.SS.Interfaces
{
    /// <summary>
    /// An instrument that reports its firmware revision.
    /// </summary>
    public interface IInstrument
    {
        string FWRev { get; }
    }
}
