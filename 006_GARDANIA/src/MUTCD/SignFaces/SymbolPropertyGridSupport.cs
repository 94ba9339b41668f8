/*
 * Exposes a list of SymbolDefinition objects to a PropertyGrid, one grid row per symbol.
 * GetProperties builds a SymbolPropertyDescriptor for each position. The grid then reads each
 * row's value through the descriptor, which looks it up again through the collection's indexer.
 * The descriptor's SetValue and ResetValue do nothing. ToXElement writes the whole list as one
 * SYMBOLS element.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using System.Text;

namespace GARDANIA.MUTCD.SignFaces
{
    /// <summary>
    /// Typed wrapper over CollectionBase.List. It answers the type queries with the standard
    /// TypeDescriptor lookups, except properties, which it replaces with one entry per symbol.
    /// </summary>
    public class SymbolDefinitionCollection : System.Collections.CollectionBase, ICustomTypeDescriptor
    {
        #region Collection methods

        public void Add(SymbolDefinition symbol)
        {
            this.List.Add(symbol);
        }

        public int IndexOf(SymbolDefinition symbol)
        {
            return this.List.IndexOf(symbol);
        }

        public void Insert(int index, SymbolDefinition value)
        {
            this.List.Insert(index, value);
        }

        public void Remove(SymbolDefinition symbol)
        {
            this.List.Remove(symbol);
        }

        /// <summary>
        /// Works from the last index down. Each Remove call lowers Count by one, so the loop ends
        /// with the list empty, even when one symbol appears more than once.
        /// </summary>
        public void RemoveAll()
        {
            if(this.List.Count>0)
            {
                for (int i = this.List.Count - 1; i >= 0; i--) Remove((SymbolDefinition)this.List[i]);
            }
        }

        /// <summary>
        /// Each symbol writes its own element; an empty collection yields an empty SYMBOLS element.
        /// </summary>
        public XElement ToXElement()
        {
            XElement symbolsElement = new XElement("SYMBOLS");
            foreach (SymbolDefinition symbol in this)
            {
                symbolsElement.Add(symbol.ToXElement());
            }
            return symbolsElement;
        }

        /// <summary>
        /// An empty collection gives null. An index equal to Count gives the last symbol; any other
        /// index goes straight to List.
        /// </summary>
        public SymbolDefinition this[int index]
        {
            get
            {
                if (this.List.Count > 0)
                {
                    if (index > this.List.Count - 1)
                        return (SymbolDefinition)this.List[index-1];
                    else
                        return (SymbolDefinition)this.List[index];
                }
                else
                    return null;
            }
        }
        #endregion

        #region ICustomTypeDescriptor explicit interface implementation

        #region ICustomTypeDescriptor Support Methods...
        public String GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        public Object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored, so every symbol row is returned whatever attributes
            // the grid passes.
            return GetProperties();
        }
        //1. GetProperties() 
        public PropertyDescriptorCollection GetProperties()
        {
            // Create a collection object to hold property descriptors 
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);

            // Iterate the list of symbols 
            for (int i = 0; i < List.Count; i++)
            {
                // Create a property descriptor for the symbol item and add to the property descriptor collection 
                SymbolPropertyDescriptor cpd = new SymbolPropertyDescriptor(this, i);
                // The descriptor holds the position, not the symbol, so after an insert or removal
                // it shows whatever now sits at that index until GetProperties is called again.
                pds.Add(cpd);
            }

            // return the property descriptor collection 
            return pds;
        }
        #endregion
        #endregion
    }

    public class SymbolPropertyDescriptor : PropertyDescriptor
    {
        #region Properties 
        // Set members of the property descriptor 
        private SymbolDefinitionCollection collection = null;
        /// <summary>
        /// Stays -1 only until the constructor stores the index it was given.
        /// </summary>
        private int index = -1;
        #endregion

        //2.Constructor 
        public SymbolPropertyDescriptor(SymbolDefinitionCollection coll, int idx) : base("#" + idx.ToString(), null) { collection = coll; index = idx; }

        #region PropertyDescriptor overides - Follow the decoration process for each property 
        //9.Attributes - Attributes of the property 
        public override AttributeCollection Attributes
        {
            get { return new AttributeCollection(null); }
        }

        //12.CanResetValue(Object) - Indicates that it can reset its default value 
        public override bool CanResetValue(object component)
        {
            return true;
        }

        //3.ComponentType - Type of components this property describes 
        public override Type ComponentType
        {
            get
            {
                // Reports the collection as the owner type, to match GetPropertyOwner returning
                // the collection.
                return this.collection.GetType();
            }
        }

        //5.DisplayName - Display name of the property 
        public override String DisplayName
        {
            get
            {
                // The label is 1-based: index 0 shows as "Symbol 1".
                SymbolDefinition symDef = this.collection[this.index];
                return "Symbol " + (this.index + 1).ToString(); 
            }
        }

        //6.Description - Description of the property 
        public override string Description
        {
            get
            {
                SymbolDefinition symDef = this.collection[this.index];
                StringBuilder sb = new StringBuilder();
                // Always returns an empty string.
                return sb.ToString(); 
            }
        }

        //13.GetValue(Object) - Get the value of the property 
        public override object GetValue(object component)
        {
            // The component argument is ignored; the value is read through the collection's
            // indexer, so an empty collection gives null.
            return this.collection[this.index];
        }

        //10.IsReadOnly - Indicates if the property id read only 
        public override bool IsReadOnly
        {
            // The row is reported as writable; SetValue and ResetValue below make no change to the
            // collection.
            get { return false; }
        }

        //4.Name - The name of the property (to reference) 
        public override string Name
        {
            // Matches the name passed to the base constructor, for example "#0" for the first
            // symbol.
            get { return "#" + this.index.ToString(); }
        }

        //8.PropertyType - Type of property 
        public override Type PropertyType
        {
            // Uses the runtime type of the element now at this index, so a derived symbol type is
            // reported as that type.
            get { return this.collection[this.index].GetType(); }
        }

        //14.ResetValue - Reset the default value of the property 
        public override void ResetValue(object component)
        {
        }

        //15.ShouldSerializeValue - Indicates if the property should be seialized (for saving the settings)
        public override bool ShouldSerializeValue(object component)
        {
            // Every symbol row reports that its value should be serialized.
            return true;
        }

        //16.SetValue - Set the value of the property 
        public override void SetValue(object component, object value)
        {
        }
        #endregion
    }
}
