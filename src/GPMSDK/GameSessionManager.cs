/*
 * Holds one SessionData, which is created together with the manager.
 */
namespace GPMSDK
{
    public class GameSessionManager
    {
        public SessionData Value = new SessionData();
    }
}
