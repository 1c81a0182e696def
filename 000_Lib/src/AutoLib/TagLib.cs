using System;
using System.Collections;
using System.IO;
using System.Text;
using AutoLibLocal;
using NetTools;

namespace AutoLib
{
	/// <summary>
	/// The project's tag list, Tag\tag.txt (UTF-8), one tag a line:
	/// kind,name,description,value and for AI also ,protectFlags,linkType,setpointTag.
	/// A line with an unknown kind, no name, too few fields or non-numeric AI numbers is skipped.
	/// The list is read again when the file has changed since it was loaded.
	/// </summary>
	public static class TagLib
	{
		public const int TAG_NOT_FOUND = -1;

		public static ArrayList arrayTag = new ArrayList();

		public static string GetTagFileName()
		{
			return Path.Combine(Path.Combine(TotalConfig.sDirWorkProject, "Tag"), "tag.txt");
		}

		public static bool Load()
		{
			string fileName = GetTagFileName();
			ArrayList list = new ArrayList();
			TagEditor.Editor.checkTagFileChanged.SetLoaded(fileName);
			if (!File.Exists(fileName))
			{
				arrayTag = list;
				return false;
			}
			CommaBlockString block = new CommaBlockString();
			foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
			{
				if (line.Trim().Length == 0)
					continue;
				block.Set(line);
				TagClass item = ReadTag(block);
				if (item != null)
					list.Add(item);
			}
			arrayTag = list;
			return true;
		}

		static TagClass ReadTag(CommaBlockString block)
		{
			string kind = "", name = "", desc = "", value = "";
			block.GetString(ref kind);
			kind = kind.Trim().ToUpper();
			TagClass item;
			if (kind == "AI")
				item = new TagAiClass();
			else if (kind == "AO" || kind == "DI" || kind == "DO" || kind == "ST")
				item = new TagClass();
			else
				return null;
			block.GetString(ref name);
			block.GetString(ref desc);
			if (!block.GetString(ref value) || name.Trim().Length == 0)
				return null;
			item.kind = kind;
			item.tag = name.Trim();
			item.desc = desc.Trim().Trim('"');
			item.value = value.Trim();

			TagAiClass ai = item as TagAiClass;
			if (ai != null)
			{
				string protect = "", linkType = "", setpoint = "";
				block.GetString(ref protect);
				block.GetString(ref linkType);
				if (!block.GetString(ref setpoint) ||
					!int.TryParse(protect.Trim(), out ai.wProtectFlags) ||
					!int.TryParse(linkType.Trim(), out ai.cTagLinkType))
					return null;
				ai.sSubOutAnalogSP = setpoint.Trim();
			}
			return item;
		}

		static void LoadIfChanged()
		{
			if (TagEditor.Editor.checkTagFileChanged.IsChanged())
				Load();
		}

		/// <summary>
		/// Finds a tag of any kind by name (ignoring case); index[0] gets its place in arrayTag or
		/// TAG_NOT_FOUND. Returns the tag when it is an AI, else null.
		/// </summary>
		public static TagAiClass GetStructAI(string tagName, ref int[] index)
		{
			LoadIfChanged();
			index[0] = TAG_NOT_FOUND;
			for (int i = 0; i < arrayTag.Count; i++)
			{
				TagClass item = (TagClass)arrayTag[i];
				if (String.Compare(item.tag, tagName, true) == 0)
				{
					index[0] = i;
					return item as TagAiClass;
				}
			}
			return null;
		}

		/// <summary>The tags of one kind (AI, AO, DI, DO, ST) in file order.</summary>
		public static ArrayList GetTagList(string kind)
		{
			LoadIfChanged();
			ArrayList list = new ArrayList();
			foreach (TagClass item in arrayTag)
			{
				if (item.kind == kind)
					list.Add(item);
			}
			return list;
		}
	}
}
