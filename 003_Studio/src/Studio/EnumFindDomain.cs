using System;

namespace Studio
{
    /// <summary>What Find in Project searches; the order is that of the Target combo.</summary>
    public enum EnumFindDomain
    {
        Element = 0,
        Text = 1,
        Script = 2,
    }
}
