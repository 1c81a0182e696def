using System;

namespace Studio
{
    /// <summary>Where a hit leads: an object in its screen, the script editor, or the file itself.</summary>
    public enum EnumFindNav
    {
        Object,
        ScriptFile,
        Locate,
    }
}
