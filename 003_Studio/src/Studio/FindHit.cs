using System;

namespace Studio
{
    /// <summary>One Find in Project result row and where double-clicking it goes.</summary>
    public class FindHit
    {
        public EnumFindNav Nav;
        /// <summary>The file of the hit; empty for a hit in the current screen.</summary>
        public string File;
        public EnumFindField Field;
        public string ObjectName;
        public string Snippet;
        /// <summary>The live object of a current-screen hit, else null.</summary>
        public object NavObj;
        /// <summary>1-based line of the hit; 0 = no line.</summary>
        public int LineHint;
    }
}
