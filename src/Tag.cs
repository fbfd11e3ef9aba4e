namespace RalveLia
{
	using System;
	using System.Reflection;
	/// <summary>
	/// Every time we find that the schema received has a class, we use the Reflection.Emit to create a 
	/// dynamic Instance of the Class, hence truly representing the class internally
	/// the FieldInfo/PropertyInfo instance reflects what is contained inside our dynamic instance.
	/// This Tag class represents the currentField/instance in our SOAP
	/// </summary>
	public class Tag
	{	
		private int m_index;
		
		private System.Reflection.FieldInfo m_fieldInfo;
		private System.Reflection.PropertyInfo m_propertyInfo;
		
		//either instance(this object is a member of a class)
		//or value(this object is a primitive, string, array)
		
		private object m_instance;
		private object m_value;
		
		//The Tag of the Parent-Control holding this Control
		//In SOAP terms, Tag represents the 'current field'
		//and ParentTag represents the 'parent field' (which is a class, having a 
		//field, which is being represented by the current will always represent a primitive)
		private Tag m_parentTag;
		
		private System.Type m_elementType;
		
		/// <summary>
		/// The explicit element type takes precedence; otherwise the type comes from the property,
		/// then the field, and it is null for a plain value tag.
		/// </summary>
		public System.Type ElementType
		{
			get
			{
				if(m_elementType != null)
					return m_elementType;
					
				if(m_propertyInfo != null)
					return m_propertyInfo.PropertyType;
				if(m_fieldInfo != null)
					return m_fieldInfo.FieldType;
				return null;
			}
			set{m_elementType = value;}
		}
		
		public object Value
		{
			get{return m_value;}
			set{m_value = value;}
		}
		public object Instance
		{
			get{return m_instance;}
			set{m_instance = value;}
		}
		public int Index
		{
			get{return m_index;}
		}
		/// <summary>
		/// In SOAP terms, this Tag corresponds to the field
		/// represented by the RadioButton rb in the snippet:
		/// <Person>
		///		<Name>
		///			<LastName>lastName</LastName>
		///		<Name>
		///		rb
		///	<Person>
		/// </summary>
		public Tag ParentTag
		{
			get{return m_parentTag;}
		}
		
		/// <summary>
		/// Call this for setting the Tag for bool/string/primitive RadioButton/CheckBox/TextBox
		/// Basically Value should be any primitive objects
		/// </summary>
		public Tag(object value)
		{
			m_value = value;
		}
		public Tag(FieldInfo fieldInfo, object instance, object value)
		{
			m_fieldInfo = fieldInfo;
			m_instance = instance;
			m_value = value;
		}
		public Tag(PropertyInfo propertyInfo, object instance, object value)
		{
			m_propertyInfo = propertyInfo;
			m_instance = instance;
			m_value = value;
		}
		/// <summary>
		/// Used for array items: instance is the array, index the slot, parentTag the owning parent.
		/// </summary>
		public Tag(Tag parentTag, object instance, object value, int index, System.Type elementType)
		{
			//SetValue() implementation of each of the following cases are different
			//which is evident from their constructors
			
			m_instance = instance;
			m_value = value;
			m_index = index;
			m_parentTag = parentTag;
			m_elementType = elementType;
		}
		
		/// <summary>
		/// Which branch runs depends on the constructor used: field, property, array item (instance
		/// set, no member), or plain value. Only the plain-value branch writes back through the ref
		/// parameter.
		/// </summary>
		public void SetValue(ref object instance,object value)
		{
			if(m_fieldInfo != null)//member of some class (a dyn. assembly)
			{
				// A value that cannot be converted to the field type is dropped silently, leaving
				// the field unchanged; the property branch has no such catch and throws.
				try
				{
					m_fieldInfo.SetValue(m_instance,System.Convert.ChangeType(value,m_fieldInfo.FieldType));
				}
				catch(InvalidCastException)
				{}
			}
			else if(m_propertyInfo != null)//member of some class (a dyn. assembly)
			{
				m_propertyInfo.SetValue(m_instance,System.Convert.ChangeType(value,m_propertyInfo.PropertyType),null);
			}
			else if(m_instance != null) //item of an Array instance
			{
				System.Array instanceAsArray = (System.Array)m_instance;
				
				// In object[] arrays the slot keeps the type of its current item, or takes the
				// incoming value's type when the slot is empty.
				if(instanceAsArray.GetType().GetElementType().Equals(typeof(object)))
				{
					System.Type type = instanceAsArray.GetValue(m_index) != null ? instanceAsArray.GetValue(m_index).GetType() : value.GetType();
					// Enums skip Convert.ChangeType and are stored as passed.
					if(type.IsEnum)
						instanceAsArray.SetValue(value,m_index);
					else
						instanceAsArray.SetValue(System.Convert.ChangeType(value,type),m_index);
				}
				else
					instanceAsArray.SetValue(System.Convert.ChangeType(value,instanceAsArray.GetType().GetElementType()),m_index);
			}
			else //a primitive, typically a string
			{
				// The result keeps the type of the original value, so m_value must not be null
				// here.
				instance = System.Convert.ChangeType(value,m_value.GetType());
			}
		}
	}
	
	/// <summary>
	/// This class holds a tag for the <c>LeaveEmpty</c> CheckBox associated with any property
	/// holding the value of the property on its <c>Tag</c> property
	/// </summary>
	internal class LeaveEmptyCheckBoxTag
	{
		private Tag m_tag;
		private System.Windows.Forms.Control m_control;
		
		public Tag Tag{get{return m_tag;}}
		public System.Windows.Forms.Control Control{get{return m_control;}}
		
		public LeaveEmptyCheckBoxTag(Tag tag,System.Windows.Forms.Control control)
		{
			m_control = control;
			m_tag = tag;
		}
	}
}
