/*
 * Checks Sinhala and Tamil text for character sequences that break combining rules. Without
 * auto-correct it marks each offending character; with auto-correct it first repairs some
 * sequences and then drops the characters still in error. CheckSyntax scans the text one UTF-16
 * unit at a time. It takes valid ZWNJ and ZWJ sequences as whole units and skips past them, and
 * checks every other sign against the characters just before it. Neighbors are always read from
 * the input, not from the output being built, and each category test is membership in a fixed
 * character list.
 */
using System;

namespace UnicodeSeqChecker.Class
{
    public class UnicodeSeqChecker
    {
        public string CheckSyntax(string content,bool autoCorrect)
        {


            string curChar=" " ;
            // Starts as a single space; the Trim at the end removes it, along with any leading or
            // trailing whitespace of the input.
            string processedText = " ";
            // Angle brackets are removed first because the output uses them to mark errors, so a
            // bracket left in the input could not be told apart from a marker.
            content = content.Replace("<", "");
            content = content.Replace(">", "");

            int curCode;
            bool errorFound = false;
            bool isSafeSequence = false;
            string nextChar=" ";
            string preChar=" ";
            string nextAfterChar=" ";
            string charBeforePrev = " ";



            // With autoCorrect, known sequences are rewritten before checking, and characters
            // still in error are later dropped instead of marked.
            if(autoCorrect)
                content = CorrectSequence(content);

            // ToCharArray and Substring both count UTF-16 code units, so index i is the same
            // position in myChars and in content.
            char[] myChars = content.ToCharArray();

            for(int i=0;i<myChars.Length;i++)
            {
                                
                
                isSafeSequence = false;
                curChar = myChars[i].ToString();
                curCode = myChars[i];

                
                //ZERO WIDTH NON JOINER (Character code 8204) 
                if (IsZWNJ(curCode))
                {
                    // An out-of-range neighbor is set to a single space, which is in no category
                    // list, so every check against it fails.
                    if (i + 1 < myChars.Length)
                        nextChar = content.Substring(i + 1, 1);
                    else
                        nextChar = " ";

                    if (i - 2 >= 0)
                        preChar = content.Substring(i - 2, 2);
                    else
                        preChar = " ";

                    // ZWNJ is accepted only when the two characters before it are exactly க் and
                    // the next one is in the IsTamilConsonant_sha list; the pair is copied and the
                    // next character skipped, so it is not checked again on its own.
                    if (!(IsTamilPureConsonant_Ka(preChar) & IsTamilConsonant_sha(nextChar)))
                        errorFound = true;
                    else
                    {
                        isSafeSequence = true;
                        processedText = processedText + curChar + nextChar;
                        i += 1;
                    }
                   
                }

                //ZERO WIDTH JOINER (Character code 8205)
                else if(IsZWJ(curCode))
                {
                    if (i + 1 < myChars.Length)
                        nextChar = myChars[i + 1].ToString();
                    else
                        nextChar = " ";

                    // Two ZWJ forms pass: consonant plus ්, then ZWJ, then consonant; or
                    // consonant, ZWJ, ්, consonant. The first needs the two preceding characters,
                    // the second only one.
                    if (IsSinhalaConsonant(nextChar))
                    {
                        if (i - 2 >= 0)
                            preChar = content.Substring(i - 2, 2);
                        else
                            preChar = " ";
                        if (!IsSinhalaPureConsonant(preChar))
                            errorFound = true;
                        else
                        {
                            isSafeSequence = true;
                            processedText = processedText + curChar + nextChar;
                            i += 1;
                        }
                    }
                    else
                    {
                        if (IsSinhalaAlKirima(nextChar))
                        {
                            if (i - 1 >= 0)
                                preChar = content.Substring(i - 1, 1);
                            else
                                preChar = " ";
                            if (i + 2 < myChars.Length)
                                nextAfterChar = content.Substring(i + 2, 1);
                            else
                                nextAfterChar = " ";
                            // Example with positions 0 to 3 holding consonant, ZWJ, ්, consonant:
                            // at i = 1, preChar is position 0 and nextAfterChar position 3;
                            // positions 1 to 3 are copied, and i += 2 plus the loop step moves on
                            // to position 4.
                            if (!(IsSinhalaConsonant(nextAfterChar) & IsSinhalaConsonant(preChar)))
                                errorFound = true;
                            else
                            {
                                isSafeSequence = true;
                                processedText = processedText + curChar + nextChar + nextAfterChar;
                                i += 2;
                            }
                        }
                        else
                            errorFound = true;

                        
                    }
                 

                }

                // Everything not accepted above reaches these checks, including a joiner that
                // failed; a joiner is in none of these lists, so only the earlier errorFound marks
                // it.
                if (!isSafeSequence)
                {
                    //Safe sequence is not yet proccessed. Proceed the completed sequence:

                    //Check the vowel sequences
                    if(IsSinhalaSemiConsonant(curChar))
                    {

                        if (i - 1 >= 0)
                            preChar = content.Substring(i - 1, 1);
                        else
                            preChar = " ";
                        if (i - 2 >= 0)
                            charBeforePrev = content.Substring(i - 2, 1);
                        else
                            charBeforePrev = " ";

                        // A semi-consonant is valid right after a consonant, or after a vowel sign
                        // that follows a consonant; in කාං the ං sees ා, then ක before it, so no
                        // error.
                        if(!IsSinhalaConsonant(preChar)) 
                           if (!(IsSinhalaConsonant(charBeforePrev) & IsSinhalaVowelModifier(preChar)))
                                errorFound = true;
                    }
                    else  if (IsSinhalaVowelModifier(curChar))
                    {
                        if (i - 1 >= 0)
                            preChar = content.Substring(i - 1, 1);
                        else
                            preChar = " ";

                        // A Sinhala vowel sign must directly follow a consonant; in ාක the sign at
                        // position 0 sees the space and is an error.
                        if(!IsSinhalaConsonant(preChar))
                            errorFound = true;
                    }
                    else if (IsTamilVowelModifier(curChar))
                    {

                        if (i - 1 >= 0)
                            preChar = content.Substring(i - 1, 1);
                        else
                            preChar = " ";
                       
                        // Tamil vowel signs are checked the same way against the Tamil consonant
                        // list.
                        if (!IsTamilConsonant(preChar))
                            errorFound = true;

                    }
                    else if (IsNonStandardCharacter(curChar))
                    {
                        errorFound = true;
                    }


                }
                //apend the sequence
                if (errorFound)
                {
                    // Without autoCorrect the character is wrapped in angle brackets, so ාක yields
                    // <ා>ක; with autoCorrect it is left out.
                    if(!autoCorrect)
                        processedText = processedText + "<"+curChar+">";
                    errorFound = false;
                }
                else if(!isSafeSequence) 
                    processedText += curChar;
               

 
            }


           return processedText.Trim();
        }

 

