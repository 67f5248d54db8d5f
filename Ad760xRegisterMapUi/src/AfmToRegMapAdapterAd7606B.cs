/*
 * Rejects a configuration that is not in Software mode, or that models a different part than the
 * register map, by returning a message and writing nothing. Otherwise it encodes the inputs and
 * the model's calibration outputs as (address, value) pairs, from CONFIG through the per-channel
 * calibration registers to 0x2C. The whole batch goes to the aggregate's Fill in one call, and
 * Fill's report becomes the returned text.
 */
using System;
using System.Collections.Generic;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.RegisterMapUi
{
    /// <summary>
    /// Turns one software-mode configuration into register values of the AD7606B/AD7606C register
    /// map and fills the map with them.
    /// </summary>
    public class AfmToRegMapAdapterAd7606B : IAfmToRegMapAdapter
    {
        /// <summary>
        /// Range codes of the RANGE_CHx_CHy fields, by the model's input-range keys.
        /// </summary>
        private static readonly Dictionary<string, int> rangeCodes = new Dictionary<string, int>
        {
            { "SE ±2.5", 0 }, { "SE ±5", 1 }, { "SE ±6.25", 2 }, { "SE ±10", 3 }, { "SE ±12.5", 4 },
            { "SE 0->5", 5 }, { "SE 0->10", 6 }, { "SE 0->12.5", 7 },
            { "Diff ±5", 8 }, { "Diff ±10", 9 }, { "Diff ±12.5", 10 }, { "Diff ±20", 11 }
        };

        public string Import(ConfigInputs _configInputs, ConfigOutputData _configOutputData, RegisterMapAggregate _registerMapAggregate)
        {
            ConfigInputs c = _configInputs;
            if (c.Mode != "Software")
                return "The configuration is in " + c.Mode + " mode. Only Software mode is set through registers.";
            // Hyphens become underscores before the comparison, so a part name written with
            // hyphens matches a Part whose text has underscores in their place.
            if (c.Part.Replace('-', '_') != _registerMapAggregate.Part.ToString())
                return "The configuration models " + c.Part + " but the Register Map shows " + _registerMapAggregate.Part + ".";

            var data = new List<Tuple<int, int>>();
            // CONFIG: OPERATION_MODE[1:0], EXT_OS_CLOCK[2], DOUT_FORMAT[4:3] (serial only), STATUS_EN[6].
            int config = (c.AutostandbyModeKey == "On" ? 2 : 0) | (c.ExternalClockMode ? 1 << 2 : 0) | (c.Crc.StatusAppend ? 1 << 6 : 0);
            // A parallel interface uses 2, so DOUT_FORMAT becomes 01; a serial interface with 4
            // lines gives Log2(4) = 2, which is 10.
            int doutLines = c.Crc.Interface == CrcInterface.Serial ? (int)c.Crc.NumberOfDoutLines : 2;
            config |= Log2(doutLines) << 3;
            data.Add(Tuple.Create(0x02, config));
            // A key missing from the table throws KeyNotFoundException, which the calling
            // controller catches and shows.
            int range = rangeCodes[c.InputRangeKey];
            // Registers 0x03 to 0x06 all get the same code in both nibbles, so every channel
            // shares one range: "SE ±10" (3) gives 0x33.
            for (int address = 0x03; address <= 0x06; address++)
                data.Add(Tuple.Create(address, range << 4 | range));
            data.Add(Tuple.Create(0x07, c.BandwidthModeLow ? 0x00 : 0xFF));
            // OVERSAMPLING: OS_RATIO[3:0] = log2(ratio), OS_PAD[7:4].
            data.Add(Tuple.Create(0x08, c.OsPadding << 4 | Log2(int.Parse(c.OversamplingRatioKey))));
            // Each channel n gets gain at 0x09+n, offset at 0x11+n and phase at 0x19+n, all from
            // the same model value; with calibration off these are 0, 0x80 and 0.
            for (int channel = 0; channel < 8; channel++)
            {
                data.Add(Tuple.Create(0x09 + channel, c.GainErrorCalibrationKey == "On" ? _configOutputData.GainError.RegisterValue : 0));
                data.Add(Tuple.Create(0x11 + channel, c.OffsetErrorCalibration ? _configOutputData.OffsetError.RegisterValue : 0x80));
                data.Add(Tuple.Create(0x19 + channel, c.PhaseDelayCalibration ? _configOutputData.TransferFunction.PhaseDelayRegister : 0));
            }
            // DIGITAL_DIAG_ENABLE: ROM_CRC_ERR_EN[0] stays on, INT_CRC_ERR_EN[2], INTERFACE_CHECK_EN[7].
            data.Add(Tuple.Create(0x21, 1 | (c.Crc.Active ? 1 << 2 : 0) | (c.Crc.InterfaceCheck ? 1 << 7 : 0)));
            data.Add(Tuple.Create(0x2C, c.OpenDetectRegister));

            string report = _registerMapAggregate.Fill(data);
            return report == null ? "All registers hold their default values."
                : "Following bitfields were updated with new values:" + Environment.NewLine + report;
        }

        /// <summary>
        /// Floor of log2: 16 shifts to 8, 4, 2, 1, 0 and counts 4; any value below 2 gives 0.
        /// </summary>
        private static int Log2(int value)
        {
            int n = 0;
            while ((value >>= 1) > 0) n++;
            return n;
        }
    }
}
