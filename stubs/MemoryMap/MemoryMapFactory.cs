// Stand-in for the outside memory-map library (not available): reads a register map from a
// plain text file. One item a line, columns split by ';', '#' starts a comment line:
//   REG;<address>;<name>
//   FIELD;<low bit>;<width>;<name>;<R|RW|RW1C|W1C|W>;<HexBox|DropList|CheckBox>;<default>;<description>
//   OPT;<value>;<display text>      (an option of the FIELD above)
// Numbers are decimal or 0x hex. Registers are 8 bits wide.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AnalogDevices.Csa.Evaluation.Devices.Parameters;

namespace AnalogDevices.Csa.Evaluation.MemoryMap
{
    public class MemoryMapFactory
    {
        private static readonly Dictionary<string, BitAccessMode> accessModes = new Dictionary<string, BitAccessMode>
        {
            { "R", BitAccessMode.ReadOnly }, { "RW", BitAccessMode.ReadWrite }, { "RW1C", BitAccessMode.ReadWriteSticky },
            { "W1C", BitAccessMode.WriteOneToClear }, { "W", BitAccessMode.WriteOnly }
        };

        /// <summary>
        /// Reads the map file. A relative name is looked for in the current folder, then beside the
        /// program; '\' and '/' both separate folders.
        /// </summary>
        public IRegisterMap GetRegisterMap(string fileName)
        {
            string path = fileName.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            if (!File.Exists(path) && !Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            var registers = new List<Register>();
            Register register = null;
            BitField field = null;
            string[] lines = File.ReadAllLines(path);
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] c = line.Split(new[] { ';' }, 8);
                if (c[0] == "REG")
                {
                    register = new Register { Address = Number(c[1]), Name = c[2] };
                    registers.Add(register);
                    field = null;
                }
                else if (c[0] == "FIELD")
                {
                    field = new BitField
                    {
                        Slice = new BitSlice { TargetBinding = new BitBinding { LowBitPosition = Number(c[1]) } },
                        Width = Number(c[2]), Name = c[3], AccessMode = accessModes[c[4]],
                        Widget = (Widgets)Enum.Parse(typeof(Widgets), c[5]), DefaultValue = Number(c[6]), Description = c[7]
                    };
                    register.Fields.Add(field);
                }
                else if (c[0] == "OPT")
                    field.Options.Add(new KeyValuePair<int, string>(Number(c[1]), c[2]));
            }
            foreach (Register r in registers)
                r.Fields.Sort((a, b) => a.Slice.TargetBinding.LowBitPosition.CompareTo(b.Slice.TargetBinding.LowBitPosition));
            return new RegisterMap { Registers = registers.OrderBy(r => r.Address).ToList() };
        }

        private static int Number(string text)
        {
            text = text.Trim();
            return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier)
                : int.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
