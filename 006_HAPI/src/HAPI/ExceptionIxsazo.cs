using System;
using System.Runtime.InteropServices;
using NativeApi.Types;
using NativeCalls;

namespace HAPI {
				
	/** An exception is thrown whenever a Ixsazo
					API function cannot accomplish its task.<br>
					<br>
					
					<B>Warning:</B> Most API object types do not support multithreading.
					If function calls to such an object overlap in time, the objects may become
					corrupted. It is left to the user to resolve the situation. However, API
					function calls that raise exceptions (throw exceptions) assume responsibility
					for clean termination of all operations performed by them. The implementation
					prevents resource leaks by deallocating resources before the exception is
					raised in such situations.  */
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("8f008836-3ab3-f2d6-437a-e59923a0336d")]
	public class ExceptionIxsazo : Exception {
		/// <summary>
		/// The text is the status description, then ": ", then the status message. Each part goes
		/// through CheckString, so a null lookup calls ThrowException() before the text is built.
		/// </summary>
		internal ExceptionIxsazo( Status error ) : 
			base (CheckString(StatusExtensions.StatusDescription(error)) + ": " +
			      CheckString(StatusExtensions.StatusMessage(error)))
		{
			// Every constructor stores the new instance in HVBA.LastError, so even an exception
			// that is never thrown replaces the previous value.
			HVBA.LastError = this;
		}
		
		/// <summary>
		/// Custom text; the status tables are not consulted.
		/// </summary>
		internal ExceptionIxsazo( string message ) :
			base (message)
		{
			HVBA.LastError = this;
		}
		
		internal ExceptionIxsazo() 
		{
			HVBA.LastError = this;
		}
		
		
		/// <summary>
		/// The cast passes the numeric value through unchanged, so StatusUi values must line up
		/// with the Status values they stand for.
		/// </summary>
		internal static void ThrowException( StatusUi error ) {
			ThrowException( (Status)error );
		}
		
		/** Throws an appropriate exception. This function assumes that a Status variable
					has been set to cause the exception, and this variable is therefore passed in
					order to allow a more detailed error reporting. */
		private static void ThrowException( Status error ) {
			// OK returns without throwing and leaves HVBA.LastError as it was.
			if (error != Status.OK) {
				switch ( error ) {
				case Status.OK: break;
				case Status.USAGE : throw new ExceptionUsage();
				case Status.IO : throw new ExceptionIO();
				case Status.MEMORY : throw new ExceptionMemory();
				case Status.CGLIM_IDS_NOT_SUPPORTED :
					throw new ExceptionCGLIMIDsNotSupported();
				case Status.TWICE: throw new ExceptionTwice();
				case Status.INVALID_NAME : throw new ExceptionInvalidName();
				case Status.CYCLIC_NETWORK :
					throw new ExceptionCyclicNetwork();
				case Status.CYCLIC_FUNCTIONAL_DEPENDENCY :
					throw new ExceptionCyclicFunctionalDependency();
				case Status.FUNCTIONAL_DEPENDENCY :
					throw new ExceptionFunctionalDependency();
				case Status.SIZE_TOO_LARGE : throw new ExceptionSizeTooLarge();
				case Status.FAST_RETRACTION : throw new ExceptionFastRetraction();
				case Status.ROUNDING : throw new ExceptionRounding();
				case Status.BAD_KB_PASSWORD : throw new ExceptionBadKBPassword();
				case Status.BAD_KB_VERSION :
					throw new ExceptionBadKBVersion();
				case Status.BAD_KB_FORMAT : throw new ExceptionBadKBFormat();
				case Status.NOT_COMPILED : throw new ExceptionNotCompiled();
				case Status.INVALID_PROBABILITY_POTENTIAL :
					throw new ExceptionInvalidProbabilityPotential();
				case Status.CHAIN_GRAPH : throw new ExceptionChainGraph();
				case Status.ENUMERATION : throw new ExceptionEnumeration();
				case Status.NO_EQUILIBRIUM :
					throw new ExceptionNoEquilibrium();
				case Status.LOW_DENSITY : throw new ExceptionLowDensity();
				case Status.ZERO_VARIANCE :
					throw new ExceptionZeroVariance();
				case Status.INCONSISTENCY_OR_UNDERFLOW :
					throw new ExceptionInconsistencyOrUnderflow();
				case Status.OVERFLOW : throw new ExceptionOverflow();
				case Status.CG_EVIDENCE_INCORPORATED :
					throw new ExceptionCGEvidenceIncorporated();
				case Status.NORMALIZATION :
					throw new ExceptionNormalization();
				case Status.COMPRESSED : throw new ExceptionCompressed();
				case Status.TABLE_TOO_LARGE : throw new ExceptionTableTooLarge();
				case Status.INVALID_EVIDENCE : 
					throw new ExceptionInvalidEvidence();
				case Status.CASE_STATE_TOO_LARGE :
					throw new ExceptionCaseStateTooLarge();
				case Status.NO_VALUE : throw new ExceptionNoValue();
				case Status.PARSE : throw new ExceptionParse();
				case Status.INVALID_EXPRESSION :
					throw new ExceptionInvalidExpression();
				case Status.SYNTAX : throw new ExceptionSyntax();
				case Status.DIVISION_BY_ZERO :
					throw new ExceptionDivisionByZero();
				case Status.INAPPROPRIATE_ARGUMENTS :
					throw new ExceptionInappropriateArguments();
				case Status.COMPUTATION_FAILED :
					throw new ExceptionComputationFailed();
				case Status.INSUFFICIENT_STATE_RANGE :
					throw new ExceptionInsufficientStateRange();
				case Status.INVALID_STATE_VALUES :
					throw new ExceptionInvalidStateValues();
				case Status.CYCLIC_INSTANCE_HIERARCHY :
					throw new ExceptionCyclicInstanceHierarchy();
				case Status.ILLEGAL_BINDING : throw new ExceptionIllegalBinding();
				case Status.LOCALE : throw new ExceptionLocale();
				case Status.INVALID_LICENSE :
					throw new ExceptionInvalidLicense();
				case Status.EXPIRED_LICENSE :
					throw new ExceptionExpiredLicense();
				case Status.DEMO : throw new ExceptionDemo();
				case Status.ERROR : throw new ExceptionError();
				// A status with no dedicated subclass still throws, as the base type carrying that
				// status's text.
				default : throw new ExceptionIxsazo( error );
				}
			}
		}
		
		/** Throws an appropriate exception. This function assumes that a Status variable
					has been set to cause the exception. This variable is obtained by checking the
					current thread's error status. This function is used for types that do not
					support multithreading. */
		internal static void ThrowException() {
			// The status is read from the calling thread, so this must run on the same thread that
			// made the failing native call.
			Status error = StatusExtensions.HGetError();
			if (error != Status.OK) {
				ThrowException( error );
			}
			// Only reached when the status is OK, since every other status throws above.
			HVBA.LastError = null;
		}
		
		
		/** Method for throwing argument not alive exceptions. */
		internal static void ThrowArgumentNotAlive( bool throwException ) {
			// On false, HVBA.LastError is cleared and the method returns normally.
			if (throwException) {
				throw new ExceptionArgumentNotAlive();
			}
			HVBA.LastError = null;
		}
		
		
		/** Method for throwing argument is null exceptions. */
		internal static void ThrowArgumentIsNull( bool throwException ) {
			if (throwException) {
				// Reported as a usage error with the ValueIsNull text rather than through a status
				// lookup.
				throw new ExceptionUsage(ErrorStrings.ValueIsNull);
			}
			HVBA.LastError = null;
		}

		/** Method for throwing argument is null exceptions. */
		internal static void ThrowArgumentIsNull( Object argument ){
			// Null throws in the call below, so the clearing line runs only for a non-null
			// argument.
			if (argument == null)
				ThrowArgumentIsNull(true);
			HVBA.LastError = null;
		}

		internal static unsafe void ThrowIfNull( void *pointer ) {
			// A null native result counts as failure and the details come from the thread status.
			// If that status is OK, nothing is thrown.
			if (pointer == null)
				ThrowException();
			HVBA.LastError = null;

		}
		internal static void ThrowIfNull( Object obj ) {
			if (obj== null)
				ThrowException();
			HVBA.LastError = null;
		}

		internal static void ThrowIfUnderZero( int value ) {
			// Negative results signal failure; zero and positive values pass.
			if (value < 0)
				ThrowException();
			HVBA.LastError = null;
		}
		internal static void ThrowIfUnderZero( long value ) {
			if (value < 0)
				ThrowException();
			HVBA.LastError = null;
		}
		internal static bool CheckBoolean( int boolean ){
			// A negative value signals failure. Otherwise 0 gives false and any other value gives
			// true, e.g. 2 gives true.
			if (boolean < 0)
				ThrowException();
			HVBA.LastError = null;

			return (boolean != 0);
		}
		internal static string CheckString(string str){

			// Unlike the other checks, a non-null string leaves HVBA.LastError untouched.
			if (str== null)
				ThrowException();

			return str;
		}

		internal static string CheckStringAndFree( string str) {
			
			// Returns exactly what CheckString returns.
			string tmpStr = ExceptionIxsazo.CheckString( str );
			return tmpStr;
		}

		internal static void ThrowIfUnderZero( uint value ) {
			ThrowException();
		}
		internal static void ThrowIfUnderZero( ulong value ) {
			ThrowException();
		}
		internal static void ThrowIfUnderZero( double value ) {
			// NaN compares false against 0, so NaN is not treated as a failure.
			if (value < 0)
				ThrowException();
			HVBA.LastError = null;
		}

		internal static void ThrowIfUnderZero( float value ) {
			if (value < 0)
				ThrowException();
			HVBA.LastError = null;
		}
	}
}
