namespace ZALRARIX
{
    public class Logger
    {
        public static void Info(string info)
        {
            XGLog.Info(info);
        }
    }
}
