// Stand-in for AutoCAD's block attributes and dynamic block properties (AutoCAD can't be had here).
// A block reference owns its attribute references, as in a drawing; the drawing file lists them after it.
// Dynamic properties are name/value pairs kept on the reference (angles, in radians). Only the members the
// plug-in calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The text of one attribute of a block reference, found by its tag.</summary>
    public class AttributeReference : DBText
    {
        public string Tag { get; set; } = "";
    }

    /// <summary>The ids of a block reference's attribute references, in their order.</summary>
    public class AttributeCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> ids;

        internal AttributeCollection(List<ObjectId> ids) { this.ids = ids; }

        public int Count => ids.Count;
        public IEnumerator<ObjectId> GetEnumerator() => ids.Where(i => !i.IsErased).ToList().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class DynamicBlockReferenceProperty
    {
        internal DynamicBlockReferenceProperty(string name, object value) { PropertyName = name; Value = value; }

        public string PropertyName { get; }
        public object Value { get; }
    }

    public class DynamicBlockReferencePropertyCollection : IEnumerable<DynamicBlockReferenceProperty>
    {
        private readonly List<DynamicBlockReferenceProperty> properties;

        internal DynamicBlockReferencePropertyCollection(IEnumerable<DynamicBlockReferenceProperty> properties) { this.properties = properties.ToList(); }

        public int Count => properties.Count;
        public DynamicBlockReferenceProperty this[int index] => properties[index];
        public IEnumerator<DynamicBlockReferenceProperty> GetEnumerator() => properties.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class BlockReference
    {
        internal List<ObjectId> attributes = new List<ObjectId>();

        /// <summary>The dynamic properties' values by name; a reference that has any is a dynamic block's.</summary>
        internal List<KeyValuePair<string, double>> dynamicProperties = new List<KeyValuePair<string, double>>();

        internal override IEnumerable<ObjectId> Owned => attributes;

        internal override void AddOwned(DBObject child)
        {
            if (!(child is AttributeReference)) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "a block reference owns only attributes");
            attributes.Add(child.ObjectId);
        }

        public AttributeCollection AttributeCollection => new AttributeCollection(attributes);

        public bool IsDynamicBlock => dynamicProperties.Count > 0;

        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection =>
            new DynamicBlockReferencePropertyCollection(dynamicProperties.Select(p => new DynamicBlockReferenceProperty(p.Key, p.Value)));
    }
}
