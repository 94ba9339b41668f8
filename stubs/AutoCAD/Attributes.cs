// Stand-in for AutoCAD's block attributes and dynamic block properties (AutoCAD can't be had here).
// A block reference owns its attribute references, as in a drawing; the drawing file lists them after it.
// Dynamic properties are name/value pairs kept on the reference (angles, in radians). Only the members the
// plug-in calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>An attribute of a block definition: its tag, prompt and default text.</summary>
    public class AttributeDefinition : DBText
    {
        public string Tag { get; set; } = "";
        public string Prompt { get; set; } = "";
        public bool Constant { get; set; }
    }

    /// <summary>The text of one attribute of a block reference, found by its tag.</summary>
    public class AttributeReference : DBText
    {
        public string Tag { get; set; } = "";

        /// <summary>Takes the definition's tag, default text, height and layer, placed by the reference's transform.</summary>
        public void SetAttributeFromBlock(AttributeDefinition attributeDefinition, Matrix3d blockTransform)
        {
            Tag = attributeDefinition.Tag;
            TextString = attributeDefinition.TextString;
            Height = attributeDefinition.Height;
            Layer = attributeDefinition.Layer;
            Position = attributeDefinition.Position.TransformBy(blockTransform);
        }
    }

    /// <summary>The ids of a block reference's attribute references, in their order.</summary>
    public class AttributeCollection : IEnumerable<ObjectId>
    {
        private readonly BlockReference owner;

        internal AttributeCollection(BlockReference owner) { this.owner = owner; }

        public int Count => owner.attributes.Count(i => !i.IsErased);

        public ObjectId AppendAttribute(AttributeReference attributeReference)
        {
            owner.AssertWriteEnabled();
            if (owner.db == null) throw new Runtime.Exception(Runtime.ErrorStatus.InvalidInput, "the reference is in no database");
            owner.db.AddObject(attributeReference, owner);
            return attributeReference.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => owner.attributes.Where(i => !i.IsErased).ToList().GetEnumerator();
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

        public AttributeCollection AttributeCollection => new AttributeCollection(this);

        public bool IsDynamicBlock => dynamicProperties.Count > 0;

        public DynamicBlockReferencePropertyCollection DynamicBlockReferencePropertyCollection =>
            new DynamicBlockReferencePropertyCollection(dynamicProperties.Select(p => new DynamicBlockReferenceProperty(p.Key, p.Value)));
    }
}
