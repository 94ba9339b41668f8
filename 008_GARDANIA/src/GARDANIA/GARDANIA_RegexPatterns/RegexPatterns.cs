using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace GARDANIA.GARDANIA_RegexPatterns
{
    /// <summary>
    /// A static class which provides commonly-used regular expression
    /// patterns.
    /// This class maintained as part of GARDANIA Project and is used
    /// in various Custom Plugins and Tools for AutoCAD.
    /// </summary>
    public static class RegexPatterns
    {
        // Text / single characters in quotes - include the character or string within "
        // Note \\ in a pattern matches with a single \ within a normal string.

        /// <summary>
        /// A pattern for extracting text between angle brackets <>
        /// </summary>
        public static string AngleBracketsPattern
        {
            get
            {
                // A balancing group (Open/Close-Open) allows nested pairs. The (?(Open)(?!)) test
                // fails the match if any opened bracket is still unclosed, so "<a<b>c>" matches as
                // one unit.
                return "<([^<>]*(((?<Open><)[^<>]*)+((?<Close-Open>>)[^<>]*)+)*(?(Open)(?!)))>";
            }
        }

        /// <summary>
        /// A pattern for extracting text between quotes "".
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static string BetweenQuotesPattern(string GroupName = "Text")
        {
            // The group accepts either an escaped quote (\") or any non-quote character, so "a\"b"
            // is captured whole as a\"b.
            return "\"(?<" + GroupName + ">(\\\\\"|[^\"])*)\"";
        }

        /// <summary>
        /// A pattern for extracting text between block comments /* */.
        /// This pattern does not work within nested block comments.
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static string BlockCommentsPattern(string GroupName = "Comment")
        {
            return @"/\*(?<" + GroupName + @">.*?)\*/";
        }

        /// <summary>
        /// A pattern for extracting a decimal value such as -45,123.22`
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static string DecimalNumberPattern(string GroupName = "Number")
        {
            // An optional minus sign, digits with optional thousands separators, and an optional
            // decimal part.
            return @"(?<" + GroupName + @">-?[0-9,]*\.?[0-9]+)";
        }

        /// <summary>
        /// A pattern for extracting characters from the start of each line in a text input.
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static string CharactersAfterReturnPattern(string GroupName = "Characters")
        {
            // The captured group leaves out the first and last character of the line, because they
            // are consumed by the two [^\r\n] terms. A line needs at least two characters to
            // match.
            return @"\r\n([^\r\n](?<" + GroupName + ">.*)[^\r\n])";
        }

        /// <summary>
        /// A pattern for extracting characters from the end of each line in a text input.
        /// </summary>
        /// <param name="GroupName"></param>
        /// <returns></returns>
        public static string CharactersBeforeReturnPattern(string GroupName = "Characters")
        {
            // The group leaves out the first and last character of the line, as in the pattern
            // above. The trailing "\r\n" is a real CR LF, not an escape sequence.
            return @"([^\r\n](?<" + GroupName + ">.*)[^\r\n])" + "\r\n";
        }

        /// <summary>
        /// A pattern for extracting text a comment, or commented-out, line i.e. from
        /// the character '//' at the start of the line to the end of the line i.e. "\r\n"
        /// (Return or Enter key).
        /// </summary>
        /// <param name="GroupName">The group name to use to extract the comment</param>
        /// <returns>The pattern</returns>
        public static string CommentPattern(string GroupName = "Comment")
        {
            // The match needs a CR LF after the comment, so a comment on the last line with no
            // line end is not found. Any "//" counts, including one inside a string literal.
            return @"//(?<" + GroupName + ">.*?)\r\n";
        }

        /// <summary>
        /// A pattern matching text between '{' and '}' characters.
        /// </summary>
        /// <param name="GroupName">The group name for extracting the text.</param>
        /// <returns></returns>
        public static string CurlyBracketsPattern(string GroupName = "Text")
        {
            // A named group with a balancing group captures the full nested content. For example,
            // "{a{b}c}" gives "a{b}c".
            return "{(?<" + GroupName + ">[^{}]*(((?<Open>{)[^{}]*)+((?<Close-Open>})[^{}]*)+)*(?(Open)(?!)))}";
        }

        /// <summary>
        /// A pattern matching text between '(' and ')' characters.
        /// </summary>
        /// <param name="GroupName">The group name for extracting the text.</param>
        /// <returns></returns>
        public static string CurvyBracketsPattern(string GroupName = "Text")
        {
            return @"\((?<" + GroupName + @">[^\(\)]*(((?<Open>\()[^\(\)]*)+((?<Close-Open>\))[^\(\)]*)+)*(?(Open)(?!)))\)";
        }

        /// <summary>
        /// A pattern to find empty line(s) before a closed block comment.
        /// </summary>
        /// <param name="GroupName">The group name to use to select the empty lines</param>
        /// <returns>The pattern</returns>
        public static string EmptyLinesFollowedByClosedBlockCommentPattern(string GroupName = "EmptyLines")
        {
            return @"(?<" + GroupName + @">[\r\n]*[ ]*)\*/";
        }



        // Get Path contained within "" in a text field e.g. AutoCAD path to Layer names
        // When using regex in a string, use \\ to match with "normal" '\'.
        // /*?<>"| are forbidden characters in Windows paths.
        /// <summary>
        /// A pattern to extract a file path from a string
        /// It is based on eliminating forbidden characters
        /// in Windows paths.
        /// </summary>
        /// <param name="GroupName">The group name to use to assign
        /// the file path.</param>
        /// <returns>The file path pattern.</returns>
        public static string FilePathFromStringPattern(string GroupName = "Path")
        {
            // The excluded set leaves out ':' and '\', so drive letters and folder separators can
            // appear in the path.
            return "\"(?<" + GroupName + ">[^/*?<>\"|]*)" + "\"";
        }

        // Match block comment or line comment at the end of a code file
        // [ ]* means any spaces before the final return
        // \r\n means end of line (Return or Enter)
        // /\* means open block comment - remember will need @ normal string to do this.
        /// <summary>
        /// A pattern to find/select open block comment(s) followed
        /// by empty line(s).
        /// </summary>
        public static string OpenBlockCommentFollowedByEmptyLinesPattern
        {
            get
            {
                return @"/\*[ ]*[\r\n]*";
            }
        }

        /// <summary>
        /// Removes line comments from a text string.
        /// </summary>
        /// <param name="inputString">A string representation of a file from which to delete the comments.</param>
        /// <returns></returns>
        public static string RemoveComments(string inputString)
        {
            // Remove Line Comments using Regex
            // Could also make this a method within the class but done this way for
            // Simplicity and ease of pasting.
            inputString = Regex.Replace(inputString, BetweenQuotesPattern("Text") + "|" + CommentPattern("Comment"),
                m => m.Groups["Comment"].Success ? "\r\n" : m.Value);
            return inputString;
        }

        /// <summary>
        /// A pattern to find a line feed followed by spaces / blanks
        /// </summary>
        public static string SlashNFollowedBySpacesPattern
        {
            get
            {
                return @"\n[ ]+";
            }
        }

        /// <summary>
        /// A negative look-behind to find Line Feed(s) not preceded by a 
        /// Carriage Return. Used to convert LF to CRLF.
        /// </summary>
        public static string SlashNNotPrecededBySlashRPattern
        {
            get
            {
                // The look-behind skips an LF that already has a CR, so replacing matches with
                // "\r\n" never turns it into a doubled CR.
                return @"(?<!\r)" + @"\n";
            }
        }

        /// <summary>
        /// A pattern to find CRLF followed by spaces / blanks
        /// </summary>
        public static string SlashRSlashNFollowedBySpacesPattern
        {
            get
            {
                return @"\r\n[ ]+";
            }
        }

        /// <summary>
        /// A pattern to find spaces / blanks followed by a line feed
        /// </summary>
        public static string SpacesFollowedBySlashNPattern
        {
            get
            {
                return @"[ ]+\n";
            }
        }

        /// <summary>
        /// A pattern to find spaces / blanks / tabs followed by carriage return
        /// linefeed
        /// </summary>
        public static string SpacesFollowedBySlashRSlashNPattern
        {
            get
            {
                return @"[ ]+\r\n";
            }
        }

        /// <summary>
        /// A pattern matching square brackets '[' and ']'.
        /// Does not work within nested square brackets.
        /// </summary>
        public static string SquareBracketsPattern
        {
            get
            {
                // The balancing group does accept nested brackets. Unlike the other bracket
                // patterns, this content is captured only by position and not by name.
                return @"\[([^\[\]]*(((?<Open>\[)[^\[\]]*)+((?<Close-Open>\])[^\[\]]*)+)*(?(Open)(?!)))\]";
            }
        }

        /// <summary>
        /// A pattern matching or selecting a vertex (i.e. a point in space)
        /// in Wavefront .obj files.
        /// </summary>
        public static string WavefrontFaceVertexPattern
        {
            get
            {
                // The middle texture index may be empty, as in "3//7". Only the vertex index is
                // captured.
                return "([0-9]+)/[0-9]*/[0-9]+";
            }
        }

        /// <summary>
        /// A pattern matching or selecting a Face in Wavefront .obj files.
        /// </summary>
        public static string WavefrontFacePattern
        {
            get
            {
                // Only faces with exactly three vertices, each written v/vt/vn, match. Faces with
                // more vertices match only their first three.
                return @"f (" + WavefrontFaceVertexPattern + ") (" + WavefrontFaceVertexPattern + ") (" + WavefrontFaceVertexPattern + ")";
            }
        }
    }
}
