using System;

namespace Studio
{
    /// <summary>How a project file is searched.</summary>
    public enum FindFileKind
    {
        GraphicModx,
        ScriptCtl,
        ScriptSchedule,
        OtherText,
        BinaryNameOnly,
    }
}
