/*
 * Provides the base exception type for the HAPI wrapper, along with the helpers that turn native
 * error state into typed exceptions. Native calls report failure through a returned value or a
 * status, and the pending code is read with hcs_C.h_error_code. ThrowException maps each known
 * h_error_t value to its own subclass and falls back to ExceptionIxsazo for any other code. Every
 * constructor stores the new instance in HVBA.lastException, and the ThrowIf, ThrowArgument and
 * CheckBoolean helpers set it back to null when they return normally, so the field holds the
 * latest exception only until the next passing check.
 */
using System;
using hcs_CApi;

namespace HAPI
{
	public class ExceptionIxsazo : Exception
	{
		#region Constructors
		/// <summary>
		/// The message is the native name of the code, then ": ", then its description, with both
		/// strings read through CheckString.
		/// </summary>
		internal ExceptionIxsazo (hcs_CSCallback.hcs_HType.h_error_t error) : base (CheckString (hcs_C.h_error_name (error)) + ": " + CheckString (hcs_C.h_error_description (error)))
		{ HVBA.lastException = this; }

		internal ExceptionIxsazo (string message)
			:
			base (message)
		{ HVBA.lastException = this; }

		/// <summary>
		/// This constructor leaves the message to the Exception default but still records the
		/// instance in HVBA.lastException.
		/// </summary>
		internal ExceptionIxsazo ()
		{ HVBA.lastException = this; }
		#endregion


		#region Methods
		/// <summary>
		/// The cast keeps the numeric value, so a status maps to the error with the same number,
		/// and h_error_none returns without throwing.
		/// </summary>
		internal static void ThrowException (hcs_CSCallback.hcs_HType.h_status_t error)
		{
			ThrowException ((hcs_CSCallback.hcs_HType.h_error_t)error);
		}

		private static void ThrowException (hcs_CSCallback.hcs_HType.h_error_t error)
		{
			// The method returns normally only for h_error_none; every case below throws, so
			// callers can treat a return as success.
			if (error != hcs_CSCallback.hcs_HType.h_error_t.h_error_none)
				switch (error)
				{
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_format:
						throw new ExceptionBadKBFormat ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_password:
						throw new ExceptionBadKBPassword ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_bad_kb_version:
						throw new ExceptionBadKBVersion ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_case_state_too_large:
						throw new ExceptionCaseStateTooLarge ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_cg_evidence_incorporated:
						throw new ExceptionCGEvidenceIncorporated ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_cg_limids_not_supported:
						throw new ExceptionCGLIMIDsNotSupported ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_chain_graph:
						throw new ExceptionChainGraph ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_compressed:
						throw new ExceptionCompressed ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_computation_failed:
						throw new ExceptionComputationFailed ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_instance_hierarchy:
						throw new ExceptionCyclicInstanceHierarchy ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_network:
						throw new ExceptionCyclicNetwork ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_demo:
						throw new ExceptionDemo ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_division_by_zero:
						throw new ExceptionDivisionByZero ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_enumeration:
						throw new ExceptionEnumeration ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_error:
						throw new ExceptionError ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_expired_license:
						throw new ExceptionExpiredLicense ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_fast_retraction:
						throw new ExceptionFastRetraction ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_illegal_binding:
						throw new ExceptionIllegalBinding ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_inappropriate_arguments:
						throw new ExceptionInappropriateArguments ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_inconsistency_or_underflow:
						throw new ExceptionInconsistencyOrUnderflow ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_insufficient_state_range:
						throw new ExceptionInsufficientStateRange ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_evidence:
						throw new ExceptionInvalidEvidence ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_expression:
						throw new ExceptionInvalidExpression ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_license:
						throw new ExceptionInvalidLicense ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_name:
						throw new ExceptionInvalidName ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_probability_potential:
						throw new ExceptionInvalidProbabilityPotential ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_invalid_state_values:
						throw new ExceptionInvalidStateValues ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_io:
						throw new ExceptionIO ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_locale:
						throw new ExceptionLocale ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_low_density:
						throw new ExceptionLowDensity ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_no_equilibrium:
						throw new ExceptionNoEquilibrium ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_no_memory:
						throw new ExceptionMemory ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_no_value:
						throw new ExceptionNoValue();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_normalization:
						throw new ExceptionNormalization ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_not_compiled:
						throw new ExceptionNotCompiled ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_overflow:
						throw new ExceptionOverflow ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_parse:
						throw new ExceptionParse ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_rounding:
						throw new ExceptionRounding ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_size_too_large:
						throw new ExceptionSizeTooLarge ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_syntax:
						throw new ExceptionSyntax ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_table_too_large:
						throw new ExceptionTableTooLarge ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_twice:
						throw new ExceptionTwice ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_usage:
						throw new ExceptionUsage ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_zero_variance:
						throw new ExceptionZeroVariance ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_cyclic_functional_dependency:
						throw new ExceptionCyclicFunctionalDependency ();
					case hcs_CSCallback.hcs_HType.h_error_t.h_error_functional_dependency:
						throw new ExceptionFunctionalDependency ();
					// Any code without a case here gets the base type, whose message still carries
					// the native name and description.
					default:
						throw new ExceptionIxsazo (error);
				}
		}

