// Stand-in for the Windows Runtime metadata attributes and IStringable (Windows.Foundation),
// which only Windows has: here they only mark the components' types.
using System;

namespace Windows.Foundation
{
    public interface IStringable
    {
        string ToString();
    }
}

namespace Windows.Foundation.Metadata
{
    public enum MarshalingType
    {
        Agile
    }

    public enum ThreadingModel
    {
        Both
    }

    public sealed class MarshalingBehaviorAttribute : Attribute
    {
        public MarshalingBehaviorAttribute(MarshalingType behavior) { }
    }

    public sealed class ThreadingAttribute : Attribute
    {
        public ThreadingAttribute(ThreadingModel model) { }
    }

    public sealed class VersionAttribute : Attribute
    {
        public VersionAttribute(uint version) { }
    }

    public sealed class ActivatableAttribute : Attribute
    {
        public ActivatableAttribute(uint version) { }

        public ActivatableAttribute(Type type, uint version) { }
    }

    public sealed class AllowForWebAttribute : Attribute
    {
    }

    public sealed class ExclusiveToAttribute : Attribute
    {
        public ExclusiveToAttribute(Type typeName) { }
    }

    public sealed class GuidAttribute : Attribute
    {
        /// <summary>
        /// This stub discards the eleven values, whereas Windows Runtime metadata records them as
        /// the type's GUID.
        /// </summary>
        public GuidAttribute(uint a, ushort b, ushort c, byte d, byte e, byte f, byte g, byte h, byte i, byte j, byte k) { }
    }
}
