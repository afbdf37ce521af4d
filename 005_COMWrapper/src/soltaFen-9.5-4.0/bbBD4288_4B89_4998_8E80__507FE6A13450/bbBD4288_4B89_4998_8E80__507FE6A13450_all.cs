/*
 * Turns failures reported by the native HAPI layer into a hierarchy of COM-visible .NET
 * exceptions. Native calls signal failure through return values such as null pointers, negative
 * numbers and null strings, and through a last-error code. The static Check and Throw helpers
 * inspect such a value and, when it signals failure, read the last error and throw the subclass
 * mapped to that code. Each exception constructor stores its new instance in HVBA.exception, and
 * most helpers reset that field to null when they return without throwing. The subclasses differ
 * only in which error code or usage message supplies their default text.
 */
using System;
using System.Runtime.InteropServices;
using ErrorCode = HapiNative.Types.ErrorCode;
using hErrorCode = HapiNative.Types.hErrorCode;

namespace HAPI
{
    /// <summary>
    /// Guid fixes the COM class identifier, and AutoDual makes COM generate a dual class interface
    /// from the public members, so COM clients can bind to the type early or late. Every subclass
    /// below repeats this pair with its own Guid.
    /// </summary>
    [Guid("562d7b81-d666-f678-0dd2-354d0df40595")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionIxsazo : Exception
    {
        /// <summary>
        /// Builds the message as the meaning, a colon and a space, then the explanation, both
        /// looked up by error code. Each lookup passes through CheckString, so a null lookup result
        /// consults the native last error and may throw a different exception while this one is
        /// still being built. If no error is recorded, C# concatenates the null as an empty string,
        /// giving for example ": explanation".
        /// </summary>
        internal ExceptionIxsazo(ErrorCode error) : base(CheckString(IxsazoBase.ErrorMessages.HAPI_GetErrorMeaning(error)) + ": " + CheckString(IxsazoBase.ErrorMessages.HAPI_GetErrorExplanation(error))) { HVBA.exception = this; }
        /// <summary>
        /// Used for fixed usage messages or caller-supplied text instead of a native error code. It
        /// still registers the instance in HVBA.exception.
        /// </summary>
        internal ExceptionIxsazo(string message) : base(message) { HVBA.exception = this; }
        /// <summary>
        /// Leaves the default Exception message. Like the other constructors it stores the instance
        /// in HVBA.exception, so merely constructing one changes that shared field.
        /// </summary>
        internal ExceptionIxsazo() { HVBA.exception = this; }

        /// <summary>
        /// Entry point for hErrorCode values. The value is cast by its underlying number to
        /// ErrorCode and handled by the private overload, so the two enums must agree on numbering
        /// for the right subclass to be chosen.
        /// </summary>
        internal static void ThrowException(hErrorCode error)
        {
            ThrowException((ErrorCode)error);
        }

        /// <summary>
        /// Maps one error code to its dedicated subclass and throws it. Every branch except
        /// hugeNoError throws, so this method returns to its caller only for the no-error code. A
        /// native code with no case here falls to the default branch and surfaces as the base type,
        /// with its message looked up by code.
        /// </summary>
        private static void ThrowException(ErrorCode error)
        {
            switch (error)
            {
                // No error: return without throwing and without touching HVBA.exception, leaving
                // the clearing to the caller.
                case ErrorCode.hugeNoError:
                    break;
                case ErrorCode.hugeUsage:
                    throw new ExceptionUsage();
                case ErrorCode.hugeIo:
                    throw new ExceptionIO();
                case ErrorCode.hugeMemory:
                    throw new ExceptionMemory();
                case ErrorCode.hugeCgLimidsNotSupported:
                    throw new ExceptionCGLIMIDsNotSupported();
                case ErrorCode.hugeTwice:
                    throw new ExceptionTwice();
                case ErrorCode.hugeInvalidName:
                    throw new ExceptionInvalidName();
                case ErrorCode.hugeCyclicNetwork:
                    throw new ExceptionCyclicNetwork();
                case ErrorCode.hugeCyclicFunctionalDependency:
                    throw new ExceptionCyclicFunctionalDependency();
                case ErrorCode.hugeFunctionalDependency:
                    throw new ExceptionFunctionalDependency();
                case ErrorCode.hugeSizeTooLarge:
                    throw new ExceptionSizeTooLarge();
                case ErrorCode.hugeFastRetraction:
                    throw new ExceptionFastRetraction();
                case ErrorCode.hugeRounding:
                    throw new ExceptionRounding();
                // The three KB subclasses are the targets of hugeBadPassword, hugeBadVersion and
                // hugeBadFormat.
                case ErrorCode.hugeBadPassword:
                    throw new ExceptionBadKBPassword();
                case ErrorCode.hugeBadVersion:
                    throw new ExceptionBadKBVersion();
                // This code has no subclass of its own and is thrown as the base type, the same
                // outcome as the default branch.
                case ErrorCode.hugeNotNet:
                    throw new ExceptionIxsazo(error);
                case ErrorCode.hugeBadFormat:
                    throw new ExceptionBadKBFormat();
                case ErrorCode.hugeNotCompiled:
                    throw new ExceptionNotCompiled();
                case ErrorCode.hugeInvalidProbabilityPotential:
                    throw new ExceptionInvalidProbabilityPotential();
                case ErrorCode.hugeChainGraph:
                    throw new ExceptionChainGraph();
                case ErrorCode.hugeEnumeration:
                    throw new ExceptionEnumeration();
                case ErrorCode.hugeNoEquilibrium:
                    throw new ExceptionNoEquilibrium();
                case ErrorCode.hugeLowDensity:
                    throw new ExceptionLowDensity();
                case ErrorCode.hugeZeroVariance:
                    throw new ExceptionZeroVariance();
                case ErrorCode.hugeInconsistencyOrUnderflow:
                    throw new ExceptionInconsistencyOrUnderflow();
                case ErrorCode.hugeOverflow:
                    throw new ExceptionOverflow();
                // The code name and the class name differ here: hugeGaussianIncorporated maps to
                // ExceptionCGEvidenceIncorporated.
                case ErrorCode.hugeGaussianIncorporated:
                    throw new ExceptionCGEvidenceIncorporated();
                case ErrorCode.hugeNormalization:
                    throw new ExceptionNormalization();
                case ErrorCode.hugeCompressed:
                    throw new ExceptionCompressed();
                case ErrorCode.hugeTableTooLarge:
                    throw new ExceptionTableTooLarge();
                case ErrorCode.hugeInvalidEvidence:
                    throw new ExceptionInvalidEvidence();
                case ErrorCode.hugeCaseStateTooLarge:
                    throw new ExceptionCaseStateTooLarge();
                case ErrorCode.hugeNoValue:
                    throw new ExceptionNoValue();
                case ErrorCode.hugeParse:
                    throw new ExceptionParse();
                case ErrorCode.hugeInvalidExpression:
                    throw new ExceptionInvalidExpression();
                case ErrorCode.hugeSyntax:
                    throw new ExceptionSyntax();
                case ErrorCode.hugeDivisionByZero:
                    throw new ExceptionDivisionByZero();
                case ErrorCode.hugeInappropriateArguments:
                    throw new ExceptionInappropriateArguments();
                case ErrorCode.hugeComputationFailed:
                    throw new ExceptionComputationFailed();
                case ErrorCode.hugeInsufficientStateRange:
                    throw new ExceptionInsufficientStateRange();
                case ErrorCode.hugeInvalidStateValues:
                    throw new ExceptionInvalidStateValues();
                case ErrorCode.hugeCyclicInstanceHierarchy:
                    throw new ExceptionCyclicInstanceHierarchy();
                case ErrorCode.hugeIllegalBinding:
                    throw new ExceptionIllegalBinding();
                case ErrorCode.hugeLocale:
                    throw new ExceptionLocale();
                case ErrorCode.hugeInvalidLicense:
                    throw new ExceptionInvalidLicense();
                case ErrorCode.hugeExpiredLicense:
                    throw new ExceptionExpiredLicense();
                case ErrorCode.hugeDemo:
                    throw new ExceptionDemo();
                case ErrorCode.hugeError:
                    throw new ExceptionError();
                // Any unlisted code produces the base exception, with text from the error-message
                // lookups. This includes numbers outside the enum that arrive through the
                // hErrorCode cast.
                default:
                    throw new ExceptionIxsazo(error);
            }
        }

        /// <summary>
        /// Reads the native last-error code and throws the exception mapped to it. When the code is
        /// hugeNoError nothing is thrown and HVBA.exception is reset. A caller that saw a failing
        /// return value but finds no recorded error therefore continues normally.
        /// </summary>
        internal static void ThrowException()
        {
            ErrorCode error = IxsazoBase.ErrorMessages.HAPI_GetLastError();
            if (error != ErrorCode.hugeNoError) ThrowException(error);
            // Reached only when no exception was thrown. It clears any instance an earlier failure
            // left in the shared field.
            HVBA.exception = null;
        }

        /// <summary>
        /// Takes a liveness result computed by the caller. True throws ExceptionArgumentNotAlive
        /// with its fixed usage message; false clears HVBA.exception and returns.
        /// </summary>
        internal static void ThrowArgumentNotAlive(bool throwException)
        {
            if (throwException) throw new ExceptionArgumentNotAlive();
            HVBA.exception = null;
        }

        /// <summary>
        /// Same pattern for null arguments, but the thrown type is ExceptionUsage built from
        /// UsageMessages.ARGUMENT_NULL. It never consults the native last error.
        /// </summary>
        internal static void ThrowArgumentIsNull(bool throwException)
        {
            if (throwException) throw new ExceptionUsage(UsageMessages.ARGUMENT_NULL);
            HVBA.exception = null;
        }

        /// <summary>
        /// A null argument goes through the bool overload and throws. A non-null one only clears
        /// HVBA.exception.
        /// </summary>
        internal static void ThrowArgumentIsNull(Object argument)
        {
            if(argument == null)
                ThrowArgumentIsNull(true);
            HVBA.exception = null;
        }

        /// <summary>
        /// Checks a pointer returned by a native call. A null pointer counts as failure and defers
        /// to ThrowException(), which throws only if the native side recorded an error. With no
        /// recorded error, the method returns and the caller still holds the null pointer.
        /// </summary>
        internal unsafe static void ThrowIfNull(void* pointer)
        {
            if (pointer == (void*)0)
                ThrowException();
            HVBA.exception = null;
        }

        /// <summary>
        /// Same rule for an object result: a null object is reported through the native last error,
        /// not as an argument fault.
        /// </summary>
        internal static void ThrowIfNull(Object obj)
        {
            if (obj == null)
                ThrowException();
            HVBA.exception = null;
        }

        /// <summary>
        /// A negative result is the failure signal for integer-returning native calls. Zero and
        /// positive values, such as a count of 0, pass and clear HVBA.exception.
        /// </summary>
        internal static void ThrowIfUnderZero(int value)
        {
            if (value < 0)
                ThrowException();
            HVBA.exception = null;
        }

        /// <summary>
        /// Same check for 64-bit results. For example, -1L goes to ThrowException(), while 0L
        /// passes.
        /// </summary>
        internal static void ThrowIfUnderZero(long value)
        {
            if (value < 0L)
                ThrowException();
            HVBA.exception = null;
        }

        /// <summary>
        /// Decodes a native int used as a boolean. A negative value means failure and goes to
        /// ThrowException(), 0 gives false, and any positive value gives true, so 1 and 2 both give
        /// true.
        /// </summary>
        internal static Boolean CheckBoolean(int boolean)
        {
            if (boolean < 0)
                ThrowException();
            HVBA.exception = null;
            return (boolean != 0);
        }

        /// <summary>
        /// Null is the failure signal for string results and is resolved through the native last
        /// error. Unlike the other checks, this one does not reset HVBA.exception. When no error is
        /// recorded it returns the null unchanged.
        /// </summary>
        internal static String CheckString(String str)
        {
            if (str == null)
                ThrowException();
            return str;
        }
        
        /// <summary>
        /// Delegates to CheckString and returns the same reference, so null handling and the
        /// untouched HVBA.exception behave as they do there.
        /// </summary>
        internal static String CheckStringAndFree(String str)
        {
            String result = CheckString(str);
			return result;
        }
        
        internal static void ThrowIfUnderZero(uint value)
        {
            ThrowException();
        }
        
        internal static void ThrowIfUnderZero(ulong value)
        {
            ThrowException();
        }

        /// <summary>
        /// A negative double defers to ThrowException(). NaN compares false against 0.0, so it
        /// passes like a valid value.
        /// </summary>
        internal static void ThrowIfUnderZero(double value)
        {
            if (value < 0.0)
                ThrowException();
            HVBA.exception = null;
        }

        /// <summary>
        /// Float version of the same test, with the same NaN behaviour.
        /// </summary>
        internal static void ThrowIfUnderZero(float value)
        {
            if (value < 0.0f)
                ThrowException();
            HVBA.exception = null;
        }
    }

    /// <summary>
    /// Thrown by ThrowArgumentNotAlive. Its default text is UsageMessages.ARGUMENT_NOT_ALIVE rather
    /// than a native error message.
    /// </summary>
    [Guid("5eec114a-f250-f8ab-4650-d23583b60847")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionArgumentNotAlive : ExceptionIxsazo
    {
        internal ExceptionArgumentNotAlive() : base(UsageMessages.ARGUMENT_NOT_ALIVE) { }
        internal ExceptionArgumentNotAlive(String message) : base(message) { }
    }

    /// <summary>
    /// The code-mapped classes all follow one pattern. The parameterless constructor takes its text
    /// from the native message lookups for one error code, and the string constructor uses the
    /// caller's message instead. ThrowException only ever uses the parameterless form.
    /// </summary>
    [Guid("247b83f8-44ce-4445-6488-25ffa93cbfc1")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionBadKBFormat : ExceptionIxsazo
    {
        internal ExceptionBadKBFormat() : base(ErrorCode.hugeBadFormat) { }
        internal ExceptionBadKBFormat(String message) : base(message) { }
    }

    [Guid("8cc7872e-cd53-a984-1273-2793083461b5")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionBadKBPassword : ExceptionIxsazo
    {
        internal ExceptionBadKBPassword() : base(ErrorCode.hugeBadPassword) { }
        internal ExceptionBadKBPassword(String message) : base(message) { }
    }

    [Guid("5989efa1-4d2f-ced2-e6cb-6259b8079e53")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionBadKBVersion : ExceptionIxsazo
    {
        internal ExceptionBadKBVersion() : base(ErrorCode.hugeBadVersion) { }
        internal ExceptionBadKBVersion(String message) : base(message) { }
    }


    [Guid("6006a560-679f-b897-1592-2ce3b5b662b8")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCaseStateTooLarge : ExceptionIxsazo
    {
        internal ExceptionCaseStateTooLarge() : base(ErrorCode.hugeCaseStateTooLarge) { }
        internal ExceptionCaseStateTooLarge(String message) : base(message) { }
    }

    [Guid("f5186f9c-48d6-2aa3-9ba2-86bc372a0f22")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCGEvidenceIncorporated : ExceptionIxsazo
    {
        internal ExceptionCGEvidenceIncorporated() : base(ErrorCode.hugeGaussianIncorporated) { }
        internal ExceptionCGEvidenceIncorporated(String message) : base(message) { }
    }

    [Guid("fb6d9c17-cb28-5254-1f94-f57aa2164ff8")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCGLIMIDsNotSupported : ExceptionIxsazo
    {
        /// <summary>
        /// The class name spells the code differently: this is the target of
        /// hugeCgLimidsNotSupported.
        /// </summary>
        internal ExceptionCGLIMIDsNotSupported() : base(ErrorCode.hugeCgLimidsNotSupported) { }
        internal ExceptionCGLIMIDsNotSupported(String message) : base(message) { }
    }

    [Guid("83bce077-eedd-c86b-1d92-29c6c4720014")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionChainGraph : ExceptionIxsazo
    {
        internal ExceptionChainGraph() : base(ErrorCode.hugeChainGraph) { }
        internal ExceptionChainGraph(String message) : base(message) { }
    }

    [Guid("d45d853b-2516-34e6-193b-21811dda186f")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCompressed : ExceptionIxsazo
    {
        internal ExceptionCompressed() : base(ErrorCode.hugeCompressed) { }
        internal ExceptionCompressed(String message) : base(message) { }
    }

    [Guid("a7e6df83-68b6-d989-59aa-a8da65541886")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionComputationFailed : ExceptionIxsazo
    {
        internal ExceptionComputationFailed() : base(ErrorCode.hugeComputationFailed) { }
        internal ExceptionComputationFailed(String message) : base(message) { }
    }

    [Guid("1549b08a-ef36-81f0-bd7b-223175493a0f")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCyclicFunctionalDependency : ExceptionIxsazo
    {
        internal ExceptionCyclicFunctionalDependency() : base(ErrorCode.hugeCyclicFunctionalDependency) { }
        internal ExceptionCyclicFunctionalDependency(String message) : base(message) { }
    }

    [Guid("6e27bb6c-87e6-acc5-e7e3-60b43de6bd27")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCyclicInstanceHierarchy : ExceptionIxsazo
    {
        internal ExceptionCyclicInstanceHierarchy() : base(ErrorCode.hugeCyclicInstanceHierarchy) { }
        internal ExceptionCyclicInstanceHierarchy(String message) : base(message) { }
    }

    [Guid("9da62e7a-bbd5-e2b4-f9c1-17c8529633d7")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionCyclicNetwork : ExceptionIxsazo
    {
        internal ExceptionCyclicNetwork() : base(ErrorCode.hugeCyclicNetwork) { }
        internal ExceptionCyclicNetwork(String message) : base(message) { }
    }

    [Guid("9e7efdea-1f5c-ec3e-065d-438b681f7716")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionDemo : ExceptionIxsazo
    {
        internal ExceptionDemo() : base(ErrorCode.hugeDemo) { }
        internal ExceptionDemo(String message) : base(message) { }
    }

    [Guid("12cc97f3-b0a5-333b-105c-4949a9ed941c")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionDivisionByZero : ExceptionIxsazo
    {
        /// <summary>
        /// Reported through hugeDivisionByZero. It derives from ExceptionIxsazo, not
        /// System.DivideByZeroException, so catch blocks for that framework type will not see it.
        /// </summary>
        internal ExceptionDivisionByZero() : base(ErrorCode.hugeDivisionByZero) { }
        internal ExceptionDivisionByZero(String message) : base(message) { }
    }

    [Guid("01f31d86-4c57-f927-d77a-8442bcef74f3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionEnumeration : ExceptionIxsazo
    {
        internal ExceptionEnumeration() : base(ErrorCode.hugeEnumeration) { }
        internal ExceptionEnumeration(String message) : base(message) { }
    }

    /// <summary>
    /// Target of hugeError. That code is handled separately from the default branch, which throws
    /// the base type instead.
    /// </summary>
    [Guid("e090dbc0-cd3c-43f6-a90f-23330331a551")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionError : ExceptionIxsazo
    {
        internal ExceptionError() : base(ErrorCode.hugeError) { }
        internal ExceptionError(String message) : base(message) { }
    }

    [Guid("fd06546f-83d4-04c0-8dcc-606949798431")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionExpiredLicense : ExceptionIxsazo
    {
        internal ExceptionExpiredLicense() : base(ErrorCode.hugeExpiredLicense) { }
        internal ExceptionExpiredLicense(String message) : base(message) { }
    }

    [Guid("d43699f6-5dc7-096c-3aab-e5cd82255fed")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionFastRetraction : ExceptionIxsazo
    {
        internal ExceptionFastRetraction() : base(ErrorCode.hugeFastRetraction) { }
        internal ExceptionFastRetraction(String message) : base(message) { }
    }

    [Guid("8211ad88-a010-f1be-fb5a-300ae3c7b274")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionFunctionalDependency : ExceptionIxsazo
    {
        internal ExceptionFunctionalDependency() : base(ErrorCode.hugeFunctionalDependency) { }
        internal ExceptionFunctionalDependency(String message) : base(message) { }
    }

    [Guid("73003c1e-70f2-f02b-d6eb-0294c6b4f5cb")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionIllegalBinding : ExceptionIxsazo
    {
        internal ExceptionIllegalBinding() : base(ErrorCode.hugeIllegalBinding) { }
        internal ExceptionIllegalBinding(String message) : base(message) { }
    }

    [Guid("aabc24a4-eb36-e880-c9a5-e37fc8405cd0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInappropriateArguments : ExceptionIxsazo
    {
        internal ExceptionInappropriateArguments() : base(ErrorCode.hugeInappropriateArguments) { }
        internal ExceptionInappropriateArguments(String message) : base(message) { }
    }

    [Guid("25083293-ec0d-5b80-05fe-183bfef7ed36")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInconsistencyOrUnderflow : ExceptionIxsazo
    {
        internal ExceptionInconsistencyOrUnderflow() : base(ErrorCode.hugeInconsistencyOrUnderflow) { }
        internal ExceptionInconsistencyOrUnderflow(String message) : base(message) { }
    }

    [Guid("ba811851-e246-8625-9665-6111ed45492f")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInsufficientStateRange : ExceptionIxsazo
    {
        internal ExceptionInsufficientStateRange() : base(ErrorCode.hugeInsufficientStateRange) { }
        internal ExceptionInsufficientStateRange(String message) : base(message) { }
    }

    [Guid("a92c5987-07f3-36d6-2cef-69a5e1c32a65")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidEvidence : ExceptionIxsazo
    {
        internal ExceptionInvalidEvidence() : base(ErrorCode.hugeInvalidEvidence) { }
        internal ExceptionInvalidEvidence(String message) : base(message) { }
    }

    [Guid("bf679160-86ed-281a-548e-878e4828ee54")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidExpression : ExceptionIxsazo
    {
        internal ExceptionInvalidExpression() : base(ErrorCode.hugeInvalidExpression) { }
        internal ExceptionInvalidExpression(String message) : base(message) { }
    }

    [Guid("f69ca488-76ce-22cb-3d3e-c4acd5bdc32f")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidLicense : ExceptionIxsazo
    {
        internal ExceptionInvalidLicense() : base(ErrorCode.hugeInvalidLicense) { }
        internal ExceptionInvalidLicense(String message) : base(message) { }
    }

    [Guid("7bc629a0-74c4-5aac-c222-2c7a8821f16b")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidName : ExceptionIxsazo
    {
        internal ExceptionInvalidName() : base(ErrorCode.hugeInvalidName) { }
        internal ExceptionInvalidName(String message) : base(message) { }
    }

    [Guid("e19ecbbe-796e-85f4-abd7-76bb203bddf4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidProbabilityPotential : ExceptionIxsazo
    {
        internal ExceptionInvalidProbabilityPotential() : base(ErrorCode.hugeInvalidProbabilityPotential) { }
        internal ExceptionInvalidProbabilityPotential(String message) : base(message) { }
    }

    [Guid("21b33fd7-2f26-f551-ee01-debe69b2b851")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionInvalidStateValues : ExceptionIxsazo
    {
        internal ExceptionInvalidStateValues() : base(ErrorCode.hugeInvalidStateValues) { }
        internal ExceptionInvalidStateValues(String message) : base(message) { }
    }

    [Guid("c0b62dfb-dc3c-fe84-d297-7d3f112326cb")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionIO : ExceptionIxsazo
    {
        /// <summary>
        /// Target of hugeIo. It derives from ExceptionIxsazo, not System.IO.IOException, so
        /// handlers must catch this type or the base type.
        /// </summary>
        internal ExceptionIO() : base(ErrorCode.hugeIo) { }
        internal ExceptionIO(String message) : base(message) { }
    }

    [Guid("9bf6bf7a-b0df-bf44-d1b0-165a7f5612ab")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionLocale : ExceptionIxsazo
    {
        internal ExceptionLocale() : base(ErrorCode.hugeLocale) { }
        internal ExceptionLocale(String message) : base(message) { }
    }

    [Guid("746aea45-afbd-6850-f3fb-6532ccf4c86a")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionLowDensity : ExceptionIxsazo
    {
        internal ExceptionLowDensity() : base(ErrorCode.hugeLowDensity) { }
        internal ExceptionLowDensity(String message) : base(message) { }
    }

    [Guid("f1683486-2cbf-5b29-8c94-be3bcbb6382a")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionMemory : ExceptionIxsazo
    {
        internal ExceptionMemory() : base(ErrorCode.hugeMemory) { }
        internal ExceptionMemory(String message) : base(message) { }
    }

    /// <summary>
    /// The blank line between the two attributes does not detach them; both still apply to
    /// ExceptionNoEquilibrium.
    /// </summary>
    [Guid("03ef119d-5a0f-2884-2aed-0d9c8a0f12e6")]

    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionNoEquilibrium : ExceptionIxsazo
    {
        internal ExceptionNoEquilibrium() : base(ErrorCode.hugeNoEquilibrium) { }
        internal ExceptionNoEquilibrium(String message) : base(message) { }
    }

    [Guid("83d1666e-7b91-7535-1d02-eac27dd984a0")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionNormalization : ExceptionIxsazo
    {
        internal ExceptionNormalization() : base(ErrorCode.hugeNormalization) { }
        internal ExceptionNormalization(String message) : base(message) { }
    }

    [Guid("35ed2302-693e-7fda-985c-96b0f1f3b4c4")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionNotCompiled : ExceptionIxsazo
    {
        internal ExceptionNotCompiled() : base(ErrorCode.hugeNotCompiled) { }
        internal ExceptionNotCompiled(String message) : base(message) { }
    }

    [Guid("ae044257-37ab-ca04-22b5-c1c5a5d523c7")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionNoValue : ExceptionIxsazo
    {
        internal ExceptionNoValue() : base(ErrorCode.hugeNoValue) { }
        internal ExceptionNoValue(String message) : base(message) { }
    }

    /// <summary>
    /// Like ExceptionArgumentNotAlive, this class uses a fixed usage message,
    /// UsageMessages.OBJECT_NOT_ALIVE. No case in ThrowException maps an error code to it.
    /// </summary>
    [Guid("503566f5-9c7c-735a-d938-55799eff1923")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionObjectNotAlive : ExceptionIxsazo
    {
        internal ExceptionObjectNotAlive() : base(UsageMessages.OBJECT_NOT_ALIVE) { }
        internal ExceptionObjectNotAlive(String message) : base(message) { }
    }

    [Guid("d2cb141e-1d0a-2c2f-fe42-e6d84db5e7ce")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionOverflow : ExceptionIxsazo
    {
        /// <summary>
        /// Target of hugeOverflow. It derives from ExceptionIxsazo, not System.OverflowException,
        /// so a catch for the framework overflow type will not catch it.
        /// </summary>
        internal ExceptionOverflow() : base(ErrorCode.hugeOverflow) { }
        internal ExceptionOverflow(String message) : base(message) { }
    }

    [Guid("57a717ad-0dc1-40b1-81c9-225fec06ea17")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionParse : ExceptionIxsazo
    {
        internal ExceptionParse() : base(ErrorCode.hugeParse) { }
        internal ExceptionParse(String message) : base(message) { }
    }

    [Guid("b9eb07dd-dee7-7720-265a-ec53eae7eaf9")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionRounding : ExceptionIxsazo
    {
        internal ExceptionRounding() : base(ErrorCode.hugeRounding) { }
        internal ExceptionRounding(String message) : base(message) { }
    }

    [Guid("cf6d61b6-9aa6-b580-e82c-5c38140fdceb")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionSizeTooLarge : ExceptionIxsazo
    {
        internal ExceptionSizeTooLarge() : base(ErrorCode.hugeSizeTooLarge) { }
        internal ExceptionSizeTooLarge(String message) : base(message) { }
    }

    [Guid("f5f2bdc1-f635-d7c6-5f5f-3642175b7961")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionSyntax : ExceptionIxsazo
    {
        internal ExceptionSyntax() : base(ErrorCode.hugeSyntax) { }
        internal ExceptionSyntax(String message) : base(message) { }
    }

    [Guid("f5a249a6-2363-d4d0-9eb9-9614d4145864")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionTableTooLarge : ExceptionIxsazo
    {
        internal ExceptionTableTooLarge() : base(ErrorCode.hugeTableTooLarge) { }
        internal ExceptionTableTooLarge(String message) : base(message) { }
    }

    /// <summary>
    /// Target of hugeTwice. Like every subclass's, its string constructor skips the native message
    /// lookup entirely.
    /// </summary>
    [Guid("138e778e-6481-f2c3-7902-c0b259530aae")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class ExceptionTwice : ExceptionIxsazo
    {
        internal ExceptionTwice() : base(ErrorCode.hugeTwice) { }
        internal ExceptionTwice(String message) : base(message) { }
    }
}
