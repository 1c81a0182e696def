using System;
using System.IO;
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
	}
}
