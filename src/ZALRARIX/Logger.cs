/*
 * Static wrappers over XGLog; Debug also logs at Info level.
 */
namespace ZALRARIX
{
    public class Logger
    {
        public static void Info(string info)
        {
            XGLog.Info(info);
        }

        public static void Debug(string info)
        {
            XGLog.Info(info);
        }
    }
}
