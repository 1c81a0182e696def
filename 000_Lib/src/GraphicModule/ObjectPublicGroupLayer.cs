using System;
using System.Collections.Generic;

namespace GraphicModule
{
	/// <summary>A group of objects (the screen's root, a grouped object or a mouse group).</summary>
	public class ObjectPublicGroupLayer : ObjectExpand
	{
		public List<ObjectExpand> listObject = new List<ObjectExpand>();

		public ObjectPublicGroupLayer()
		{
			nObjectType = EnumObjectType.GroupLayerType;
		}

		/// <summary>The number of objects in the group.</summary>
		public int GetObjectHap()
		{
			return listObject.Count;
		}

		public object GetPoint(int i)
		{
			return listObject[i];
		}

		public EnumObjectType GetObjectType(int i)
		{
			return listObject[i].nObjectType;
		}
	}
}
