using System;

namespace Studio
{
    /// <summary>One searchable text of a screen: the object it belongs to and its field.</summary>
    public class HarvestRecord
    {
        public string ObjectName;
        public EnumFindField Field;
        public string Text;
    }
}
