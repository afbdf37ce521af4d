/*
 * Root exception type plus the helpers that turn native error codes and failure signals into
 * thrown exceptions. After a native call, a wrapper passes the result to a check helper. A null
 * pointer, a negative number or a null string makes the helper read the current error code from
 * NativeMethods.Library. ThrowException then maps that code to its matching subclass, or to this
 * class when no subclass matches. If the native code is NoError, nothing is thrown and the helper
 * returns normally. Every constructor stores the new instance in HVBA.LastException, and most
 * checks reset it to null when they pass.
 */
namespace HAPI
{
    [System.Runtime.InteropServices.ClassInterface
        (System.Runtime.InteropServices.ClassInterfaceType.AutoDual),
    System.Runtime.InteropServices.Guid("33899b84-bfdc-9bf6-2bbc-ba3eeafdc54f")]
    public class ExceptionIxsazo : System.Exception
    {
        /// <summary>
        /// Builds the message as "name: description" from the native library. Each part goes
        /// through CheckString, so a null from the native side leads to an error-code lookup.
        /// </summary>
        internal ExceptionIxsazo(NativeApi.Codes.ErrorCode error) : base(CheckString(NativeMethods.Library.ErrorName(error)) + ": " + CheckString(NativeMethods.Library.ErrorDescription(error)))
        {
            HVBA.LastException = this;
        }

        /// <summary>
        /// Uses the caller's text verbatim, as for the ArgumentNotAlive and ArgumentIsNull
        /// messages.
        /// </summary>
        internal ExceptionIxsazo(string message) : base(message)
        {
            HVBA.LastException = this;
        }

        /// <summary>
        /// Leaves the message to System.Exception's default but still records the instance.
        /// </summary>
        internal ExceptionIxsazo()
        {
            HVBA.LastException = this;
        }

        /// <summary>
        /// The status code is reinterpreted as an error code by its numeric value, so the mapping
        /// below relies on both enums sharing numbers.
        /// </summary>
        internal static void ThrowException(NativeApi.Codes.StatusCode error)
        {
            ThrowException((NativeApi.Codes.ErrorCode)error);
        }

        private static void ThrowException(NativeApi.Codes.ErrorCode error)
        {
            // NoError returns without throwing. Any other code always throws, because a code not
            // matched in the switch falls through to the base-class throw.
            if (error != NativeApi.Codes.ErrorCode.NoError)
            {
                switch (error)
                {
                    case NativeApi.Codes.ErrorCode.Usage: throw new ExceptionUsage();
                    case NativeApi.Codes.ErrorCode.IO: throw new ExceptionIO();
                    case NativeApi.Codes.ErrorCode.Memory: throw new ExceptionMemory();
                    case NativeApi.Codes.ErrorCode.CGLIMIDsNotSupported: throw new ExceptionCGLIMIDsNotSupported();
                    case NativeApi.Codes.ErrorCode.Twice: throw new ExceptionTwice();
                    case NativeApi.Codes.ErrorCode.InvalidName: throw new ExceptionInvalidName();
                    case NativeApi.Codes.ErrorCode.CyclicNetwork: throw new ExceptionCyclicNetwork();
                    case NativeApi.Codes.ErrorCode.CyclicFunctionalDependency: throw new ExceptionCyclicFunctionalDependency();
                    case NativeApi.Codes.ErrorCode.FunctionalDependency: throw new ExceptionFunctionalDependency();
                    case NativeApi.Codes.ErrorCode.SizeTooLarge: throw new ExceptionSizeTooLarge();
                    case NativeApi.Codes.ErrorCode.FastRetraction: throw new ExceptionFastRetraction();
                    case NativeApi.Codes.ErrorCode.Rounding: throw new ExceptionRounding();
                    case NativeApi.Codes.ErrorCode.BadKBPassword: throw new ExceptionBadKBPassword();
                    case NativeApi.Codes.ErrorCode.BadKBVersion: throw new ExceptionBadKBVersion();
                    // Unspecified has no subclass; breaking out sends it to the generic
                    // ExceptionIxsazo throw after the switch.
                    case NativeApi.Codes.ErrorCode.Unspecified: break;
                    case NativeApi.Codes.ErrorCode.BadKBFormat: throw new ExceptionBadKBFormat();
                    case NativeApi.Codes.ErrorCode.NotCompiled: throw new ExceptionNotCompiled();
                    case NativeApi.Codes.ErrorCode.InvalidProbabilityPotential: throw new ExceptionInvalidProbabilityPotential();
                    case NativeApi.Codes.ErrorCode.ChainGraph: throw new ExceptionChainGraph();
                    case NativeApi.Codes.ErrorCode.Enumeration: throw new ExceptionEnumeration();
                    case NativeApi.Codes.ErrorCode.NoEquilibrium: throw new ExceptionNoEquilibrium();
                    case NativeApi.Codes.ErrorCode.LowDensity: throw new ExceptionLowDensity();
                    case NativeApi.Codes.ErrorCode.ZeroVariance: throw new ExceptionZeroVariance();
                    case NativeApi.Codes.ErrorCode.InconsistencyOrUnderflow: throw new ExceptionInconsistencyOrUnderflow();
                    case NativeApi.Codes.ErrorCode.Overflow: throw new ExceptionOverflow();
                    case NativeApi.Codes.ErrorCode.CGEvidenceIncorporated: throw new ExceptionCGEvidenceIncorporated();
                    case NativeApi.Codes.ErrorCode.Normalization: throw new ExceptionNormalization();
                    case NativeApi.Codes.ErrorCode.Compressed: throw new ExceptionCompressed();
                    case NativeApi.Codes.ErrorCode.TableTooLarge: throw new ExceptionTableTooLarge();
                    case NativeApi.Codes.ErrorCode.InvalidEvidence: throw new ExceptionInvalidEvidence();
                    case NativeApi.Codes.ErrorCode.CaseStateTooLarge: throw new ExceptionCaseStateTooLarge();
                    case NativeApi.Codes.ErrorCode.NoValue: throw new ExceptionNoValue();
                    case NativeApi.Codes.ErrorCode.Parse: throw new ExceptionParse();
                    case NativeApi.Codes.ErrorCode.InvalidExpression: throw new ExceptionInvalidExpression();
                    case NativeApi.Codes.ErrorCode.Syntax: throw new ExceptionSyntax();
                    case NativeApi.Codes.ErrorCode.DivisionByZero: throw new ExceptionDivisionByZero();
                    case NativeApi.Codes.ErrorCode.InappropriateArguments: throw new ExceptionInappropriateArguments();
                    case NativeApi.Codes.ErrorCode.ComputationFailed: throw new ExceptionComputationFailed();
                    case NativeApi.Codes.ErrorCode.InsufficientStateRange: throw new ExceptionInsufficientStateRange();
                    case NativeApi.Codes.ErrorCode.InvalidStateValues: throw new ExceptionInvalidStateValues();
                    case NativeApi.Codes.ErrorCode.CyclicInstanceHierarchy: throw new ExceptionCyclicInstanceHierarchy();
                    case NativeApi.Codes.ErrorCode.IllegalBinding: throw new ExceptionIllegalBinding();
                    case NativeApi.Codes.ErrorCode.Locale: throw new ExceptionLocale();
                    case NativeApi.Codes.ErrorCode.InvalidLicense: throw new ExceptionInvalidLicense();
                    case NativeApi.Codes.ErrorCode.ExpiredLicense: throw new ExceptionExpiredLicense();
                    case NativeApi.Codes.ErrorCode.Demo: throw new ExceptionDemo();
                    case NativeApi.Codes.ErrorCode.Error: throw new ExceptionError();
                }
                // Reached for Unspecified and any unlisted code; the message still comes from the
                // native name and description.
                throw new ExceptionIxsazo(error);
            }
        }

