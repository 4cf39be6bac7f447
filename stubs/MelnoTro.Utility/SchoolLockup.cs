// Stand-in for the outside MelnoTro.Utility library 003 imports: only SchoolLockup, whose LocalSwitch is the blacklisted status.
namespace MelnoTro.Utility
{
    public enum SchoolLockup
    {
        LocalSwitch = 0
    }
}
