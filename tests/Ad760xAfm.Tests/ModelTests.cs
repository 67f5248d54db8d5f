/*
 * Runs the model's calculations end to end through AfmPresenter against a fake view, and checks
 * each result against closed-form values worked out from the per-part table P. xUnit makes a new
 * instance for each test, so every test gets its own View, presenter and ModelController. Inputs
 * set on view.Input.ConfigA are read when a test raises Recalculate, and results come back into
 * Shown through RefreshOutputData or RefreshAndPrint. Select repeats the window's part and mode
 * change so the selected keys stay ones the dictionaries offer. Filtered builds the shared
 * RC-filtered setup that most theories start from.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.CommonInterfaces;
using Ad760x.Afm.CommonTypes;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.Special;
using Ad760x.Afm.ModelDomain.ModelController;
using Ad760x.Afm.ModelDomain.Parts;
using Ad760x.Afm.Presenters;
using Xunit;

namespace Ad760x.Afm.Tests
{
    // The model jobs, run as the window runs them: the view raises RefreshModel / RecalculateModel
    // and AfmPresenter drives ModelController, which builds each part with PartFactory.
    public class ModelTests
    {
        // Per part: output bits; conversion time at OSR 1 and per extra oversample (s); input
        // resistance the external R1 divides against (ohm); supply current converting / idle (A).
        static readonly Dictionary<string, (int Bits, double T0, double TOs, double Rin, double IConv, double IIdle)> P =
            new Dictionary<string, (int, double, double, double, double, double)>
            {
                ["AD7606"] = (16, 4e-6, 5e-6, 1e6, 20.95e-3, 16.2e-3),
                ["AD7608"] = (18, 4e-6, 5e-6, 1e6, 20.95e-3, 16.2e-3),
                ["AD7609"] = (18, 4e-6, 5e-6, 1e6, 20.95e-3, 16.2e-3),
                ["AD7606B"] = (16, 0.725e-6, 1.25e-6, 4.75e6, 70.53e-3, 7.6e-3),
                ["AD7606C-16"] = (16, 0.55e-6, 1e-6, 1.12e6, 78.88e-3, 7.6e-3),
                ["AD7606C-18"] = (18, 0.55e-6, 1e-6, 1.12e6, 78.88e-3, 7.6e-3),
            };
        /// <summary>
        /// One theory case for each key of P, so a part added to the table runs in every Parts
        /// theory.
        /// </summary>
        public static TheoryData<string> Parts => Data(P.Keys.ToArray());
        /// <summary>
        /// Theories that use software mode, calibration registers, CRC or open detect run only on
        /// these three parts.
        /// </summary>
        public static TheoryData<string> BcParts => Data("AD7606B", "AD7606C-16", "AD7606C-18");
        /// <summary>
        /// Wraps the names into xUnit TheoryData, one case each, in argument order.
        /// </summary>
        static TheoryData<string> Data(params string[] names) { var d = new TheoryData<string>(); foreach (var n in names) d.Add(n); return d; }

        /// <summary>
        /// Both refresh callbacks only store the outputs, so assertions read whatever was last
        /// computed. Refresh and Recalculate raise their events at once and need the presenter's
        /// handlers attached first, which the test constructor does.
        /// </summary>
        class View : IAfmView
        {
            /// <summary>
            /// The inputs the presenter reads; tests change ConfigA in place, and one test replaces
            /// ConfigA outright.
            /// </summary>
            public UserInputs Input { get; } = new UserInputs();
            public ModelOutputs Shown;
            public event EventHandler RecalculateModel, RefreshModel;
            public void RefreshOutputData(ModelOutputs o) => Shown = o;
            public void RefreshAndPrint(ModelOutputs o) => Shown = o;
            public void SetToDefault() { }
            public void Refresh() => RefreshModel(this, EventArgs.Empty);
            public void Recalculate() => RecalculateModel(this, EventArgs.Empty);
        }

        readonly View view = new View();
        /// <summary>
        /// The presenter is built only to wire it to view; no reference to it is kept.
        /// </summary>
        public ModelTests() { new AfmPresenter(view, new ModelController(new PartFactory(), new ModelOutputs())); }
        /// <summary>
        /// Shortcut to config A's inputs; these tests never change config B.
        /// </summary>
        ConfigInputs A => view.Input.ConfigA;

        // A part or mode change as the window makes it: refresh the dictionaries, then keep each
        // selected key the new lists still offer, else take the first (twice, as a mode change
        // refreshes again).
        ConfigInputs Select(string part, string mode = null)
        {
            A.Part = part;
            if (mode != null) A.Mode = mode;
            for (int i = 0; i < 2; i++)
            {
                view.Refresh();
                var d = view.Shown.ConfigA.Dictionaries;
                // Mode is settled first because the range and OSR lists depend on it. For example,
                // picking AD7609 offers only "Hardware", so a leftover "Software" becomes
                // "Hardware", and the second pass then fetches Hardware's lists.
                A.Mode = Keep(d.Mode, A.Mode);
                A.InputRangeKey = Keep(d.InputRange, A.InputRangeKey);
                A.OversamplingRatioKey = Keep(d.OversamplingRatio, A.OversamplingRatioKey);
            }
            return A;
        }
        /// <summary>
        /// Keeps the key if the new list still has it, else falls back to the first key that d
        /// enumerates.
        /// </summary>
        static string Keep(Dictionary<string, double> d, string key) => d.ContainsKey(key) ? key : d.Keys.First();

        /// <summary>
        /// Returns config A's outputs whether or not validation passed; RunValid also asserts that
        /// every input was accepted, so tests that expect a refusal call Run.
        /// </summary>
        ConfigOutputs Run() { view.Recalculate(); return view.Shown.ConfigA; }
        ConfigOutputData RunValid() { var o = Run(); Assert.True(o.Validation.AllInputsValid); return o.Data; }

        // OSR 4 behind a first-order RC filter whose corner (1 / (2 pi 2 R1 C1), about 79.6 Hz)
        // lies far below the converter's own bandwidth; Fs 5 kHz, Fin 10 Hz.
        ConfigOutputData Filtered(string part)
        {
            var c = Select(part);
            // OSR key "4" means three oversamples beyond the first, as the conversion-time test
            // reckons.
            c.OversamplingRatioKey = "4"; c.FilterOrderKey = "1"; c.ResistorR1 = 100e3; c.CapacitorC1 = 10e-9;
            return RunValid();
        }
        /// <summary>
        /// Tau = 2 · 100 kΩ · 10 nF = 2 ms, so Fc = 1 / (2π · 0.002) ≈ 79.58 Hz.
        /// </summary>
        const double Tau = 2 * 100e3 * 10e-9, Fc = 1 / (2 * Math.PI * Tau);

        [Theory, MemberData(nameof(Parts))]
        public void TransferFunctionFollowsTheRcCorner(string part)
        {
            var tf = Filtered(part).TransferFunction;
            Assert.True(tf.Valid);
            // Within ±2 % of Fc, about 78.0 to 81.2 Hz.
            Assert.InRange(tf.BandwidthPoint.Item1, Fc * 0.98, Fc * 1.02);
            // Single-pole magnitude at the first gain point, which the expression puts at 10 Hz: 1
            // + (10 / 79.58)² ≈ 1.0158, about −0.068 dB, checked to two decimals.
            Assert.Equal(-10 * Math.Log10(1 + Math.Pow(10 / Fc, 2)), tf.Gain[0].Item2, 2);
            // Single-pole phase at Fin, in radians: −atan(10 / 79.58) ≈ −0.125.
            Assert.Equal(-Math.Atan(A.InputFrequency / Fc), tf.PhaseDelayAtInputFrequency, 2);
        }

        [Fact]
        public void AFreshConfigRunsInTheBandwidthItsKeyNames()
        {
            // A fresh ConfigInputs with only Part set. The bandwidth flag is then made to match
            // its key, and the bandwidth must not move, so the fresh key and flag already agree.
            view.Input.ConfigA = new ConfigInputs { Part = "AD7606C-16" };
            var fresh = RunValid().TransferFunction.BandwidthPoint.Item1;
            A.BandwidthModeLow = A.BandwidthModeKey == "Low";
            Assert.Equal(RunValid().TransferFunction.BandwidthPoint.Item1, fresh);
        }

        [Theory, MemberData(nameof(Parts))]
        public void ResolutionAndSnrFollowBitsAndAmplitude(string part)
        {
            var full = Filtered(part).ResolutionAndSnr;
            // Halving the amplitude must lower SNR by exactly 20·log10(2) ≈ 6.02 dB.
            A.InputDifferentialAcAmplitude /= 2;
            var half = RunValid().ResolutionAndSnr;
            Assert.Equal(P[part].Bits, full.NumberOfBits);
            Assert.Equal(20 * Math.Log10(2), full.Snr - half.Snr, 6);
            // ENOB follows from SNR by the usual (SNR − 1.76) / 6.02 dB relation.
            Assert.Equal((full.Snr - 1.76) / 6.02, full.Enob, 6);
        }

        [Theory, MemberData(nameof(Parts))]
        public void ConversionTimeGrowsPerOversample(string part)
        {
            // One base conversion plus three oversamples: for AD7606B, 0.725 µs + 3 · 1.25 µs =
            // 4.475 µs.
            Assert.Equal(P[part].T0 + 3 * P[part].TOs, Filtered(part).ConversionTime.ConversionTime, 12);
        }

        [Theory, MemberData(nameof(Parts))]
        public void IddWeighsConvertingAgainstIdleTime(string part)
        {
            var d = Filtered(part);
            double t = d.ConversionTime.ConversionTime, fs = A.SamplingFrequency;
            // Average current over one sample period: IConv while converting for t, IIdle for the
            // rest of 1/fs, then times fs. For AD7606 at 5 kHz, t = 19 µs: (20.95 mA · 19 µs +
            // 16.2 mA · 181 µs) · 5000 ≈ 16.55 mA.
            Assert.Equal((P[part].IConv * t + P[part].IIdle * (1 / fs - t)) * fs, d.Idd.Idd, 9);
        }

        [Theory, MemberData(nameof(Parts))]
        public void GainErrorIsTheR1Divider(string part)
        {
            // The R1 share of the divider times half the code span. For AD7606: 100 k / 1.1 M ·
            // 32768 ≈ 2979 codes.
            Assert.Equal(100e3 / (100e3 + P[part].Rin) * Math.Pow(2, P[part].Bits - 1), Filtered(part).GainError.GainError, 6);
        }

        [Theory, MemberData(nameof(Parts))]
        public void AntiAliasingAtTheOversamplingRate(string part)
        {
            var aa = Filtered(part).AntiAliasing;
            // The internal rate is one oversample per TOs, and the input folds to fAdc − Fin. For
            // AD7606C, 1 MHz gives an alias at 999 990 Hz.
            double fAdc = 1 / P[part].TOs, fAlias = fAdc - A.InputFrequency;
            Assert.Equal(fAdc, aa.InternalSamplingFrequency, 6);
            Assert.Equal(fAlias, aa.InputSignalAliasing.Item1, 6);
            Assert.True(aa.InputSignalAliasing.Item2 < -20 * Math.Log10(fAlias / Fc));   // the RC alone gives this much
            // The time four oversamples take over the frame period. For AD7606: 4 · 5 µs · 5 kHz =
            // 0.1.
            Assert.Equal(4 * P[part].TOs * A.SamplingFrequency, aa.OversamplingEfficiency, 9);
        }

        [Theory, MemberData(nameof(Parts))]
        public void TimeDomainFollowsTheInputSine(string part)
        {
            var c = Select(part);
            // A 12 V differential amplitude is checked as a 6 V peak sine. At the 5 kHz Fs and 500
            // Hz Fin, "Fs/Fin" gives 10 frames, hence 10 output points.
            c.InputFrequency = 500; c.InputDifferentialAcAmplitude = 12; c.TimeDomainNumberOfFramesKey = "Fs/Fin";
            var d = RunValid();
            double w = 2 * Math.PI * 500, fs = c.SamplingFrequency;
            var td = d.TimeDomain;
            Assert.Equal(1 / 500.0, td.InputSinewave.Last().Item1, 9);   // Fs/Fin frames: one input period
            Assert.All(td.InputSinewave, p => Assert.Equal(6 * Math.Sin(w * p.Item1), p.Item2, 9));
            Assert.Equal(10, td.DigitalOutputPoints.Count);
            for (int i = 0; i < 10; i++)
            {
                // Each output sits one conversion time after its frame start i / fs.
                Assert.Equal(i / fs + d.ConversionTime.ConversionTime, td.DigitalOutputPoints[i].Item1, 12);
                Assert.InRange(td.DigitalOutputPoints[i].Item2 - 6 * Math.Sin(w * i / fs), -0.3, 0.3);   // within 5 %: the PGA lags a few degrees at 500 Hz
            }
        }

        // At OSR 256 over 10 frames the chart keeps every fifth oversample; the phase delay still skips 100 µs, not 500.
        [Theory, MemberData(nameof(BcParts))]
        public void TimeDomainAndStepResponseSampleFromThePhaseDelayOn(string part)
        {
            var c = Select(part, "Software");
            c.OversamplingRatioKey = "256"; c.SamplingFrequency = 2e3; c.InputFrequency = 200; c.TimeDomainNumberOfFramesKey = "Fs/Fin";
            c.StepResponseNumberOfFramesKey = "10"; c.PhaseDelayCalibration = true; c.PhaseDelayValue = 100e-6;
            var d = RunValid();
            // The first sample falls at the 100 µs phase delay. The upper bound allows five
            // oversample periods, as only every fifth oversample is charted; the lower bound
            // allows rounding.
            Assert.InRange(d.TimeDomain.SamplingPoints.First().Item1, 99e-6, 100e-6 + 5 * P[part].TOs);
            var sr = d.StepResponse;
            // The frame start is found by taking the conversion time back off the first digital
            // output.
            double frameStart = sr.DigitalOutputPoints.First().Item1 - d.ConversionTime.ConversionTime;
            Assert.InRange(sr.SamplingPoints.First().Item1 - frameStart, 99e-6, 100e-6 + 5 * P[part].TOs);
        }

        [Theory, MemberData(nameof(Parts))]
        public void StepResponseSettlesWithTheRcTimeConstant(string part)
        {
            // Set before Filtered, which leaves this key alone, since Select only rewrites mode,
            // range and OSR keys.
            A.StepResponseNumberOfFramesKey = "Auto";
            var sr = Filtered(part).StepResponse;
            // The step is 0 before t = 0 and the full input range from then on.
            Assert.All(sr.InputStep, p => Assert.Equal(p.Item1 < 0 ? 0 : A.InputRange, p.Item2));
            Assert.Equal(A.InputRange, sr.AnalogOutput.Last().Item2, 3);
            // A single pole settles to 0.01 % after τ · ln(10⁴) ≈ 9.21 τ, about 18.4 ms here.
            Assert.InRange(sr.SettlingTime / (Tau * Math.Log(1e4)), 0.98, 1.02);   // to 0.01 %
        }

        [Theory, MemberData(nameof(Parts))]
        public void HistogramCentresOnTheDcCode(string part)
        {
            A.InputDifferentialDcLevel = 2.5;
            var h = Filtered(part).Histogram.Data;
            // The bin counts add up to the 2048 samples taken.
            Assert.Equal(2048, h.Sum(b => b.Item2));
            // The ideal code is the DC level over the range times half the code span; with 16 bits
            // and a 10 V range that is 2.5 / 10 · 32768 = 8192.
            double ideal = 2.5 / A.InputRange * Math.Pow(2, P[part].Bits - 1);
            // The count-weighted mean code must lie within three codes of the ideal one.
            Assert.InRange(h.Sum(b => (double)b.Item1 * b.Item2) / 2048 - ideal, -3, 3);
        }

        [Theory, MemberData(nameof(Parts))]
        public void TimingDiagramBusyFollowsEachConvst(string part)
        {
            var d = Filtered(part);
            double T = 1 / A.SamplingFrequency, t = d.ConversionTime.ConversionTime, e = 1e-9;
            var td = d.TimingDiagram;
            // trace levels: CONVST high 8, BUSY high 4; each edge takes 1 ns
            Assert.Equal(new[] { e, T + e }, td.Convst.Where((p, i) => p.Item2 == 8 && td.Convst[i - 1].Item2 != 8).Select(p => p.Item1), new Near());
            // BUSY is high from just after each CONVST edge until the conversion ends at t, for
            // both frames.
            Assert.Equal(new[] { e, t, T + e, T + t }, td.Busy.Where(p => p.Item2 == 4).Select(p => p.Item1), new Near());
            // The trace ends after two whole periods.
            Assert.Equal(2 * T, td.Busy.Last().Item1, 12);
        }
        /// <summary>
        /// Compares times to within 1 ps. GetHashCode is constant so that every pair reaches
        /// Equals, as close values could hash apart.
        /// </summary>
        class Near : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Math.Abs(x - y) < 1e-12;
            public int GetHashCode(double x) => 0;
        }

        [Theory, MemberData(nameof(BcParts))]
        public void OffsetErrorRegisterCancelsTheOffset(string part)
        {
            var c = Select(part);
            // One LSB is the full span 2·range divided by 2^bits.
            double lsb = 2 * c.InputRange / Math.Pow(2, P[part].Bits);
            c.OffsetErrorCalibration = true; c.OffsetErrorValue = -10 * lsb;
            var o = RunValid().OffsetError;
            // The register is centred on 128; a −10 LSB offset is cancelled by +10 codes, giving
            // 138 and a +10 LSB correction.
            Assert.Equal(128 + 10, o.RegisterValue);
            Assert.Equal(10 * lsb, o.AnalogValue, 12);
        }

        [Theory, MemberData(nameof(BcParts))]
        public void CrcFollowsTheDataOnItsLine(string part)
        {
            var c = Select(part);
            // Runs a two-line CRC and packs line A's CRC, shifted up 8 bits, XOR the register-data
            // CRC into one int; the later checks read the two halves back.
            int Crc(int a0, int a1, int reg)
            {
                c.Crc = new CrcInputs { Active = true, NumberOfDoutLines = CrcNumberOfDoutLines.Two, TwoSdoA0 = a0, TwoSdoA1 = a1, RegisterData = reg };
                var crc = RunValid().Crc;
                Assert.Equal(0, crc.TwoSdoBCrc);   // line B carries only zeros
                return crc.TwoSdoACrc << 8 ^ crc.RegisterDataCrc;
            }
            int x = Crc(0x1234, 0, 0x1234), y = Crc(0, 0x0F0F, 0x0F0F);
            // All-zero data gives a zero CRC, so the CRC starts from zero.
            Assert.Equal(0, Crc(0, 0, 0));
            // Both halves are non-zero, and different data on line A gives a different CRC.
            Assert.NotEqual(0, x & 0xFF); Assert.NotEqual(0, x >> 8); Assert.NotEqual(x >> 8, y >> 8);
            Assert.Equal(x ^ y, Crc(0x1234, 0x0F0F, 0x1234 ^ 0x0F0F));   // zero-start CRCs are linear in the data
        }

        [Theory, MemberData(nameof(BcParts))]
        public void OpenDetectTakesOneMoreConversionPerRegisterCount(string part)
        {
            var c = Select(part);
            c.OpenDetectRegister = 5;
            var five = RunValid().OpenDetect;
            c.OpenDetectRegister = 10;
            var ten = RunValid().OpenDetect;
            Assert.Equal(c.VoltageWhenOpen, ten.InputSignal[0].Item2, 9);
            // Raising the register from 5 to 10 must add exactly five conversions.
            Assert.Equal(5, ten.ConversionsToError - five.ConversionsToError);
            // The time to error is about the conversion count times the frame period, give or take
            // one frame.
            Assert.InRange(ten.TimeToError * c.SamplingFrequency, ten.ConversionsToError - 1, ten.ConversionsToError + 1);
        }

        [Fact]
        public void DictionariesRefreshOnPartAndModeChange()
        {
            Select("AD7609");
            var d = view.Shown.ConfigA.Dictionaries;
            // AD7609 offers only Hardware mode and two differential ranges, and Select keeps the
            // first, ±10.
            Assert.Equal(new[] { "Hardware" }, d.Mode.Keys);
            Assert.Equal(new[] { "Diff ±10", "Diff ±20" }, d.InputRange.Keys);
            Assert.Equal("Diff ±10", A.InputRangeKey);
            Select("AD7606C-18", "Software");
            d = view.Shown.ConfigA.Dictionaries;
            // In Software mode AD7606C-18 offers 12 ranges and OSR up to 256; in Hardware mode it
            // narrows to two single-ended ranges and 64.
            Assert.Equal(12, d.InputRange.Count);
            Assert.Equal(256, d.OversamplingRatio.Values.Max());
            Select("AD7606C-18", "Hardware");
            d = view.Shown.ConfigA.Dictionaries;
            Assert.Equal(new[] { "SE ±5", "SE ±10" }, d.InputRange.Keys);
            Assert.Equal(64, d.OversamplingRatio.Values.Max());
        }

        [Theory, MemberData(nameof(Parts))]
        public void InputAboveNyquistIsReportedAndNothingIsCalculated(string part)
        {
            // Fin equal to Fs is above the Nyquist limit Fs/2.
            Select(part).InputFrequency = A.SamplingFrequency;
            var o = Run();
            Assert.False(o.Validation.AllInputsValid);
            Assert.NotEmpty(o.Validation.InputFrequency.ErrorMessage);
            // A failed validation leaves the transfer function invalid.
            Assert.False(o.Data.TransferFunction.Valid);
        }

        // Slip: the phase-delay register outlived its calibration (and was set in hardware mode),
        // so a later valid Fs was refused as "higher than max Throughput".
        [Theory, MemberData(nameof(BcParts))]
        public void PhaseDelayRegisterDoesNotOutliveItsCalibration(string part)
        {
            var c = Select(part, "Software");
            // A 240 µs delay at 3 kHz is accepted; after the switch to Hardware, 5 kHz must not be
            // judged against that delay.
            c.PhaseDelayCalibration = true; c.PhaseDelayValue = 240e-6; c.SamplingFrequency = 3e3;
            Assert.True(Run().Validation.AllInputsValid);
            c = Select(part, "Hardware");
            c.SamplingFrequency = 5e3;
            Assert.True(Run().Validation.AllInputsValid);
            c = Select(part, "Software");
            c.PhaseDelayCalibration = false;
            Assert.True(Run().Validation.AllInputsValid);
        }

        // With an external clock the phase-delay register counts its periods: 20 µs at 500 kHz is 10.
        [Theory, MemberData(nameof(BcParts))]
        public void PhaseDelayWithAnExternalClockCountsItsPeriods(string part)
        {
            var c = Select(part, "Software");
            // 20 µs at 500 kHz is 10 periods. The conversion time grows by the whole delay, T0 +
            // 20 µs, with no oversamples at the default OSR.
            c.PhaseDelayCalibration = true; c.PhaseDelayValue = 20e-6; c.ExternalClockMode = true; c.ExternalClockFrequency = 500e3;
            var d = RunValid();
            Assert.Equal(10, d.TransferFunction.PhaseDelayRegister);
            Assert.Equal(P[part].T0 + 20e-6, d.ConversionTime.ConversionTime, 12);
        }

        // Slip: an oversize register word flagged the parallel-data control.
        [Theory, MemberData(nameof(BcParts))]
        public void CrcRegisterDataErrorLandsOnRegisterData(string part)
        {
            // 0x10000 is one beyond the 16-bit register word.
            Select(part).Crc = new CrcInputs { Active = true, RegisterData = 0x10000 };
            var v = Run().Validation;
            Assert.False(v.AllInputsValid);
            Assert.NotEmpty(v.Crc.RegisterData.ErrorMessage);
            Assert.Empty(v.Crc.Parallel.ErrorMessage);
        }

        // Slip: 0.55 us sat inside the 1e-6 factor, so the hardware-mode limit was ~1.8 THz.
        [Theory, InlineData("AD7606C-16"), InlineData("AD7606C-18")]
        public void HardwareModeThroughputCheckFires(string part)
        {
            var c = Select(part, "Hardware");
            c.OversamplingRatioKey = "2"; c.SamplingFrequency = 800e3;   // limit 1 / (1 us + 0.55 us) = 645 kHz
            var v = Run().Validation;
            Assert.False(v.SamplingFrequency.Valid);
            Assert.Contains("max Throughput", v.SamplingFrequency.ErrorMessage);
        }
    }
}
