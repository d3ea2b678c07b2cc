/*
 * Lazily creates one T per closed type with its parameterless constructor on the first read of
 * Instance; setting it to null makes the next read build a fresh one.
 */
namespace ZALRARIX
{
    public class Singleton<T> where T : new()
    {
        private static T s_instance = default(T);

        public static T Instance
        {
            get
            {
                if (null == s_instance)
                {
                    s_instance = new T();
                }

                return s_instance;
            }

            set
            {
                s_instance = value;
            }
        }

        public static T GetInstance()
        {
            return Instance;
        }
    }
}
