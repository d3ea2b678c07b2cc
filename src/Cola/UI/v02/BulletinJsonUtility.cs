using UnityEngine;

namespace Cola.UI.v02
{
    /// <summary>
    /// Reads the notice server's answer: {"code":int,"msg":{"data":[{"notice":"..."}]}}.
    /// </summary>
    internal static class BulletinJsonUtility
    {
        public static BulletinContainer.BulletinJson FromJson(string json)
        {
            return JsonUtility.FromJson<BulletinContainer.BulletinJson>(json);
        }
    }
}