        internal static void ThrowException()
        {
            // Reads the error the native library currently reports; the check helpers call this
            // after a native call signals failure.
            NativeApi.Codes.ErrorCode error = NativeMethods.Library.GetErrorCode();
            if (error != NativeApi.Codes.ErrorCode.NoError)
            {
                ThrowException(error);
            }
            // Only reached when the code is NoError, since ThrowException(error) throws for every
            // other code; clears any earlier LastException.
            HVBA.LastException = null;
        }

        /// <summary>
        /// Throws ExceptionArgumentNotAlive when the caller's liveness test failed; otherwise
        /// clears LastException.
        /// </summary>
        internal static void ThrowArgumentNotAlive(bool throwException)
        {
            if (throwException)
            {
                throw new ExceptionArgumentNotAlive();
            }
            HVBA.LastException = null;
        }
        internal static void ThrowArgumentIsNull(bool throwException)
        {
            if (throwException)
            {
                throw new ExceptionUsage(ErrorMessages.ArgumentIsNull);
            }
            HVBA.LastException = null;
        }
        /// <summary>
        /// A null argument becomes an ExceptionUsage with the ArgumentIsNull message, without
        /// consulting the native error code.
        /// </summary>
        internal static void ThrowArgumentIsNull(object argument)
        {
            if (argument == null)
            {
                ThrowArgumentIsNull(true);
            }
            HVBA.LastException = null;
        }
        /// <summary>
        /// A null pointer alone does not throw: the native error code decides. If that code is
        /// NoError, execution continues with LastException cleared.
        /// </summary>
        internal unsafe static void ThrowIfNull(void* pointer)
        {
            if (pointer == null)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
        internal static void ThrowIfNull(object obj)
        {
            if (obj == null)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
        /// <summary>
        /// A negative result signals native failure: -1 leads to an error-code lookup, while 0 or
        /// more passes.
        /// </summary>
        internal static void ThrowIfUnderZero(int value)
        {
            if (value < 0)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
        internal static void ThrowIfUnderZero(long value)
        {
            if (value < 0)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
        /// <summary>
        /// Native booleans arrive as ints. A negative value goes to the error lookup, 0 gives
        /// false, and any positive value gives true, so 2 gives true.
        /// </summary>
        internal static bool CheckBoolean(int boolean)
        {
            if (boolean < 0) ThrowException();
            HVBA.LastException = null;
            return boolean != 0;
        }

        /// <summary>
        /// Null means the native call failed; otherwise the string is returned unchanged. Unlike
        /// the other checks, this one does not reset LastException.
        /// </summary>
        internal static string CheckString(string str)
        {
            if (str == null)
            {
                ThrowException();
            }
            return str;
        }
        internal static string CheckStringAndFree(string str)
        {
            string c = CheckString(str);
            return c;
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
        /// A result below zero signals failure. NaN compares false against 0.0 and so passes.
        /// </summary>
        internal static void ThrowIfUnderZero(double value)
        {
            if (value < 0.0)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
        internal static void ThrowIfUnderZero(float value)
        {
            if (value < 0.0f)
            {
                ThrowException();
            }
            HVBA.LastException = null;
        }
    }
}
