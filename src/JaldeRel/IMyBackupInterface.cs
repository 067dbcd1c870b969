/*
 * Declares a callback that delivers one MyBackupType value; frmBlockRansomMain implements it.
 */
namespace JaldeRel
{
    public interface IMyBackupInterface
    {
        void MyBackupMessage(MyBackupType GetValue);
    }
}
