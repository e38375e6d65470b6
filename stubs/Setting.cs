// Stand-in for the test framework's setting base class (outside code, not served by any
// registry): only the members that the library calls.
namespace Agilent.Dalvinor.MfgTools.MfgUtils
{
    /// <summary>
    /// Abstract base of a hardware setting in device units; callers hand in subclasses.
    /// </summary>
    public abstract class Setting
    {
        public abstract double ReadSetting();
        public abstract void ApplySetting(double setting);
    }
}
