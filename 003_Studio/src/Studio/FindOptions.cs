using System;

namespace Studio
{
    /// <summary>What Find in Project looks for and how it matches.</summary>
    public class FindOptions
    {
        public string Query;
        public EnumFindDomain Domain;
        public bool MatchCase;
        public bool WholeWord;
    }
}
