using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace JalviRio.ZalveRex.TunerGenius.Classes
{
    /// <summary>
    /// Each item is shown as a read-only property of the collection itself. A property grid bound
    /// to an instance therefore lists one row per item, using its Name, Category and Description,
    /// rather than the collection's own members.
    /// </summary>
    public class InfoNetwork : CollectionBase, ICustomTypeDescriptor
    {
        public void Add(InfoNetworkitem Value) { List.Add(Value); }
        public void Remove(InfoNetworkitem item) { List.Remove(item); }
        public InfoNetworkitem this[int index]
        {
            get { return (InfoNetworkitem)List[index]; }
            set { this.List[index] = value; }
        }

        /// <summary>
        /// Get Class Name
        /// </summary>
        /// <returns>String</returns>
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        /// <summary>
        /// Get Object Attributes
        /// </summary>
        /// <returns>AttributeCollection</returns>
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        /// <summary>
        /// Get Component Name
        /// </summary>
        /// <returns>String</returns>
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        /// <summary>
        /// Get Converter
        /// </summary>
        /// <returns>TypeConverter</returns>
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        /// <summary>
        /// Get Default Event
        /// </summary>
        /// <returns>EventDescriptor</returns>
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        /// <summary>
        /// Get Default Property
        /// </summary>
        /// <returns>PropertyDescriptor</returns>
        public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
        /// <summary>
        /// Get Property Editor
        /// </summary>
        /// <param name="editorBaseType">Type</param>
        /// <returns>Object</returns>
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        /// <summary>
        /// Get Events 
        /// </summary>
        /// <param name="attributes">Attribute[]</param>
        /// <returns>EventDescriptorCollection</returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        /// <summary>
        /// Get Events 
        /// </summary>
        /// <returns>EventDescriptorCollection</returns>
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        /// <summary>
        /// Get Properties 
        /// </summary>
        /// <param name="attributes">Attribute[]</param>
        /// <returns>PropertyDescriptorCollection</returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // Create a collection object to hold property descriptors
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            // Iterate the list
            for (int i = 0; i < this.Count; i++)
            {
                // The indexer casts, so every element of List must be an InfoNetworkitem.
                InfoNetworkitem myProperty = this[i];
                // Create a property descriptor for the item and add to the property descriptor collection
                InfoNetworkitemDescriptor pd = new InfoNetworkitemDescriptor(ref myProperty, attributes);
                pds.Add(pd);
            }
            // return the property descriptor collection
            return pds;
        }

        /// <summary>
        /// Only the overload taking attributes builds item descriptors; this one returns the type's
        /// ordinary properties.
        /// </summary>
        public PropertyDescriptorCollection GetProperties()
        {
            return TypeDescriptor.GetProperties(this, true);
        }

        /// <summary>
        /// Each descriptor reads from the item it captured, so the owner handed back is this
        /// collection.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

    }

    public class InfoNetworkitem
    {
        public string Category { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public object Value { get; set; }
    }

    public class InfoNetworkitemDescriptor : PropertyDescriptor
    {
        InfoNetworkitem Item;

        /// <summary>
        /// The descriptor keeps the item itself, so a later change to the item's Value shows on the
        /// next read.
        /// </summary>
        public InfoNetworkitemDescriptor(ref InfoNetworkitem myProperty, Attribute[] attrs) : base(myProperty.Name, attrs)
        {
            this.Item = myProperty;
        }

        public override bool CanResetValue(object component) { return false; }
        public override Type ComponentType { get { return null; } }
        /// <summary>
        /// component is ignored; the value always comes from the captured item.
        /// </summary>
        public override object GetValue(object component) { return Item.Value; }
        public override string Description { get { return Item.Description; } }
        public override string Category { get { return Item.Category; } }
        public override string DisplayName { get { return Item.Name; } }
        /// <summary>
        /// The grid will not edit these rows, although SetValue would still write to the item.
        /// </summary>
        public override bool IsReadOnly { get { return true; } }
        public override void ResetValue(object component) { }
        public override bool ShouldSerializeValue(object component) { return false; }
        public override void SetValue(object component, object value) { Item.Value = value; }
        /// <summary>
        /// The type is read from the current value, so Value must be non-null before the item is
        /// displayed.
        /// </summary>
        public override Type PropertyType { get { return Item.Value.GetType(); } }
    }

    /// <summary>
    /// Sequential layout keeps the fields in declared order, matching the Win32 RECT layout.
    /// Example: (10, 20, 110, 70) is 100 wide and 50 high.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int Left;        // x position of upper-left corner
        public int Top;         // y position of upper-left corner
        public int Right;       // x position of lower-right corner
        public int Bottom;      // y position of lower-right corner
        public RECT(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    /// <summary>
    /// Sequential layout matches the Win32 POINT layout.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct POINT
    {
        public int X;
        public int Y;

        public POINT(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
    }
}