		/// <summary>
		/// Reads the pending native error code and either throws the matching exception or, when no
		/// error is pending, clears HVBA.lastException.
		/// </summary>
		internal static void ThrowException ()
		{
			hcs_CSCallback.hcs_HType.h_error_t result = hcs_C.h_error_code ();
			if (result != hcs_CSCallback.hcs_HType.h_error_t.h_error_none)
				ThrowException (result);
			// This line is reached only when no native error was pending, so the previously
			// recorded exception is discarded.
			HVBA.lastException = null;
		}

		/// <summary>
		/// The caller passes the already evaluated condition: true throws
		/// ExceptionArgumentNotAlive, and false clears HVBA.lastException.
		/// </summary>
		internal static void ThrowArgumentNotAlive (bool throwException)
		{
			if (throwException)
				throw new ExceptionArgumentNotAlive ();
			HVBA.lastException = null;
		}

		/// <summary>
		/// When the flag is true, this throws ExceptionUsage with the
		/// hcs_exception_argument_is_null message and does not read the native error code.
		/// </summary>
		internal static void ThrowArgumentIsNull (bool throwException)
		{
			if (throwException)
				throw new ExceptionUsage (hcs_HAPIConstants.hcs_exception_argument_is_null);
			HVBA.lastException = null;
		}

		/// <summary>
		/// A null argument throws through the bool overload, so the clearing line below runs only
		/// for non-null arguments.
		/// </summary>
		internal static void ThrowArgumentIsNull (object argument)
		{
			if (argument == null)
				ThrowArgumentIsNull (true);
			HVBA.lastException = null;
		}

		/// <summary>
		/// A null pointer does not pick the exception by itself; the choice comes from the native
		/// error code that the failing call left pending, and with no pending code the method
		/// returns and clears HVBA.lastException.
		/// </summary>
		internal static unsafe void ThrowIfNull (void* pointer)
		{
			if (pointer == null) ThrowException ();
			HVBA.lastException = null;
		}

		/// <summary>
		/// This overload applies the same rule to managed results: null defers to the pending
		/// native error code.
		/// </summary>
		internal static void ThrowIfNull (object obj)
		{
			if (obj == null) ThrowException ();
			HVBA.lastException = null;
		}

		/// <summary>
		/// A negative result is treated as failure, so -1 triggers the error-code lookup while 0
		/// passes and clears HVBA.lastException.
		/// </summary>
		internal static void ThrowIfUnderZero (int value)
		{
			if (value < 0) ThrowException ();
			HVBA.lastException = null;
		}

		internal static void ThrowIfUnderZero (long value)
		{
			if (value < 0) ThrowException ();
			HVBA.lastException = null;
		}

		/// <summary>
		/// Decodes a native int boolean: a negative value goes to ThrowException, 0 is false and
		/// any positive value is true, so 2 returns true.
		/// </summary>
		internal static bool CheckBoolean (int boolean)
		{
			if (boolean < 0)
				ThrowException ();
			HVBA.lastException = null;
			return boolean != 0;
		}

		/// <summary>
		/// A zero pointer triggers the error-code lookup, and any other pointer is decoded as
		/// UTF-8. This method neither clears HVBA.lastException nor frees the buffer.
		/// </summary>
		internal static string CheckString (nint nativeUtf8)
		{
			if (nativeUtf8 == IntPtr.Zero)
				ThrowException ();
			return hcs_C.UTF8ToString (nativeUtf8);
		}

		/// <summary>
		/// Use this for strings the caller must release: the finally block frees the native buffer
		/// whether decoding succeeds or throws.
		/// </summary>
		internal static string CheckStringAndFree (nint nativeUtf8)
		{
			try
			{
				return CheckString (nativeUtf8);
			}
			finally
			{
				hcs_C.hcs_free (nativeUtf8);
			}
		}

		internal static void ThrowIfUnderZero (uint value)
		{
			ThrowException ();
		}

		internal static void ThrowIfUnderZero (ulong value)
		{
			ThrowException ();
		}

		/// <summary>
		/// The floating-point overloads use the same negative test; NaN compares false against 0,
		/// so it passes.
		/// </summary>
		internal static void ThrowIfUnderZero (double value)
		{
			if (value < 0) ThrowException ();
			HVBA.lastException = null;
		}

		internal static void ThrowIfUnderZero (float value)
		{
			if (value < 0) ThrowException ();
			HVBA.lastException = null;
		}
		#endregion
	}
}
