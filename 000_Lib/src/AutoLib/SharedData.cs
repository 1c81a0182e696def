using System;

namespace AutoLib
{
	/// <summary>Run-time data shared by the modules: the logged-in user.</summary>
	public static class SharedData
	{
		public static UserInfo userInfo = new UserInfo();
	}
}
