using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace OrderedPropertyGrid
{
    /// <summary>
    /// This class turns a 'regular' PropertyGrid into an
    /// OrderedPropertyGrid by sorting the properties.
    /// Simply set the PropertyGrid.PropertySort property to
    /// PropertySort.Categorized (you may want to disable the
    /// toolstrip as well) and you are done.
    /// </summary>
    public class PropertySorter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true lets the grid expand the object and ask GetProperties for its child
        /// properties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// This override performs the actual sorting. It uses our
        /// custom PropertyOrderPair class, wherein we put the
        /// property name (a string), and its order (an int).
        /// </summary>
        /// <param name="context"></param>
        /// <param name="value"></param>
        /// <param name="attributes"></param>
        /// <returns></returns>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Get the collection of properties
            var pdc = TypeDescriptor.GetProperties(value, attributes);

            // Create ArrayList to hold sortable
            // PropertyOrderPair objects.
            var arrayList = new ArrayList();
            // Every property gets a pair; one without PropertyOrder gets order 0. It therefore
            // comes after negative orders and before positive ones.
            foreach (PropertyDescriptor pd in pdc)
            {
                // Get the attribute.
                Attribute attribute = pd.Attributes[typeof(PropertyOrderAttribute)];
                if (attribute != null)
                {
                    // Add a PropertyOrderPair to the
                    // ArrayList based on our PropertyOrder attribute.
                    var poa = (PropertyOrderAttribute)attribute;
                    // AllowMultiple is false, so the indexer finds at most one
                    // PropertyOrderAttribute here.
                    arrayList.Add(new PropertyOrderPair(pd.Name, poa.Order));
                }
                else
                {
                    // If there is no PropertyOrder attribute,
                    // assume the order is zero. (i.e. 'Don't care')
                    arrayList.Add(new PropertyOrderPair(pd.Name, 0));
                }
            }

            // Perform the actual order using Co
            arrayList.Sort();
            // Collect names in sorted order, because PropertyDescriptorCollection.Sort takes a
            // name list, not the pairs.
            var propertyNames = new ArrayList();
            foreach (PropertyOrderPair pop in arrayList)
            {
                propertyNames.Add(pop.Name);
            }
            // Pass in the ordered list for the PropertyDescriptors.
            return pdc.Sort((string[])propertyNames.ToArray(typeof(string)));
        }
    }


    /// <summary>
    /// This is the custom attribute that we'll use to associate
    /// a property with an order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class PropertyOrderAttribute : Attribute
    {
        private int _order;
        /// <summary>
        /// Lower values are listed first, and values may be negative. Equal values fall back to
        /// name order.
        /// </summary>
        public PropertyOrderAttribute(int order)
        {
            _order = order;
        }

        public int Order
        {
            get { return _order; }
        }
    }

    /// <summary>
    /// This class stores the order of the property, and it's
    /// Property name, so that it can be sorted using IComparable.
    /// </summary>
    public class PropertyOrderPair : IComparable
    {
        private int _order;
        private string _name;

        public string Name
        {
            get { return _name; }
        }

        public PropertyOrderPair(string name, int order)
        {
            _order = order;
            _name = name;
        }

        /// <summary>
        /// This method performs the actual comparison of
        /// PropertyOrderPairs.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // Throws InvalidCastException if compared with anything other than a
            // PropertyOrderPair.
            int otherOrder = ((PropertyOrderPair)obj)._order;
            if (otherOrder == _order)
            {
                // If the orders are the same, just compare the
                // names.
                string otherName = ((PropertyOrderPair)obj)._name;

                // string.Compare is culture-sensitive, so ties between equal orders sort by the
                // current culture's name collation.
                return string.Compare(_name, otherName);
            }
            else if (otherOrder > _order)
            {
                // A smaller order sorts first. For example, orders 1 and 5 give -1 from the pair
                // holding 1.
                return -1;
            }

            return 1;
        }
    }
}
