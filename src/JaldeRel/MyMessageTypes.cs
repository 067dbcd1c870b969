/*
 * Defines the explicitly numbered message kinds that the two callback interfaces carry.
 */
namespace JaldeRel
{
    public enum MyBackupType
    {

        Display = 0,
        Delete = 1,
        Maximumsize = 2

    }

    public enum MyRansomCloseType
    {

        Timer = 0,
        VersionUpdate = 1,
        Register = 2


    }

}
