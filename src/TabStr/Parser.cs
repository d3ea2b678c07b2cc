using System.Collections.Generic;
using System.IO;

namespace TabStr
{
    /// <summary>
    /// Assigns each distinct text an id in first-seen order, starting at 1, so 0 is never handed
    /// out.
    /// </summary>
    public class Parser
    {
        private Dictionary<string, int> parseRes = new Dictionary<string, int>();
        private int m_nNowPathIdx;
        private int m_nNowFileIdx;

        /// <summary>
        /// Repeated texts return the id from their first call. The lock keeps id assignment
        /// consistent across threads.
        /// </summary>
        public int ParseStr(string szStr)
        {
            lock(parseRes)
            {
                if(parseRes.ContainsKey(szStr))
                {
                    return parseRes[szStr];
                }
                ++m_nNowPathIdx;
                parseRes.Add(szStr, m_nNowPathIdx);
                return m_nNowPathIdx;
            }
        }

        /// <summary>
        /// Always throws. Paths are resolved through Loader.FindPath instead.
        /// </summary>
        public void ParsePath(string szPath, ref int nPathIdx, ref int nFileIdx)
        {
            lock(parseRes)
            {
                throw new System.Exception("called ivalid func");
            }
        }

        // 存储
        public void Save(string szFile)
        {
            // FileMode.Create overwrites an existing file. The layout is an Int32 count, then for
            // each entry an Int32 id followed by a BinaryWriter length-prefixed string.
            lock(parseRes)
            {
                using(FileStream fs = new FileStream(szFile, FileMode.Create, FileAccess.Write))
                    using(BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(parseRes.Count);
                        foreach(KeyValuePair<string, int> kv in parseRes)
                        {
                            bw.Write(kv.Value);
                            bw.Write(kv.Key);
                        }
                    }
            }
        }
    }
}
