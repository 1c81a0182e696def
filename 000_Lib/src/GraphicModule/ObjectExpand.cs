using System;
using System.Xml.Serialization;

namespace GraphicModule
{
	/// <summary>
	/// The base of every screen object. Each object kind kept in a .modx file is named here
	/// with one XmlInclude line, and its constructor sets its nObjectType.
	/// </summary>
	[XmlInclude(typeof(ObjectPublicGroupLayer))]
	[XmlInclude(typeof(ObjectButtonPublic))]
	[XmlInclude(typeof(ObjectText))]
	[XmlInclude(typeof(ObjectSingleText))]
	[XmlInclude(typeof(ObjectDateTimePicker))]
	public class ObjectExpand
	{
		public EnumObjectType nObjectType;
		public ObjectGeneral objGeneral = new ObjectGeneral();
		public ExpandScript expandScript;

		/// <summary>Selected in the Studio editor; not saved.</summary>
		[XmlIgnore]
		public bool bOnStudioSelected;
	}
}
