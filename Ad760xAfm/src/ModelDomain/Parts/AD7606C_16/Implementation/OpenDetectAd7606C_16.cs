/*
 * Steps a model of the channel's front end through 10,000 time points after the input is left
 * open, and decides whether and when the open-circuit flag would rise. Calculate stores the
 * configuration and settling time in fields. Setup derives every constant from them and resets the
 * loop state, and CalculateOpenDetect then runs the time loop and fills the output traces. Each
 * step first computes the amplifier output for the chosen filter order, then fires conversion
 * pulses, then runs a settle, rise and return test on accepted samples; the flags from that test
 * pick the model phase of the next step. Two helpers read the input field directly, so they work
 * only while Calculate has it set.
 */
using System;
using System.Linq;
using Ad760x.Afm.DataTransferObjects;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.ModelDomain.Parts.FunctionInterfaces.Additional;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606C_16.Implementation
{
    /// <summary>
    /// Simulates the open-circuit detection sequence on one analog input. The inputs are the
    /// configuration and a settling time. The output holds the input trace, the conversion pulses,
    /// the detect flag and the time and conversions until detection. All state lives in fields, so
    /// an instance must not run two calculations at once.
    /// </summary>
    internal class OpenDetectAd7606C_16 : IOpenDetect
    {

        /// <summary>
        /// Each call builds its result from scratch. Nothing computed by an earlier call is reused,
        /// because Setup rewrites every field the loop reads.
        /// </summary>
        public OpenDetectOutputs Calculate(ConfigInputs _configInputs, double _settlingTime)
        {
            // Both fields must be set before Setup runs. determineTimeStepValue reads settlingTime
            // and input through the fields, not through parameters.
            input = _configInputs;
            settlingTime = _settlingTime;
            // A new outputs object is made on each call. A later call points the field at its own
            // object and does not write into one that was already returned.
            outputs = new OpenDetectOutputs();

            // Only software mode is simulated. In any other mode the outputs come back with Valid
            // left unset and empty traces.
            if (input.Mode == "Software")
            {
                // Setup must come before CalculateOpenDetect. It resets the counters and flags the
                // loop tests, and it creates the three trace lists the loop appends to on every
                // step.
                Setup();
                CalculateOpenDetect();
                // Valid is set whether or not an open circuit was detected. The failure cases are
                // reported only through StatusMessage.
                outputs.Valid = true;
            }

            // Drops the configuration reference so the instance does not hold it between calls.
            // The helpers read the input field, so they must only run inside Calculate.
            input = null;
            return outputs;
        }

        /// <summary>
        /// Copies the configuration into fields, derives the time step, time constants, gain,
        /// thresholds and the exponential coefficients of the second-order model, and clears the
        /// detection state. The derived constants are not changed by the loop, so any change to
        /// them belongs here.
        /// </summary>
        private void Setup()
        {
            #region input assignment

            mode = input.Mode;

            // The range selects the divider resistor in both the DC-gain and the step helpers. The
            // two helpers treat an unlisted range differently.
            inputRange = input.InputRange;

            // The ratio is a divisor for the external-clock conversion rate and the time-step
            // window. In the loop it is also the number of time steps evaluated per conversion.
            oversamplingRatio = input.OversamplingRatio;

            // Orders 0, 1 and 2 each have a dedicated model in the loop. Any other value reaches
            // the default branch.
            filterOrder = input.FilterOrder;

            // This value sizes the time step only when the oversampling ratio is 1. Conversion
            // pulses use trueSamplingFrequency instead.
            samplingFrequency = input.SamplingFrequency;

            // With an external clock, the conversion rate is the clock divided by the oversampling
            // ratio. For example, 200 kHz with a ratio of 4 gives 50 kHz.
            if (input.ExternalClockMode)
                trueSamplingFrequency = input.ExternalClockFrequency / oversamplingRatio;
            else
                trueSamplingFrequency = input.SamplingFrequency;

            internalSamplingFrequency = ConstantsAd7606C_16.internalSamplingFrequency;

            // The four passive values feed the first-order time constant, the step helper and both
            // second-order polynomials below.
            r1 = input.ResistorR1;

            r2 = input.ResistorR2;

            c1 = input.CapacitorC1;

            c2 = input.CapacitorC2;

            // A pulldown of 0 makes the common-mode step 0 in all three filter formulas of
            // determinePgaVoltageStepWhenVcmChanged. The rise test then has no step to see.
            pulldownResistor = input.PulldownResistor;

            // Plays two roles: the count of consecutive in-tolerance samples needed to declare
            // settling, and a multiplier on the conversion margin of the simulated window.
            openDetectRegister = input.OpenDetectRegister;

            // Its sign selects which side of the sample window is evaluated, as shown by the
            // output test in the loop. It is also the starting level of every model.
            voltageWhenOpen = input.VoltageWhenOpen;

            #endregion

            #region basic initializations

            // When oversampling is on, the time step is sized against the fixed 1 MHz internal
            // rate and not against the user's sampling frequency.
            if (oversamplingRatio != 1)
                freqForTimeStep = internalSamplingFrequency;
            else
                freqForTimeStep = samplingFrequency;

            // One LSB of a 16-bit code over a 4.4 V span is 4.4 / 65536, which is about 67 µV.
            lsb = 4.4 / Math.Pow(2, 16);

            // The time == 0 tests in the loop seed the lag filter. They rely on time starting at
            // exactly 0 here.
            time = 0;
            // All detection counters and flags are reset here, so a second call on the same
            // instance starts from the same state as the first.
            samplesWithinToleranceRange = 0;
            // Seeding the previous sample with the open-circuit voltage means the first sample is
            // judged against the starting level in the settling test.
            lastSampledOutput = voltageWhenOpen;
            // With the counter at 0, the first step at time 0 passes time >= 0 × period and fires
            // the first conversion pulse at once.
            convstCounter = 0;
            oversamplingRatioCounter = 0;
            sampledOutputCounter = 0;
            // The value 0 is overwritten at time 0 in orders 1 and 2 before it is used in a lag
            // update.
            outputPrevious = 0;
            settledOutput = false;
            settledOutputSaved = false;
            outputWhenSettled = 0;
            timeWhenSettled = 0;
            secondPartOutputCounter = 0;
            secondPartOutputIsOver = false;
            outputAfterSecondPart = 0;
            timeAfterSecondPart = 0;
            checkDirectionCounter = 0;
            waitOneConversion = 0;
            openDetectFlag = false;
            numberOfConversionsFound = false;
            numberOfConversions = 0;
            timeToError = 0;
            pointsToError = 0;

            #endregion

            #region analog constants initialization

            // This must run after oversamplingRatio and openDetectRegister are assigned, because
            // determineTimeStepValue reads both.
            timeStep = determineTimeStepValue(freqForTimeStep);

            internalTimeStep = 1 / internalSamplingFrequency;

            // Only filter order 1 gets a non-zero value from this helper. The order 0 model uses
            // timeConstantPga in its exponentials, and order 2 uses the polynomial roots.
            timeConstantRC = timeConstantOfAnalogFilter(filterOrder,
                                                            r1,
                                                            r2,
                                                            c1,
                                                            c2,
                                                            pulldownResistor);

            // The helper reads input.BandwidthModeLow through the field, so this call must stay
            // inside Calculate.
            timeConstantPga = timeConstantOfPgaFeedbackLoop(inputRange);


            // The step is sized once for the chosen order. Every later phase term scales it by a
            // fixed factor and divides by dcGain.
            pgaVoltageStepWhenVcmChanged = determinePgaVoltageStepWhenVcmChanged(filterOrder,
                                                                                    inputRange,
                                                                                    r1,
                                                                                    r2,
                                                                                    c1,
                                                                                    c2,
                                                                                    pulldownResistor);

            // A range outside the helper's list yields 0 here. The loop and the rise test divide
            // by this value.
            dcGain = determineDcGainOfFeedbackLoop(inputRange);

            // Smoothing weight for the first-order lag that models the amplifier loop: alpha = dt
            // / (dt + tau). With dt = tau, alpha = 0.5, so each step closes half the remaining
            // gap.
            alpha = timeStep / (timeStep + timeConstantPga);

            // An output of 350 codes is about 47 mV. Only samples below this level (for
            // non-negative open voltage) take part in detection.
            firstPartOutputThreshold = registerValueToVoltage(inputRange, 350);

            // A settling tolerance of 10 codes is about 1.34 mV.
            outputSettledTolerance = registerValueToVoltage(inputRange, 10);

            // These three values are coefficients of a quadratic. The roots below solve
            // (substitutionTwo · c2)·s² + (substitutionOne − substitutionThree)·s + 1 = 0.
            substitutionOne = (r1 + pulldownResistor) * (c1 + c2);

            substitutionTwo = (r1 + pulldownResistor) * (c1 * r2);

            // The minus sign makes substitutionOne − substitutionThree equal to (r1 + Rpd)(c1 +
            // c2) + c2·r2, so with positive parts the linear coefficient is positive.
            substitutionThree = -1 * c2 * r2;

            // The discriminant of the second-order filter's characteristic polynomial. If it goes
            // negative, Math.Sqrt returns NaN and every second-order result becomes NaN.
            rootSquareRoot = Math.Sqrt(Math.Pow(substitutionOne - substitutionThree, 2)
                                       - 4 * substitutionTwo * c2);


            // When the roots are real, the quadratic's coefficients are positive, so both roots
            // are negative and both exponential terms decay with time.
            rootOne = (-1 * (substitutionOne - substitutionThree) + rootSquareRoot) / (2 * substitutionTwo * c2);


            rootTwo = (-1 * (substitutionOne - substitutionThree) - rootSquareRoot) / (2 * substitutionTwo * c2);


            // Coefficients that fit the two exponential terms so that the filter output starts at
            // voltageWhenOpen.
            constantOneNumerator = (rootOne * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen *
                                    (substitutionThree - substitutionOne));

            // Because rootOne satisfies the quadratic, this denominator equals (substitutionTwo ·
            // c2)·(rootOne − rootTwo).
            constantOneDenumerator = 2 * rootOne * substitutionTwo * c2 + (substitutionOne - substitutionThree);

            // With the matching formula for constantTwo, this gives constantOne·rootOne +
            // constantTwo·rootTwo = 0. The open-circuit term therefore leaves its start with zero
            // slope.
            constantOne = constantOneNumerator / constantOneDenumerator;


            constantTwoNumerator = (rootTwo * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen *
                                    (substitutionThree - substitutionOne));

            // Algebraically this equals (substitutionTwo · c2)·(rootTwo − rootOne), the negative
            // of the denominator of constantOne.
            constantTwoDenumerator = 2 * rootTwo * substitutionTwo * c2 + (substitutionOne - substitutionThree);

            constantTwo = constantTwoNumerator / constantTwoDenumerator;

            // The charging roots solve chargSubstitutionOne·s² + chargSubstitutionTwo·s + 1 = 0.
            // The coefficients are 4·r1·r2·c1·c2 and 2·(r1·c1 + r1·c2 + r2·c2).
            chargSubstitutionOne = 4 * r1 * r2 * c1 * c2;

            chargSubstitutionTwo = 2 * r1 * c1 + 2 * r1 * c2 + 2 * r2 * c2;

            chargRootSquareRoot = Math.Sqrt(Math.Pow(chargSubstitutionTwo, 2) - 4 * chargSubstitutionOne);

            chargRootOne = (-1 * chargSubstitutionTwo + chargRootSquareRoot) / (2 * chargSubstitutionOne);

            chargRootTwo = (-1 * chargSubstitutionTwo - chargRootSquareRoot) / (2 * chargSubstitutionOne);

            // A zero root gives the constant, steady-state term of the charging response.
            chargRootThree = 0;

            // Each charging constant is 1 over the derivative of s·(A·s² + B·s + 1) at its root,
            // which is the residue of 1 / (s·(A·s² + B·s + 1)). The three weighted exponentials
            // therefore sum to 0 at time 0 and tend to 1.
            chargConstantOne = 1 / (Math.Pow(chargRootOne, 2) * 3 * chargSubstitutionOne + 2 *
                                        chargRootOne * chargSubstitutionTwo + 1);

            chargConstantTwo = 1 / (Math.Pow(chargRootTwo, 2) * 3 * chargSubstitutionOne + 2 *
                                        chargRootTwo * chargSubstitutionTwo + 1);

            // With chargRootThree = 0 the denominator is 0 + 0 + 1, so chargConstantThree is
            // exactly 1. That is the final value of the charging response.
            chargConstantThree = 1 / (Math.Pow(chargRootThree, 2) * 3 * chargSubstitutionOne + 2 *
                                          chargRootThree * chargSubstitutionTwo + 1);

            #endregion

            // Holds at most 8000 accepted samples. Writes past that index are skipped.
            sampledOutput = new double[8000];

            // The lists must exist before the loop, which appends to InputSignal on every step and
            // reads the last entries of the other two lists.
            outputs.InputSignal = new System.Collections.Generic.List<Tuple<double, double>>();

            outputs.Convst = new System.Collections.Generic.List<Tuple<double, double>>();

            outputs.DetectSignal = new System.Collections.Generic.List<Tuple<double, double>>();

        }


        /// <summary>
        /// Runs the fixed-length time loop. Each step computes the model output, updates the
        /// conversion pulse, evaluates the sample when the pulse or oversampling window allows, and
        /// then appends to the traces. After the loop it closes the traces and picks a status
        /// message if no detection happened.
        /// </summary>
        private void CalculateOpenDetect()
        {
            var openDetectSampleIterator = 0;

            // There is a fixed count of 10,000 steps. determineTimeStepValue divides the whole
            // simulated window by the same 1e4, so the loop always spans exactly that window.
            for (var i = 0; i < 1e4; i++)
            {

                #region calculation of voltage at the output of analog filter

                // settledOutputSaved and secondPartOutputIsOver are changed later in the same
                // step. A phase change chosen from one sample therefore takes effect on the next
                // step.
                switch (filterOrder)
                {
                    #region no filter
                    case (0):

                        // There are three phases. First the input decays toward the common-mode
                        // step. After settling, a step-up response is added. After the rise is
                        // confirmed, a matching step-down is subtracted.
                        if (settledOutputSaved == false)
                        {
                            // After one time constant, partOne has fallen to about 37 % of
                            // voltageWhenOpen and partTwo has reached about 63 % of its final
                            // value. At time 0, gainStageInput equals voltageWhenOpen exactly.
                            gainStageInputPartOne = (voltageWhenOpen *
                                                     Math.Exp(-1 * time / timeConstantPga));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantPga)));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo);

                            // The trace later divides by dcGain again. In this model the
                            // InputSignal trace therefore shows gainStageInput.
                            gainStageOutput = dcGain * gainStageInput;

                            outputPrevious = gainStageOutput;

                            output = gainStageOutput;
                        }
                        else if ((settledOutputSaved == true) && (!secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = (voltageWhenOpen *
                                                     Math.Exp(-1 * time / timeConstantPga));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantPga)));

                            // The term is measured from timeWhenSettled, so it is 0 on the step
                            // settling was captured and grows after that.
                            gainStageInputCausedByVcmStepUp = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga)));

                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;

                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;

                            output = gainStageOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = ((voltageWhenOpen) *
                                                     Math.Exp(-1 * time / timeConstantPga));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantPga)));

                            gainStageInputCausedByVcmStepUp = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga)));

                            // The step-down term uses the same scale as the step-up term. Long
                            // after both events they cancel, and the input returns toward its
                            // pre-step level.
                            gainStageInputCausedByVcmStepDown = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                               (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantPga)));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp -
                                              gainStageInputCausedByVcmStepDown);

                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;

                            output = gainStageOutput;
                        }
                        break;
                    #endregion

                    #region first order filter
                    // This model uses the external RC time constant in its exponentials and then
                    // passes the result through the alpha lag, which stands for the amplifier
                    // loop.
                    case (1):
                        if (settledOutputSaved == false)
                        {
                            gainStageInputPartOne = ((voltageWhenOpen) *
                                                     Math.Exp(-1 * time / timeConstantRC));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantRC)));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo);

                            gainStageOutput = gainStageInput * dcGain;

                            // At time zero the lag filter is seeded with the unfiltered
                            // open-circuit level, so it does not start from the zero default.
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;

                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                // Each step moves alpha of the way from the previous output toward
                                // the new target. With alpha 0.5, a previous value of 0 and a
                                // target of 1, the result is 0.5.
                                firstPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;

                                outputPrevious = firstPartOutput;
                            }

                            output = firstPartOutput;
                        }
                        else if ((settledOutputSaved == true) && (!secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = ((voltageWhenOpen) *
                                                     Math.Exp(-1 * time / timeConstantRC));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantRC)));

                            gainStageInputCausedByVcmStepUp = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC)));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp);

                            gainStageOutput = gainStageInput * dcGain;

                            // outputPrevious carries over from the first phase, so the lag
                            // continues from its last value instead of restarting at the phase
                            // change.
                            secondPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;

                            outputPrevious = secondPartOutput;

                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = ((voltageWhenOpen) *
                                                     Math.Exp(-1 * time / timeConstantRC));

                            gainStageInputPartTwo = ((2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                     (1 - Math.Exp(-1 * time / timeConstantRC)));

                            gainStageInputCausedByVcmStepUp = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC)));

                            gainStageInputCausedByVcmStepDown = ((1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                               (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantRC)));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp -
                                              gainStageInputCausedByVcmStepDown);

                            gainStageOutput = gainStageInput * dcGain;

                            thirdPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;

                            outputPrevious = thirdPartOutput;

                            output = thirdPartOutput;
                        }
                        break;
                    #endregion

                    #region second order filter
                    // Unlike order 1, the open-circuit decay here is the two-root fit from Setup.
                    // The charging response replaces the single exponential rise.
                    case (2):
                        if (settledOutputSaved == false)
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);


                            // The bracket is the normalized charging step response. It is 0 at
                            // time 0 and tends to 1, so the term moves from 0 toward its scaled
                            // final value.
                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) +
                                                     chargConstantThree * Math.Exp(time * chargRootThree));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo);

                            gainStageOutput = dcGain * gainStageInput;


                            // The exact comparison works because time starts at 0 and only grows
                            // by adding a positive timeStep. The seed branch runs only on the
                            // first step.
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain;

                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                firstPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;


                                outputPrevious = firstPartOutput;
                            }


                            output = firstPartOutput;
                        }
                        else if ((settledOutputSaved == true) && (!secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);


                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) +
                                                     chargConstantThree * Math.Exp(time * chargRootThree));

                            // The same charging response is shifted to start at timeWhenSettled,
                            // so it adds nothing at the capture step.
                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) +
                                                               chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) +
                                                               chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));


                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp);

                            gainStageOutput = gainStageInput * dcGain;


                            secondPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;


                            outputPrevious = secondPartOutput;


                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);


                            gainStageInputPartTwo = (2.37426794277 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) +
                                                     chargConstantThree * Math.Exp(time * chargRootThree));

                            gainStageInputCausedByVcmStepUp = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                              (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) +
                                                               chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) +
                                                               chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));

                            // This term is shifted to timeAfterSecondPart and subtracted with the
                            // same scale. Late in the run it cancels the step-up term.
                            gainStageInputCausedByVcmStepDown = (1.0466161335200002 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                                (chargConstantOne * Math.Exp((time - timeAfterSecondPart) * chargRootOne) +
                                                                 chargConstantTwo * Math.Exp((time - timeAfterSecondPart) * chargRootTwo) +
                                                                 chargConstantThree * Math.Exp((time - timeAfterSecondPart) * chargRootThree));

                            gainStageInput = (gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp -
                                              gainStageInputCausedByVcmStepDown);

                            gainStageOutput = gainStageInput * dcGain;


                            thirdPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;


                            outputPrevious = thirdPartOutput;


                            output = thirdPartOutput;

                        }
                        break;
                    #endregion

                    default:
                        // An unsupported filter order gives a constant output of 1.
                        output = 1;
                        break;
                }
                #endregion


                #region conversion impulses
                // A new conversion pulse begins each time the time reaches the next multiple of
                // the conversion period. The oversampling counter restarts at each pulse, so each
                // conversion admits that many samples.
                if (time >= convstCounter * (1 / trueSamplingFrequency))
                {
                    // The pulse stays high for one step only: the counter moves to the next
                    // period, so time falls below the threshold until that period is reached. If a
                    // time step were longer than the period, time would stay ahead and a pulse
                    // would fire on every step.
                    convst = 1.5;
                    convstCounter++;
                    // Resetting here starts a new oversampling window. For a ratio of 4, the pulse
                    // step and the next 3 steps are evaluated, and the rest of the period is
                    // skipped. For a ratio of 1, only the pulse step is evaluated.
                    oversamplingRatioCounter = 0;
                }
                else
                    convst = 0.5;
                #endregion


                // After detection has been found, no further samples are processed.
                if ((convst == 1.5 && !numberOfConversionsFound) ||
                    (oversamplingRatioCounter < oversamplingRatio && !numberOfConversionsFound))
                {
                    #region saving only full scale outputs

                    // Only samples on the expected side of the rail are evaluated. These are
                    // samples below the threshold for a non-negative open voltage, or above zero
                    // for a non-positive one.
                    if ((output < firstPartOutputThreshold &&
                         voltageWhenOpen >= 0) ||
                        (output > 0 && voltageWhenOpen <= 0))
                    {
                        if (sampledOutputCounter < 8000)
                            sampledOutput[sampledOutputCounter] = output;

                        // The increment happens before this sample can set secondPartOutputIsOver.
                        // The sample that confirms the rise is therefore not counted; counting
                        // begins with the next accepted sample.
                        if (secondPartOutputIsOver)
                            checkDirectionCounter++;

                        // settledOutput is tested here before this sample's settling check. The
                        // sample that declares settling does not count, and waitOneConversion
                        // first reaches 1 on the next accepted sample.
                        if (settledOutput)
                            waitOneConversion++;

                        #region checking if the outputs have settled
                        // Settling means openDetectRegister consecutive samples, none falling more
                        // than one tolerance below the previous sample. Any larger drop resets the
                        // count.
                        if (settledOutput == false)
                        {
                            // Rising samples always count. With a tolerance of 1.34 mV and a
                            // previous sample of 10 mV, 8.7 mV counts, while 8.6 mV resets the run
                            // to 0.
                            if (output > (lastSampledOutput - outputSettledTolerance))
                                samplesWithinToleranceRange += 1;
                            else
                                samplesWithinToleranceRange = 0;

                            // Once this becomes true, the enclosing block no longer runs, so
                            // settledOutput cannot revert to false later in the same call.
                            if (samplesWithinToleranceRange >= openDetectRegister)
                                settledOutput = true;
                            else
                                settledOutput = false;
                        }
                        #endregion


                        // waitOneConversion delays the capture by one sample after settling is
                        // declared.
                        if (settledOutput && (settledOutputSaved == false) && waitOneConversion >= 1)
                        {
                            // This time anchors all step-up terms in the models, and
                            // outputWhenSettled is the reference level for both the rise test and
                            // the return test.
                            timeWhenSettled = time;

                            outputWhenSettled = output;

                            settledOutputSaved = true;
                        }


                        if (settledOutput && (secondPartOutputIsOver == false) && (settledOutputSaved == true))
                        {
                            // The rise counts only when the input-referred level exceeds the
                            // settled level by 20 LSB. Two such samples are required, which
                            // filters out a single noisy sample.
                            if ((output / dcGain) > (outputWhenSettled / dcGain + 20 * lsb))
                            {
                                // The counter is never reset by a sample below the margin, so the
                                // two qualifying samples need not be consecutive. The 20-LSB
                                // margin is 20 × 4.4 / 65536, about 1.34 mV, the same size as the
                                // settling tolerance.
                                secondPartOutputCounter += 1;

                                if (secondPartOutputCounter >= 2)
                                {
                                    secondPartOutputIsOver = true;

                                    outputAfterSecondPart = output;

                                    timeAfterSecondPart = time;

                                    // Recorded once, on the second qualifying sample, as an
                                    // input-referred level (output divided by dcGain).
                                    outputs.CommonModeStepMaximum = output / dcGain;
                                }
                            }
                        }


                        // After the step-down starts, the detection flag is raised only when at
                        // least two samples have passed and the output has fallen back to within
                        // tolerance of the settled level.
                        if (checkDirectionCounter >= 2)
                        {
                            // Unlike the rise test, this compares the raw output with the settled
                            // output plus the tolerance, without dividing by dcGain. Any accepted
                            // sample at or below that level sets the flag.
                            if (output <= (outputWhenSettled +
                                                                        outputSettledTolerance) &&
                                secondPartOutputIsOver)
                            {
                                openDetectFlag = true;

                                if (openDetectFlag && !numberOfConversionsFound)
                                {
                                    // convstCounter already includes the pulse in progress.
                                    // Detection during the 5th pulse stores 5, and
                                    // ConversionsToError then reports 4.
                                    numberOfConversions = convstCounter;

                                    timeToError = time;

                                    pointsToError = i;

                                    numberOfConversionsFound = true;
                                }
                            }
                        }


                        // The counter keeps growing past 8000 even though the array stops taking
                        // values.
                        sampledOutputCounter++;

                        // Updated only for accepted samples, so the settling test compares
                        // consecutive accepted samples. A sample outside the window neither counts
                        // nor resets the run.
                        lastSampledOutput = output;
                    }
                    #endregion

                    // Counts every evaluated step in the window, including samples rejected by the
                    // output test. The ratio therefore limits time steps per conversion, not
                    // accepted samples.
                    oversamplingRatioCounter++;
                }

                // Every step is recorded whether or not it was evaluated, so the input trace has
                // exactly 10,000 points.
                outputs.InputSignal.Add(new Tuple<double, double>(time, output / dcGain));

                // The pulse and detect traces record only level changes, which keeps them as step
                // waveforms.
                if (outputs.Convst.Count != 0)
                {
                    // The list is non-empty in this branch, so LastOrDefault returns a real entry.
                    // A point is added only when the level changes.
                    if (convst != outputs.Convst.LastOrDefault().Item2)
                    {
                        outputs.Convst.Add(new Tuple<double, double>(time, convst));

                        if (openDetectFlag && convst == 1.5)
                            openDetectSampleIterator += 1;
                    }
                }
                else
                    outputs.Convst.Add(new Tuple<double, double>(time, convst));

                // The detect trace uses 4 for raised and 3 for not raised. Once set, the flag
                // stays true for the rest of the loop.
                if (openDetectFlag)
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (4 != outputs.DetectSignal.LastOrDefault().Item2)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                    }
                    else
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                }
                else
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (3 != outputs.DetectSignal.LastOrDefault().Item2)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                    }
                    else
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                }

                // These outputs are rewritten on every step. The values after the last step are
                // the ones returned, and they stay 0 if no detection happened.
                outputs.TimeToError = timeToError;

                // The conversion in progress at detection is not counted.
                if (numberOfConversions > 0)
                    outputs.ConversionsToError = numberOfConversions - 1;
                else
                    outputs.ConversionsToError = 0;

                time += timeStep;
            }

            // Extends the last level to the end of the time axis, so plots reach the full window.
            // Both traces are non-empty here because the first loop step always adds an entry to
            // each.
            outputs.DetectSignal.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1,
                                                                        outputs.DetectSignal.Last().Item2));

            // The closing points use the last time value of the input trace, which is the final
            // loop time before the last increment.
            outputs.Convst.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1,
                                                                  outputs.Convst.Last().Item2));

            #region messages
            // The message reflects how far the settle, rise and return sequence got. On success no
            // message is written.
            if (!openDetectFlag)
            {
                // Settling was never reached, so the rise and return tests never ran.
                if (!settledOutput)
                    outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine +
                                       "The RC constant of the external components is probably too large.";
                else if (settledOutput && !secondPartOutputIsOver)
                    outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." + Environment.NewLine +
                                       "Try one or more of following to fix this:" + Environment.NewLine +
                                       "- increase Open Detect Register value" + Environment.NewLine +
                                       "- lower the size of external RC components" + Environment.NewLine +
                                       "- decrease Oversampling Ratio" + Environment.NewLine +
                                       "- decrease the Sampling Frequency";
                else
                    outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits.";
            }
            #endregion
        }


        /// <summary>
        /// The parameters shadow the same-named fields. Setup passes those fields, so the result is
        /// the same either way.
        /// </summary>
        private double timeConstantOfAnalogFilter(int filterOrder,
                                                  double r1,
                                                  double r2,
                                                  double c1,
                                                  double c2,
                                                  double pulldownResistor)
        {
            double timeConstant;

            switch (filterOrder)
            {
                case 0:
                    timeConstant = 0;
                    break;
                case 1:
                    // The first-order time constant is C1 × (2·R1 + Rpd). For example, 1 nF and
                    // 2·1 kΩ + 0 gives 2 µs. Orders 0 and 2 return 0 here, so their models do not
                    // use this value.
                    timeConstant = c1 * (2 * r1 + pulldownResistor);
                    break;
                case 2:
                    timeConstant = 0;
                    break;
                default:
                    timeConstant = 0;
                    break;
            }

            return timeConstant;
        }

        /// <summary>
        /// Reads input through the field, so this must run while Calculate holds the configuration.
        /// </summary>
        private double timeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double timeConstant;


            // The time constant depends only on the bandwidth mode. inputRange is not used.
            if (input.BandwidthModeLow)
                timeConstant = 6.315683104284559E-06;
            else
                timeConstant = 7.237984944991314E-07;

            return timeConstant;
        }


        /// <summary>
        /// Returns the common-mode step for the chosen filter model from the range divider, a fixed
        /// 1.12 MΩ feedback resistor and the external parts. Unlike determineDcGainOfFeedbackLoop,
        /// an unlisted range still gets a divider here rather than a zero result.
        /// </summary>
        private double determinePgaVoltageStepWhenVcmChanged(int filterOrder,
                                                             double inputRange,
                                                             double r1,
                                                             double r2,
                                                             double c1,
                                                             double c2,
                                                             double pulldownResistor)
        {
            double pgaStep, resistorDivider;

            var resistorRF = 1.12e6;
            // Any range not listed falls back to the 392 kΩ value.
            if (inputRange == 2.5) resistorDivider = 2.016e6;
            else if (inputRange == 5) resistorDivider = 1.008e6;
            else if (inputRange == 6.25) resistorDivider = 784400;
            else if (inputRange == 10) resistorDivider = 504000;
            else resistorDivider = 392000;

            switch (filterOrder)
            {
                case (0):

                    // Example: at range 10 (504 kΩ) with a 1.12 MΩ pulldown, the numerator is
                    // 5.6448e11, the denominator is 3.63776e12 + 3.07328e12 = 6.71104e12, and the
                    // step is about 0.168.
                    var numberNo1 = pulldownResistor * resistorDivider;
                    var denumerNo1Part1 = pulldownResistor + resistorRF;
                    var denumerNo1Part2 = resistorRF + resistorDivider;
                    var denumerNo1 = (pulldownResistor + resistorRF + resistorDivider) *
                                     resistorRF;

                    var numbNo = numberNo1;
                    var denumNo = (denumerNo1Part1) * (denumerNo1Part2) +
                                  denumerNo1;

                    pgaStep = 2 * numbNo / denumNo;
                    break;
                case (1):
                    // With r1 = 0, this formula simplifies to the order-0 result: 2·Rpd·D / (2·RF²
                    // + 2·RF·D + Rpd·D + 2·RF·Rpd).
                    var numberNo3Part1 = 2 * (Math.Pow(resistorRF, 2));
                    var numberNo3Part2 = (2 * resistorRF + 2 * r1 + pulldownResistor) * resistorDivider;
                    var numberNo3Part3 = 2 * resistorRF * (2 * r1 + pulldownResistor);
                    var numberNo3Part4 = 2 * (Math.Pow(r1, 2));
                    var numberNo3Part5 = 2 * r1 * pulldownResistor;

                    var denumNo3 = numberNo3Part1 + numberNo3Part2 + numberNo3Part3 + numberNo3Part4 + numberNo3Part5;
                    var numbNo3 = 2 * resistorDivider * pulldownResistor;

                    pgaStep = numbNo3 / denumNo3;
                    break;
                case (2):
                    // With r1 = r2 = 0, the numerator reduces to Rpd·D and the denominator to the
                    // order-0 one, so all three orders agree when the filter resistors are zero.
                    var denumerNo4Part1 = pulldownResistor + r2 + r1 + resistorRF;
                    var denumerNo4Part2 = resistorDivider + resistorRF + r1 + r2;

                    var denumerNo5Part1 = r1 + r2 + resistorRF;
                    var denumerNo5Part2 = pulldownResistor + r1 + r2 + resistorRF + resistorDivider;

                    var numbNo4 = (denumerNo4Part1) * (denumerNo4Part2) - (denumerNo5Part1) * (denumerNo5Part2);
                    var denumNo4 = (denumerNo4Part1) * (denumerNo4Part2) + (denumerNo5Part1) * (denumerNo5Part2);

                    pgaStep = 2 * numbNo4 / denumNo4;
                    break;
                default:
                    pgaStep = 0;
                    break;
            }

            return pgaStep;
        }


        /// <summary>
        /// Converts a code count to volts with a 2^15 full scale over 4.4 V. inputRange is not
        /// used.
        /// </summary>
        private double registerValueToVoltage(double inputRange, double registerValue)
        {
            // Example: 350 codes give 350 / 32768 × 4.4 ≈ 0.047 V. One code here is 2 × the lsb
            // field, because the lsb field divides by 2^16.
            var voltage = (registerValue) / (Math.Pow(2, 15)) * 4.4;

            return voltage;
        }


        private double determineDcGainOfFeedbackLoop(double inputRange)
        {
            double resistorDivider;

            // The dividers match those in determinePgaVoltageStepWhenVcmChanged. Range 2.5 gives
            // 2.016 MΩ / 1.12 MΩ = 1.8.
            if (inputRange == 2.5)
                resistorDivider = 2.016e6;
            else if (inputRange == 5)
                resistorDivider = 1.008e6;
            else if (inputRange == 6.25)
                resistorDivider = 784400;
            else if (inputRange == 10)
                resistorDivider = 504000;
            else if (inputRange == 12.5)
                resistorDivider = 392000;
            else
                return 0;

            // Example: 504 kΩ / 1.12 MΩ = 0.45.
            var dcGain = resistorDivider / 1.12e6;

            return dcGain;
        }


        /// <summary>
        /// Example: a settling time of 10 µs, ratio 1, 50 kHz and a register of 10 give 30 µs +
        /// (100 µs + 400 µs) = 530 µs, so the step is 53 ns.
        /// </summary>
        private double determineTimeStepValue(double samplingFrequency)
        {
            double timeStep;

            // The window is three settling times, plus a margin of startup conversions and
            // register-scaled conversions. The margin factor shrinks as the oversampling ratio
            // grows.
            var partOneCalc = settlingTime * 3;

            double partTwoCalc;

            double SamplingFrequency;

            // Reads input directly and recomputes the rate the same way as Setup's
            // trueSamplingFrequency.
            if (input.ExternalClockMode)
                SamplingFrequency = input.ExternalClockFrequency / oversamplingRatio;
            else
                SamplingFrequency = input.SamplingFrequency;


            // Above ratio 1 the register term is also divided by the ratio. With ratio 8, a
            // register of 10 and 50 kHz, the margin is 100 µs + 1.7 × 10 / 50 kHz / 8 = 142.5 µs.
            if (oversamplingRatio == 1)
                partTwoCalc = 5 / SamplingFrequency + 2 * openDetectRegister / SamplingFrequency;
            else if (oversamplingRatio < 16)
                partTwoCalc = 5 / SamplingFrequency + 1.7 * openDetectRegister * 1.0 / SamplingFrequency * 1.0 / oversamplingRatio;
            else if (oversamplingRatio < 64)
                partTwoCalc = 5 / SamplingFrequency + 1.5 * openDetectRegister * 1.0 / SamplingFrequency * 1.0 / oversamplingRatio;
            else if (oversamplingRatio < 128)
                partTwoCalc = 5 / SamplingFrequency + 1.2 * openDetectRegister * 1.0 / SamplingFrequency * 1.0 / oversamplingRatio;
            else
                partTwoCalc = 3 / SamplingFrequency + 0.9 * openDetectRegister * 1.0 / SamplingFrequency * 1.0 / oversamplingRatio;

            var allParts = partOneCalc + partTwoCalc;

            // The divisor must match the loop count in CalculateOpenDetect, so that 10,000 steps
            // cover the whole window.
            timeStep = allParts / (1e4);

            return timeStep;
        }

        /// <summary>
        /// Set only for the duration of Calculate and reset to null before it returns.
        /// </summary>
        private ConfigInputs input;
        private OpenDetectOutputs outputs;

        private string mode;
        private double inputRange;
        private double settlingTime;
        private int oversamplingRatio;
        private int filterOrder;
        private double samplingFrequency;
        private double trueSamplingFrequency;
        private double internalSamplingFrequency;
        private double r1;
        private double r2;
        private double c1;
        private double c2;
        private double pulldownResistor;
        private int openDetectRegister;
        private double voltageWhenOpen;
        private double freqForTimeStep;
        /// <summary>
        /// Fixed for the whole loop; time advances by this amount on every step.
        /// </summary>
        private double timeStep;
        private double internalTimeStep;
        private double timeConstantRC;
        private double timeConstantPga;
        private double time;
        private double pgaVoltageStepWhenVcmChanged;
        private double dcGain;
        private double alpha;
        private double firstPartOutputThreshold;
        private double outputSettledTolerance;
        /// <summary>
        /// Number of conversion pulses fired so far; the next pulse is due at convstCounter divided
        /// by trueSamplingFrequency.
        /// </summary>
        private int convstCounter;
        private int oversamplingRatioCounter;
        private int sampledOutputCounter;
        /// <summary>
        /// The lag state shared by the phase branches of orders 1 and 2, which lets the filtered
        /// output run on across phase changes.
        /// </summary>
        private double outputPrevious;
        private bool settledOutput;
        /// <summary>
        /// Set once when the settled level and time are captured. It moves the models from their
        /// first phase to the step-up phase.
        /// </summary>
        private bool settledOutputSaved;
        private double outputWhenSettled;
        private double timeWhenSettled;
        private double secondPartOutputCounter;
        /// <summary>
        /// Set once the rise has been confirmed. It moves the models to the step-down phase and
        /// starts the return test.
        /// </summary>
        private bool secondPartOutputIsOver;
        private double outputAfterSecondPart;
        private double timeAfterSecondPart;
        private double checkDirectionCounter;
        private double waitOneConversion;
        private bool openDetectFlag;
        private bool numberOfConversionsFound;
        private int numberOfConversions;
        private double timeToError;
        private int pointsToError;
        private int samplesWithinToleranceRange = 0;
        private double gainStageInputCausedByVcmStepUp;
        private double gainStageInputCausedByVcmStepDown;
        private double convst;
        private double lsb;
        private double output;
        private double firstPartOutput;
        private double secondPartOutput;
        private double thirdPartOutput;
        private double[] sampledOutput;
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
        private double chargSubstitutionOne;
        private double chargSubstitutionTwo;
        private double chargRootSquareRoot;
        private double chargRootOne;
        private double chargRootTwo;
        private double chargRootThree;
        private double chargConstantOne;
        private double chargConstantTwo;
        private double chargConstantThree;
        private double gainStageInputPartOne;
        private double gainStageInputPartTwo;
        private double gainStageInput;
        private double gainStageOutput;
        /// <summary>
        /// The previous accepted sample, seeded in Setup. Only the settling test reads it.
        /// </summary>
        private double lastSampledOutput;
    }
}