         private bool IsZWNJ(int charCode)
        {
            if (charCode == 8204)
                return true;
            else
                return false;
        }
        private bool IsZWJ(int charCode)
        {
            if (charCode == 8205)
                return true;
            else
                return false;
        }
        private bool IsSinhalaAlKirima(string curChar)
        {
            string myStr = "්";

            if (myStr.Equals(curChar))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Exact match, so seq must be exactly these two characters; a one-character value never
        /// matches.
        /// </summary>
        private bool IsTamilPureConsonant_Ka(string seq)
        {
            
            
            string myStr = "க்";

            if (myStr.Equals(seq))
                return true;
            else
                return false;

        }
        private bool IsTamilConsonant_sha(string consonant)
        {
            string myStr = "\u0B96ஷ";

            // As in the other list helpers, IndexOf > 0 ignores the list's first character; an
            // empty argument gives 0 and a character not in the list gives -1, both false.
            // Comparison is ordinal.
            if (myStr.IndexOf(consonant, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;
        }
        private bool IsSinhalaConsonant(string curChar)
        {
            string myStr = "\u0B96කඛගඝඞඟචඡජඣඤඥඦටඨඩඪණඬතථදධනඳපඵබභමඹයරලවශෂසහළෆ";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }
        private bool IsSinhalaSemiConsonant(string curChar)
        {
            string myStr = "\u0B96ඃං";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }

        /// <summary>
        /// True only for a two-character string whose first character is in the IsSinhalaConsonant
        /// list and whose second is ්; any other length is false.
        /// </summary>
        private bool IsSinhalaPureConsonant(string seq)
        {
            string myStr = "\u0B96කඛගඝඞඟචඡජඣඤඥඦටඨඩඪණඬතථදධනඳපඵබභමඹයරලවශෂසහළෆ";
            string myal = "්";

            string consonant;
            string secondChar;
            if (seq.Length == 2)
            {

                consonant = seq.Substring(0, 1);
                secondChar = seq.Substring(1, 1);

                if ((myStr.IndexOf(consonant, StringComparison.Ordinal) > 0) & myal.Equals(secondChar))
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        private bool IsTamilConsonant(string curChar)
        {
            string myStr = "\u0B96கஙசஜஞடணதநனபமயரறலளழவஶஷஸஹ";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }
        private bool IsTamilVowelModifier(string curChar)
        {
            string myStr = "\u0B96ாிீுூெேைொோௌ்ௗ";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }
        private bool IsSinhalaVowelModifier(string curChar)
        {
            string myStr = "\u0B96්ාැෑිීුූෘෙේෛොෝෞෟෲෳ";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }
        
        private bool IsNonStandardCharacter(string curChar)
        {
            string myStr = "\u0B96ෳௗෟ";

            if (myStr.IndexOf(curChar, StringComparison.Ordinal) > 0)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Runs before the scan so merged sequences are not flagged: a sign after an independent
        /// vowel letter such as අ would otherwise fail the consonant check. Replacements apply in
        /// order over the whole string, each on exact code-unit matches.
        /// </summary>
        private string CorrectSequence(string content)
        {

            content = content.Replace("අා", "ආ");
            content = content.Replace("අැ", "ඇ");
            content = content.Replace("අෑ", "ඈ");
            content = content.Replace("උෟ", "ඌ");
            content = content.Replace("එ්", "ඒ");
            content = content.Replace("ෙඑ", "ඓ");
            content = content.Replace("ඔ්", "ඕ");
            content = content.Replace("ඔෟ", "ඖ");
            content = content.Replace("ෙඑ", "ඓ");

            // Each left-hand sequence here is replaced by the right-hand string on an exact
            // code-unit match, and each line sees the result of the lines before it.
            content = content.Replace("ේ", "ේ");
            content = content.Replace("ො", "ො");
            content = content.Replace("ෝ", "ෝ");
            content = content.Replace("ෝ", "ෝ");
            content = content.Replace("ෞ", "ෞ");
            content = content.Replace("ொ", "ொ");
            content = content.Replace("ோ", "ோ");
            content = content.Replace("ௌ", "ௌ");


            return content;
        }
    }
}
