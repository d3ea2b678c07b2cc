/*
 * Loads a string pool written by Parser.Save and maps texts to slots by hashing. The array holds
 * the stored strings at their ids, plus six fixed entries for runs of '<' and their escaped forms.
 * FindStr and FindPath turn text into an index with Hash and then N2STRIDX, and GetStr and GetPath
 * turn indexes back into text. Hash and N2STRIDX are internal static so that Parser.Save buckets
 * texts exactly as lookups here do.
 */
using System;
using System.IO;

namespace TabStr
{
    public partial class Loader
    {
        /// <summary>
        /// Indexed by string id. The size is the stored count plus INT_MIN_COUNT, and any slot the
        /// file gives no id for stays null.
        /// </summary>
        private string[] aryStr;
        /// <summary>
        /// Holds one entry per bucket: the offset in index_chain where that bucket's ids start, or
        /// -1 when Parser.Save gave it none.
        /// </summary>
        private int[] bucket_hash_to_chainindex;
        /// <summary>
        /// Holds the ids of every bucket back to back, each bucket's run ended by a 0. Parser never
        /// assigns id 0, so the 0 can act as the terminator.
        /// </summary>
        private int[] index_chain;
        /// <summary>
        /// Set to aryStr.Length. This equals the nSize Parser.Save hashed with, so bucket numbers
        /// agree between saving and loading.
        /// </summary>
        private int nStrCount;

        // 获取字符串索引
        // szStr: 字符串
        // return: 字符串id
        public int FindStr(string szStr)
        {
            int nRetVal = 0;

            nRetVal = Hash(szStr);
            nRetVal = N2STRIDX(nRetVal, nStrCount);

            return nRetVal;
        }

        private int FindStr(string szStr, int nBegin, int nLength)
        {
            int nRetVal = 0;

            nRetVal = Hash(szStr, nBegin, nLength);
            nRetVal = N2STRIDX(nRetVal, nStrCount);

            // && binds tighter than ||. The code keeps the hash result when the character before
            // nBegin exists and is not '<', when nLength + 1 is at or past the end, or when the
            // character at nLength + 1 is '<'.
            do
            {
                // 加这里的原因是: 从<t到k中间，原<t和<tk翻译时后方字符串是一样的，无法确定哪一个才是自己需要的
                if(nBegin >= 1 && szStr[nBegin - 1] != '<' || nLength + 1 >= szStr.Length || szStr[nLength + 1] == '<')
                {
                    break;
                }
                // 中间
                {
                    bool bFind = true;
                    for(int i = nBegin; i < nLength; ++i)
                    {
                        if(szStr[i] != '<')
                        {
                            bFind = false;
                            break;
                        }
                    }
                    if(bFind)
                    {
                        // If every character from nBegin up to nLength is '<', the negative code
                        // INT_MIN - 3 is returned instead of a hashed slot.
                        nRetVal = INT_MIN - 3;
                        break;
                    }
                }
            }while(false);

            return nRetVal;
        }

        // 获取路径索引
        // szStr: 字符串
        // return: 字符串id
        public void FindPath(string szPath, ref int nPathIdx, ref int nFileIdx)
        {
            // nLength is an exclusive end index. For "ab/cd" (length 5) the path hashes [0, 2) =
            // "ab" and the file hashes [3, 5) = "cd", and the character at index 2 is skipped.
            nPathIdx = Hash(szPath, 0, szPath.Length - 3);
            nPathIdx = N2STRIDX(nPathIdx, nStrCount);

            nFileIdx = Hash(szPath, szPath.Length - 2, szPath.Length);
            nFileIdx = N2STRIDX(nFileIdx, nStrCount);
        }

        // 获取翻译后的字符串
        // n: 索引
        // return: 字符串
        public string GetStr(int n)
        {
            // Only indexes of zero or more read the array. Every negative code returns null here.
            if(n >= 0)
            {
                return aryStr[n];
            }
            else if(n >= INT_MIN)
            {
                return null;
            }
            else
            {
                return null;
            }
        }

        // 获取路径
        // nPathIdx: 父目录id
        // nFileIdx: 文件id
        // return: 相对于StreamingAssets/json的路径
        public string GetPath(int nPathIdx, int nFileIdx)
        {
            // Equal indexes mean the file has no parent folder, so only its own name gets the
            // ".tbl" suffix.
            if(nPathIdx == nFileIdx)
            {
                return aryStr[nFileIdx] + ".tbl";
            }
            else
            {
                return aryStr[nPathIdx] + "/" + aryStr[nFileIdx] + ".tbl";
            }
        }

