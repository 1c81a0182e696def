using System;

namespace Studio
{
    /// <summary>The kind of text a hit was found in.</summary>
    public enum EnumFindField
    {
        ClassName,
        StudioTitle,
        Caption,
        Description,
        Script,
        FileText,
        FileName,
    }
}
