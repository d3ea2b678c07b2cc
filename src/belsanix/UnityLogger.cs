/*
 * Sends each log level to the Unity console, appending the object after a space when one is given;
 * Info and Debug both use the plain Log channel.
 */
namespace belsanix
{
    internal class UnityLogger : ILogger
    {
        public void Error(string log, object obj)
        {
            UnityEngine.Debug.LogError(obj == null ? log : log + " " + obj);
        }

        public void Warn(string log, object obj)
        {
            UnityEngine.Debug.LogWarning(obj == null ? log : log + " " + obj);
        }

        public void Info(string log, object obj)
        {
            UnityEngine.Debug.Log(obj == null ? log : log + " " + obj);
        }

        public void Debug(string log, object obj)
        {
            UnityEngine.Debug.Log(obj == null ? log : log + " " + obj);
        }
    }
}
