/*
 * Checks Tamil and Sinhala text for combining marks out of place and returns a copy in which each
 * rejected character is wrapped in angle brackets. CheckSyntax makes one pass, keeping the
 * previous character, up to two characters of lookahead and two flags that a vowel sign sets after
 * certain consonants. Small predicates classify each character by exact code or by membership in
 * fixed letter lists. Joiners and non-joiners survive only in particular surrounding sequences,
 * and vowel signs only directly after a consonant. CheckSyntaxOld runs a similar pass on numeric
 * code ranges and also moves some vowel signs written before their consonant.
 */
using System;

namespace MultiLanguage.Class
{
    /// <summary>
    /// Has no fields; all state lives in locals of the running method, so one instance can check
    /// any number of texts.
    /// </summary>
    public class SyntaxChecker
    {

        /// <summary>
        /// Copies accepted characters in order and writes each rejected one as &lt;c&gt;; a kept
        /// joiner can pull one or two following characters into the output in the same step.
        /// Example: a consonant followed by two ordinary vowel signs yields the consonant, the
        /// first sign, then the second sign in brackets, because the second sign's previous
        /// character is a vowel sign, not a consonant.
        /// </summary>
        public string CheckSyntax(string content)
        {
            // Starts as a space, which no classification list contains, so a vowel sign or joiner
            // at the very start is treated as having no consonant before it.
            string prevChar = " "; // previous char
            string curChar = " ";  // current char
            // Seeded with one space, so every result, even for empty input, begins with that
            // space.
            string outChar = " ";   // output
            int curCode;       // current char unicode
            // Lookahead values are reset to a space whenever the input ends before them; every
            // predicate rejects a space, so reading past the end counts as a failed match instead
            // of an index error.
            string nextChar = " ";
            string charAfterNext = " ";
            // Set by any branch that rejects the current character; read and cleared once per
            // iteration at the marking step below.
            bool isError = false;
            // True from a vowel sign that follows Tamil Ka until a character that is not a vowel
            // sign is appended or a character is rejected; a non-joiner is kept only while it is
            // true.
            bool isTamilConsonant_ka = false;
            // Same lifetime rule, but set by a vowel sign that follows a Sinhala consonant; while
            // it is true, a joiner is accepted only when a Sinhala consonant comes next.
            bool isSinhalaConsonant = false;

            // remove html special characters to prevent corruption of output and decrease confusion
            content = content.Replace("<", "");
            content = content.Replace(">", "");

            // Works on UTF-16 code units, so a character outside the Basic Multilingual Plane
            // would be checked as two separate surrogate units.
            char[] charList = content.ToCharArray();
            // The joiner branches also advance i to step over lookahead characters they already
            // handled; the loop increment then moves past them.
            for (int i = 0; i < charList.Length; i++)
            {
                
                curChar = charList[i].ToString();
                curCode = charList[i];
                // Branch order matters: joiners are tested first, then the Au check ahead of the
                // general vowel-sign check, so anything the Au check accepts is rejected even if
                // the vowel list would admit it.
                if (IsZWNJ(curCode)) 
                {
                     // zero width non-joiner
                     // remove unless a Tamil 'ka' sequence is followed by 'sha'

                     if (i + 1 < charList.Length) {
                        nextChar = charList[i + 1].ToString();                     
                     }
                     else{
                         nextChar = " ";
                     }
                    // Kept only while the Ka flag holds and the next character passes the sha
                    // check; that next character is not consumed here and gets its own turn.
                    if (!(isTamilConsonant_ka & IsTamilConsonant_sha(nextChar)))
                    {
                        isError = true;
                    }
                } 
                else if (IsZWJ(curCode))
                {      
                    // zero width joiner
                    // keep for Sinhala conjuncts only, remove otherwise
                     if (i + 1 < charList.Length) {
                        nextChar = charList[i + 1].ToString();
                     }
                     else{
                         nextChar = " ";
                     }

                     // The second lookahead is needed for the al-kirima rule below, where the
                     // joiner must follow a consonant and precede al-kirima plus another
                     // consonant.
                     if (i + 2 < charList.Length) {
                        charAfterNext = charList[i + 2].ToString();                 
                     }
                     else{
                         charAfterNext = " ";
                     }

                    // After a vowel sign on a Sinhala consonant, the joiner is judged only against
                    // the next character, and the al-kirima rule is not tried.
                    if (isSinhalaConsonant) 
                    {
                        // The flag is already true here, so this rejects exactly when the next
                        // character is not a Sinhala consonant.
                        if (!(isSinhalaConsonant & IsSinhalaConsonant(nextChar)))
                        {
                            isError = true;
                        }
                        else{
                               // keep and skip last check
                                outChar = outChar + curChar;
                                // The joiner is appended now and the consonant becomes curChar, so
                                // the shared append writes it and it becomes prevChar; i++ stops
                                // the loop from examining it again. Example: Sinhala consonant,
                                // vowel sign, joiner, consonant comes out as all four characters
                                // in order.
                                curChar = nextChar;
                                i++;
                        }
                    }
                    else if ( !(IsSinhalaConsonant(prevChar) & IsSinhalaAlKirima(nextChar) & IsSinhalaConsonant(charAfterNext) )  )
                    {
                        // Example: consonant, joiner, al-kirima, consonant passes. If any of the
                        // three checks fails, only the joiner is marked, and the following
                        // characters are checked on their own turns.
                        isError = true;
                    }
                    else{
                        // keep and skip last check
                        outChar = outChar + curChar + nextChar ;
                        // The joiner and al-kirima are written here, and the second consonant is
                        // left for the shared append so it becomes prevChar; i += 2 plus the loop
                        // increment lands on the character after it.
                        curChar = charAfterNext;
                        i = i + 2;
                    }
                } 
                else if (IsVowelModifierAu(curChar))
                {    
                    // Rejected wherever it appears, whatever the previous character is.
                    isError = true;
                } 
                else if (IsVowelModifier(curChar)) 
                {
                    // vowel signs after consonant only
                    if (!IsConsonant(prevChar))
                    {
                        // Covers a vowel sign at the start, after another vowel sign, or after any
                        // character outside the consonant list.
                        isError = true;
                    }
                    else if (IsTamilConsonant_Ka(prevChar))
                    {
                        // after Tamil Ka         
                        isTamilConsonant_ka = true;
                    }
                    else if (IsSinhalaConsonant(prevChar))
                    {
                        // after Sinhala consonant
                        isSinhalaConsonant = true;
                    }
                }

                // Marking also clears both flags, so a rejected character ends any Ka or
                // Sinhala-consonant run before the next joiner or non-joiner is judged.
                if (isError)
                {    
                    // char marked in output
                    outChar =  outChar + "<" + curChar + ">";
                    isError = false;
                    isSinhalaConsonant = false;
                    isTamilConsonant_ka = false;
                }
                else
                {
                    outChar = outChar + curChar;
                    if (!IsVowelModifier(curChar))
                    {
                        // flags hold for the char right after the vowel sign only
                        isSinhalaConsonant = false;
                        isTamilConsonant_ka = false;
                    }
                }

                // save prev char              
                prevChar = curChar;
            }




            // For empty input this is just the seed space.
            return outChar;
        }



