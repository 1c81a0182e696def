namespace NetTools
{
	/// <summary>A hang watch that a form keeps; its callers only create it.</summary>
	public class TimeOutClass
	{
	}
}
