// Stand-in for the licence library LicenseLib, which no package registry serves: the licence types
// that a session's licence value carries. It checks no licence.
namespace LicenseLib
{
    public enum LicenseType
    {
        None = 0,
        Basic = 1,
        Full = 2
    }
}
