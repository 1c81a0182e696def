using System;
using System.IO;
using System.Text;
using AutoLibLocal;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>A fresh, empty work project folder for one test, set as the current project.</summary>
	static class TestProject
	{
		public static string Create()
		{
			string dir = Path.Combine(Path.GetTempPath(), "monitor-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			TotalConfig.sDirWorkProject = dir;
			return dir;
		}

		/// <summary>A fresh project with Tag/tag.txt and, unless user is null, Config/user.txt.</summary>
		public static string Create(string tags, string user)
		{
			string dir = Create();
			Directory.CreateDirectory(Path.Combine(dir, "Tag"));
			Directory.CreateDirectory(Path.Combine(dir, "Config"));
			File.WriteAllText(Path.Combine(dir, "Tag", "tag.txt"), tags, Encoding.UTF8);
			if (user != null)
				File.WriteAllText(Path.Combine(dir, "Config", "user.txt"), user, Encoding.UTF8);
			return dir;
		}
	}
}