        // 获取碰撞链长度
        public int GetChainCount(int sp)
        {
            int nRetVal = 0;

            // Counts the run from the bucket's start up to and including its terminating 0, so a
            // bucket holding two ids reports 3. An empty bucket (-1) reports 0.
            int nStart = bucket_hash_to_chainindex[sp];
            if(nStart >= 0)
            {
                for(int i = nStart; i < index_chain.Length; ++i)
                {
                    ++nRetVal;

                    if(index_chain[i] == 0)
                    {
                        break;
                    }
                }
            }

            return nRetVal;
        }

        // 获取hash值
        // szStr: 字符串
        // return: hash值
        private int Hash(string szStr, int nBegin, int nLength)
        {
            return Hash(szStr, nBegin, nLength, nStrCount);
        }

        // 获取hash值
        // szStr: 字符串
        // return: hash值
        private int Hash(string szStr)
        {
            return Hash(szStr, 0, szStr.Length, nStrCount);
        }

        // 获取hash值
        // szStr: 字符串
        // return: hash值
        internal static int Hash(string szStr, int nBegin, int nLength, int nStrCount)
        {
            // nLength is an end index, not a length. A negative value counts back from the
            // string's end: Hash(s, 0, -3) on a 10-character s hashes [0, 7). The nStrCount
            // argument plays no part in the value.
            if(nLength < 0)
            {
                nLength += szStr.Length - nBegin;
            }
            int nRetVal = 998777661;

            for(int i = nBegin; i < nLength; ++i)
            {
                // Multiply-add over int wraps on overflow; the sign bit is dropped below, since
                // N2STRIDX maps a negative value past the end of the array.
                nRetVal *= 733322123;
                nRetVal += szStr[i];
            }

            // Masking with int.MaxValue keeps the result non-negative, which makes N2STRIDX take
            // the modulo path.
            return nRetVal & int.MaxValue;
        }

        // 负数索引转数组索引
        // i: 负数索引
        // return: 数组索引
        internal static int N2STRIDX(int i, int nStrCount)
        {
            // A non-negative hash becomes a bucket by modulo, so with nStrCount 10 a hash of 1234
            // maps to 4.
            if(i >= 0)
            {
                return i % nStrCount;
            }

            // A negative code maps to -i - 3, so -5 gives 2. The result must stay below nStrCount,
            // or the call throws.
            i = -i;

            --i;
            --i;
            --i;
            if(i >= nStrCount)
            {
                throw new Exception("TabLoader: str out of range");
            }

            return i;
        }

        public static Loader Load(string szFile)
        {
            Loader loader_ = new Loader();

            using(FileStream fs = new FileStream(szFile, FileMode.Open, FileAccess.Read))
                using(BinaryReader br = new BinaryReader(fs))
                {
                    int nCount = br.ReadInt32();
                    // Each string is stored at the id written before it, not in file order.
                    loader_.aryStr = new string[nCount + INT_MIN_COUNT];
                    for(int i = 0; i < nCount; ++i)
                    {
                        int n = br.ReadInt32();
                        loader_.aryStr[n] = br.ReadString();
                    }

                    nCount = br.ReadInt32();
                    loader_.bucket_hash_to_chainindex = new int[nCount];
                    for(int i = 0; i < nCount; ++i)
                    {
                        loader_.bucket_hash_to_chainindex[i] = br.ReadInt32();
                    }

                    nCount = br.ReadInt32();
                    loader_.index_chain = new int[nCount];
                    for(int i = 0; i < nCount; ++i)
                    {
                        loader_.index_chain[i] = br.ReadInt32();
                    }

                    // This is set only after the whole file is read. The Hash overloads and
                    // N2STRIDX depend on it, so no lookup is valid before Load returns.
                    loader_.nStrCount = loader_.aryStr.Length;
                }

            // These six fixed slots, counted down from INT_MIN, are filled after the file is read.
            // They hold one to three '<' characters and the same runs written as "&lt;".
            loader_.aryStr[INT_MIN - 1] = "<";
            loader_.aryStr[INT_MIN - 2] = "<<";
            loader_.aryStr[INT_MIN - 3] = "<<<";
            loader_.aryStr[INT_MIN - 4] = "&lt;";
            loader_.aryStr[INT_MIN - 5] = "&lt;&lt;";
            loader_.aryStr[INT_MIN - 6] = "&lt;&lt;&lt;";

            return loader_;
        }
    }
}
