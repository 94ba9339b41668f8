/*
 * Builds regular expression pattern strings for bracketed and quoted text, comments, line breaks,
 * numbers, bearings and Wavefront face lines, most naming a capture group after a caller-given
 * name. Each member is static and builds its string on every call, so nothing is shared and calls
 * can come in any order. Group names are pasted in as is and must be valid .NET group names.
 * RemoveComments is the only member that runs a regex itself.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.IO;

namespace GARDANIA.PatternsRegex
{
    public static class RegexPatterns
    {
        /// <summary>
        /// Pattern for text enclosed in square brackets
        /// </summary>
        public static string SquareBracketsPattern(string GroupName = "Text")
        {
            // Balancing groups allow nesting: each inner [ pushes Open, each ] pops it, and
            // (?(Open)(?!)) fails if any Open remains, so "[a[b]c]" captures "a[b]c".
            return @"\[(?<" + GroupName + @">[^\[\]]*(((?<Open>\[)[^\[\]]*)+((?<Close-Open>\])[^\[\]]*)+)*(?(Open)(?!)))\]";
        }

        /// <summary>
        ///  Pattern for text enclosed in curved brackets
        /// </summary>
        public static string CurvyBracketsPattern(string GroupName = "Text")
        {
            // Same nesting scheme for parentheses, so "(f(x))" captures "f(x)".
            return @"\((?<" + GroupName + @">[^\(\)]*(((?<Open>\()[^\(\)]*)+((?<Close-Open>\))[^\(\)]*)+)*(?(Open)(?!)))\)";
        }

        /// <summary>
        ///  Pattern for text enclosed in braces (curly brackets)
        /// </summary>
        public static string CurlyBracketsPattern(string GroupName = "Text")
        {
            return @"{(?<" + GroupName + ">[^{}]*(((?<Open>{)[^{}]*)+((?<Close-Open>})[^{}]*)+)*(?(Open)(?!)))}";
        }

        public static string AngleBracketsPattern
        {
            get
            {
                // Same scheme, but the content is unnamed group 1.
                return @"<([^<>]*(((?<Open><)[^<>]*)+((?<Close-Open>>)[^<>]*)+)*(?(Open)(?!)))>";
            }
        }

        /// <summary>
        /// Pattern for Bearings
        /// </summary>
        public static string BearingPattern(string DegreeGroup = "Degrees", string MinuteGroup = "Minute", string SecondGroup = "Second")
        {
            // Up to three degree digits (possibly none), a dot, exactly two minute digits, then
            // the rest as seconds: "123.4530" gives 123, 45 and 30.
            return
                @"(?<" + DegreeGroup + @">[0-9]{0,3})\.(?<" + MinuteGroup + @">[0-9]{2})(?<" + SecondGroup + ">[0-9]*)";
        }

        public static string BetweenQuotesPattern(string GroupName = "Text")
        {
            // The backslash-quote branch lets an escaped quote stay inside the text without ending
            // it.
            return "\"(?<" + GroupName + @">(\\""|[^""])*)"
                + "\"";
        }

        public static string BetweenSingleQuotesPattern(string GroupName = "Text")
        {
            // Lazy with no escape handling, so the text ends at the next single quote.
            return "'(?<" + GroupName + @">(.*?))'";
        }

        public static string BlockCommentsPattern(string GroupName = "Comment")
        {
            // Without RegexOptions.Singleline the dot skips \n, so only single-line block comments
            // match.
            return @"/\*(?<" + GroupName + @">.*?)\*/";
        }

        public static string CharactersAfterReturnPattern(string GroupName = "Characters")
        {
            return
                @"\r\n([^\r\n](?<" + GroupName + ">.*)[^\r\n])";
        }

        public static string CharactersBeforeReturnPattern(string GroupName = "Characters")
        {
            return @"([^\r\n](?<" + GroupName + ">.*)[^\r\n])"
                + "\r\n";
        }

        /// <summary>
        /// Pattern to match C# comments
        /// </summary>
        public static string CommentPattern(string GroupName = "Comment")
        {
            // The comment must end in \r\n, so one on a final line without a break is not matched.
            return "//(?<" + GroupName + @">.*?)\r\n";
        }

        /// <summary>
        /// Removes all comments from text
        /// </summary>
        public static string RemoveComments(string inputString)
        {
            // Quoted text is matched first and kept, and a comment gives way to its line ending.
            inputString =
                Regex.Replace(inputString, BetweenQuotesPattern("Text") + "|" + CommentPattern("Comment"),
                    m => m.Groups["Comment"].Success ? "\r\n" : m.Value);

            return inputString;
        }

        public static string DecimalNumberPattern(string GroupName = "Number")
        {
            // Every part is optional, so an empty string matches; "-1.5e3" gives Number "-1.5" and
            // Number_e "3".
            return @"(?<" + GroupName + @">-?[0-9]*\.?[0-9]*)[E|e]?(?<" + GroupName + "_e>-?[0-9]*)";
        }

        public static string EmptyLinesFollowedByClosedBlockCommentPattern(string GroupName = "EmptyLines")
        {
            return @"(?<" + GroupName + @">[\r\n]*[ ]*)\*/";
        }

        public static string FilePathFromStringPattern(string GroupName = "Path")
        {
            // Backslashes are allowed inside the path, forward slashes are not.
            return "\"(?<" + GroupName + @">[^/*?<>""|]*)""";
        }

        public static string OpenBlockCommentFollowedByEmptyLinesPattern(string GroupName = "EmptyLines")
        {
            return @"(?<" + GroupName + @">/\*[ ]*[\r\n]*)";
        }

        public static string SlashNFollowedBySpacesPattern
        {
            get
            {
                return @"\n[ ]+";
            }
        }

        public static string SlashNNotPrecededBySlashRPattern
        {
            get
            {
                // The lookbehind skips the \n of a \r\n pair.
                return @"(?<!\r)\n";
            }
        }

        public static string SlashRSlashNFollowedBySpacesPattern
        {
            get
            {
                return @"\r\n[ ]+";
            }
        }

        public static string SpacesFollowedBySlashNPattern
        {
            get
            {
                return @"[ ]+\n";
            }
        }

        public static string SpacesFollowedBySlashRSlashNPattern
        {
            get
            {
                return @"[ ]+\r\n";
            }
        }

        public static string WavefrontFaceVertexPattern(string GroupName = "Vertex")
        {
            // Captures the first index of a v/vt/vn triple; the middle index may be empty, as in
            // "4//7".
            return "(?<" + GroupName + @">[0-9]+)/[0-9]*/[0-9]+";
        }

        public static string WavefrontFacePattern(string V1GroupName = "V1", string V2GroupName = "V2", string V3GroupName = "V3")
        {
            // Only three-vertex faces separated by single spaces match.
            return "f (" + WavefrontFaceVertexPattern(V1GroupName) + ") (" + WavefrontFaceVertexPattern(V2GroupName) + ") (" + WavefrontFaceVertexPattern(V3GroupName) + ")";
        }
    }
}
