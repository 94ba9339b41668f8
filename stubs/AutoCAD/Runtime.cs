// Stand-in for AutoCAD's Autodesk.AutoCAD.Runtime namespace (AutoCAD can't be had here).
// Only the members the plug-in calls.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Runtime
{
    [Flags]
    public enum CommandFlags
    {
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4,
        Session = 0x200000,
    }

    /// <summary>Marks a method as a command; the stand-in finds it by this name when the assembly loads.</summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : Attribute
    {
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
        public CommandMethodAttribute(string globalName, CommandFlags flags) : this(globalName) { Flags = flags; }

        public string GlobalName { get; }
        public CommandFlags Flags { get; }
    }

    public enum ErrorStatus
    {
        OK = 0,
        InvalidInput = 2,
        NullObjectId = 5,
        KeyNotFound = 12,
        DuplicateKey = 13,
        NotOpenForWrite = 30,
        WasErased = 84,
        RegAppIdNotFound = 154,
        InvalidSymbolTableUpdateAttempt = 253,
        FileNotFound = 311,
        UserBreak = 450,
    }

    public class Exception : System.Exception
    {
        public Exception(ErrorStatus status) : base("e" + status) { ErrorStatus = status; }
        public Exception(ErrorStatus status, string message) : base("e" + status + ": " + message) { ErrorStatus = status; }

        public ErrorStatus ErrorStatus { get; }
    }

    /// <summary>The run-time class of a database object, as the drawing file and selection filters name it.</summary>
    public class RXClass
    {
        private static readonly Dictionary<Type, RXClass> classes = new Dictionary<Type, RXClass>();
        private static readonly Dictionary<string, string> dxfNames = new Dictionary<string, string>
        {
            { "DBText", "TEXT" }, { "BlockReference", "INSERT" }, { "BlockTableRecord", "BLOCK_RECORD" },
            { "AnnotationScale", "SCALE" }, { "MLeader", "MULTILEADER" },
        };

        private RXClass(Type type)
        {
            Type = type;
            // Name is AcDb plus the .NET type name, so DBText gives AcDbDBText here, where AutoCAD
            // names that class AcDbText.
            Name = "AcDb" + type.Name;
            // A type missing from the table takes its upper-cased name, so Polyline gives POLYLINE
            // here, where AutoCAD gives LWPOLYLINE.
            DxfName = dxfNames.TryGetValue(type.Name, out string dxf) ? dxf : type.Name.ToUpperInvariant();
        }

        internal Type Type { get; }
        public string Name { get; }
        public string DxfName { get; }

        internal static RXClass Of(Type type)
        {
            lock (classes)
            {
                if (!classes.TryGetValue(type, out RXClass c)) classes[type] = c = new RXClass(type);
                return c;
            }
        }
    }
}
