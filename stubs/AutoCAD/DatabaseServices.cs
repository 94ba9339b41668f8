// Stand-in for AutoCAD's Autodesk.AutoCAD.DatabaseServices namespace (AutoCAD can't be had here).
// An in-memory drawing database: objects with handles and owners, symbol tables, annotation scales and
// nesting transactions that undo what they changed when they end without Commit. Only the members the
// plug-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Exception = Autodesk.AutoCAD.Runtime.Exception;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum OpenMode { ForRead = 0, ForWrite = 1, ForNotify = 2 }

    public enum AnnotativeStates { False = 0, True = 1, NotApplicable = 2 }

    public enum DwgVersion { Current = 0 }

    public enum DxfCode { Operator = -4, Start = 0, LayerName = 8, ViewportVisibility = 67, ExtendedDataAsciiString = 1000, ExtendedDataRegAppName = 1001 }

    /// <summary>Marks a property that the drawing file does not store (it is derived from another one).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    internal sealed class NotSavedAttribute : Attribute { }

    public partial struct ObjectId : IEquatable<ObjectId>
    {
        private static readonly Dictionary<long, DBObject> live = new Dictionary<long, DBObject>();
        private static long nextId = 1;
        private readonly IntPtr ptr;

        public ObjectId(IntPtr oldId) { ptr = oldId; }

        public static ObjectId Null => new ObjectId(IntPtr.Zero);
        public IntPtr OldIdPtr => ptr;
        public bool IsNull => ptr == IntPtr.Zero;
        public bool IsValid => Object != null;
        public bool IsErased => Object?.IsErased ?? false;
        public Database Database => Object?.Database;
        public RXClass ObjectClass => Object == null ? null : RXClass.Of(Object.GetType());
        /// <summary>
        /// With no open transaction, TopTransaction is null here and the call fails with a
        /// NullReferenceException. AutoCAD instead throws its own Exception for having no active
        /// transaction.
        /// </summary>
        public DBObject GetObject(OpenMode mode) => Database.TransactionManager.TopTransaction.GetObject(this, mode);

        internal DBObject Object
        {
            get { lock (live) { return live.TryGetValue((long)ptr, out DBObject o) ? o : null; } }
        }

        internal static ObjectId Register(DBObject obj)
        {
            lock (live)
            {
                long id = nextId++;
                live[id] = obj;
                return new ObjectId(new IntPtr(id));
            }
        }

        internal static void Unregister(ObjectId id) { lock (live) { live.Remove((long)id.ptr); } }

        public bool Equals(ObjectId other) => ptr == other.ptr;
        public override bool Equals(object obj) => obj is ObjectId o && Equals(o);
        public override int GetHashCode() => ptr.GetHashCode();
        public static bool operator ==(ObjectId a, ObjectId b) => a.ptr == b.ptr;
        public static bool operator !=(ObjectId a, ObjectId b) => a.ptr != b.ptr;
        public override string ToString() => "(" + (long)ptr + ")";
    }

    public class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids = new List<ObjectId>();

        public ObjectIdCollection() { }
        public ObjectIdCollection(ObjectId[] values) { ids.AddRange(values); }

        public int Count => ids.Count;
        public ObjectId this[int index] => ids[index];
        public int Add(ObjectId id) { ids.Add(id); return ids.Count - 1; }
        public void Remove(ObjectId id) { ids.Remove(id); }
        public bool Contains(ObjectId id) => ids.Contains(id);
        public IEnumerator<ObjectId> GetEnumerator() => ids.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => ids.GetEnumerator();
    }

    public struct TypedValue
    {
        public TypedValue(int typeCode, object value) { TypeCode = (short)typeCode; Value = value; }
        public short TypeCode { get; }
        public object Value { get; }
    }

    public class ResultBuffer : IEnumerable<TypedValue>, IDisposable
    {
        private readonly List<TypedValue> values = new List<TypedValue>();

        public ResultBuffer(params TypedValue[] values) { this.values.AddRange(values); }

        public void Add(TypedValue value) { values.Add(value); }
        public TypedValue[] AsArray() => values.ToArray();
        public IEnumerator<TypedValue> GetEnumerator() => values.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => values.GetEnumerator();
        /// <summary>
        /// Nothing is released here, while AutoCAD's ResultBuffer frees the native buffer it wraps.
        /// </summary>
        public void Dispose() { }
    }

    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max) { MinPoint = min; MaxPoint = max; }
        public Point3d MinPoint { get; private set; }
        public Point3d MaxPoint { get; private set; }

        public void AddPoint(Point3d p)
        {
            MinPoint = new Point3d(Math.Min(MinPoint.X, p.X), Math.Min(MinPoint.Y, p.Y), Math.Min(MinPoint.Z, p.Z));
            MaxPoint = new Point3d(Math.Max(MaxPoint.X, p.X), Math.Max(MaxPoint.Y, p.Y), Math.Max(MaxPoint.Z, p.Z));
        }

        public void AddExtents(Extents3d e) { AddPoint(e.MinPoint); AddPoint(e.MaxPoint); }

        /// <summary>Transforms the eight corners and takes the box around them.</summary>
        public void TransformBy(Matrix3d m)
        {
            Point3d a = MinPoint, b = MaxPoint;
            Point3d first = new Point3d(a.X, a.Y, a.Z).TransformBy(m);
            Extents3d e = new Extents3d(first, first);
            foreach (double x in new[] { a.X, b.X })
                foreach (double y in new[] { a.Y, b.Y })
                    foreach (double z in new[] { a.Z, b.Z })
                        e.AddPoint(new Point3d(x, y, z).TransformBy(m));
            this = e;
        }
    }

    /// <summary>
    /// A database-resident object. Objects stay usable after their transaction ends; a transaction that ends
    /// without Commit puts back the state each object had when it was first opened for write.
    /// </summary>
    public abstract partial class DBObject : GraphicsInterface.Drawable
    {
        internal Database db;
        internal long handle;
        internal ObjectId id;
        internal ObjectId ownerId;
        internal bool erased;
        internal bool writeEnabled;
        internal List<ObjectId> contexts = new List<ObjectId>();

        public ObjectId ObjectId => id;
        public ObjectId Id => id;
        public ObjectId OwnerId => ownerId;
        public Database Database => db;
        public bool IsErased => erased;
        public bool IsWriteEnabled => db == null || writeEnabled;

        public virtual AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;

        internal List<TypedValue> xdata = new List<TypedValue>();

        /// <summary>Extended data, a 1001 group per application. Setting it replaces the groups of the applications it names, which must be registered.</summary>
        [NotSaved]
        public ResultBuffer XData
        {
            get => xdata.Count == 0 ? null : new ResultBuffer(xdata.ToArray());
            set
            {
                AssertWriteEnabled();
                foreach (List<TypedValue> group in Groups(value?.AsArray() ?? new TypedValue[0]))
                {
                    string app = (string)group[0].Value;
                    if (db != null && !((SymbolTable)db.RegAppTableId.Object).Has(app)) throw new Exception(ErrorStatus.RegAppIdNotFound, app);
                    xdata = Groups(xdata).Where(g => !string.Equals((string)g[0].Value, app, StringComparison.OrdinalIgnoreCase)).SelectMany(g => g).ToList();
                    if (group.Count > 1) xdata.AddRange(group);
                }
            }
        }

        public ResultBuffer GetXDataForApplication(string applicationName)
        {
            List<TypedValue> group = Groups(xdata).FirstOrDefault(g => string.Equals((string)g[0].Value, applicationName, StringComparison.OrdinalIgnoreCase));
            return group == null ? null : new ResultBuffer(group.ToArray());
        }

        private static List<List<TypedValue>> Groups(IEnumerable<TypedValue> values)
        {
            List<List<TypedValue>> groups = new List<List<TypedValue>>();
            foreach (TypedValue tv in values)
            {
                if (tv.TypeCode == (short)DxfCode.ExtendedDataRegAppName) groups.Add(new List<TypedValue>());
                if (groups.Count == 0) throw new Exception(ErrorStatus.InvalidInput, "xdata must start with an application name");
                groups[groups.Count - 1].Add(tv);
            }
            return groups;
        }

        /// <summary>The ids of the objects this one owns, in their order.</summary>
        internal virtual IEnumerable<ObjectId> Owned => Enumerable.Empty<ObjectId>();

        internal virtual void AddOwned(DBObject child) { throw new Exception(ErrorStatus.InvalidInput, GetType().Name + " owns nothing"); }

        internal void AssertWriteEnabled()
        {
            if (!IsWriteEnabled) throw new Exception(ErrorStatus.NotOpenForWrite);
        }

        public void UpgradeOpen()
        {
            if (db == null || writeEnabled) return;
            db.TransactionManager.Track(this, OpenMode.ForWrite);
        }

        public virtual void Erase() { Erase(true); }

        public virtual void Erase(bool erasing)
        {
            AssertWriteEnabled();
            erased = erasing;
        }

        public bool HasContext(ObjectContext context) => context != null && contexts.Contains(context.ObjectId);

        public void AddContext(ObjectContext context)
        {
            AssertWriteEnabled();
            if (!HasContext(context)) contexts.Add(context.ObjectId);
        }

        public void RemoveContext(ObjectContext context)
        {
            AssertWriteEnabled();
            contexts.Remove(context.ObjectId);
        }

        /// <summary>The other objects this one points at: a referenced object can't be purged.</summary>
        internal IEnumerable<ObjectId> References =>
            DrawingFile.SavedProperties(GetType()).Where(p => p.PropertyType == typeof(ObjectId))
                .Select(p => (ObjectId)p.GetValue(this)).Concat(contexts);

        internal DBObject Snapshot()
        {
            DBObject copy = (DBObject)MemberwiseClone();
            foreach (FieldInfo f in Fields(GetType()))
                if (f.GetValue(this) is IList list && f.FieldType.IsGenericType)
                    f.SetValue(copy, Activator.CreateInstance(f.FieldType, list));
            return copy;
        }

        internal void Restore(DBObject snapshot)
        {
            foreach (FieldInfo f in Fields(GetType()))
                if (f.Name != nameof(writeEnabled)) f.SetValue(this, f.GetValue(snapshot));
        }

        private static IEnumerable<FieldInfo> Fields(Type t)
        {
            for (; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }

    }

    public abstract partial class Entity : DBObject
    {
        /// <summary>The block that holds the entity.</summary>
        public ObjectId BlockId => ownerId;

        public override AnnotativeStates Annotative { get; set; } = AnnotativeStates.False;
        internal string layer;

        /// <summary>"0" until set; an entity appended to a block without a layer takes the current one, as in AutoCAD.</summary>
        public string Layer { get => layer ?? "0"; set => layer = value; }
        public string Linetype { get; set; } = "ByLayer";

        [NotSaved]
        public ObjectId LayerId
        {
            get => db == null ? ObjectId.Null : ((SymbolTable)db.LayerTableId.Object)[Layer];
            set => Layer = ((SymbolTableRecord)value.Object).Name;
        }

        /// <summary>
        /// Only the layer is taken from the working database's current layer. AutoCAD's
        /// SetDatabaseDefaults also sets colour, linetype, linetype scale, lineweight and the other
        /// entity defaults.
        /// </summary>
        public void SetDatabaseDefaults()
        {
            Database current = HostApplicationServices.WorkingDatabase;
            if (current != null) Layer = ((SymbolTableRecord)current.Clayer.Object).Name;
        }

        public virtual Extents3d GeometricExtents => throw new Exception(ErrorStatus.InvalidInput, "no extents");
    }

    public partial class DBText : Entity
    {
        public Point3d Position { get; set; }
        public string TextString { get; set; } = "";
        public double Height { get; set; } = 2.5;
        /// <summary>
        /// Rotation is kept, but the extents below leave it out, so turned text gets the box of the
        /// same text unturned. AutoCAD's extents follow the rotation.
        /// </summary>
        public double Rotation { get; set; }

        /// <summary>A plain box: each character taken as wide as 0.8 of the height.</summary>
        public override Extents3d GeometricExtents =>
            new Extents3d(Position, new Point3d(Position.X + 0.8 * Height * Math.Max(1, TextString.Length), Position.Y + Height, Position.Z));
    }

    public class MText : Entity
    {
        public Point3d Location { get; set; }
        public string Contents { get; set; } = "";
        public double TextHeight { get; set; } = 2.5;
        /// <summary>
        /// As with DBText, Rotation plays no part in the extents below. The box also counts any
        /// format codes in Contents as characters, whereas AutoCAD measures the drawn text.
        /// </summary>
        public double Rotation { get; set; }

        /// <summary>The contents without format codes: \P is a line break; codes such as \H2.5; and braces go.</summary>
        public string Text =>
            System.Text.RegularExpressions.Regex.Replace(Contents.Replace("\\P", "\n"), @"\\[A-Za-z][^;\\]*;|[{}]", "");

        /// <summary>Top-left attachment: the text hangs below its location.</summary>
        public override Extents3d GeometricExtents =>
            new Extents3d(new Point3d(Location.X, Location.Y - TextHeight, Location.Z),
                          new Point3d(Location.X + 0.8 * TextHeight * Math.Max(1, Contents.Length), Location.Y, Location.Z));
    }

    public partial class BlockReference : Entity
    {
        public BlockReference() { }

        public BlockReference(Point3d position, ObjectId blockTableRecord)
        {
            Position = position;
            BlockTableRecord = blockTableRecord;
        }

        public Point3d Position { get; set; }
        public double Rotation { get; set; }
        public ObjectId BlockTableRecord { get; set; }

        public string Name => (BlockTableRecord.Object as BlockTableRecord)?.Name;

        public Matrix3d BlockTransform => Matrix3d.Displacement(Position.X, Position.Y, Position.Z).PostRotateZ(Rotation);

        public override Extents3d GeometricExtents
        {
            get
            {
                BlockTableRecord btr = BlockTableRecord.Object as BlockTableRecord;
                Extents3d? all = null;
                foreach (ObjectId id in btr)
                {
                    if (!(id.Object is Entity e) || e.IsErased) continue;
                    Extents3d x = e.GeometricExtents;
                    x.TransformBy(BlockTransform);
                    if (all == null) all = x; else { Extents3d a = all.Value; a.AddExtents(x); all = a; }
                }
                return all ?? throw new Exception(ErrorStatus.InvalidInput, "empty block");
            }
        }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; } = "";
    }

    public class ViewTableRecord : SymbolTableRecord
    {
        public Point2d CenterPoint { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
        public Point3d Target { get; set; }
        public Vector3d ViewDirection { get; set; } = Vector3d.ZAxis;
        public double ViewTwist { get; set; }
    }

    public partial class BlockTableRecord : SymbolTableRecord, IEnumerable<ObjectId>
    {
        public static readonly string ModelSpace = "*Model_Space";
        public static readonly string PaperSpace = "*Paper_Space";

        internal List<ObjectId> entities = new List<ObjectId>();

        internal override IEnumerable<ObjectId> Owned => drawOrderTable.IsNull ? entities : entities.Concat(new[] { drawOrderTable });

        internal override void AddOwned(DBObject child)
        {
            if (child is DrawOrderTable) drawOrderTable = child.ObjectId;
            else entities.Add(child.ObjectId);
        }

        public ObjectId AppendEntity(Entity entity)
        {
            AssertWriteEnabled();
            if (entity.layer == null) entity.layer = ((SymbolTableRecord)db.Clayer.Object).Name;
            db.AddObject(entity, this);
            return entity.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => Content.Where(e => !e.IsErased).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A symbol table: records by name, case-insensitive as in AutoCAD.</summary>
    public abstract class SymbolTable : DBObject, IEnumerable<ObjectId>
    {
        internal List<ObjectId> records = new List<ObjectId>();

        internal override IEnumerable<ObjectId> Owned => records;

        internal override void AddOwned(DBObject child) { records.Add(child.ObjectId); }

        /// <summary>
        /// Erased records are skipped, so Has and the indexer never find a name whose record was
        /// erased. AutoCAD's Has and indexer can still return erased records.
        /// </summary>
        private ObjectId Find(string name) =>
            records.FirstOrDefault(r => !r.IsErased && string.Equals(((SymbolTableRecord)r.Object).Name, name, StringComparison.OrdinalIgnoreCase));

        public bool Has(string name) => !Find(name).IsNull;

        public ObjectId this[string name]
        {
            get
            {
                ObjectId id = Find(name);
                if (id.IsNull) throw new Exception(ErrorStatus.KeyNotFound, name);
                return id;
            }
        }

        public ObjectId Add(SymbolTableRecord record)
        {
            AssertWriteEnabled();
            if (Has(record.Name)) throw new Exception(ErrorStatus.DuplicateKey, record.Name);
            db.AddObject(record, this);
            return record.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => records.Where(r => !r.IsErased).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BlockTable : SymbolTable { }

    public class RegAppTable : SymbolTable { }

    public class RegAppTableRecord : SymbolTableRecord { }

    /// <summary>
    /// A context such as an annotation scale. In the stand-in it is also the database object that holds it,
    /// so <c>new ObjectId(context.UniqueIdentifier)</c> opens it, as the scale list's entry does in AutoCAD.
    /// </summary>
    public abstract class ObjectContext : DBObject
    {
        public virtual string Name { get; set; } = "";
        public IntPtr UniqueIdentifier => ObjectId.OldIdPtr;

        public override void Erase(bool erasing)
        {
            if (erasing && db != null && db.Cannoscale == this) throw new Exception(ErrorStatus.InvalidSymbolTableUpdateAttempt, "current scale");
            base.Erase(erasing);
        }
    }

    public class AnnotationScale : ObjectContext
    {
        public double PaperUnits { get; set; } = 1;
        public double DrawingUnits { get; set; } = 1;
        public double Scale => PaperUnits / DrawingUnits;
    }

    public class ObjectContextCollection : DBObject, IEnumerable<ObjectContext>
    {
        internal List<ObjectId> items = new List<ObjectId>();

        public string Name { get; set; } = "";

        internal override IEnumerable<ObjectId> Owned => items;

        internal override void AddOwned(DBObject child) { items.Add(child.ObjectId); }

        public ObjectContext CurrentContext => db.Cannoscale;

        public bool HasContext(string name) => GetContext(name) != null;

        public ObjectContext GetContext(string name) =>
            this.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));

        public void AddContext(ObjectContext context)
        {
            if (HasContext(context.Name)) throw new Exception(ErrorStatus.DuplicateKey, context.Name);
            db.AddObject(context, this);
        }

        public IEnumerator<ObjectContext> GetEnumerator() =>
            items.Where(i => !i.IsErased).Select(i => (ObjectContext)i.Object).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ObjectContextManager
    {
        private readonly Database db;

        internal ObjectContextManager(Database db) { this.db = db; }

        public ObjectContextCollection GetContextCollection(string name) =>
            db.Roots.OfType<ObjectContextCollection>().FirstOrDefault(c => c.Name == name);
    }

    public partial class Database : IDisposable
    {
        internal readonly Dictionary<long, DBObject> byHandle = new Dictionary<long, DBObject>();
        internal long nextHandle = 1;
        internal readonly List<ObjectId> roots = new List<ObjectId>();
        private ObjectId cannoscale;

        /// <summary>
        /// noDocument is ignored in this stub, whereas in AutoCAD it chooses whether the new
        /// database is tied to the current document.
        /// </summary>
        public Database(bool buildDefaultDrawing, bool noDocument)
        {
            TransactionManager = new TransactionManager(this);
            ObjectContextManager = new ObjectContextManager(this);
            if (buildDefaultDrawing) AddDefaults();
        }

        public TransactionManager TransactionManager { get; }
        public ObjectContextManager ObjectContextManager { get; }
        public string Filename { get; internal set; } = "";

        public ObjectId BlockTableId => Roots.OfType<BlockTable>().First().ObjectId;

        public AnnotationScale Cannoscale
        {
            get => cannoscale.Object as AnnotationScale;
            set => cannoscale = value.ObjectId;
        }

        internal IEnumerable<DBObject> Roots => roots.Select(r => r.Object);

        /// <summary>Objects as the drawing file lists them: each owner before what it owns.</summary>
        internal IEnumerable<DBObject> AllObjects()
        {
            Stack<ObjectId> todo = new Stack<ObjectId>(Enumerable.Reverse(roots));
            while (todo.Count > 0)
            {
                DBObject o = todo.Pop().Object;
                if (o == null || o.erased) continue;
                yield return o;
                foreach (ObjectId c in o.Owned.Reverse()) todo.Push(c);
            }
        }

        /// <summary>Adds what every drawing holds where it is missing: model and paper space, the scale 1:1, layers and the rest.</summary>
        private void AddDefaults()
        {
            BlockTable bt = Roots.OfType<BlockTable>().FirstOrDefault() ?? (BlockTable)AddObject(new BlockTable(), null);
            foreach (string space in new[] { BlockTableRecord.ModelSpace, BlockTableRecord.PaperSpace })
                if (!bt.Has(space)) AddObject(new BlockTableRecord { Name = space }, bt);
            ObjectContextCollection scales = Roots.OfType<ObjectContextCollection>().FirstOrDefault(c => c.Name == "ACDB_ANNOTATIONSCALES")
                ?? (ObjectContextCollection)AddObject(new ObjectContextCollection { Name = "ACDB_ANNOTATIONSCALES" }, null);
            if (Cannoscale == null) Cannoscale = (AnnotationScale)(scales.GetContext("1:1") ?? AddObject(new AnnotationScale { Name = "1:1" }, scales));
            AddDefaultLayers();
            AddDefaultMLeaderStyle();
            AddDefaultStyles();
            AddDefaultLayouts();
        }

        /// <summary>Makes an object database-resident under its owner (null for a root object).</summary>
        internal DBObject AddObject(DBObject obj, DBObject owner, long handle = 0)
        {
            if (obj.db != null) throw new Exception(ErrorStatus.InvalidInput, "already in a database");
            obj.db = this;
            obj.handle = handle != 0 ? handle : nextHandle;
            nextHandle = Math.Max(nextHandle, obj.handle + 1);
            obj.id = ObjectId.Register(obj);
            byHandle[obj.handle] = obj;
            if (owner == null) roots.Add(obj.id);
            else
            {
                obj.ownerId = owner.id;
                owner.AddOwned(obj);
            }
            TransactionManager.TopTransaction?.Created(obj);
            return obj;
        }

        internal void RemoveObject(DBObject obj)
        {
            byHandle.Remove(obj.handle);
            ObjectId.Unregister(obj.id);
            roots.Remove(obj.id);
            obj.erased = true;
        }

        internal void Clear()
        {
            foreach (DBObject o in byHandle.Values.ToList()) RemoveObject(o);
            nextHandle = 1;
            cannoscale = ObjectId.Null;
            clayer = ObjectId.Null;
        }

        /// <summary>Leaves in <paramref name="ids"/> only the objects nothing in the drawing refers to.</summary>
        public void Purge(ObjectIdCollection ids)
        {
            HashSet<ObjectId> used = new HashSet<ObjectId>(AllObjects().SelectMany(o => o.References)) { cannoscale };
            foreach (ObjectId id in ids.Where(used.Contains).ToList()) ids.Remove(id);
        }

        /// <summary>
        /// The share mode, code-page conversion flag and password are all ignored; AutoCAD uses
        /// them when it opens the file.
        /// </summary>
        public void ReadDwgFile(string fileName, FileShare mode, bool allowCPConversion, string password)
        {
            if (!File.Exists(fileName)) throw new Exception(ErrorStatus.FileNotFound, fileName);
            Clear();
            DrawingFile.Read(this, fileName);
            AddDefaults();
            Filename = Path.GetFullPath(fileName);
            ResolveXrefs();
        }

        /// <summary>
        /// The version argument is ignored, whereas AutoCAD writes the file in the format the
        /// version names.
        /// </summary>
        public void SaveAs(string fileName, DwgVersion version)
        {
            DrawingFile.Write(this, fileName);
            Filename = Path.GetFullPath(fileName);
        }

        internal ObjectId CannoscaleId { get => cannoscale; set => cannoscale = value; }

        /// <summary>
        /// Dispose releases nothing, so the objects stay in ObjectId's static table and their ids
        /// keep resolving. AutoCAD frees a disposed database and its objects.
        /// </summary>
        public void Dispose() { }
    }

    public class TransactionManager
    {
        private readonly Database db;
        internal readonly List<Transaction> stack = new List<Transaction>();

        internal TransactionManager(Database db) { this.db = db; }

        public Transaction TopTransaction => stack.Count == 0 ? null : stack[stack.Count - 1];

        public Transaction StartTransaction()
        {
            Transaction t = new Transaction(this);
            stack.Add(t);
            return t;
        }

        /// <summary>Opens an object in the top transaction; opening for write first keeps its state for an abort.</summary>
        internal void Track(DBObject obj, OpenMode mode)
        {
            Transaction top = TopTransaction;
            if (mode == OpenMode.ForWrite)
            {
                if (top == null) throw new Exception(ErrorStatus.NotOpenForWrite, "no transaction");
                if (!top.snapshots.ContainsKey(obj)) top.snapshots[obj] = obj.Snapshot();
                obj.writeEnabled = true;
            }
            top?.opened.Add(obj);
        }

        internal void End(Transaction t, bool commit)
        {
            if (!stack.Contains(t)) return;
            while (TopTransaction != t) End(TopTransaction, false);
            stack.Remove(t);
            Transaction parent = TopTransaction;
            if (commit && parent != null)
            {
                foreach (KeyValuePair<DBObject, DBObject> s in t.snapshots)
                    if (!parent.snapshots.ContainsKey(s.Key)) parent.snapshots[s.Key] = s.Value;
                parent.created.AddRange(t.created);
                parent.opened.AddRange(t.opened);
                return;
            }
            if (!commit)
            {
                foreach (KeyValuePair<DBObject, DBObject> s in t.snapshots) s.Key.Restore(s.Value);
                foreach (DBObject o in t.created) db.RemoveObject(o);
            }
            foreach (DBObject o in t.opened) o.writeEnabled = false;
        }
    }

    public class Transaction : IDisposable
    {
        private readonly TransactionManager manager;
        internal readonly Dictionary<DBObject, DBObject> snapshots = new Dictionary<DBObject, DBObject>();
        internal readonly List<DBObject> created = new List<DBObject>();
        internal readonly List<DBObject> opened = new List<DBObject>();

        internal Transaction(TransactionManager manager) { this.manager = manager; }

        public DBObject GetObject(ObjectId id, OpenMode mode) => GetObject(id, mode, false);


        /// <summary>The stand-in locks no layers, so every object opens.</summary>
        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased, bool forceOpenOnLockedLayer) => GetObject(id, mode, openErased);

        public DBObject GetObject(ObjectId id, OpenMode mode, bool openErased)
        {
            if (id.IsNull) throw new Exception(ErrorStatus.NullObjectId);
            DBObject obj = id.Object ?? throw new Exception(ErrorStatus.WasErased);
            if (obj.IsErased && !openErased) throw new Exception(ErrorStatus.WasErased);
            if (manager.TopTransaction != this) throw new Exception(ErrorStatus.InvalidInput, "not the top transaction");
            manager.Track(obj, mode);
            return obj;
        }

        /// <summary>
        /// AppendEntity, SymbolTable.Add and the other adds already enrol the new object with the
        /// top transaction. Here, true therefore changes nothing, and false takes the object back
        /// out of the database. In AutoCAD, a new object added inside a transaction must be passed
        /// here with true for the transaction to manage it.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
            if (!add) obj.Database?.RemoveObject(obj);
        }

        internal void Created(DBObject obj)
        {
            created.Add(obj);
            obj.writeEnabled = true;
            opened.Add(obj);
        }

        public void Commit() { manager.End(this, true); }

        public void Dispose() { manager.End(this, false); }
    }
}
