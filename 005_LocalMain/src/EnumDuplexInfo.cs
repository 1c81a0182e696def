namespace LocalMain
{
	/// <summary>The duplex inputs the main window shows; each value is the native DI address.</summary>
	public enum EnumDuplexInfo
	{
		DuplexActive = 0,
		DuplexStandby = 1,
	}
}