        /// <summary>
        /// Matches the zero width joiner by its exact code, U+200D.
        /// </summary>
        private Boolean IsZWJ(int charCode)
        {
            if (charCode == 0x200D)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// string.Equals compares ordinally, so only that exact single code unit matches; a longer
        /// string never does.
        /// </summary>
        private Boolean IsSinhalaAlKirima(string curChar)
        {
            string chr = "\u0DCA"; 
            if (chr.Equals(curChar))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Matches the zero width non-joiner by its exact code, U+200C.
        /// </summary>
        private Boolean IsZWNJ(int charCode)
        {
            if (charCode == 0x200C)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exact ordinal equality with one code unit, like the al-kirima check.
        /// </summary>
        private Boolean IsTamilConsonant_Ka(string consonant)
        {
            string chr = "\u0B95";  // tamil letter Ka
            if (chr.Equals(consonant))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like the other list checks, this tests membership with an ordinal IndexOf on a
        /// one-character argument; the space used when lookahead runs off the end is never found.
        /// </summary>
        private Boolean IsTamilConsonant_sha(string consonant)
        {
            string chrList = "\u0b96ஶஷ"; // Tamil consonants - sha, ssa

            if (chrList.IndexOf(consonant, StringComparison.Ordinal) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// CheckSyntax applies this to prevChar, nextChar and charAfterNext, so it decides every
        /// joiner case.
        /// </summary>
        private Boolean IsSinhalaConsonant(string curChar)
        {
            string chrList = "\u0b96කඛගඝඞඟචඡජඣඤඥඦටඨඩඪණඬතථදධනඳපඵබභමඹයරලවශෂසහළෆ";

            if (chrList.IndexOf(curChar, StringComparison.Ordinal) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// This union of the Tamil and Sinhala letter lists alone decides whether a vowel sign has
        /// a consonant before it, so adding a letter here changes which vowel signs pass.
        /// </summary>
        private Boolean IsConsonant(string curChar)
        {
            string chrList = "\u0b96"
                            + "கஙசஜஞடணதநனபமயரறலளழவ"
                            + "ஶஷஸஹ"
                            + "කඛගඝඞඟචඡජඣඤඥඦටඨඩඪණඬතථදධනඳපඵබභමඹයරලවශෂසහළෆ";


            if (chrList.IndexOf(curChar, StringComparison.Ordinal) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Characters listed here are kept after a consonant. Because they do not clear the flags,
        /// they also extend a Ka or Sinhala-consonant run.
        /// </summary>
        private Boolean IsVowelModifier(string curChar)
        {
            string chrList = "\u0b96"
                             + "ாிீுூெேைொோௌ்ௗ"
                             + "ඃ්ාැෑිීුූෘෙේෛොෝෞෟෲෳ";

            if (chrList.IndexOf(curChar, StringComparison.Ordinal) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Anything found here is rejected outright, since CheckSyntax tests this list before the
        /// vowel list.
        /// </summary>
        private Boolean IsVowelModifierAu(string curChar)
        {
            string chrList = "\u0b96"
                            + "\u0DF3"
                            + "\u0BD7\u0DDF";

            if (chrList.IndexOf(curChar, StringComparison.Ordinal) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Keys on numeric code ranges instead of the letter lists. It marks misplaced joiners and
        /// vowel signs, and when certain vowel signs come before a consonant it writes the
        /// consonant first. Unlike CheckSyntax, the output has no leading space.
        /// </summary>
        public string CheckSyntaxOld(string content)
        {
            char curChar;
            int curCode;
            string outChar = "";
            int prevCode = 0;
            int removed;
            int incr;
            // Holds 1 after a Sinhala-range character and 2 after a Tamil-range one. A joiner or
            // vowel sign resets it to 0, and other characters leave it unchanged, so one consonant
            // admits one vowel sign even across an intervening space.
            int isErrorResolved = 0;
            
            // remove html special characters to prevent corruption of output and decrease confusion
            content = content.Replace("<", "");
            content = content.Replace(">", "");

            char nextChar;
            int nextCode;
            char preChar;
            int preCode;
            char nextAfter;
            int nextAfterCode;
            
            char[] charList = content.ToCharArray();

            for (int i = 0; i < charList.Length; i++)
            {
                // A value of 1 means this iteration already wrote output for the current position,
                // either a mark or a reordered pair, so the plain append at the end is skipped.
                removed = 0; 
                curChar = charList[i];
                curCode = Convert.ToInt32(curChar);

                // 8204 and 8205 are the decimal forms of U+200C and U+200D, the non-joiner and
                // joiner named in the comments.
                if (curCode == 8204)
                {
                    // ZWNJ - zero width non-joiner

                    // remove char unless next char is 'sha' following 'ka'

                    incr = 0;
                    // Kept only between code 3021 and code 2999; incr is just a keep flag here and
                    // never moves the index.
                    if (prevCode == 3021 && i + 1 < charList.Length)
                    {
                       nextChar = charList[i + 1];
                       nextCode = Convert.ToInt32(nextChar);

                       if (nextCode == 2999)
                       {
                            // ZWNJ followed by 'sha' after 'ka'
                            incr = 1;
                       }            
                    }

                    if (incr == 0)
                    {
                        outChar = outChar + "<" + Convert.ToString(curChar) + ">";
                        removed = 1;
                    }

                    isErrorResolved = 0;
                }
                else if (curCode == 8205)
                {
                    // ZWJ - zero width joiner
                    incr = 0;

                    // Three keep rules apply: after 3021 with 2999 next; after 3530 with
                    // Sinhala-range characters both next and two back; or after a Sinhala-range
                    // character with 3530 next and a Sinhala-range character after that. The
                    // joiner's neighbours are not consumed.
                    if (prevCode == 3021)
                    {
                        if (i + 1 < charList.Length)
                        {
                            nextChar = charList[i + 1];
                            nextCode = Convert.ToInt32(nextChar);

                            if (nextCode == 2999)
                            {
                                //--- ZWJ followed by 'sha' after 'ka'
                                incr = 1;
                            }
                        }
                    }
                    else if (prevCode == 3530)
                    {

                        if (i + 1 < charList.Length)
                        {
                            nextChar = charList[i + 1];
                            nextCode = Convert.ToInt32(nextChar);

                            // The i - 2 > -1 guard keeps the look-back from reading before the
                            // array start when the joiner is at position 1.
                            if (nextCode > 3481 && nextCode < 3528 && (i - 2) > -1)
                            {

                                preChar = charList[i - 2];
                                preCode = Convert.ToInt32(preChar);

                                if (preCode > 3481 && preCode < 3528)
                                {
                                    //--- ZWJ followed by Sinhala consonant and preceeded by AL-KIRIMA
                                    incr = 1;
                                }
                            }
                        }

                        isErrorResolved = 0;
                    }
                    else if ((prevCode > 3481 && prevCode < 3528) && (i + 1 < charList.Length))
                    {
                        nextChar = charList[i + 1];
                        nextCode = Convert.ToInt32(nextChar);
                        
                        // Both lookahead indexes are bounds-checked before reading, so a joiner
                        // near the end simply stays marked.
                        if (nextCode == 3530 && (i +2<charList.Length))
                        {
                            nextAfter = charList[i + 2];
                            nextAfterCode = Convert.ToInt32(nextAfter);
                            if (nextAfterCode > 3481 && nextAfterCode < 3528)
                            {
                                //--- ZWJ followed by Al-kirima and Sinhala consonant after a Sinhala consonant
                                incr = 1;
                            }
                        } 
                    }


                    if (incr == 0)
                    {
                        outChar = outChar + "<" + Convert.ToString(curChar) + ">";
                        removed = 1;
                    }
                    // Any joiner, kept or marked, clears the consonant state, so a vowel sign
                    // right after it is treated as unattached.
                    isErrorResolved = 0;
                }
                else if (curCode > 3529 && curCode < 3572)
                {
                    // Vowel Modifiers of Sinhala characters
                    if (isErrorResolved != 1)
                    {
                        // Code 3545 without Sinhala state but with a Sinhala-range character next
                        // is moved behind that character. If the character after it is one of the
                        // four listed codes, the sign becomes one replacement sign and three
                        // inputs are consumed; otherwise it is written unchanged after the
                        // consonant and two are consumed.
                        if ((curCode == 3545) && (i + 1 < charList.Length))
                        {
                            nextChar = charList[i + 1];
                            nextCode = Convert.ToInt32(nextChar);

                            // Sinhala consonants
                            if ((nextCode > 3481) && (nextCode < 3528))
                            {
                                if (i + 2 < charList.Length)
                                {
                                    nextAfter = charList[i + 2];
                                    nextAfterCode = Convert.ToInt32(nextAfter);

                                    if (nextAfterCode ==  3530 ) // Au Sinhala alkirima 
                                        {
                                            outChar = outChar + nextChar + "ේ";
                                            removed = 1;
                                            isErrorResolved = 1;
                                            i = i + 2;
                                    }
                                    else if (nextAfterCode == 3535) // Au hdipilla
                                    {
                                        outChar = outChar + nextChar + "ො";
                                        removed = 1;
                                        isErrorResolved = 1;
                                        i = i + 2;
                                    }
                                    else if (nextAfterCode == 3551) // Au kombuwa
                                    {
                                        outChar = outChar + nextChar + "ෞ";
                                        removed = 1;
                                        isErrorResolved = 1;
                                        i = i + 2;
                                    }
                                    else if (nextAfterCode == 3571) // Au sinhala ukapilla
                                    {
                                        outChar = outChar + nextChar + "ෝ";
                                        removed = 1;
                                        isErrorResolved = 1;
                                        i = i + 2;
                                    }
                                    else
                                    {
                                        outChar = outChar + nextChar + Convert.ToString(curChar);
                                        removed = 1;
                                        isErrorResolved = 1;
                                        i = i + 1;
                                    }
                                }
                                else
                                {
                                    outChar = outChar + nextChar + Convert.ToString(curChar);
                                    removed = 1;
                                    isErrorResolved = 1;
                                    i = i + 1;
                                }

                            }
                        }                        

                         // An unattached 3571 is replaced by a fixed pair of marked characters.
                         // Any other unattached sign that was not reordered is marked as it is.
                         if (curCode == 3571)
                         {
                                outChar = outChar + "<ා><්>";
                                removed = 1;
                         }
                         else if (removed != 1)
                            {
                                outChar = outChar + "<" + Convert.ToString(curChar) + ">";
                                removed = 1;
                            }
                    }
                    
                    // The reset also runs after a reorder, so the consonant just written does not
                    // admit another vowel sign.
                    isErrorResolved = 0;
                }
                else if (curCode > 3006 && curCode < 3045)
                {
                    // Vowel modifers of Tamil unicode characters
                    if (isErrorResolved != 2)
                    {
                       // Tamil counterpart: an unattached 3014 or 3015 with a Tamil-range
                       // character next is moved behind it. It merges with a following 3006 into
                       // one replacement sign, and 3014 also merges with a following 2995. Other
                       // unattached Tamil vowel signs are marked.
                       if (curCode == 3014)
                        {
                            if (i + 1 < charList.Length)
                            {
                                nextChar = charList[i + 1];
                                nextCode = Convert.ToInt32(nextChar);

                                if ((nextCode > 2964) && (nextCode < 3006))
                                {
                                    // Tamil consonants
                                    //=== checking Eh, Aah and Auh
                                    if (i + 2 < charList.Length)
                                    {
                                        nextAfter = charList[i + 2];
                                        nextAfterCode = Convert.ToInt32(nextAfter);

                                        // Example: 3014, a Tamil-range character, then 3006 gives
                                        // that character plus one replacement sign, and i += 2
                                        // skips the two inputs already consumed.
                                        if (nextAfterCode == 3006)
                                        {
                                            // Auh
                                            outChar = outChar + nextChar + "ொ";
                                            removed =1;
                                            isErrorResolved =2;
                                            i = i + 2;
                                        }
                                        else if (nextAfterCode == 2995)
                                        {
                                            // Aah
                                            outChar = outChar + nextChar + "ௌ";
                                            removed = 1;
                                            isErrorResolved = 2;
                                            i = i + 2;
                                        }
                                        else
                                        {
                                            // Eh
                                            outChar = outChar + nextChar + Convert.ToString(curChar);
                                            removed = 1;
                                            isErrorResolved = 2;
                                            i = i + 1;
                                        }
                                    }
                                    else
                                    {
                                        outChar = outChar + nextChar + Convert.ToString(curChar);
                                        removed = 1;
                                        isErrorResolved = 2;
                                        i = i + 1;
                                    }
                                }
                            }

                        }
                        else if (curCode == 3015)
                        {
                            // Hdipilla                    
                            if (i + 1 < charList.Length)
                            {
                                nextChar = charList[i + 1];
                                nextCode = Convert.ToInt32(nextChar);

                                if ((nextCode > 2964) && (nextCode < 3006))
                                    {
                                    if (i + 2 < charList.Length)    
                                        {
                                            nextAfter = charList[i + 2];
                                            nextAfterCode = Convert.ToInt32(nextAfter);

                                            if (nextAfterCode == 3006)
                                            {
                                                // Ohm
                                                outChar = outChar + nextChar + "ோ";
                                                removed =1;
                                                isErrorResolved =2;
                                                i = i + 2;
                                            }
                                            else
                                            {
                                                outChar = outChar + nextChar + Convert.ToString(curChar);
                                                removed = 1;
                                                isErrorResolved = 2;
                                                i = i + 1;
                                            }
                                        }
                                        else
                                        {
                                            outChar = outChar + nextChar + Convert.ToString(curChar);
                                            removed = 1;
                                            isErrorResolved = 2;
                                            i = i + 1;
                                        }
                                }
                            }

                        }

                        if (removed != 1)
                        {
                            outChar = outChar + "<" + Convert.ToString(curChar) + ">";
                            removed = 1;
                        }
                    }

                    // As on the Sinhala side, the state drops to 0 after every Tamil vowel sign.
                    isErrorResolved = 0;
                } 
                else if (curCode > 3481 && curCode < 3528)
                    {
                        // Unicode block contains Sinhala characters
                        isErrorResolved = 1;
                    }
                else if (curCode > 2964 && curCode < 3002)
                    {
                        // Unicode block contains Tamil characters
                        isErrorResolved = 2;
                    }
                
                // curCode still holds the code at the start of this iteration, so after a reorder
                // prevCode is the vowel sign's code, not that of the last character consumed.
                prevCode = curCode;

                // Characters not handled above, including accepted joiners and vowel signs, are
                // copied through unchanged here.
                if (removed == 0)
                {
                    outChar = outChar + Convert.ToString(curChar);
                }
            }

            

            content = content.Replace("ෳ", "");
            outChar = outChar.Replace("<<",  "<");
            outChar = outChar.Replace(">>",  ">");

            // Empty input returns an empty string.
            return outChar;
        }
    }
}
