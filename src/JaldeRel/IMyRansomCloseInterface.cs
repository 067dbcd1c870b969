/*
 * Declares a callback that delivers one MyRansomCloseType value; frmBlockRansomMain implements it.
 */
namespace JaldeRel
{
    public interface IMyRansomCloseInterface
    {
        void MyRansomCloseMessage(MyRansomCloseType GetValue);
    }
}
