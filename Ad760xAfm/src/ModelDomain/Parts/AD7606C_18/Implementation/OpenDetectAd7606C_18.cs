/*
 * Simulates in time steps how a modeled gain-stage input moves after it goes open, and reports how
 * many conversions pass before the open condition is flagged. Calculate runs the model only when
 * Mode is "Software". Setup copies the inputs, derives the time step, time constants, gain,
 * thresholds and exponential roots, and resets every tracking field. CalculateOpenDetect then runs
 * 10000 steps: each step computes the output from the filter-order model, generates a conversion
 * pulse, applies a detection state machine to the sampled points, and appends plot points. All
 * state lives in instance fields, so Setup must run before CalculateOpenDetect within the same
 * call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_18.Implementation
{
    /// <summary>
    /// Every value is an instance field rewritten by Setup on each Software-mode call, so one
    /// call's tracking state does not leak into the next.
    /// </summary>
    internal class OpenDetectAd7606C_18 : IOpenDetect
    {
        /// <summary>
        /// Set only while Calculate runs and cleared before it returns.
        /// TimeConstantOfPgaFeedbackLoop and DetermineTimeStepValue read it directly, so they work
        /// only between those two points.
        /// </summary>
        private ConfigInputs input;
        /// <summary>
        /// The lists on this object are created in Setup. When Mode is not "Software", the object
        /// is returned without them being created here and with Valid left unset.
        /// </summary>
        private OpenDetectOutputs outputs;

        // globals
        private string mode;
        /// <summary>
        /// Selects r8 in DetermineDcGainOfFeedbackLoop and DeterminePgaVoltageStepWhenVcmChanged.
        /// Only the listed ranges 2.5, 5, 6.25, 10 and 12.5 produce a nonzero DC gain.
        /// </summary>
        private double inputRange;
        /// <summary>
        /// Supplied by the caller. DetermineTimeStepValue triples it when sizing the simulated
        /// span.
        /// </summary>
        private double settlingTime;
        /// <summary>
        /// Divides the external clock to give the conversion rate, selects the time-step formula,
        /// and sets how many steps after each conversion edge are examined.
        /// </summary>
        private int oversamplingRatio;
        /// <summary>
        /// 0, 1 and 2 select the three output models. Any other value fixes the output at 1.
        /// </summary>
        private int filterOrder;
        private double samplingFrequency;
        /// <summary>
        /// Conversion rate whose period spaces the conversion edges. For example, an 800 kHz
        /// external clock with ratio 4 gives 200 kHz, so edges fall every 5 µs.
        /// </summary>
        private double trueSamplingFrequency;
        private double internalSamplingFrequency;
        /// <summary>
        /// r1, r2, c1, c2 and the pulldown resistor feed the order-1 time constant, the order-2
        /// exponential roots, and the common-mode step size.
        /// </summary>
        private double r1;
        private double r2;
        private double c1;
        private double c2;
        private double pulldownResistor;
        /// <summary>
        /// Number of consecutive in-tolerance sampled points required before the output counts as
        /// settled. It also lengthens the simulated span in DetermineTimeStepValue.
        /// </summary>
        private int openDetectRegister;
        /// <summary>
        /// Starting level of the modeled input. Its sign decides which window test applies, and it
        /// seeds lastSampledOutput.
        /// </summary>
        private double voltageWhenOpen;
        private double freqForTimeStep;
        /// <summary>
        /// One tenth-thousandth of the simulated span, so the 10000-step loop covers the whole span
        /// exactly.
        /// </summary>
        private double timeStep;
        private double internalTimeStep;
        /// <summary>
        /// Nonzero only for filter order 1. See TimeConstantOfAnalogFilter.
        /// </summary>
        private double timeConstantRC;
        /// <summary>
        /// Time constant that drives the order-0 exponentials and the alpha smoothing factor used
        /// by orders 1 and 2.
        /// </summary>
        private double timeConstantPga;
        private double time;
        private double pgaVoltageStepWhenVcmChanged;
        /// <summary>
        /// Ratio r8 / 1.12e6. Outputs are divided by it to give plotted and reported values at
        /// input scale.
        /// </summary>
        private double dcGain;
        /// <summary>
        /// Smoothing weight of the one-pole filter used by orders 1 and 2. Each new output is alpha
        /// times the new value plus (1 - alpha) times the previous output.
        /// </summary>
        private double alpha;
        /// <summary>
        /// 350 register codes converted to volts: 350 / 32768 * 4.4 ≈ 47 mV. For a nonnegative open
        /// voltage, only outputs below this level are examined.
        /// </summary>
        private double firstPartOutputThreshold;
        /// <summary>
        /// 10 codes, or 10 / 32768 * 4.4 ≈ 1.343 mV. This is the allowed drop between sampled
        /// points and the allowed return margin above the settled level.
        /// </summary>
        private double outputSettledTolerance;
        /// <summary>
        /// Count of conversion edges so far. The next edge is due at convstCounter /
        /// trueSamplingFrequency.
        /// </summary>
        private int convstCounter;
        /// <summary>
        /// Examined steps since the last conversion edge. It is reset at each edge and stops rising
        /// once it reaches oversamplingRatio.
        /// </summary>
        private int oversamplingRatioCounter;
        private int sampledOutputCounter;
        /// <summary>
        /// Memory of the one-pole filter for orders 1 and 2. Every branch writes it so the next
        /// step can continue from it.
        /// </summary>
        private double outputPrevious;
        /// <summary>
        /// Becomes true once samplesWithinToleranceRange reaches openDetectRegister. After that it
        /// is no longer re-evaluated, so it stays true.
        /// </summary>
        private bool settledOutput;
        /// <summary>
        /// When true, every model switches to its second phase, which adds the step-up term
        /// measured from timeWhenSettled.
        /// </summary>
        private bool settledOutputSaved;
        /// <summary>
        /// Settled output and its time, saved one sampled point after settling. They are the
        /// reference for the rise test, the return test, and the step-up term.
        /// </summary>
        private double outputWhenSettled;
        private double timeWhenSettled;
        /// <summary>
        /// Counts sampled points more than 20 lsb above the settled level at input scale. It is
        /// never reset, and two such points end the second phase.
        /// </summary>
        private double secondPartOutputCounter;
        /// <summary>
        /// When true, the models enter their third phase, which subtracts a step-down term measured
        /// from timeAfterSecondPart.
        /// </summary>
        private bool secondPartOutputIsOver;
        private double outputAfterSecondPart;
        private double timeAfterSecondPart;
        /// <summary>
        /// Sampled points seen since the third phase began. The return test waits until at least 2
        /// have passed.
        /// </summary>
        private double checkDirectionCounter;
        /// <summary>
        /// Incremented only on sampled points after settledOutput is already true. The settled
        /// point is therefore saved on the next sampled point after the one that met the count.
        /// </summary>
        private double waitOneConversion;
        /// <summary>
        /// Once set it stays set. It switches DetectSignal from level 3 to level 4.
        /// </summary>
        private bool openDetectFlag;
        /// <summary>
        /// Latch that closes the examination window for the rest of the loop, so the detection time
        /// and count are recorded once.
        /// </summary>
        private bool numberOfConversionsFound;
        /// <summary>
        /// Conversion edge count when detection happened. It is reported minus one.
        /// </summary>
        private int numberOfConversions;
        private double timeToError;
        /// <summary>
        /// Loop index of the step at which detection happened.
        /// </summary>
        private int pointsToError;
        private double gainStageInputCausedByVcmStepUp;
        private double gainStageInputCausedByVcmStepDown;

        /// <summary>
        /// Plot level: 1.5 on a step where a conversion edge occurs, 0.5 otherwise.
        /// </summary>
        private double convst;
        /// <summary>
        /// 4.4 / 65536 ≈ 67.1 µV. Twenty of these, about 1.343 mV, form the rise margin in the
        /// second-phase test.
        /// </summary>
        private double lsb;

        // 2nd order settling time function
        private double output;
        /// <summary>
        /// Outputs of the three phases. The current one is copied into output each step.
        /// </summary>
        private double firstPartOutput;
        private double secondPartOutput;
        private double thirdPartOutput;
        private double[] sampledOutput;

        /// <summary>
        /// Terms of the quadratic substitutionTwo * c2 * s^2 + (substitutionOne -
        /// substitutionThree) * s + 1 = 0, whose roots give the two exponentials of the order-2
        /// starting-voltage response.
        /// </summary>
        private double substitutionOne;
        private double substitutionTwo;
        private double substitutionThree;
        private double rootSquareRoot;
        private double rootOne;
        private double rootTwo;
        private double constantOneNumerator;
        private double constantOneDenumerator;
        private double constantOne;
        private double constantTwoNumerator;
        private double constantTwoDenumerator;
        private double constantTwo;

        /// <summary>
        /// Terms of chargSubstitutionOne * s^2 + chargSubstitutionTwo * s + 1. Its roots, plus a
        /// root at zero, build the order-2 step response.
        /// </summary>
        private double chargSubstitutionOne;
        private double chargSubstitutionTwo;
        private double chargRootSquareRoot;
        private double chargRootOne;
        private double chargRootTwo;
        private double chargRootThree;
        private double chargConstantOne;
        private double chargConstantTwo;
        private double chargConstantThree;

        /// <summary>
        /// Parts of the gain-stage input. Part one is the decaying starting voltage, part two is
        /// the charging response to the common-mode step, and their sum is multiplied by dcGain.
        /// </summary>
        private double gainStageInputPartOne;
        private double gainStageInputPartTwo;
        private double gainStageInput;
        private double gainStageOutput;

        /// <summary>
        /// Previous sampled point, which the tolerance test compares against. It starts at
        /// voltageWhenOpen, so the first examined point is compared with the open level.
        /// </summary>
        private double lastSampledOutput;
        /// <summary>
        /// Consecutive qualifying sampled points. Any point that drops more than the tolerance
        /// resets it to 0.
        /// </summary>
        private int samplesWithinToleranceRange = 0;

        /// <summary>
        /// General Calculate method. Setup function is called and main calculations are performed.
        /// </summary>
        /// <param name="_configInputs">Arguments needed for calculating open detect.</param>
        /// <returns>Returns an object that is serialized in JSON and used on front-end side to draw a graph.</returns>
        public OpenDetectOutputs Calculate(ConfigInputs _configInputs, double _settlingTime)
        {
            // Must be assigned before Setup, because Setup and its helpers read these inputs.
            this.input = _configInputs;
            this.settlingTime = _settlingTime;
            this.outputs = new OpenDetectOutputs();

            // Only Software mode is simulated. Other modes return an output with no lists built
            // here and Valid not set to true.
            if (this.input.Mode == "Software")
            {
                // Setup must precede CalculateOpenDetect, which depends on the derived constants,
                // reset counters and created lists.
                this.Setup();
                this.CalculateOpenDetect();
                outputs.Valid = true;
            }

            // Cleared so the instance keeps no reference to the caller's inputs after returning.
            this.input = null;
            return outputs;
        }

        // Setup function is used to initalize all necessary variables, get arguments from input object that are transfered from front-end, transfer freq. values, calculate dependencies... 
        private void Setup()
        {
            this.mode = this.input.Mode;
            this.inputRange = this.input.InputRange;
            this.oversamplingRatio = this.input.OversamplingRatio;
            this.filterOrder = this.input.FilterOrder;

            this.samplingFrequency = this.input.SamplingFrequency;

            // With an external clock, the conversion rate is the clock divided by the oversampling
            // ratio. For example, 1.6 MHz / 8 gives 200 kHz. Otherwise the given sampling
            // frequency is used directly.
            if (this.input.ExternalClockMode)
                this.trueSamplingFrequency = this.input.ExternalClockFrequency / this.oversamplingRatio;
            else
                this.trueSamplingFrequency = this.input.SamplingFrequency;

            this.internalSamplingFrequency = ConstantsAd7606C_18.internalSamplingFrequency;

            this.r1 = this.input.ResistorR1;
            this.r2 = this.input.ResistorR2;
            this.c1 = this.input.CapacitorC1;
            this.c2 = this.input.CapacitorC2;
            this.pulldownResistor = this.input.PulldownResistor;

            this.openDetectRegister = this.input.OpenDetectRegister;
            this.voltageWhenOpen = this.input.VoltageWhenOpen;

            if (this.oversamplingRatio != 1)
                this.freqForTimeStep = this.internalSamplingFrequency;
            else
                this.freqForTimeStep = this.samplingFrequency;

            // 4.4 / 2^16 ≈ 6.714e-5 V per code. The rise test later scales it by 20.
            this.lsb = 4.4 / Math.Pow(2, 16);

            // Time and all tracking counters and flags are reset here, so repeated Calculate calls
            // start from the same state.
            this.time = 0.0;
            this.samplesWithinToleranceRange = 0;
            this.lastSampledOutput = this.voltageWhenOpen;

            this.convstCounter = 0;
            this.oversamplingRatioCounter = 0;
            this.sampledOutputCounter = 0;

            this.outputPrevious = 0;
            this.settledOutput = false;
            this.settledOutputSaved = false;
            this.outputWhenSettled = 0;
            this.timeWhenSettled = 0;
            this.secondPartOutputCounter = 0;
            this.secondPartOutputIsOver = false;
            this.outputAfterSecondPart = 0;
            this.timeAfterSecondPart = 0;
            this.checkDirectionCounter = 0;
            this.waitOneConversion = 0;
            this.openDetectFlag = false;
            this.numberOfConversionsFound = false;
            this.numberOfConversions = 0;
            this.timeToError = 0.0;
            this.pointsToError = 0;

            // Depends on settlingTime, oversamplingRatio and openDetectRegister, so it must come
            // after those fields are set above.
            this.timeStep = this.DetermineTimeStepValue(this.freqForTimeStep);
            this.internalTimeStep = 1.0 / this.internalSamplingFrequency;

            // Only filter order 1 gets a nonzero value. Orders 0 and 2 use other time bases.
            this.timeConstantRC = this.TimeConstantOfAnalogFilter(this.filterOrder,
                this.r1, this.r2, this.c1, this.c2, this.pulldownResistor);
            // The result depends only on BandwidthModeLow, not on the range passed in.
            this.timeConstantPga = this.TimeConstantOfPgaFeedbackLoop(this.inputRange);
            this.pgaVoltageStepWhenVcmChanged = this.DeterminePgaVoltageStepWhenVcmChanged(this.filterOrder, this.inputRange,
                this.r1, this.r2, this.c1, this.c2, this.pulldownResistor);
            // Computed before alpha and before the loop, because every model branch divides by it.
            this.dcGain = this.DetermineDcGainOfFeedbackLoop(this.inputRange);
            // Must follow timeStep and timeConstantPga. For example, a 10 ns step with a 0.7238 µs
            // constant gives alpha ≈ 0.0136, so each step moves about 1.4% toward the new value.
            this.alpha = this.timeStep / (this.timeStep + this.timeConstantPga);

            // Both thresholds convert register codes with the same 4.4 / 32768 scale, independent
            // of range.
            this.firstPartOutputThreshold = this.RegisterValueToVoltage(this.inputRange, 350);
            this.outputSettledTolerance = this.RegisterValueToVoltage(this.inputRange, 10);

            this.substitutionOne = (this.r1 + this.pulldownResistor) * (this.c1 + this.c2);
            this.substitutionTwo = (this.r1 + this.pulldownResistor) * (this.c1 * this.r2);
            this.substitutionThree = -1 * this.c2 * this.r2;
            // Discriminant of the order-2 starting-voltage quadratic. Math.Sqrt returns NaN if it
            // is negative, and that NaN would carry into constantOne, constantTwo and the order-2
            // output.
            this.rootSquareRoot = Math.Sqrt(Math.Pow(this.substitutionOne - this.substitutionThree, 2) - (4 * this.substitutionTwo * this.c2));
            this.rootOne = ((-1 * (this.substitutionOne - this.substitutionThree)) + this.rootSquareRoot) / (2 * this.substitutionTwo * this.c2);
            this.rootTwo = ((-1 * (this.substitutionOne - this.substitutionThree)) - this.rootSquareRoot) / (2 * this.substitutionTwo * this.c2);
            this.constantOneNumerator = (this.rootOne * this.voltageWhenOpen * this.substitutionTwo * this.c2) - (this.voltageWhenOpen * (this.substitutionThree - this.substitutionOne));
            this.constantOneDenumerator = (2 * this.rootOne * this.substitutionTwo * this.c2) + (this.substitutionOne - this.substitutionThree);
            // Weights of the two exponentials of the order-2 starting-voltage response, built from
            // voltageWhenOpen and each root.
            this.constantOne = this.constantOneNumerator / this.constantOneDenumerator;
            this.constantTwoNumerator = (this.rootTwo * this.voltageWhenOpen * this.substitutionTwo * this.c2) - (this.voltageWhenOpen * (this.substitutionThree - this.substitutionOne));
            this.constantTwoDenumerator = (2 * this.rootTwo * this.substitutionTwo * this.c2) + (this.substitutionOne - this.substitutionThree);
            this.constantTwo = this.constantTwoNumerator / this.constantTwoDenumerator;

            this.chargSubstitutionOne = 4 * this.r1 * this.r2 * this.c1 * this.c2;
            this.chargSubstitutionTwo = (2 * this.r1 * this.c1) + (2 * this.r1 * this.c2) + (2 * this.r2 * this.c2);
            // Discriminant of the charging quadratic. As above, a negative value yields NaN roots.
            this.chargRootSquareRoot = Math.Sqrt(Math.Pow(this.chargSubstitutionTwo, 2) - (4 * this.chargSubstitutionOne));
            this.chargRootOne = ((-1 * this.chargSubstitutionTwo) + this.chargRootSquareRoot) / (2 * this.chargSubstitutionOne);
            this.chargRootTwo = ((-1 * this.chargSubstitutionTwo) - this.chargRootSquareRoot) / (2 * this.chargSubstitutionOne);
            this.chargRootThree = 0; // because of when X->infinity
            // Each constant is 1 divided by the derivative 3*a*s^2 + 2*b*s + 1 of a*s^3 + b*s^2 +
            // s, evaluated at a root. These are the partial-fraction residues of 1 / (s(a*s^2 +
            // b*s + 1)). The zero root gives constant 1, so the charging term starts at 0 and
            // tends to 1.
            this.chargConstantOne = 1 / ((Math.Pow(this.chargRootOne, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootOne * this.chargSubstitutionTwo) + (1 * 1));
            this.chargConstantTwo = 1 / ((Math.Pow(this.chargRootTwo, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootTwo * this.chargSubstitutionTwo) + (1 * 1));
            this.chargConstantThree = 1 / ((Math.Pow(this.chargRootThree, 2) * 3 * this.chargSubstitutionOne) + (2 * this.chargRootThree * this.chargSubstitutionTwo) + (1 * 1));

            // Holds at most 8000 samples; the store below is guarded, and the later checks use
            // the current output, which equals the stored sample.
            this.sampledOutput = new double[8000];

            // The plot lists exist only after Setup, so CalculateOpenDetect cannot run without it.
            this.outputs.InputSignal = new List<Tuple<double, double>>();
            this.outputs.Convst = new List<Tuple<double, double>>();
            this.outputs.DetectSignal = new List<Tuple<double, double>>();
        }

        // This function sets open detect arguments.
        private void CalculateOpenDetect()
        {
            int k = 0;
            // The 10000 iterations match the division by 10000 in DetermineTimeStepValue, so the
            // loop ends at 3 * settlingTime plus the register-dependent window.
            for (int i = 0; i < 10000; i++)
            {
                // Each model has three phases: before the settled point is saved, after the step
                // up, and after the step down. settledOutputSaved and secondPartOutputIsOver
                // select the phase.
                switch (this.filterOrder)
                {
                    // Order 0 has no smoothing. The output is the gain-stage value itself,
                    // evolving with the PGA time constant.
                    case 0: // 1st order settling time function
                        #region
                        if (!this.settledOutputSaved)
                        {
                            // At time 0 the exponential is 1, so part one equals voltageWhenOpen
                            // and part two is 0. Over time, part one decays to 0 while part two
                            // rises to its fixed multiple of the step size.
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.dcGain * this.gainStageInput;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        else if (this.settledOutputSaved && !this.secondPartOutputIsOver)
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));
                            // Starts from 0 at timeWhenSettled and rises with the same time
                            // constant, modeling the added common-mode step.
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantPga));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantPga);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantPga));
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantPga));
                            // Same magnitude as the step-up term but measured from
                            // timeAfterSecondPart. Once both have fully charged they cancel, and
                            // the input returns toward its level before the step up.
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeAfterSecondPart) / this.timeConstantPga));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.outputPrevious = this.gainStageOutput;
                            this.output = this.gainStageOutput;
                        }
                        break;
                    #endregion

                    // Order 1 computes the gain-stage value with the RC time constant, then passes
                    // it through the alpha one-pole filter.
                    case 1: // 2nd order settling time function
                        #region
                        if (!this.settledOutputSaved)
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            // At time 0 the filter is seeded with voltageWhenOpen * dcGain. This
                            // equals the unfiltered value there, because part two is 0 and the
                            // exponential is 1.
                            if (this.time == 0)
                            {
                                this.firstPartOutput = this.voltageWhenOpen * this.dcGain;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            else
                            {
                                // One-pole update. For example, with alpha 0.5, a previous output
                                // of 1.0 and a new value of 2.0, the result is 1.5.
                                this.firstPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            this.output = this.firstPartOutput;
                        }
                        else if (this.settledOutputSaved && !this.secondPartOutputIsOver)
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantRC));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            // The filter continues from outputPrevious across the phase change, so
                            // the waveform has no jump when the settled point is saved.
                            this.secondPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                            this.outputPrevious = this.secondPartOutput;
                            this.output = this.secondPartOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.voltageWhenOpen * Math.Exp(-1 * this.time / this.timeConstantRC);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * this.time / this.timeConstantRC));
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeWhenSettled) / this.timeConstantRC));
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (this.time - this.timeAfterSecondPart) / this.timeConstantRC));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.thirdPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                            this.outputPrevious = this.thirdPartOutput;
                            this.output = this.thirdPartOutput;
                        }
                        break;
                    #endregion

                    // Order 2 uses the closed-form two-root starting-voltage response and the
                    // residue-based charging response, then the same alpha filter.
                    case 2: // 3rd order settling time function
                        #region
                        if (!this.settledOutputSaved)
                        {
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            // At time 0 the three residues sum to 0, so this part starts at 0. It
                            // tends to the scale times chargConstantThree, which is 1.
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo;
                            this.gainStageOutput = this.dcGain * this.gainStageInput;
                            if (this.time == 0)
                            {
                                this.firstPartOutput = this.voltageWhenOpen * this.dcGain;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            else
                            {
                                this.firstPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                                this.outputPrevious = this.firstPartOutput;
                            }
                            this.output = this.firstPartOutput;
                        }
                        else if (this.settledOutputSaved && !this.secondPartOutputIsOver)
                        {
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree));
                            // The charging response is shifted to start at timeWhenSettled. The
                            // step-down term below is the same response shifted to
                            // timeAfterSecondPart.
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootThree));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.secondPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                            this.outputPrevious = this.secondPartOutput;
                            this.output = this.secondPartOutput;
                        }
                        else
                        {
                            this.gainStageInputPartOne = this.constantOne * Math.Exp(this.time * this.rootOne) + this.constantTwo * Math.Exp(this.time * this.rootTwo);
                            this.gainStageInputPartTwo = (2.37426794277 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp(this.time * this.chargRootOne) + this.chargConstantTwo * Math.Exp(this.time * this.chargRootTwo) + this.chargConstantThree * Math.Exp(this.time * this.chargRootThree));
                            this.gainStageInputCausedByVcmStepUp = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeWhenSettled) * this.chargRootThree));
                            this.gainStageInputCausedByVcmStepDown = (1.0466161335200002 / this.dcGain) * this.pgaVoltageStepWhenVcmChanged * (this.chargConstantOne * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootOne) + this.chargConstantTwo * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootTwo) + this.chargConstantThree * Math.Exp((this.time - this.timeAfterSecondPart) * this.chargRootThree));
                            this.gainStageInput = this.gainStageInputPartOne + this.gainStageInputPartTwo + this.gainStageInputCausedByVcmStepUp - this.gainStageInputCausedByVcmStepDown;
                            this.gainStageOutput = this.gainStageInput * this.dcGain;
                            this.thirdPartOutput = this.alpha * this.gainStageOutput + (1 - this.alpha) * this.outputPrevious;
                            this.outputPrevious = this.thirdPartOutput;
                            this.output = this.thirdPartOutput;
                        }
                        break;
                    #endregion

                    // An unsupported order produces a constant output of 1, so no settling or rise
                    // is modeled.
                    default: // error
                        #region
                        this.output = 1;
                        break;
                        #endregion
                }

                // An edge fires on the first step whose time reaches the next multiple of the
                // conversion period. For example, at 200 kHz edges fall at 0, 5 and 10 µs. At most
                // one edge fires per step.
                if (this.time >= this.convstCounter * (1 / this.trueSamplingFrequency))
                {
                    this.convst = 1.5;
                    this.convstCounter++;
                    this.oversamplingRatioCounter = 0;
                }
                else
                    this.convst = 0.5;

                // Examines the edge step and the steps after it while the counter is below the
                // ratio, which is oversamplingRatio steps per period, or only the edge step when
                // the ratio is 1. After detection, nothing is examined.
                if ((this.convst == 1.5 && !this.numberOfConversionsFound) || (this.oversamplingRatioCounter < this.oversamplingRatio && !this.numberOfConversionsFound))
                {
                    // For a nonnegative open voltage, only outputs below about 47 mV count as
                    // sampled points. For a nonpositive one, only outputs above 0 count. At
                    // exactly 0 V, either test can pass.
                    if (((this.output < this.firstPartOutputThreshold) && (this.voltageWhenOpen >= 0)) || ((this.output > 0) && (this.voltageWhenOpen <= 0))) // output must be rising or falling code by code for optimal open detection
                    {
                        // save values to array
                        if (this.sampledOutputCounter < 8000)
                            this.sampledOutput[this.sampledOutputCounter] = this.output;

                        // These counters advance only on sampled points, so delays are measured in
                        // sampled points, not time steps.
                        if (this.secondPartOutputIsOver)
                            this.checkDirectionCounter++;
                        if (this.settledOutput)
                            this.waitOneConversion++;

                        // check for open detection
                        if (!this.settledOutput)
                        {
                            if (this.output > this.lastSampledOutput - this.outputSettledTolerance)
                                this.samplesWithinToleranceRange++;
                            else
                                this.samplesWithinToleranceRange = 0;

                            if (this.samplesWithinToleranceRange >= this.openDetectRegister)
                                this.settledOutput = true;
                            else
                                this.settledOutput = false;
                        }

                        // waitOneConversion is still 0 on the point that met the count, so the
                        // settled reference is taken one sampled point later.
                        if (this.settledOutput && !this.settledOutputSaved && this.waitOneConversion >= 1)
                        {
                            this.timeWhenSettled = this.time;
                            this.outputWhenSettled = this.output;
                            this.settledOutputSaved = true;
                        }

                        if (this.settledOutput && !this.secondPartOutputIsOver && this.settledOutputSaved)
                        {
                            // Dividing both sides by dcGain compares values at input scale. With
                            // dcGain 0.45, the 1.343 mV margin corresponds to about 0.604 mV at
                            // the output.
                            if (this.output / this.dcGain > this.outputWhenSettled / this.dcGain + 20 * this.lsb)
                            {
                                this.secondPartOutputCounter++;
                                // Two points above the margin are needed. They need not be
                                // consecutive, because the counter is never reset.
                                if (this.secondPartOutputCounter >= 2)
                                {
                                    this.secondPartOutputIsOver = true;
                                    this.outputAfterSecondPart = this.output;
                                    this.timeAfterSecondPart = this.time;
                                    // Peak reported at input scale at the moment the step-down
                                    // phase begins.
                                    this.outputs.CommonModeStepMaximum = this.output / this.dcGain;
                                }
                            }
                        }

                        if (this.checkDirectionCounter >= 2)
                        {
                            // Detection requires the step-down phase and at least two later
                            // sampled points whose output has come back within the tolerance above
                            // the settled level.
                            if (this.output <= this.outputWhenSettled + this.outputSettledTolerance && this.secondPartOutputIsOver)
                            {
                                this.openDetectFlag = true;
                                if (this.openDetectFlag && !this.numberOfConversionsFound)
                                {
                                    this.numberOfConversions = this.convstCounter;
                                    this.timeToError = this.time;
                                    this.pointsToError = i;
                                    this.numberOfConversionsFound = true;
                                }
                            }
                        }
                        // Keeps counting past the 8000-slot array. Only the store above is
                        // bounded.
                        this.sampledOutputCounter++;
                        this.lastSampledOutput = this.output;
                    }
                    this.oversamplingRatioCounter++;
                } // end of checking for open detect after last convst

                // outputs
                this.outputs.InputSignal.Add(new Tuple<double, double>(this.time, this.output / this.dcGain));
                // Only level changes are appended after the first point, so the list describes a
                // step waveform rather than one point per time step.
                if (this.outputs.Convst.Count != 0)
                {
                    if ((this.convst != this.outputs.Convst.LastOrDefault().Item2))
                    {
                        this.outputs.Convst.Add(new Tuple<double, double>(this.time, this.convst));
                        if (this.openDetectFlag && this.convst == 1.5)
                            k++;
                    }
                }
                else
                    this.outputs.Convst.Add(new Tuple<double, double>(this.time, this.convst));

                // DetectSignal holds 3 before detection and 4 after, and records only the
                // transitions.
                if (this.openDetectFlag)
                {
                    if (this.outputs.DetectSignal.Count != 0)
                    {
                        if (4 != this.outputs.DetectSignal.LastOrDefault().Item2)
                            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 4));
                    }
                    else
                        this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 4));
                }
                else
                {
                    if (this.outputs.DetectSignal.Count != 0)
                    {
                        if (3 != this.outputs.DetectSignal.LastOrDefault().Item2)
                            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 3));
                    }
                    else
                        this.outputs.DetectSignal.Add(new Tuple<double, double>(this.time, 3));
                }

                // Rewritten on every step, so the final values are those reached when the loop
                // ends. For example, a stored count of 7 is reported as 6, and 0 stays 0.
                this.outputs.TimeToError = timeToError;
                this.outputs.ConversionsToError = (this.numberOfConversions > 0) ? this.numberOfConversions - 1 : 0;

                // Advances after all checks, so each check sees the time at which the output was
                // computed.
                this.time = this.time + this.timeStep;
            } // end of internal for loop

            // Repeats the last level at the final input-signal time so both step plots extend to
            // the end of the run. This relies on each list already holding at least one point.
            this.outputs.DetectSignal.Add(new Tuple<double, double>(this.outputs.InputSignal.Last().Item1, this.outputs.DetectSignal.Last().Item2));
            this.outputs.Convst.Add(new Tuple<double, double>(this.outputs.InputSignal.Last().Item1, this.outputs.Convst.Last().Item2));

            // modify status message

            if (!this.openDetectFlag)
            {
                // When detection never happened, the message depends on how far the sequence got:
                // never settled, settled but no rise, or rose but never returned. When detection
                // succeeds, no message is set here.
                if (!this.settledOutput)
                    this.outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine +
                            "The RC constant of the external components is probably too large.";
                else if (this.settledOutput && !this.secondPartOutputIsOver)
                    this.outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." + Environment.NewLine +
                    "Try one or more of following to fix this:" + Environment.NewLine + "- increase Open Detect Register value" + Environment.NewLine +
                    "- lower the size of external RC components" + Environment.NewLine + "- decrease Oversampling Ratio" + Environment.NewLine +
                    "- decrease the Sampling Frequency";
                else
                    this.outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits.";
            }
        } // end of CalculateOpenDetect() function

        // This function calculates time constant of analog filter (RC constant).
        private double TimeConstantOfAnalogFilter(int filterOrder, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            // Only order 1 returns a nonzero constant. For example, c1 = 10 nF, r1 = 1 kΩ and a 20
            // kΩ pulldown give 10e-9 * 22e3 = 220 µs.
            double timeConstantOfAnalogFilterResult;
            switch (filterOrder)
            {
                case 0:
                    timeConstantOfAnalogFilterResult = 0.0;
                    break;
                case 1:
                    timeConstantOfAnalogFilterResult = c1 * (2 * r1 + pulldownResistor);
                    break;
                case 2:
                    timeConstantOfAnalogFilterResult = 0.0;
                    break;
                default:
                    timeConstantOfAnalogFilterResult = 0.0;
                    break;
            }

            return timeConstantOfAnalogFilterResult;
        }

        // This function calculates time constant of PGA feedback loop.
        private double TimeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double timeConstantOfPgaFeedbackLoopResult;

            // The low-bandwidth setting gives about 6.32 µs, otherwise about 0.724 µs. The range
            // argument does not change the result.
            if (this.input.BandwidthModeLow)
                timeConstantOfPgaFeedbackLoopResult = 6.3156831042845590e-006;
            else
                timeConstantOfPgaFeedbackLoopResult = 0.7237984944991314e-6;
            return timeConstantOfPgaFeedbackLoopResult;
        }

        // This function calculates PGA  voltage step, when common mode voltage has been changed.
        private double DeterminePgaVoltageStepWhenVcmChanged(int filterOrder, double inputRange,
            double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            double determinePgaVoltageStepWhenVcmChangedResult;

            // Fixed feedback resistor paired with an r8 chosen per range. Any range not listed
            // falls through to 392e3.
            double rfb = 1.12e6;
            double r8;

            if (inputRange == 2.5)
                r8 = 2.016e6;
            else if (inputRange == 5)
                r8 = 1.008e6;
            else if (inputRange == 6.25)
                r8 = 784.4e3;
            else if (inputRange == 10)
                r8 = 504e3;
            else
                r8 = 392e3;

            double firstPartOne;
            double firstPartTwo;
            double firstPartThree;
            double firstPartFour;
            double firstPartFive;
            double firstPartSix;
            double firstPartSeven;
            double firstPartEight;

            switch (filterOrder)
            {
                case 0: // 1st order settling time function
                    #region
                    firstPartTwo = pulldownResistor * r8;
                    firstPartThree = pulldownResistor + rfb;
                    firstPartFour = rfb + r8;
                    firstPartFive = ((pulldownResistor + rfb + r8) * rfb);
                    firstPartOne = firstPartTwo;
                    firstPartSix = firstPartThree * firstPartFour + firstPartFive;
                    // Order 0 ratio: twice pulldown * r8, divided by (pulldown + rfb)(rfb + r8) +
                    // (pulldown + rfb + r8) * rfb.
                    determinePgaVoltageStepWhenVcmChangedResult = 2 * firstPartOne / firstPartSix;
                    break;
                #endregion

                case 1: // 2nd order settling time function
                    #region
                    firstPartOne = 2 * Math.Pow(rfb, 2);
                    firstPartTwo = (2 * rfb + 2 * r1 + pulldownResistor) * r8;
                    firstPartThree = 2 * rfb * (2 * r1 + pulldownResistor);
                    firstPartFour = 2 * Math.Pow(r1, 2);
                    firstPartFive = 2 * r1 * pulldownResistor;
                    firstPartSix = firstPartOne + firstPartTwo + firstPartThree + firstPartFour + firstPartFive;
                    firstPartSeven = 2 * r8 * pulldownResistor;
                    // Order 1 ratio: 2 * r8 * pulldown over a sum of resistor products that
                    // includes 2 * r1 + pulldown terms.
                    determinePgaVoltageStepWhenVcmChangedResult = firstPartSeven / firstPartSix;
                    break;
                #endregion

                case 2: // 3rd order settling time function
                    #region
                    firstPartThree = pulldownResistor + r2 + r1 + rfb;
                    firstPartFour = r8 + rfb + r1 + r2;
                    firstPartFive = r1 + r2 + rfb;
                    firstPartSix = pulldownResistor + r1 + r2 + rfb + r8;
                    // Order 2 uses the difference of the two resistor-sum products over their sum,
                    // doubled.
                    firstPartSeven = firstPartThree * firstPartFour - firstPartFive * firstPartSix;
                    firstPartEight = firstPartThree * firstPartFour + firstPartFive * firstPartSix;
                    determinePgaVoltageStepWhenVcmChangedResult = 2 * firstPartSeven / firstPartEight;
                    break;
                #endregion

                default:
                    // An unsupported order yields 0, which makes every step term zero.
                    determinePgaVoltageStepWhenVcmChangedResult = 0;
                    break;
            }
            return determinePgaVoltageStepWhenVcmChangedResult;
        }

        // This function converts register value to its voltage equivalent.
        private double RegisterValueToVoltage(double inputRange, double registerValue)
        {
            // Codes over 2^15 times 4.4. For example, 350 gives about 0.047 V. The range argument
            // does not affect the result.
            return (registerValue / Math.Pow(2, 15)) * (4.4);
        }

        // This function calculates DC gain of PGA feebback loop amplifier.
        private double DetermineDcGainOfFeedbackLoop(double inputRange)
        {
            double determineDcGainOfFeedbackLoopResult;
            double r8;
            // For example, range 10 gives 504e3 / 1.12e6 = 0.45, 12.5 gives 0.35, and 2.5 gives
            // 1.8. Any unlisted range returns 0.
            if (inputRange == 2.5)
                r8 = 2.016e6;
            else if (inputRange == 5)
                r8 = 1.008e6;
            else if (inputRange == 6.25)
                r8 = 784.4e3;
            else if (inputRange == 10)
                r8 = 504e3;
            else if (inputRange == 12.5)
                r8 = 392e3;
            else
            {
                determineDcGainOfFeedbackLoopResult = 0;
                return determineDcGainOfFeedbackLoopResult;
            }

            determineDcGainOfFeedbackLoopResult = r8 / 1.12e6;
            return determineDcGainOfFeedbackLoopResult;
        }

        // This function calcualtes time step value using sampling frequency argument.
        private double DetermineTimeStepValue(double samplingFrequency)
        {
            double determineTimeStepValueResult;
            // The span is three settling times plus a window that grows with the register value.
            // For example, 10 µs settling gives a 30 µs first part.
            double firstPart = this.settlingTime * 3;
            double secondPart;
            double freqHighValue;
            if (this.input.ExternalClockMode)
                freqHighValue = this.input.ExternalClockFrequency / this.oversamplingRatio;
            else
                freqHighValue = this.input.SamplingFrequency;

            // In the branches for ratios above 1, the products are evaluated left to right as
            // coefficient * register / frequency / ratio. For example, with ratio 1 at 200 kHz and
            // register 10, the second part is 25 µs + 100 µs = 125 µs.
            if (this.oversamplingRatio == 1)
                secondPart = (5 / freqHighValue) + (2 * (this.openDetectRegister)) / freqHighValue;
            else if (this.oversamplingRatio < 16)
                secondPart = (5 / freqHighValue) + (1.7 * (this.openDetectRegister) * 1.0 / freqHighValue * 1.0 / this.oversamplingRatio);
            else if (this.oversamplingRatio < 64)
                secondPart = (5 / freqHighValue) + (1.5 * (this.openDetectRegister) * 1.0 / freqHighValue * 1.0 / this.oversamplingRatio);
            else if (this.oversamplingRatio < 128)
                secondPart = (5 / freqHighValue) + (1.2 * (this.openDetectRegister) * 1.0 / freqHighValue * 1.0 / this.oversamplingRatio);
            else
                secondPart = (3 / freqHighValue) + (0.9 * (this.openDetectRegister) * 1.0 / freqHighValue * 1.0 / this.oversamplingRatio);

            double totalSum = firstPart + secondPart;
            // Divides by the same 10000 steps the main loop runs. For example, a 155 µs total
            // gives a 15.5 ns step.
            determineTimeStepValueResult = totalSum / 10000;
            return determineTimeStepValueResult;
        }
    }
}
