using System.Collections.Generic;
using System.IO;

namespace TabStr
{
    /// <summary>
    /// Assigns each distinct text an id in first-seen order, starting past the slots Loader keeps
    /// for its fixed entries, so 0 is never handed out. The id is the text's slot in Loader.GetStr.
    /// </summary>
    public class Parser
    {
        private Dictionary<string, int> parseRes = new Dictionary<string, int>();
        private int m_nNowPathIdx = Loader.INT_MIN_COUNT - 1;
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
            // FileMode.Create overwrites an existing file. The layout is the one Loader.Load reads: an
            // Int32 count, then for each entry an Int32 id followed by a BinaryWriter length-prefixed
            // string; then an Int32 count and, for each bucket Loader.FindStr hashes a text to, the
            // start of its chain or -1; then an Int32 count and the chains, each bucket's ids ended by 0.
            lock(parseRes)
            {
                int nSize = parseRes.Count + Loader.INT_MIN_COUNT;
                List<int>[] aryChain = new List<int>[nSize];
                foreach(KeyValuePair<string, int> kv in parseRes)
                {
                    int n = Loader.N2STRIDX(Loader.Hash(kv.Key, 0, kv.Key.Length, nSize), nSize);
                    aryChain[n] = aryChain[n] ?? new List<int>();
                    aryChain[n].Add(kv.Value);
                }
                using(FileStream fs = new FileStream(szFile, FileMode.Create, FileAccess.Write))
                    using(BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(parseRes.Count);
                        foreach(KeyValuePair<string, int> kv in parseRes)
                        {
                            bw.Write(kv.Value);
                            bw.Write(kv.Key);
                        }
                        bw.Write(nSize);
                        int nChain = 0;
                        for(int i = 0; i < nSize; ++i)
                        {
                            bw.Write(aryChain[i] == null ? -1 : nChain);
                            nChain += aryChain[i] == null ? 0 : aryChain[i].Count + 1;
                        }
                        bw.Write(nChain);
                        for(int i = 0; i < nSize; ++i)
                        {
                            if(aryChain[i] != null)
                            {
                                aryChain[i].ForEach(bw.Write);
                                bw.Write(0);
                            }
                        }
                    }
            }
        }
    }
}
