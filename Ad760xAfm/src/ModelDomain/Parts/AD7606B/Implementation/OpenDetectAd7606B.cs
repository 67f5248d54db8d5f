/*
 * Simulates how the AD7606B front end's input settles after a connection opens, and whether the
 * open-detect logic would flag it. Calculate copies the configuration into fields, and Setup then
 * derives every constant and resets all per-run state. CalculateOpenDetect then steps time 10000
 * times. On each step it computes the output for the chosen filter order and current phase,
 * produces conversion-start pulses, takes oversampled samples and moves a small state machine:
 * settled, common-mode step seen, output back near the settled level. The shared fields are the
 * only link between the methods, so Setup must run before CalculateOpenDetect. The resulting
 * waveforms, counts and status text are returned in a new OpenDetectOutputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ad760x.Afm.DataTransferObjects.FunctionOutputs;
using Ad760x.Afm.DataTransferObjects;

namespace Ad760x.Afm.ModelDomain.Parts.AD7606B.Implementation
{
    /// <summary>
    /// Every intermediate value is kept in an instance field rather than a local, and Setup resets
    /// all of it on each call. Two concurrent Calculate calls on the same instance would therefore
    /// overwrite each other's state.
    /// </summary>
    class OpenDetectAd7606B : FunctionInterfaces.Additional.IOpenDetect
    {
        //Public or Private variables
        #region PublicOrPrivateVariables
        ConfigInputs input;
        /// <summary>
        /// Created fresh on every Calculate call; Setup creates its three waveform lists and
        /// CalculateOpenDetect fills them.
        /// </summary>
        OpenDetectOutputs outputs;
        private string mode;
        private double inputRange;
        private double settlingTime;
        private int oversamplingRatio;
        private int filterOrder; 
        private double samplingFrequency;
        /// <summary>
        /// Rate of conversion starts; the n-th start is due at time n divided by this rate. In
        /// external clock mode it is the clock divided by the oversampling ratio, e.g. 800000 Hz
        /// with ratio 4 gives 200000 starts per second.
        /// </summary>
        private double trueSamplingFrequency;
        private double internalSamplingFrequency; 
        private double r1; 
        private double r2;
        private double c1; 
        private double c2;
        private double pulldownResistor;
        /// <summary>
        /// Number of consecutive samples that must stay within tolerance before the output counts
        /// as settled; it also lengthens the simulated time span in determineTimeStepValue.
        /// </summary>
        private int openDetectRegister;
        /// <summary>
        /// Input voltage at time zero and the first value that settling is compared against. Its
        /// sign selects which sampling condition applies in CalculateOpenDetect.
        /// </summary>
        private double voltageWhenOpen; 

        //variables required for simulation
        private double freqForTimeStep;
        /// <summary>
        /// Simulation step: total simulated duration divided by the 10000 points computed in
        /// CalculateOpenDetect.
        /// </summary>
        private double timeStep; 
        private double internalTimeStep;
        /// <summary>
        /// Nonzero only for filter order 1; the other orders shape the input with timeConstantPga
        /// or with the second-order roots.
        /// </summary>
        private double timeConstantRC; 
        private double timeConstantPga;
        private double time;
        /// <summary>
        /// Resistor-network factor that scales every common-mode contribution to the gain stage
        /// input; it is 0 whenever pulldownResistor is 0.
        /// </summary>
        private double pgaVoltageStepWhenVcmChanged;
        private double dcGain;
        /// <summary>
        /// Smoothing weight of the recursive filter used for filter orders 1 and 2. For example, a
        /// timeStep of 1e-7 s and timeConstantPga of 1e-5 s give alpha = 1e-7 / 1.01e-5 ≈ 0.0099.
        /// </summary>
        private double alpha;
        /// <summary>
        /// For a non-negative open voltage, outputs at or above this level are not sampled.
        /// </summary>
        private double firstPartOutputThreshold; 
        /// <summary>
        /// Allowed drop between consecutive samples during settling, and allowed distance above the
        /// settled value when checking for the return after the step.
        /// </summary>
        private double outputSettledTolerance;
        /// <summary>
        /// Count of conversion starts so far; it also sets the time of the next start.
        /// </summary>
        private int convstCounter;
        /// <summary>
        /// Samples taken in the current conversion; it is reset to 0 on each conversion start.
        /// </summary>
        private int oversamplingRatioCounter;
        private int sampledOutputCounter; 
        /// <summary>
        /// Previous filter output; it carries the recursive filter state across steps and across
        /// phase changes.
        /// </summary>
        private double outputPrevious; 
        /// <summary>
        /// Once true it stays true, because the settling check only runs while it is false.
        /// </summary>
        private bool settledOutput; 
        /// <summary>
        /// Switches the waveform formulas from the first phase to the phase that includes the
        /// common-mode step up.
        /// </summary>
        private bool settledOutputSaved;
        private double outputWhenSettled; 
        private double timeWhenSettled;
        /// <summary>
        /// Counts samples above the step threshold and is never reset, so the two samples needed do
        /// not have to be consecutive.
        /// </summary>
        private double secondPartOutputCounter; 
        /// <summary>
        /// Set when the step up is confirmed; it switches the waveform to the third phase, which
        /// also subtracts a step-down term.
        /// </summary>
        private bool secondPartOutputIsOver;
        private double outputAfterSecondPart; 
        private double timeAfterSecondPart;
        /// <summary>
        /// Samples taken after the step up was confirmed; the return check needs at least two.
        /// </summary>
        private double checkDirectionCounter;
        /// <summary>
        /// Samples taken after settledOutput became true; the settled point is only saved once this
        /// reaches 1.
        /// </summary>
        private double waitOneConversion;
        /// <summary>
        /// Never cleared within a run; once set it also stops further sampling through
        /// numberOfConversionsFound.
        /// </summary>
        private bool openDetectFlag; 
        private bool numberOfConversionsFound; 
        private int numberOfConversions;
        private double timeToError;
        private int pointsToError;
        /// <summary>
        /// Consecutive samples that stayed above the previous sample minus the tolerance; any
        /// larger drop resets it.
        /// </summary>
        private int samplesWithinToleranceRange = 0;

        /// <summary>
        /// Step-up and step-down terms added to and subtracted from the gain stage input from the
        /// second and third phases on.
        /// </summary>
        private double gainStageInputCausedByVcmStepUp;
        private double gainStageInputCausedByVcmStepDown;
        /// <summary>
        /// 1.5 on a step where a conversion starts and 0.5 otherwise; these are the levels recorded
        /// in outputs.Convst.
        /// </summary>
        private double convst; 
        /// <summary>
        /// Voltage of one code of a 16-bit conversion: the reference divided by 65536.
        /// </summary>
        private double lsb;
        private double output;
        private double firstPartOutput; 
        private double secondPartOutput; 
        private double thirdPartOutput;
        double [] sampledOutput;

        //2nd Order calculation
        private double substitutionOne; 
        private double substitutionTwo; 
        private double substitutionThree;
        private double rootSquareRoot;
        /// <summary>
        /// Roots of substitutionTwo*c2*s^2 + (substitutionOne - substitutionThree)*s + 1 = 0, which
        /// set the decay rates of the second-order open-input response.
        /// </summary>
        private double rootOne; 
        private double rootTwo; 
        private double constantOneNumerator;
        private double constantOneDenumerator;
        private double constantOne;
        private double constantTwoNumerator; 
        private double constantTwoDenumerator; 
        private double constantTwo;
        /// <summary>
        /// Coefficients of the second-order charging polynomial; Setup solves it for its roots, and
        /// the roots give the common-mode charging response.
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

        //Gain stage output
        private double gainStageInputPartOne;
        private double gainStageInputPartTwo;
        private double gainStageInput;
        private double gainStageOutput;
        /// <summary>
        /// Last value actually sampled; settling compares each new sample with it, not with the
        /// previous simulation step.
        /// </summary>
        private double lastSampledOutput;

        #endregion

        /// <summary>
        /// Only a Mode of exactly "Software" runs the simulation. Any other mode returns a new
        /// OpenDetectOutputs with Valid never set and no waveforms.
        /// </summary>
        public Ad760x.Afm.DataTransferObjects.FunctionOutputs.OpenDetectOutputs Calculate(Ad760x.Afm.DataTransferObjects.ConfigInputs _configInputs, double _settlingTime)
        {
            input = _configInputs;
            settlingTime = _settlingTime;
            outputs = new OpenDetectOutputs();

            //Only software mode recognized
            if (input.Mode == "Software")
            {
                // Must precede CalculateOpenDetect, which reads only the fields Setup fills and
                // the lists it creates.
                Setup();
                CalculateOpenDetect();
                outputs.Valid = true; 
            }
            // Drops the configuration reference, so the helpers that read it cannot be used
            // outside a call.
            input = null; 
            return outputs; 
        }
        
        #region PrivateMethods
        /// <summary>
        /// Copies the configuration into fields, resets every state flag and counter so one
        /// instance can run repeatedly, and precomputes the time step, time constants, thresholds
        /// and exponential coefficients.
        /// </summary>
        private void Setup()
        {
            //Get parametrs of FE components
            mode = input.Mode; 
            inputRange = input.InputRange;
            oversamplingRatio = input.OversamplingRatio;
            filterOrder = input.FilterOrder;
            samplingFrequency = input.SamplingFrequency;

            // Uses the same rate formula as determineTimeStepValue, so the pulse spacing and the
            // simulated duration stay consistent.
            trueSamplingFrequency = input.ExternalClockMode ? input.ExternalClockFrequency / oversamplingRatio : input.SamplingFrequency;

            internalSamplingFrequency = ConstantsAd7606B.internalSamplingFrequency;
            r1 = input.ResistorR1;
            r2 = input.ResistorR2;
            c1 = input.CapacitorC1;
            c2 = input.CapacitorC2;
            pulldownResistor = input.PulldownResistor;
            openDetectRegister = input.OpenDetectRegister;
            voltageWhenOpen = input.VoltageWhenOpen;

            //If oversampling is off 
            freqForTimeStep = oversamplingRatio != 1 ? internalSamplingFrequency : samplingFrequency;

            //Calculate LSB value
            lsb = ConstantsAd7606B.adcVoltageReference / Math.Pow(2, 16);

            //Get other required parameters
            time = 0;
            // Reset here because it is also initialised at declaration, which only applies to the
            // first run of an instance.
            samplesWithinToleranceRange = 0;
            // Makes the first settling comparison run against the open voltage itself.
            lastSampledOutput = voltageWhenOpen;
            convstCounter = 0;
            oversamplingRatioCounter = 0;
            sampledOutputCounter = 0;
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

            //Determine required time step
            timeStep = determineTimeStepValue(freqForTimeStep);
            internalTimeStep = 1 / internalSamplingFrequency;

            //Calculate time constants
            timeConstantRC = timeConstantOfAnalogFilter(filterOrder, r1, r2, c1, c2, pulldownResistor);
            // Taken from a fixed table: exactly 2.5 or 5 select their own value, and any other
            // range uses the 10 V entry.
            timeConstantPga = timeConstantOfPgaFeedbackLoop(inputRange);

            //Calculate VCM output step when common mode is changed 
            pgaVoltageStepWhenVcmChanged = determinePgaVoltageStepWhenVcmChanged(filterOrder, inputRange, r1, r2,
                                                                                          c1, c2, pulldownResistor);
            // Ratio of the range's input resistance to 4.75 MΩ. For example, the 2.5 V range gives
            // 8064000 / 4750000 ≈ 1.698, and the 10 V range gives ≈ 0.424.
            dcGain = determineDcGainOfFeedbackLoop(inputRange); 

            //alpha parameter
            alpha = timeStep / (timeStep + timeConstantPga); 

            //First Order calculation
            firstPartOutputThreshold = registerValueToVoltage(inputRange, ConstantsAd7606B.openDetectMaxResolution); 
            // Both thresholds come from register-style counts converted to volts, so they scale
            // with adcVoltageReference.
            outputSettledTolerance = registerValueToVoltage(inputRange, ConstantsAd7606B.openDetectAdcTolerance);

            //Second Order calculation
            substitutionOne = (r1 + pulldownResistor) * (c1 + c2);
            // substitutionTwo*c2 and substitutionOne - substitutionThree become the s^2 and s
            // coefficients of the discharge quadratic.
            substitutionTwo = (r1 + pulldownResistor) * (c1 * r2);
            substitutionThree = -1 * c2 * r2;

            // A negative discriminant makes Math.Sqrt return NaN, which then spreads through every
            // filter-order-2 output value.
            rootSquareRoot = Math.Sqrt(Math.Pow(substitutionOne - substitutionThree, 2) - 4 * substitutionTwo * c2);
            // rootOne uses the plus sign and rootTwo the minus sign; with positive components both
            // are negative, so both exponentials decay.
            rootOne = (-1 * (substitutionOne - substitutionThree) + rootSquareRoot)/(2 * substitutionTwo * c2);
            rootTwo = (-1 * (substitutionOne - substitutionThree) - rootSquareRoot)/(2 * substitutionTwo * c2);

            // Each constant is voltageWhenOpen*(a*r + b)/(2*a*r + b) for its root r, with a =
            // substitutionTwo*c2 and b = substitutionOne - substitutionThree. The two constants
            // sum to voltageWhenOpen, so the order-2 waveform starts exactly at the open voltage.
            constantOneNumerator = rootOne * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantOneDenumerator = 2 * rootOne * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantOne = constantOneNumerator / constantOneDenumerator;

            constantTwoNumerator = rootTwo * voltageWhenOpen * substitutionTwo * c2 - voltageWhenOpen * (substitutionThree - substitutionOne);
            constantTwoDenumerator = 2 * rootTwo * substitutionTwo * c2 + (substitutionOne - substitutionThree);
            constantTwo = constantTwoNumerator / constantTwoDenumerator;

            //All ones are input and all twos are output
            chargSubstitutionOne = 4 * r1 * r2 * c1 * c2;
            chargSubstitutionTwo = 2 * r1 * c1 + 2 * r1 * c2 + 2 * r2 * c2;

            // A negative discriminant here also yields NaN, in this case in the common-mode terms
            // of filter order 2.
            chargRootSquareRoot = Math.Sqrt(Math.Pow(chargSubstitutionTwo,2) - 4 * chargSubstitutionOne);
            chargRootOne = (-1 * chargSubstitutionTwo + chargRootSquareRoot)/(2 * chargSubstitutionOne);
            chargRootTwo = (-1 * chargSubstitutionTwo - chargRootSquareRoot)/(2 * chargSubstitutionOne);
            // Third root of the cubic, at zero; its exponential is constantly 1.
            chargRootThree = 0;

            // Each constant is 1 over the cubic's derivative at its root, so the three terms form
            // a unit step response. They sum to 0 at time zero and approach chargConstantThree,
            // which is exactly 1, as the other terms decay.
            chargConstantOne = 1 / (Math.Pow(chargRootOne,2) * 3 * chargSubstitutionOne + 2 * chargRootOne * chargSubstitutionTwo +  1);
            chargConstantTwo = 1 / (Math.Pow(chargRootTwo,2) * 3 * chargSubstitutionOne + 2 * chargRootTwo * chargSubstitutionTwo +  1);
            chargConstantThree = 1 / (Math.Pow(chargRootThree,2) * 3 * chargSubstitutionOne + 2 * chargRootThree * chargSubstitutionTwo + 1);

            // Sampled outputs past 8000 are not stored; the checks below use the current output.
            sampledOutput = new double[8000];

            //Output will have additional values for highlights and "reactions"
            outputs.InputSignal = new List<Tuple<double, double>>();
            // Convst and DetectSignal get a point only when their level changes, while InputSignal
            // gets one point per step.
            outputs.Convst = new List<Tuple<double, double>>();
            outputs.DetectSignal = new List<Tuple<double, double>>();

        }

        /// <summary>
        /// Runs a fixed 10000 steps. Each step computes output, then the conversion pulse, then
        /// sampling and detection, then appends waveform points. After the loop it closes the step
        /// signals and chooses a status message.
        /// </summary>
        private void CalculateOpenDetect()
        {
            int convstEdgesAfterDetection = 0; 
            //Calculate all output data points
            for (int i = 0; i < 10000; i++)
            {
                //Different formulae are used for all filter orders
                switch (filterOrder)
                {
                    //First order formulae are also used for zero order simulation
                    case 0:
                        // Filter order 0 follows timeConstantPga directly with no alpha smoothing;
                        // outputPrevious is kept but not fed back.
                        if (!settledOutputSaved)
                        {
                            // Open voltage decaying toward zero plus the normal common-mode level
                            // rising from zero, both with the same time constant.
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            // Sum of both parts times the DC gain; at time zero partTwo is 0, so
                            // the output equals voltageWhenOpen*dcGain.
                            gainStageOutput = dcGain * gainStageInput; 

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else if (settledOutputSaved && !(secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantPga));
                            // Starts from zero at timeWhenSettled, so the change of phase adds no
                            // jump to the output.
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantPga);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantPga));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantPga));
                            // Subtracts a term of the same size starting at timeAfterSecondPart;
                            // once both exponentials have run out, the two terms cancel and the
                            // input returns to the first-phase curve.
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeAfterSecondPart) / timeConstantPga));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain;

                            outputPrevious = gainStageOutput;
                            output = gainStageOutput;
                        }
                        break;
                    // Filter order 1 shapes the input with timeConstantRC, then runs it through
                    // the alpha filter that stands for the PGA loop.
                    case 1:
                        if (!settledOutputSaved)
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;
                            gainStageOutput = gainStageInput * dcGain; 

                            // Time is exactly 0 only on the first iteration, which seeds the
                            // filter state with the undisturbed output.
                            if (time == 0)
                            {
                                firstPartOutput = voltageWhenOpen * dcGain; 
                                outputPrevious = firstPartOutput;
                            }
                            else
                            {
                                // Example: alpha 0.01, previous output 1.0 and gain output 0.5
                                // give 0.01*0.5 + 0.99*1.0 = 0.995.
                                firstPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;
                                outputPrevious = firstPartOutput;
                            }
                            output = firstPartOutput;
                        }
                        else if (settledOutputSaved && !(secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                               (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain; 

                            // Continues from outputPrevious left by the first phase, so the filter
                            // state carries over without a reset.
                            secondPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;
                            outputPrevious = secondPartOutput;
                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = voltageWhenOpen * Math.Exp(-1 * time / timeConstantRC);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (1 - Math.Exp(-1 * time / timeConstantRC));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (1 - Math.Exp(-1 * (time - timeWhenSettled) / timeConstantRC));
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain)*pgaVoltageStepWhenVcmChanged*(1-Math.Exp(-1*(time- timeAfterSecondPart)/timeConstantRC));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo +gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain; 

                            thirdPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;
                            outputPrevious = thirdPartOutput;
                            output = thirdPartOutput;
                        }
                        break;
                    // Filter order 2 uses the discharge roots for the open voltage and the three
                    // charging roots for the common-mode parts.
                    case 2:
                        if (!settledOutputSaved)
                        {
                            //Calculate input signal into the gan stage (one part without VCM change, one with VCM change)
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            // The charging sum is 0 at time zero, so the common-mode contribution
                            // starts from nothing, as in the other orders.
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode/dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time*chargRootOne) + chargConstantTwo * Math.Exp(time*chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo;

                            //Multiply gain stage input with DC gain to get output
                            gainStageOutput = dcGain * gainStageInput; 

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
                        else if (settledOutputSaved && !(secondPartOutputIsOver))
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            // Same charging response shifted to start at timeWhenSettled, so it is
                            // zero at the moment the phase changes.
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * ( 
                                                               chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled)*chargRootThree));
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp;
                            gainStageOutput = gainStageInput * dcGain; 

                            secondPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;
                            outputPrevious = secondPartOutput;
                            output = secondPartOutput;
                        }
                        else
                        {
                            gainStageInputPartOne = constantOne * Math.Exp(time * rootOne) + constantTwo * Math.Exp(time * rootTwo);
                            gainStageInputPartTwo = (ConstantsAd7606B.openDetectNormalCommonMode / dcGain) * pgaVoltageStepWhenVcmChanged *
                                                    (chargConstantOne * Math.Exp(time * chargRootOne) + chargConstantTwo * Math.Exp(time * chargRootTwo) + chargConstantThree * Math.Exp(time * chargRootThree));
                            gainStageInputCausedByVcmStepUp = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeWhenSettled) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeWhenSettled) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeWhenSettled) * chargRootThree));
                            // Mirrors the step-up term from timeAfterSecondPart on; far enough
                            // past both start times the two terms cancel.
                            gainStageInputCausedByVcmStepDown = (1.0499999999999998 / dcGain) * pgaVoltageStepWhenVcmChanged * (chargConstantOne * Math.Exp((time - timeAfterSecondPart) * chargRootOne) + chargConstantTwo * Math.Exp((time - timeAfterSecondPart) * chargRootTwo) + chargConstantThree * Math.Exp((time - timeAfterSecondPart) * chargRootThree));
                            
                            gainStageInput = gainStageInputPartOne + gainStageInputPartTwo + gainStageInputCausedByVcmStepUp - gainStageInputCausedByVcmStepDown;
                            gainStageOutput = gainStageInput * dcGain; 

                            thirdPartOutput = alpha * gainStageOutput + (1 - alpha) * outputPrevious;
                            outputPrevious = thirdPartOutput;
                            output = thirdPartOutput; 
                        }
                        break;
                    default:
                        // Any other filter order yields a constant output of 1 on every step.
                        output = 1;
                        break;
                }
                //Determine the convst signal using internal and sampling frequency
                if (time >= convstCounter * (1/trueSamplingFrequency))
                {
                    // Time 0 satisfies the start condition, so the first conversion begins on the
                    // first step. With 200000 starts per second, later starts fall on the first
                    // steps at or after 5 µs, 10 µs and so on, and at most one start is counted
                    // per step.
                    convst = 1.5; 
                    convstCounter++;
                    oversamplingRatioCounter = 0; 
                }
                else
                {
                    // Low level between starts; a start shows as a one-step pulse.
                    convst = 0.5;   
                }
                //If new conversion is started reset oversampling ratio counter 
                //Start sampling and when target number of samples is reached stop sampling
                if ((convst == 1.5 && !(numberOfConversionsFound)) || (oversamplingRatioCounter < oversamplingRatio && !(numberOfConversionsFound)))
                {
                    // The outer condition lets each conversion take the start step plus steps
                    // while fewer than oversamplingRatio samples were taken; with ratio 4 that is
                    // four consecutive steps. Sampling stops for good once detection is recorded.
                    // The inner test requires a positive open voltage to stay below the threshold,
                    // or a negative one to be above zero.
                    if ((output < firstPartOutputThreshold && voltageWhenOpen >= 0) || (output > 0 && voltageWhenOpen <= 0))
                    {

                        //sample output
                        if (sampledOutputCounter < 8000)
                            sampledOutput[sampledOutputCounter] = output; 

                        //Increment checkdirectonCounter and waitOneConversion counters
                        if(secondPartOutputIsOver == true)
                            checkDirectionCounter++;
                        // Checked before the settling test, so it is still 0 on the sample where
                        // settledOutput first becomes true.
                        if(settledOutput == true)
                            waitOneConversion++;

                        //If output is not settled yet determine whether it is settled in following step
                        if (!(settledOutput))
                        { 
                            //output when open is sampled
                            if (output > (lastSampledOutput - outputSettledTolerance))
                            {
                                // Example: previous sample 1.000 V and tolerance 0.010 V; the
                                // current sample must exceed 0.990 V to count.
                                samplesWithinToleranceRange++;
                            }
                            else
                            {
                                // A single larger drop restarts the count, so the required samples
                                // must be consecutive.
                                samplesWithinToleranceRange = 0;
                            }
                            //In this case it is determined that the output is settled
                            if (samplesWithinToleranceRange >= openDetectRegister)
                            {
                                // Example: with openDetectRegister 10 the tenth consecutive
                                // in-tolerance sample sets this; a register value of 0 or less
                                // sets it on the first sample.
                                settledOutput = true;
                            }
                            else
                            {
                                settledOutput = false;
                            }
                        }

                        //save the values of output and time when output is settled for the first time
                        if (settledOutput && !(settledOutputSaved) && waitOneConversion >= 1)
                        {
                            // Because waitOneConversion only reaches 1 on the sample after
                            // settling, the saved time and value belong to that next sample.
                            // Saving it switches the waveform to the step-up phase on the
                            // following steps.
                            timeWhenSettled = time; 
                            outputWhenSettled = output;
                            settledOutputSaved = true; 
                        }

                        //Search for second part of the output response
                        if (settledOutput && !(secondPartOutputIsOver) && settledOutputSaved)
                        {
                            // Compared at the gain stage input: the sample must exceed the saved
                            // settled level by openDetectCommonModeStepMin codes of lsb.
                            if ((output/dcGain) > (outputWhenSettled/dcGain + ConstantsAd7606B.openDetectCommonModeStepMin * lsb)) 
                            {
                                //Make sure that noise does not trigger this condition
                                secondPartOutputCounter++;
                                //Two conditions need to be met to determine the begiining of the second part
                                if (secondPartOutputCounter >= 2)
                                {
                                    // Ends the step-up phase. From here on checkDirectionCounter
                                    // counts samples, and the waveform subtracts the step-down
                                    // term from timeAfterSecondPart.
                                    secondPartOutputIsOver = true;
                                    outputAfterSecondPart = output;
                                    timeAfterSecondPart = time;
                                    // Reported at the gain stage input, like the InputSignal
                                    // points.
                                    outputs.CommonModeStepMaximum = output / dcGain;
                                }
                            }
                        }
                        // Needs two samples taken after the step was confirmed, so the confirming
                        // sample itself cannot trigger detection.
                        if (checkDirectionCounter >= 2)
                        {
                            // Detection means the output has fallen back to no more than the
                            // tolerance above the saved settled value.
                            if (output <= (outputWhenSettled + outputSettledTolerance) && secondPartOutputIsOver == true)
                            {
                                openDetectFlag = true;
                                if (openDetectFlag == true && numberOfConversionsFound == false)
                                {
                                    // convstCounter counts starts including the current
                                    // conversion, which is why ConversionsToError later subtracts
                                    // one.
                                    numberOfConversions = convstCounter;
                                    timeToError = time;
                                    pointsToError = i; 
                                    numberOfConversionsFound = true;
                                }
                            }
                        }

                        // Both update only on sampled steps, so settling compares successive
                        // samples rather than successive time steps.
                        sampledOutputCounter++;
                        lastSampledOutput = output; 
                    }

                    // Advances even when the inner condition skipped the sample, so skipped steps
                    // still use up the conversion's sample slots.
                    oversamplingRatioCounter++;        
                }

                //Collect additional data for highlights
                outputs.InputSignal.Add(new Tuple<double, double>(time, output / dcGain));

                // The first step always adds a point; after that a point is added only when the
                // level differs from the last recorded one, giving edge pairs.
                if (outputs.Convst.Count != 0)
                {
                    if (convst != outputs.Convst.LastOrDefault().Item2)
                    {
                        outputs.Convst.Add(new Tuple<double, double>(time, convst));
                        //In case the conversion is the one where the open detect flag is set, count the conversion 
                        //Last condition ensures that output is counted only once
                        if (openDetectFlag == true && convst == 1.5)
                            convstEdgesAfterDetection++; 
                    }
                }
                else
                {
                    outputs.Convst.Add(new Tuple<double, double>(time, convst));
                }

                //If open detect is detected send additional information to the user
                if (openDetectFlag == true)
                {
                    // DetectSignal holds 4 while detected and 3 otherwise, again recorded only
                    // when the level changes.
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (outputs.DetectSignal.LastOrDefault().Item2 != 4)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                    }
                    else
                    {
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 4));
                    }
                }
                else
                {
                    if (outputs.DetectSignal.Count != 0)
                    {
                        if (outputs.DetectSignal.LastOrDefault().Item2 != 3)
                            outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                    }
                    else
                    {
                        outputs.DetectSignal.Add(new Tuple<double, double>(time, 3));
                    }
                }

                // Written on every step, so the outputs hold the values from the last step; both
                // stay 0 if detection never happened.
                outputs.TimeToError = timeToError;
                // Example: detection during the 7th conversion gives numberOfConversions 7 and
                // reports 6.
                if(numberOfConversions > 0)
                    outputs.ConversionsToError = numberOfConversions - 1; 
                else
                    outputs.ConversionsToError = 0;

                //Increment time with time step
                time = time + timeStep;
            }
            //Calculate one extra point for the open detect signal and convst signal
            outputs.DetectSignal.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.DetectSignal.Last().Item2));
            // Together with the DetectSignal point just before it, this extends both step signals
            // to the last InputSignal time; otherwise they would end at their last level change.
            outputs.Convst.Add(new Tuple<double, double>(outputs.InputSignal.Last().Item1, outputs.Convst.Last().Item2));
            // The message depends on how far the state machine got: never settled, settled with no
            // step found, or step found but no return. Valid is still set to true in every case.
            if (openDetectFlag == false)
            {
                if (!(settledOutput))
                {
                    outputs.StatusMessage = "The input voltage did not settle within the calculated range." + Environment.NewLine + "The RC constant of the external components is probably too large.";
                }
                else if (settledOutput && !(secondPartOutputIsOver))
                {
                    outputs.StatusMessage = "Open Detect could not detect a break in connection based on current settings." +
                                             Environment.NewLine + "Try one or more of following to fix this:" + Environment.NewLine +
                                             "- increase Open Detect Register value" + Environment.NewLine + "- lower the size of external RC components" +
                                             Environment.NewLine + "- decrease Oversampling Ratio" + Environment.NewLine + "- decrease the Sampling Frequency";


                }
                else
                {
                    outputs.StatusMessage = "After the common mode voltage step, the input did not settle within expected limits."; 
                }
            }
        }

        /// <summary>
        /// Calculates the reistance and capacitance of the analog filter
        /// 
        /// </summary>
        /// <param name="filterOrder"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="pulldownResistor"></param>
        /// <returns></returns>
        private double timeConstantOfAnalogFilter(int filterOrder, double r1, double r2, double c1, double c2, double pulldownResistor)
        {
            // Only filter order 1 gets a nonzero value: c1*(2*r1 + pulldownResistor). For example,
            // c1 = 1 nF, r1 = 10 kΩ and pulldown 1 MΩ give 1e-9 * 1.02e6 = 1.02 ms.
            double result;
            switch (filterOrder)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = c1 * (2 * r1 + pulldownResistor);
                    break;
                case 2:
                    result = 0;
                    break;
                default:
                    result = 0;
                    break; 
            }
            return result;
        }

        /// <summary>
        /// Returns calculated parameter based on input range of the PGA
        /// </summary>
        /// <param name="inputRange"></param>
        /// <returns></returns>
        private double timeConstantOfPgaFeedbackLoop(double inputRange)
        {
            double result;
            // Exact double comparison; a range that is not exactly 2.5 or 5 takes the last value.
            if(inputRange==2.5)
                result = 0.000013644891693672181;
            else if(inputRange==5)
                result = 0.000010552886847726064;
            else
                result = 0.000006890991406933716; //If 10V is selected
            
            return result;
        }

        /// <summary>
        /// Determines the VCM step caused by the variations in the common mode voltage
        /// </summary>
        /// <param name="filterOrder"></param>
        /// <param name="inputRange"></param>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <param name="c1"></param>
        /// <param name="c2"></param>
        /// <param name="pulldownResistor"></param>
        /// <returns></returns>
        private double determinePgaVoltageStepWhenVcmChanged(int filterOrder, double inputRange, double r1, double r2, double c1, double c2
            , double pulldownResistor)
        {
            double result;
            double input;
            double RF = 4750000;
            // This local hides the class field of the same name, so the configuration cannot be
            // reached inside this method.
            if(inputRange == 2.5)
                input = 8064000;
            else if (inputRange == 5)
                input = 4032000;
            else
                input = 2016000; //If 10V is selected

            double numerator;
            double denumerator;

            double firstExpression;
            double secondExpression;
            double thirdExpression;
            double fourthExpression;
            double fifthExpression;

            switch (filterOrder)
            {
                // Example for the 10 V range with a 1 MΩ pulldown: numerator 2.016e12, denominator
                // 5.75e6*6.766e6 + 7.766e6*4.75e6 ≈ 7.579e13, result ≈ 2*2.016e12/7.579e13 ≈
                // 0.0532.
                case 0:
                    firstExpression = pulldownResistor * input;
                    secondExpression = pulldownResistor + RF;
                    thirdExpression = RF + input;
                    fourthExpression = (pulldownResistor + RF + input) * RF;

                    numerator = firstExpression;
                    denumerator = secondExpression * thirdExpression + fourthExpression;

                    result = 2 * numerator / denumerator; 
                    break;
                // As in the other orders, the numerator is proportional to pulldownResistor, so a
                // zero pulldown gives a zero step.
                case 1:
                    firstExpression = 2 * Math.Pow(RF, 2);
                    secondExpression = (2 * RF + 2 * r1 + pulldownResistor) * input;
                    thirdExpression = 2 * RF * (2*r1 + pulldownResistor);
                    fourthExpression= 2 * Math.Pow(r1, 2);
                    fifthExpression = 2 * r1 * pulldownResistor; 

                    denumerator = firstExpression + secondExpression + thirdExpression + fourthExpression + fifthExpression;
                    numerator= 2 * input * pulldownResistor; 

                    result = numerator / denumerator;
                    break;
                case 2:
                    secondExpression = pulldownResistor + r2 + r1 + RF;
                    thirdExpression = input + RF + r1 + r2;
                    fourthExpression = r1 + r2 + RF;
                    fifthExpression = pulldownResistor + r1 + r2 + RF + input;

                    // With pulldownResistor 0, secondExpression equals fourthExpression and
                    // thirdExpression equals fifthExpression, so the numerator is exactly 0.
                    numerator = secondExpression*thirdExpression - fourthExpression*fifthExpression;
                    denumerator = secondExpression * thirdExpression + fourthExpression * fifthExpression;

                    result = 2 * numerator / denumerator;
                    break;
                // Filter orders other than 0 to 2 get no common-mode step.
                default:
                    result = 0;
                    break;
            }
            return result; 
        }

        /// <summary>
        /// Converts register value of 350, 21 or 5 degrees to voltage value of input voltage according to input range of PGA
        /// </summary>
        /// <param name="inputRange"></param>
        /// <param name="registerValue"> Options are: 5, 21, 350 </param>
        /// <returns></returns>
        private double registerValueToVoltage(double inputRange, double registerValue)
        {
            double result;
            // The register count is a fraction of 2^15 codes of the reference; for example, 21
            // gives 21/32768 ≈ 0.064 % of adcVoltageReference.
            result = registerValue/Math.Pow(2,15)*ConstantsAd7606B.adcVoltageReference; 
            return result; 
        }

        /// <summary>
        /// Unlike the two table helpers above, which treat any other range as 10 V, this returns 0
        /// unless the range is exactly 2.5, 5 or 10.
        /// </summary>
        private double determineDcGainOfFeedbackLoop(double inputRange)
        {
            double result;
            double input; 
            if (inputRange == 2.5)
            {
                input = 8064000;
            }
            else if (inputRange == 5)
            {
                input = 4032000;
            }
            else if (inputRange == 10)
            {
                input = 2016000;
            }
            else
            {
                result = 0;
                return result;
            }
            double rf = 4750000;
            result = input/rf;
            return result;
        }

        /// <summary>
        /// Simulated span is three times the settling time plus an estimate of how long the
        /// conversions up to detection take, split into 10000 steps. Example: 10 µs settling, ratio
        /// 1, 200 kHz, register 10 gives 30 µs + (25 + 100) µs = 155 µs, so the step is 15.5 ns.
        /// </summary>
        private double determineTimeStepValue(double samplingFrequency)
        {
            double result;
            double tr = settlingTime * 3;
            double conversionsDuration;
            double conversionRate;

            // Reads the configuration field, so this only works while Calculate is running.
            conversionRate = input.ExternalClockMode ? input.ExternalClockFrequency / oversamplingRatio : input.SamplingFrequency;
            
            // The branches cover ratio 1, 2 to 15, 16 to 63, 64 to 127, and 128 or more. Higher
            // ratios multiply the register term by smaller factors and divide it by the ratio.
            if (oversamplingRatio == 1)
            {
                conversionsDuration = 5 / conversionRate + 2 * openDetectRegister / conversionRate;
            }
            //Empirically determined formula for OSR between 1 and 16 samples
            else if (oversamplingRatio < 16)
            {
                conversionsDuration = 5 / conversionRate + 1.7 * openDetectRegister * (1 / conversionRate) * (1.0 / oversamplingRatio);
            }
            //Empirically determined formula for OSR between 16 and 64 samples
            else if (oversamplingRatio < 64)
            {
                conversionsDuration = 5 / conversionRate + 1.5 * openDetectRegister * (1 / conversionRate) * (1.0 / oversamplingRatio);
            }
            //Empirically determined formula for OSR between 64 and 128 samples
            else if (oversamplingRatio < 128)
            {
                conversionsDuration = 5 / conversionRate + 1.2 * openDetectRegister * (1 / conversionRate) * (1.0 / oversamplingRatio);
            }
            //Empirical formula for oversampling ratio for anything higher
            else
            {
                // The highest branch counts 3 conversion periods of lead time instead of 5.
                conversionsDuration = 3 / conversionRate + 0.9 * openDetectRegister * (1 / conversionRate) * (1.0 / oversamplingRatio);
            }

            double totalSimulationTime = tr + conversionsDuration;

            //The total simulation is to be divided into 10,000 data points
            double totalDataPoints = 10000;
            // The divisor matches the 10000 iterations in CalculateOpenDetect, so the last step
            // lands at the end of the span.
            result = totalSimulationTime / totalDataPoints;

            return result;
        }
        #endregion 

    }
}
