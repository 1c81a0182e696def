using System;
using System.IO;

namespace TagEditor
{
	/// <summary>
	/// Remembers a file as it was when loaded (name, time, size) and tells whether the current
	/// project's tag file differs from it. Before any load it counts as changed.
	/// </summary>
	public class CheckFileChanged
	{
		string fileName;
		DateTime writeTime;
		long length;

		static void Stamp(string name, out DateTime time, out long size)
		{
			FileInfo info = new FileInfo(name);
			time = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
			size = info.Exists ? info.Length : -1;
		}

		public void SetLoaded(string name)
		{
			fileName = name;
			Stamp(name, out writeTime, out length);
		}

		public bool IsChanged()
		{
			string name = AutoLib.TagLib.GetTagFileName();
			if (fileName != name)
				return true;
			DateTime time;
			long size;
			Stamp(name, out time, out size);
			return time != writeTime || size != length;
		}
	}
}
