/*
 * Reads values from a string through a shared cursor: every method starts at nIndex and leaves it,
 * passed by ref, just past what it consumed, so calls can be chained over one text. A caller reads
 * a number with NextI or NextF, a true/false word with NextB, and then requires a delimiter with
 * End. NextI and NextF take an optional sign through IsPositive and skip whitespace through
 * TrimSpace before their digits. Malformed booleans and missing delimiters throw Exception. A
 * number with no digits does not throw and reads as 0.
 */
using System;

namespace Str
{
    public class T
    {
        /// <summary>
        /// Reads at most one sign character at nIndex, because the loop body runs only once. It
        /// consumes a '-' or a '+', returns false only for '-', and returns true with nIndex
        /// unchanged at the end of the string or on any other character.
        /// </summary>
        static public bool IsPositive(string szStr, ref int nIndex)
        {
            bool bRetVal = true;
            int nSize = szStr.Length;
            int nNeg = 0;
            
            // The do/while(false) only gives the bounds check a break. nNeg therefore ends as 0 or
            // 1, so the parity test below amounts to "was a '-' read".
            do
            {
                if(nIndex >= nSize)
                {
                    break;
                }
                switch(szStr[nIndex])
                {
                    case '-':
                    {
                        ++nNeg;
                        ++nIndex;
                        break;
                    }
                    case '+':
                    {
                        ++nIndex;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }while(false);

            if(0 == nNeg % 2)
            {
                bRetVal = true;
            }
            else
            {
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Advances nIndex past ' ', '\f', '\n', '\r', '\t' and '\v' and stops on the first other
        /// character or at the end. An index already at or past the end is left as it is.
        /// </summary>
        static public void TrimSpace(string szStr, ref int nIndex)
        {
            int nSize = szStr.Length;

            for(;;)
            {
                if(nIndex >= nSize)
                {
                    break;
                }

                bool bQuit = true;
                switch(szStr[nIndex])
                {
                    case ' ':
                    case '\f':
                    case '\n':
                    case '\r':
                    case '\t':
                    case '\v':
                    {
                        bQuit = false;
                        ++nIndex;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }

                if(bQuit)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Skips the same six whitespace characters as TrimSpace. bMustHave only matters if no
        /// whitespace is skipped: when it was passed true and the cursor is then at the end, the
        /// call throws. Skipping even one whitespace character clears it, so the end of the string
        /// is accepted after that.
        /// </summary>
        static public void Trim(string szStr, char trim, ref int nIndex, bool bMustHave = false)
        {
            int nSize = szStr.Length;

            for(;;)
            {
                if(nIndex >= nSize)
                {
                    break;
                }

                bool bQuit = true;
                switch(szStr[nIndex])
                {
                    case ' ':
                    case '\f':
                    case '\n':
                    case '\r':
                    case '\t':
                    case '\v':
                    {
                        bMustHave = false;
                        bQuit = false;
                        ++nIndex;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }

                if(bQuit)
                {
                    break;
                }
            }

            // Only reached with bMustHave still true, which happens when the loop skipped nothing.
            if(bMustHave)
            {
                if(nIndex >= nSize)
                {
                    throw new Exception("Str.Trim have no space");
                }
            }
        }

        /// <summary>
        /// The sign must sit exactly at nIndex, and whitespace is allowed only between the sign and
        /// the digits. With " -3", IsPositive sees the space and returns true, TrimSpace moves to
        /// '-', no digit follows, and the result is 0 with the cursor left on the '-'.
        /// </summary>
        static public float NextF(string szStr, ref int nIndex)
        {
            bool bPo = Str.T.IsPositive(szStr, ref nIndex);
            TrimSpace(szStr, ref nIndex);

            float n = 0;
            int nSize = szStr.Length;

            // The integer part builds n = n * 10 + digit. For "12.25" it gives 1 and then 12, and
            // the loop stops on the '.'.
            while(nIndex < nSize)
            {
                int i = szStr[nIndex] - '0';
                if(i >= 0 && i <= 9)
                {
                    n = n * 10 + i;
                    ++nIndex;
                }
                else
                {
                    break;
                }
            }

            // The fraction is read only when a '.' follows directly; the '.' itself is consumed
            // even if no digit comes after it.
            do
            {
                if(nIndex >= nSize || '.' != szStr[nIndex])
                {
                    break;
                }
                ++nIndex;

                // Each fraction digit is weighted by a scale that shrinks tenfold. For "12.25": 12
                // + 2 * 0.1 + 5 * 0.01 = 12.25, within float rounding, because the sum is built in
                // float.
                float fScale = 0.1f;
                while(nIndex < nSize)
                {
                    int i = szStr[nIndex] - '0';
                    if(i >= 0 && i <= 9)
                    {
                        n += i * fScale;
                        fScale *= 0.1f;
                        ++nIndex;
                    }
                    else
                    {
                        break;
                    }
                }
            }while(false);

            // The sign is applied last, so "-12.25" yields -12.25 and a lone "-" yields 0.
            if(!bPo)
            {
                n = -n;
            }

            return n;
        }

        // 获取下一个数
        static public int NextI(string szStr, ref int nIndex)
        {
            int nRetVal = 0;

            // The same sign-then-whitespace rule as NextF applies, so "- 42" reads as -42.
            bool bPo = Str.T.IsPositive(szStr, ref nIndex);
            TrimSpace(szStr, ref nIndex);

            int nSize = szStr.Length;

            while(nIndex < nSize)
            {
                int i = szStr[nIndex] - '0';
                if(i >= 0 && i <= 9)
                {
                    // Accumulates decimal digits with no range check. For "305,", the value goes
                    // 3, 30, 305 and the cursor stops on the ','.
                    nRetVal *= 10;
                    nRetVal += i;
                    ++nIndex;
                }
                else
                {
                    break;
                }
            }

            if(!bPo)
            {
                nRetVal = -nRetVal;
            }

            return nRetVal;
        }

        /// <summary>
        /// Skips leading whitespace and then reads one of the accepted true or false spellings,
        /// returning false without consuming anything when only whitespace remains. After a match,
        /// the cursor is left past the word and any whitespace that follows it. A word matching
        /// neither table throws.
        /// </summary>
        static public bool NextB(string szStr, ref int nIndex)
        {
            bool bRetVal = false;

            int nSize = szStr.Length;
            for(;;)
            {
                bool bQuit = true;
                
                if(nIndex >= nSize)
                {
                    break;
                }

                char ch = szStr[nIndex];
                switch(ch)
                {
                    case ' ':
                    case '\f':
                    case '\n':
                    case '\r':
                    case '\t':
                    case '\v':
                    {
                        bQuit = false;
                        ++nIndex;
                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
                if(bQuit)
                {
                    break;
                }
            }
            // The end of the string after whitespace is the only case where false comes back
            // without a word being checked.
            if(nIndex >= nSize)
            {
                return bRetVal;
            }

            // A leading 't' or 'T' selects the true spellings. Any other first character is validated
            // as a false spelling, so an unknown word throws rather than reading as false.
            if('t' == (szStr[nIndex] | 0x20))
            {
                ++nIndex;

                if(nIndex >= nSize)
                {
                    throw new Exception("[Str.T.NextB()]  error 错误的script整形");
                }
                // The word's four characters, each less 'A', are packed six bits apart into one int
                // and compared with the TRUE_FLAG table. Only values listed there are accepted.
                int ti = ((szStr[nIndex - 1] - 'A') << 18) | ((szStr[nIndex] - 'A') << 12) | ((szStr[nIndex + 1] - 'A') << 6) | (szStr[nIndex + 2] - 'A');
                if(ti != TRUE_FLAG01
                    && ti != TRUE_FLAG02
                    && ti != TRUE_FLAG03
                    && ti != TRUE_FLAG04
                    && ti != TRUE_FLAG05
                    && ti != TRUE_FLAG06
                    && ti != TRUE_FLAG07
                    && ti != TRUE_FLAG08
                    && ti != TRUE_FLAG09
                    && ti != TRUE_FLAG10
                    && ti != TRUE_FLAG11
                    && ti != TRUE_FLAG12
                    && ti != TRUE_FLAG13
                    && ti != TRUE_FLAG14
                    && ti != TRUE_FLAG15
                    && ti != TRUE_FLAG16)
                {
                    throw new Exception("[Str.T.NextB()]  error 错误的script整形");
                }

                // The result is set only after the packed word matched one of the 16 TRUE_FLAG
                // values.
                bRetVal = true;
                // On the word's last character; the loop below steps past it and the whitespace after.
                nIndex += 2;
                for(;;)
                {
                    bool bQuit = true;

                    ++nIndex;

                    if(nIndex >= nSize)
                    {
                        break;
                    }

                    char ch = szStr[nIndex];
                    switch(ch)
                    {
                        case ' ':
                        case '\f':
                        case '\n':
                        case '\r':
                        case '\t':
                        case '\v':
                        {
                            bQuit = false;
                            break;
                        }
                        default:
                        {
                            break;
                        }
                    }
                    if(bQuit)
                    {
                        break;
                    }
                }
            }
            else
            {
                // The cursor moves onto the second character, as in the true branch. The packed
                // value below starts one character back, at the word's first character.
                ++nIndex;
                if(nIndex >= nSize)
                {
                    throw new Exception("[Str.T.NextB()]  error 错误的script整形");
                }
                // The false spellings pack their five characters the same way and are compared with
                // the FALSE_FLAG table.
                int ti = ((szStr[nIndex - 1] - 'A') << 24) | ((szStr[nIndex] - 'A') << 18) | ((szStr[nIndex + 1] - 'A') << 12) | ((szStr[nIndex + 2] - 'A') << 6) | (szStr[nIndex + 3] - 'A');
                if(ti != FALSE_FLAG01
                    && ti != FALSE_FLAG02
                    && ti != FALSE_FLAG03
                    && ti != FALSE_FLAG04
                    && ti != FALSE_FLAG05
                    && ti != FALSE_FLAG06
                    && ti != FALSE_FLAG07
                    && ti != FALSE_FLAG08
                    && ti != FALSE_FLAG09
                    && ti != FALSE_FLAG10
                    && ti != FALSE_FLAG11
                    && ti != FALSE_FLAG12
                    && ti != FALSE_FLAG13
                    && ti != FALSE_FLAG14
                    && ti != FALSE_FLAG15
                    && ti != FALSE_FLAG16
                    && ti != FALSE_FLAG17
                    && ti != FALSE_FLAG18
                    && ti != FALSE_FLAG19
                    && ti != FALSE_FLAG20
                    && ti != FALSE_FLAG21
                    && ti != FALSE_FLAG22
                    && ti != FALSE_FLAG23
                    && ti != FALSE_FLAG24
                    && ti != FALSE_FLAG25
                    && ti != FALSE_FLAG26
                    && ti != FALSE_FLAG27
                    && ti != FALSE_FLAG28
                    && ti != FALSE_FLAG29
                    && ti != FALSE_FLAG30
                    && ti != FALSE_FLAG31
                    && ti != FALSE_FLAG32)
                {
                    throw new Exception("[Str.T.NextB()]  error 错误的script整形");
                }

                // The cursor now sits on the fifth and last character. The loop steps past it and
                // then past any whitespace, leaving nIndex on the next non-whitespace character or
                // at the end.
                nIndex += 3;
                for(;;)
                {
                    bool bQuit = true;

                    ++nIndex;

                    if(nIndex >= nSize)
                    {
                        break;
                    }

                    char ch = szStr[nIndex];
                    switch(ch)
                    {
                        case ' ':
                        case '\f':
                        case '\n':
                        case '\r':
                        case '\t':
                        case '\v':
                        {
                            bQuit = false;
                            break;
                        }
                        default:
                        {
                            break;
                        }
                    }
                    if(bQuit)
                    {
                        break;
                    }
                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Skips whitespace and then requires the character at the cursor to equal nEnd, consuming
        /// it. For "3 ,4" after NextI has read the 3, End(',') skips the space, matches ',', and
        /// leaves the cursor on '4'. At the end of the string or on any other character it throws.
        /// </summary>
        static public void End(string szStr, int nEnd, ref int nIndex)
        {
            TrimSpace(szStr, ref nIndex);
            if(nIndex >= szStr.Length || nEnd != szStr[nIndex++])
            {
                throw new Exception("[Str.T.End()]  error 错误的分割符");
            }
        }

        /// <summary>
        /// These are the accepted packed values for a true word: four characters, each less 'A',
        /// shifted by 18, 12, 6 and 0 bits as NextB builds them.
        /// </summary>
        private const int TRUE_FLAG01 = 13573412;
        private const int TRUE_FLAG02 = 13573380;
        private const int TRUE_FLAG03 = 13571364;
        private const int TRUE_FLAG04 = 13571332;
        private const int TRUE_FLAG05 = 13442340;
        private const int TRUE_FLAG06 = 13442308;
        private const int TRUE_FLAG07 = 13440292;
        private const int TRUE_FLAG08 = 13440260;
        private const int TRUE_FLAG09 = 5184804;
        private const int TRUE_FLAG10 = 5184772;
        private const int TRUE_FLAG11 = 5182756;
        private const int TRUE_FLAG12 = 5182724;
        private const int TRUE_FLAG13 = 5053732;
        private const int TRUE_FLAG14 = 5053700;
        private const int TRUE_FLAG15 = 5051684;
        private const int TRUE_FLAG16 = 5051652;

        /// <summary>
        /// These are the 32 accepted packed values for a false word. Each uses five characters
        /// shifted by 24, 18, 12, 6 and 0 bits, as built in NextB's else branch.
        /// </summary>
        private const int FALSE_FLAG01 = 629324964;
        private const int FALSE_FLAG02 = 629324932;
        private const int FALSE_FLAG03 = 629322916;
        private const int FALSE_FLAG04 = 629322884;
        private const int FALSE_FLAG05 = 629193892;
        private const int FALSE_FLAG06 = 629193860;
        private const int FALSE_FLAG07 = 629191844;
        private const int FALSE_FLAG08 = 629191812;
        private const int FALSE_FLAG09 = 620936356;
        private const int FALSE_FLAG10 = 620936324;
        private const int FALSE_FLAG11 = 620934308;
        private const int FALSE_FLAG12 = 620934276;
        private const int FALSE_FLAG13 = 620805284;
        private const int FALSE_FLAG14 = 620805252;
        private const int FALSE_FLAG15 = 620803236;
        private const int FALSE_FLAG16 = 620803204;
        private const int FALSE_FLAG17 = 92454052;
        private const int FALSE_FLAG18 = 92454020;
        private const int FALSE_FLAG19 = 92452004;
        private const int FALSE_FLAG20 = 92451972;
        private const int FALSE_FLAG21 = 92322980;
        private const int FALSE_FLAG22 = 92322948;
        private const int FALSE_FLAG23 = 92320932;
        private const int FALSE_FLAG24 = 92320900;
        private const int FALSE_FLAG25 = 84065444;
        private const int FALSE_FLAG26 = 84065412;
        private const int FALSE_FLAG27 = 84063396;
        private const int FALSE_FLAG28 = 84063364;
        private const int FALSE_FLAG29 = 83934372;
        private const int FALSE_FLAG30 = 83934340;
        private const int FALSE_FLAG31 = 83932324;
        private const int FALSE_FLAG32 = 83932292;
    }
}
