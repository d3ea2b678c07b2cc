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
            // FileMode.Create overwrites an existing file. The layout is the one Loader.Load reads: an
            // Int32 count, then for each slot from INT_MIN_COUNT an Int32 id (0 for a free slot) and a
            // BinaryWriter length-prefixed string; then an Int32 count and, for each slot, the start
            // of its chain or -1; then an Int32 count and the chains, each slot's id ended by 0.
            lock(parseRes)
            {
                string[] arySlot;
                int nSize = parseRes.Count + Loader.INT_MIN_COUNT;
                while((arySlot = Place(nSize)) == null)
                {
                    ++nSize;
                }
                using(FileStream fs = new FileStream(szFile, FileMode.Create, FileAccess.Write))
                    using(BinaryWriter bw = new BinaryWriter(fs))
                    {
                        bw.Write(nSize - Loader.INT_MIN_COUNT);
                        for(int i = Loader.INT_MIN_COUNT; i < nSize; ++i)
                        {
                            bw.Write(arySlot[i] == null ? 0 : parseRes[arySlot[i]]);
                            bw.Write(arySlot[i] ?? "");
                        }
                        bw.Write(nSize);
                        int nChain = 0;
                        for(int i = 0; i < nSize; ++i)
                        {
                            bw.Write(arySlot[i] == null ? -1 : nChain);
                            nChain += arySlot[i] == null ? 0 : 2;
                        }
                        bw.Write(nChain);
                        for(int i = 0; i < nSize; ++i)
                        {
                            if(arySlot[i] != null)
                            {
                                bw.Write(parseRes[arySlot[i]]);
                                bw.Write(0);
                            }
                        }
                    }
            }
        }

        // Each text in the slot Loader.FindStr hashes it to, so GetStr gives it back there; null
        // when two texts share a slot or one falls on a reserved slot, and a larger table is tried.
        private string[] Place(int nSize)
        {
            string[] arySlot = new string[nSize];
            foreach(string szStr in parseRes.Keys)
            {
                int n = Loader.N2STRIDX(Loader.Hash(szStr, 0, szStr.Length, nSize), nSize);
                if(n < Loader.INT_MIN_COUNT || arySlot[n] != null)
                {
                    return null;
                }
                arySlot[n] = szStr;
            }
            return arySlot;
        }
    }
}
