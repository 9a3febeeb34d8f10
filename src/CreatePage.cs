/*
 * Builds HTML fragments for exam questions from DataRow values and fixed markup taken from
 * Strings.StringTable by numeric id. CreateBody reads the row's type column and passes the row to
 * CreateChoice, CreateBlank or CreateTextAear. Each of these builds a content block, an input or
 * option area, a hint block and an analysis block. Each then rewrites server image URLs into local
 * course file paths. SplitChoice supplies the lettered option list for choice rows, and
 * CreateIsSubmit separately turns plain question strings into text with numbered blanks.
 */
#define TRACE
using System;
using System.Linq;
using System.Text;
using System.Data;
using SystemControls;
using System.Web;
using JFTUtility;
using System.Runtime.CompilerServices;

namespace BelvaRix
{
    public class CreatePage
    {
        /// <summary>
        /// Filled once in the constructor from nine table entries in a fixed order. It is a public,
        /// mutable builder, so anything a caller appends stays for every later reader of the same
        /// instance.
        /// </summary>
        public StringBuilder startTag;
        /// <summary>
        /// Letters A to Z, indexed by option position. An option list with more than 26 entries
        /// makes optionLetters[26] throw IndexOutOfRangeException.
        /// </summary>
        private char[] optionLetters;
        public string styleCss
        {
            // Not cached: every read runs BuildStyleCss again and returns a new string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BuildStyleCss();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string BuildStyleCss()
        {
            // The result is these entries joined in exactly this order with no separators. Some
            // ids recur (5136 three times, 5256 six times), and each occurrence is a separate
            // piece of the output.
            StringBuilder css = new StringBuilder();
            css.Append(Strings.StringTable.Get(5070));
            css.Append(Strings.StringTable.Get(5120));
            css.Append(Strings.StringTable.Get(5136));
            css.Append(Strings.StringTable.Get(5142));
            css.Append(Strings.StringTable.Get(5178));
            css.Append(Strings.StringTable.Get(5216));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(5262));
            css.Append(Strings.StringTable.Get(5136));
            css.Append(Strings.StringTable.Get(5288));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(5348));
            css.Append(Strings.StringTable.Get(5370));
            css.Append(Strings.StringTable.Get(5398));
            css.Append(Strings.StringTable.Get(5424));
            css.Append(Strings.StringTable.Get(5482));
            css.Append(Strings.StringTable.Get(5520));
            css.Append(Strings.StringTable.Get(5560));
            css.Append(Strings.StringTable.Get(5606));
            css.Append(Strings.StringTable.Get(5634));
            css.Append(Strings.StringTable.Get(5662));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(5700));
            css.Append(Strings.StringTable.Get(5136));
            css.Append(Strings.StringTable.Get(5722));
            css.Append(Strings.StringTable.Get(5764));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(5798));
            css.Append(Strings.StringTable.Get(5832));
            css.Append(Strings.StringTable.Get(5844));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(5882));
            css.Append(Strings.StringTable.Get(5918));
            css.Append(Strings.StringTable.Get(5954));
            css.Append(Strings.StringTable.Get(5994));
            css.Append(Strings.StringTable.Get(6034));
            css.Append(Strings.StringTable.Get(5256));
            css.Append(Strings.StringTable.Get(6096));
            return css.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreatePage()
        {
            optionLetters = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            startTag = new StringBuilder();
            startTag.Append(Strings.StringTable.Get(6116));
            startTag.Append(Strings.StringTable.Get(6132));
            startTag.Append(Strings.StringTable.Get(6148));
            startTag.Append(Strings.StringTable.Get(1708));
            startTag.Append(Strings.StringTable.Get(6182));
            startTag.Append(Strings.StringTable.Get(6200));
            startTag.Append(Strings.StringTable.Get(1756));
            startTag.Append(Strings.StringTable.Get(6216));
            startTag.Append(Strings.StringTable.Get(6234));
        }
        /// <summary>
        /// Each string becomes one wrapped block. Only the last string is treated as an option
        /// list. Blank numbers restart at number for every string instead of continuing across
        /// strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateIsSubmit(int number, int probtype, params string[] strQues)
        {
            StringBuilder html = new StringBuilder();
            string question = string.Empty;
            for (int i = 0; i < strQues.Length; i++)
            {
                question = strQues[i];
                string[] options;
                int j;
                string[] parts;
                string text;
                int partIndex, k, blankNo;
                // The last element is split on the option separator and its text is replaced
                // entirely. A single option is wrapped without a letter, while several options get
                // A, B, C prefixes. If the split yields nothing, question stays empty and the
                // block has no text.
                if (i + 1 == strQues.Length)
                {
                    options = strQues[i].Split(new string[] { Strings.StringTable.Get(6252) }, StringSplitOptions.RemoveEmptyEntries);
                    question = "";
                    for (j = 0; j < options.Length; j++)
                    {
                        if (options.Length == 1)
                        {
                            question = question + Strings.StringTable.Get(6264) + options[j] + Strings.StringTable.Get(6274);
                            break;
                        }
                        object prefix = question;
                        question = string.Concat(new object[] { prefix, Strings.StringTable.Get(6264), optionLetters[j], Strings.StringTable.Get(6286), options[j], Strings.StringTable.Get(6274) });
                    }
                }
                // Splitting with RemoveEmptyEntries means a marker at the start or end, or two
                // markers in a row, yields no blank. Only markers between non-empty pieces become
                // numbered blanks.
                parts = question.Split(new string[] { Strings.StringTable.Get(6294) }, StringSplitOptions.RemoveEmptyEntries);
                text = string.Empty;
                partIndex = 0;
                if (parts.Length > 0)
                {
                    for (k = 0; k < parts.Length; k++)
                    {
                        // Example: number = 3 with three pieces gives piece0, blank 3, piece1,
                        // blank 4, piece2. The break after the last piece stops a trailing blank,
                        // and partIndex always equals k.
                        blankNo = number + k;
                        text += parts[partIndex];
                        if (partIndex + 1 == parts.Length)
                        {
                            break;
                        }
                        object current = text;
                        text = string.Concat(new object[] { current, Strings.StringTable.Get(6312), blankNo, Strings.StringTable.Get(3830) });
                        partIndex++;
                    }
                }
                question = text;
                html.Append(Strings.StringTable.Get(6318));
                html.Append(question);
                html.Append(Strings.StringTable.Get(4012));
            }
            return html.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateBody(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            // A missing type column throws here, uncaught. A type that matches none of the three
            // ids returns an empty string.
            string questionType = dr[Strings.StringTable.Get(1456)].ToString();
            if (questionType == Strings.StringTable.Get(6362))
            {
                return CreateChoice(dr, No, Answer, ImageName);
            }
            if (questionType == Strings.StringTable.Get(6368))
            {
                return CreateBlank(dr, No, Answer, ImageName);
            }
            if (questionType == Strings.StringTable.Get(6378))
            {
                return CreateTextAear(dr, No, Answer, ImageName);
            }
            return "";
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateTextAear(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            string content, analysis, questionId, remoteImagePath, localImagePath;
            StringBuilder html;
            string imagePath, inputName, analysisText, result;
            try
            {
                No.ToString();
                content = dr[Strings.StringTable.Get(6388)].ToString();
                // The value is not kept, but a missing column still throws here and the catch
                // turns that into an empty result.
                dr[Strings.StringTable.Get(1494)].ToString();
                analysis = dr[Strings.StringTable.Get(4028)].ToString();
                // Returns an empty string for non-choice rows, and its result is not kept here. A
                // missing options column still throws into the catch.
                SplitChoice(dr, Answer);
                questionId = dr[Strings.StringTable.Get(1918)].ToString();
                // Both paths are built from the course Sign. The Replace at the end turns every
                // server image URL in the assembled HTML into the matching local file path.
                remoteImagePath = Strings.StringTable.Get(6402) + ServerInfo.IP + Strings.StringTable.Get(6420) + Common.CurrentCourse.Sign + Strings.StringTable.Get(6448);
                localImagePath = AppDomain.CurrentDomain.BaseDirectory + Strings.StringTable.Get(1722) + Common.CurrentCourse.Sign + Strings.StringTable.Get(1736);
                html = new StringBuilder();
                imagePath = string.Empty;
                // Only ImageName[0] and Answer[0] are used. An empty array throws
                // IndexOutOfRangeException, and the method returns an empty string.
                imagePath = localImagePath + ImageName[0];
                // The element name is the question id, then the 1594 entry, then index 0.
                // SplitChoice uses the same id-plus-index scheme for option inputs.
                inputName = Strings.StringTable.Get(1594) + 0;
                object prefix = content;
                content = string.Concat(new object[] { prefix, Strings.StringTable.Get(6454), imagePath, Strings.StringTable.Get(6594), questionId, inputName, Strings.StringTable.Get(6662), No, Strings.StringTable.Get(6670), questionId, inputName, Strings.StringTable.Get(6782), Answer[0], Strings.StringTable.Get(6804) });
                html.Append(Strings.StringTable.Get(6834));
                html.Append(content);
                html.Append(Strings.StringTable.Get(4012));
                analysisText = string.Empty;
                // The block opened by 6862 is closed at once here, whereas CreateChoice puts the
                // hint inside the same block.
                html.Append(Strings.StringTable.Get(6862));
                html.Append(Strings.StringTable.Get(4012));
                // A DBNull analysis reads as empty through ToString. Either way it falls back to
                // the 6930 entry, so the block is never blank.
                analysisText = string.IsNullOrEmpty(analysis) ? Strings.StringTable.Get(6930) : analysis;
                html.Append(Strings.StringTable.Get(6938));
                html.Append(Strings.StringTable.Get(7006));
                html.Append(analysisText);
                html.Append(Strings.StringTable.Get(4012));
                // Replace must run last so it covers the content, answer and analysis already
                // appended. StringBuilder.Replace changes the builder in place and returns it.
                html = html.Replace(remoteImagePath, localImagePath);
                result = html.ToString();
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateBlank(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            string content, analysis, questionId, remoteImagePath, localImagePath;
            StringBuilder html;
            string[] segments;
            string imagePath;
            int i;
            string inputName, analysisText, result;
            try
            {
                No.ToString();
                content = dr[Strings.StringTable.Get(6388)].ToString();
                dr[Strings.StringTable.Get(1494)].ToString();
                analysis = dr[Strings.StringTable.Get(4028)].ToString();
                SplitChoice(dr, Answer);
                questionId = dr[Strings.StringTable.Get(1918)].ToString();
                remoteImagePath = Strings.StringTable.Get(6402) + ServerInfo.IP + Strings.StringTable.Get(6420) + Common.CurrentCourse.Sign + Strings.StringTable.Get(6448);
                localImagePath = AppDomain.CurrentDomain.BaseDirectory + Strings.StringTable.Get(1722) + Common.CurrentCourse.Sign + Strings.StringTable.Get(1736);
                html = new StringBuilder();
                // Content is split on the same blank marker CreateIsSubmit uses, with empty pieces
                // dropped. So n pieces give n - 1 inputs, and both Answer and ImageName need at
                // least n - 1 entries, or the catch returns an empty string.
                segments = content.Split(new string[] { Strings.StringTable.Get(6294) }, StringSplitOptions.RemoveEmptyEntries);
                content = string.Empty;
                imagePath = string.Empty;
                for (i = 0; i < segments.Length; i++)
                {
                    content += segments[i];
                    if (i + 1 == segments.Length)
                    {
                        break;
                    }
                    // Example: three pieces with No = 5 give piece0, then input 5 with Answer[0]
                    // and ImageName[0], then piece1, then input 6 with Answer[1] and ImageName[1],
                    // then piece2. Content with no marker gets no input.
                    imagePath = localImagePath + ImageName[i];
                    inputName = Strings.StringTable.Get(1594) + i;
                    object prefix = content;
                    content = string.Concat(new object[] { prefix, Strings.StringTable.Get(7062), imagePath, Strings.StringTable.Get(6594), questionId, inputName, Strings.StringTable.Get(6662), No + i, Strings.StringTable.Get(7192), questionId, inputName, Strings.StringTable.Get(6782), Answer[i], Strings.StringTable.Get(7314) });
                }
                html.Append(Strings.StringTable.Get(6834));
                html.Append(content);
                html.Append(Strings.StringTable.Get(4012));
                analysisText = string.Empty;
                html.Append(Strings.StringTable.Get(6862));
                html.Append(Strings.StringTable.Get(4012));
                analysisText = string.IsNullOrEmpty(analysis) ? Strings.StringTable.Get(6930) : analysis;
                html.Append(Strings.StringTable.Get(6938));
                html.Append(Strings.StringTable.Get(7006));
                html.Append(analysisText);
                html.Append(Strings.StringTable.Get(4012));
                html = html.Replace(remoteImagePath, localImagePath);
                result = html.ToString();
            }
            catch (Exception)
            {
                result = "";
            }
            return result;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateChoice(DataRow dr, int No, string[] Answer, string[] ImageName)
        {
            try
            {
                string number = No.ToString();
                string content = dr[Strings.StringTable.Get(6388)].ToString();
                string hint = dr[Strings.StringTable.Get(1494)].ToString();
                string analysis = dr[Strings.StringTable.Get(4028)].ToString();
                // For choice rows this yields one option per entry, marking the letters found in
                // Answer[0].
                string choices = SplitChoice(dr, Answer);
                string questionId = dr[Strings.StringTable.Get(1918)].ToString();
                string remoteImagePath = Strings.StringTable.Get(6402) + ServerInfo.IP + Strings.StringTable.Get(6420) + Common.CurrentCourse.Sign + Strings.StringTable.Get(6448);
                string localImagePath = AppDomain.CurrentDomain.BaseDirectory + Strings.StringTable.Get(1722) + Common.CurrentCourse.Sign + Strings.StringTable.Get(1736);
                string imagePath = localImagePath + ImageName[0];
                StringBuilder html = new StringBuilder();
                // The header carries the question id, then the image for ImageName[0], then the
                // display number. An empty ImageName throws, and the catch returns an empty
                // string.
                html.Append(Strings.StringTable.Get(7338) + questionId + Strings.StringTable.Get(7468) + imagePath + Strings.StringTable.Get(7526));
                html.Append(number);
                html.Append(Strings.StringTable.Get(7576));
                html.Append(content);
                html.Append(Strings.StringTable.Get(4012));
                html.Append(Strings.StringTable.Get(7596));
                html.Append(choices);
                html.Append(Strings.StringTable.Get(4012));
                // Hint and analysis each fall back to the 6930 entry when empty, so both blocks
                // always have text.
                string text = string.IsNullOrEmpty(hint) ? Strings.StringTable.Get(6930) : hint;
                html.Append(Strings.StringTable.Get(6862));
                html.Append(Strings.StringTable.Get(7622));
                html.Append(text);
                html.Append(Strings.StringTable.Get(4012));
                text = string.IsNullOrEmpty(analysis) ? Strings.StringTable.Get(6930) : analysis;
                html.Append(Strings.StringTable.Get(6938));
                html.Append(Strings.StringTable.Get(7006));
                html.Append(text);
                html.Append(Strings.StringTable.Get(4012));
                // As in the other creators, this rewrite has to stay after every append.
                html = html.Replace(remoteImagePath, localImagePath);
                return html.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string SplitChoice(DataRow dr, string[] UserAnswer)
        {
            // Options are split on the same separator CreateIsSubmit uses for its option list.
            // Empty entries are dropped, so letters follow the remaining options in order.
            string[] options = dr[Strings.StringTable.Get(7682)].ToString().Split(new string[] { Strings.StringTable.Get(6252) }, StringSplitOptions.RemoveEmptyEntries);
            string html = "";
            for (int i = 0; i < options.Length; i++)
            {
                // The type test runs for every option. Rows of any other type get an empty string,
                // and UserAnswer is read only for choice rows.
                if (dr[Strings.StringTable.Get(1456)].ToString() == Strings.StringTable.Get(6362))
                {
                    // A letter counts as chosen when UserAnswer[0] contains it, case-sensitively,
                    // so an answer of AC marks both A and C. Letter, input name and option text go
                    // in as Format arguments, so braces in them are not parsed, but braces in the
                    // table entries are. A null UserAnswer[0] throws.
                    html += string.Format(Strings.StringTable.Get(7700) + (UserAnswer[0].Contains(optionLetters[i].ToString()) ? Strings.StringTable.Get(7812) : "") + Strings.StringTable.Get(7850), optionLetters[i], dr[Strings.StringTable.Get(1918)] + Strings.StringTable.Get(1594) + i, options[i]);
                }
            }
            return html;
        }
    }
}
