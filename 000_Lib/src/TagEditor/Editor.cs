using System;

namespace TagEditor
{
	/// <summary>The tag editor's shared state: the watch on the tag file TagLib loaded.</summary>
	public static class Editor
	{
		public static CheckFileChanged checkTagFileChanged = new CheckFileChanged();
	}
}
