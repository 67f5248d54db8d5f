// Stand-in for the outside memory-map library (not available): the register, bit-field and
// slice types that Ad760xRegisterMapUi reads, built by MemoryMapFactory from a map file. Own code, written
// from its calls only.
using System.Collections.Generic;
using System.Linq;
using AnalogDevices.Csa.Evaluation.Devices.Parameters;

namespace AnalogDevices.Csa.Evaluation.MemoryMap
{
    public enum BitAccessMode { ReadOnly, ReadWrite, ReadWriteSticky, WriteOneToClear, WriteOnly }

    public interface IRegisterMap
    {
        /// <summary>The registers in rising address order.</summary>
        IEnumerable<IRegister> Registers { get; }
    }

    public interface IRegister
    {
        string Name { get; }
        int Address { get; }
        /// <summary>One slice per bit field, in the same order as the fields (rising low bit).</summary>
        IEnumerable<IBitSlice> Slices { get; }
        /// <summary>The register's default value, built from its fields' defaults.</summary>
        long GetData();
        /// <summary>The bit fields that lie in this register, in rising low-bit order. Every field lies
        /// wholly in one register here, so the flag changes nothing.</summary>
        IEnumerable<IBitField> GetBitFieldsWithinElement(bool includePartial = false);
    }

    public interface IBitSlice
    {
        BitBinding TargetBinding { get; }
    }

    /// <summary>Where a slice sits in its register.</summary>
    public class BitBinding
    {
        public int LowBitPosition { get; internal set; }
    }

    public interface IBitField
    {
        string Name { get; }
        string Description { get; }
        int Width { get; }
        BitAccessMode AccessMode { get; }
        Widgets Widget { get; }
        int DefaultValue { get; }
        IEnumerable<string> GetEnumDisplayValues();
        IEnumerable<int> GetEnumValues();
    }

    internal class RegisterMap : IRegisterMap
    {
        public IEnumerable<IRegister> Registers { get; internal set; }
    }

    internal class Register : IRegister
    {
        internal List<BitField> Fields = new List<BitField>();
        public string Name { get; internal set; }
        public int Address { get; internal set; }
        public IEnumerable<IBitSlice> Slices => Fields.Select(f => f.Slice);
        public long GetData() => Fields.Sum(f => (long)f.DefaultValue << f.Slice.TargetBinding.LowBitPosition);
        public IEnumerable<IBitField> GetBitFieldsWithinElement(bool includePartial = false) => Fields;
    }

    internal class BitSlice : IBitSlice
    {
        public BitBinding TargetBinding { get; internal set; }
    }

    internal class BitField : IBitField
    {
        internal BitSlice Slice;
        internal List<KeyValuePair<int, string>> Options = new List<KeyValuePair<int, string>>();
        public string Name { get; internal set; }
        public string Description { get; internal set; }
        public int Width { get; internal set; }
        public BitAccessMode AccessMode { get; internal set; }
        public Widgets Widget { get; internal set; }
        public int DefaultValue { get; internal set; }
        public IEnumerable<string> GetEnumDisplayValues() => Options.Select(o => o.Value);
        public IEnumerable<int> GetEnumValues() => Options.Select(o => o.Key);
    }
}
