/*
 * Turns error codes from the native library into a hierarchy of .NET exceptions, and supplies
 * guards that wrapper classes call after each native call. The base class builds its message from
 * the native name and explanation of a code. Most subclasses stand for one h2error_t value and
 * pass it up, while the two not-alive subclasses use fixed text from Strings instead. A guard
 * either takes a status returned by a setter, or, when a getter returns a failure sentinel such as
 * a null pointer or a negative number, asks the library for its pending error through h2catch1 and
 * throws the subclass that matches it.
 */
using System;

using HapiCore.Enums;
using HapiNative;

namespace HAPI
{

	/// <summary>
	/// Catching this type covers every exception in the file, since each subclass derives from it;
	/// its constructors are internal, so only code in this assembly creates them.
	/// </summary>
	public class ExceptionIxsazo: Exception {

		/// <summary>
		/// The message has the form "name: explanation", with both strings fetched from the native
		/// library for the given code. Each lookup passes through CheckString, so a null lookup
		/// makes the constructor ask for the pending native error and possibly throw that instead;
		/// if none is pending, the null part is concatenated as empty text.
		/// </summary>
		internal ExceptionIxsazo(h2error_t error): base(CheckString(Imports.h2ge(error))+": "+CheckString(Imports.h2ge_explanation(error))) {
		}

		/// <summary>
		/// Takes text chosen by the wrapper, for example Strings.argument_is_null, so the message
		/// does not go through the native lookup at all.
		/// </summary>
		internal ExceptionIxsazo(String message): base(message) {
		}

		internal ExceptionIxsazo(): base() {
		}

		/// <summary>
		/// Used for native setters that return a status. The cast relies on h2status_t and
		/// h2error_t sharing numeric values for the same condition; H_NO_ERROR passes through
		/// without throwing.
		/// </summary>
		internal static void ThrowException(h2status_t error) {
			ThrowException((h2error_t)error);
		}

		/// <summary>
		/// Chooses the exception type for a code: H_NO_ERROR returns normally and each listed error
		/// throws its own subclass. That subclass's parameterless constructor hands the same code
		/// back to the base, so the text comes from the native lookup. Example: H_ERROR_IO throws
		/// ExceptionIO carrying the native name and explanation of H_ERROR_IO.
		/// </summary>
		private static void ThrowException(h2error_t error) {
		  switch (error) {
		  case h2error_t.H_NO_ERROR: break;
		  // H_ERROR_UNKNOWN has no subclass of its own and is reported as the base type, just like
		  // codes that are absent from the switch.
		  case h2error_t.H_ERROR_UNKNOWN: throw new ExceptionIxsazo(error);
		  // Native usage errors share ExceptionUsage with the null-argument guard, which differs
		  // only in its message.
		  case h2error_t.H_ERROR_USAGE: throw new ExceptionUsage();
		  case h2error_t.H_ERROR_IO: throw new ExceptionIO();
		  case h2error_t.H_ERROR_MEMORY: throw new ExceptionMemory();
		  case h2error_t.H_ERROR_CGLIMIDS: throw new ExceptionCGLIMIDsNotSupported();
		  case h2error_t.H_ERROR_TWICE: throw new ExceptionTwice();
		  case h2error_t.H_ERROR_INVALID_NAME: throw new ExceptionInvalidName();
		  case h2error_t.H_ERROR_CYCLIC_NETWORK: throw new ExceptionCyclicNetwork();
		  case h2error_t.H_ERROR_CYCLIC_FUNCTIONAL_DEPENDENCE: throw new ExceptionCyclicFunctionalDependency();
		  case h2error_t.H_ERROR_FUNCTIONAL_DEPENDENCE: throw new ExceptionFunctionalDependency();
		  case h2error_t.H_ERROR_SIZE_TOO_LARGE: throw new ExceptionSizeTooLarge();
		  case h2error_t.H_ERROR_FAST_RETRACTION: throw new ExceptionFastRetraction();
		  case h2error_t.H_ERROR_ROUNDING: throw new ExceptionRounding();
		  case h2error_t.H_ERROR_BAD_KB_PASSWORD: throw new ExceptionBadKBPassword();
		  case h2error_t.H_ERROR_BAD_KB_VERSION: throw new ExceptionBadKBVersion();
		  case h2error_t.H_ERROR_BAD_KB_FORMAT: throw new ExceptionBadKBFormat();
		  case h2error_t.H_ERROR_NOT_COMPILED: throw new ExceptionNotCompiled();
		  case h2error_t.H_ERROR_INVALID_PROBABILITY_POTENTIAL: throw new ExceptionInvalidProbabilityPotential();
		  case h2error_t.H_ERROR_CHAIN_GRAPH: throw new ExceptionChainGraph();
		  case h2error_t.H_ERROR_ENUMERATION: throw new ExceptionEnumeration();
		  case h2error_t.H_ERROR_NO_EQUILIBRIUM: throw new ExceptionNoEquilibrium();
		  case h2error_t.H_ERROR_LOW_DENSITY: throw new ExceptionLowDensity();
		  case h2error_t.H_ERROR_ZERO_VARIANCE: throw new ExceptionZeroVariance();
		  case h2error_t.H_ERROR_INCONSISTENCY_OR_UNDERFLOW: throw new ExceptionInconsistencyOrUnderflow();
		  case h2error_t.H_ERROR_OVERFLOW: throw new ExceptionOverflow();
		  case h2error_t.H_ERROR_CG_EVIDENCE_INCORPORATED: throw new ExceptionCGEvidenceIncorporated();
		  case h2error_t.H_ERROR_NORMALIZATION: throw new ExceptionNormalization();
		  case h2error_t.H_ERROR_COMPRESSED: throw new ExceptionCompressed();
		  case h2error_t.H_ERROR_TABLE_TOO_LARGE: throw new ExceptionTableTooLarge();
		  case h2error_t.H_ERROR_INVALID_EVIDENCE: throw new ExceptionInvalidEvidence();
		  case h2error_t.H_ERROR_CASE_STATE_TOO_LARGE: throw new ExceptionCaseStateTooLarge();
		  case h2error_t.H_ERROR_NO_VALUE: throw new ExceptionNoValue();
		  case h2error_t.H_ERROR_PARSE: throw new ExceptionParse();
		  case h2error_t.H_ERROR_INVALID_EXPRESSION: throw new ExceptionInvalidExpression();
		  case h2error_t.H_ERROR_SYNTAX: throw new ExceptionSyntax();
		  case h2error_t.H_ERROR_DIVISION_BY_ZERO: throw new ExceptionDivisionByZero();
		  case h2error_t.H_ERROR_INAPPROPRIATE_ARGUMENTS: throw new ExceptionInappropriateArguments();
		  case h2error_t.H_ERROR_COMPUTATION_FAILED: throw new ExceptionComputationFailed();
		  case h2error_t.H_ERROR_INSUFFICIENT_STATE_RANGE: throw new ExceptionInsufficientStateRange();
		  case h2error_t.H_ERROR_INVALID_STATE_VALUES: throw new ExceptionInvalidStateValues();
		  case h2error_t.H_ERROR_CYCLIC_INSTANCE_HIERARCHY: throw new ExceptionCyclicInstanceHierarchy();
		  case h2error_t.H_ERROR_ILLEGAL_BINDING: throw new ExceptionIllegalBinding();
		  case h2error_t.H_ERROR_LOCALE: throw new ExceptionLocale();
		  case h2error_t.H_ERROR_INVALID_LICENSE: throw new ExceptionInvalidLicense();
		  case h2error_t.H_ERROR_EXPIRED_LICENSE: throw new ExceptionExpiredLicense();
		  case h2error_t.H_ERROR_DEMO: throw new ExceptionDemo();
		  case h2error_t.H_ERROR_ERROR: throw new ExceptionError();
		  // A code added to h2error_t without a case here is still raised, as the base type with
		  // the native text for that code.
		  default:
		    throw new ExceptionIxsazo(error);
		  }
		}

		/// <summary>
		/// Guards call this after a native getter returns a failure sentinel, so the exception type
		/// follows the error the library recorded, not the sentinel itself. Nothing is thrown when
		/// h2catch1 reports H_NO_ERROR, and in that case the calling guard also returns normally.
		/// </summary>
		internal static void ThrowException() {
			h2error_t error = Imports.h2catch1();
			if (error != h2error_t.H_NO_ERROR) {
				ThrowException(error);
			}
		}

		/// <summary>
		/// Takes the failure condition already evaluated, so callers can fold several checks into
		/// one argument, such as !a.IsAlive() || !b.IsAlive(). The exception carries the fixed text
		/// from Strings and involves no native call.
		/// </summary>
		internal static void ThrowArgumentNotAlive(bool throwException) {

			if (throwException) {
				throw new ExceptionArgumentNotAlive();
			} 
		} 

		/// <summary>
		/// Same folded-condition pattern for null arguments, raised as ExceptionUsage with
		/// Strings.argument_is_null. Callers have to run this before the liveness guard, because
		/// that guard calls IsAlive on the arguments and would fail on null first.
		/// </summary>
		internal static void ThrowArgumentIsNull(bool throwException) {
			if (throwException) {
				throw new ExceptionUsage(Strings.argument_is_null);
			}
		}

		/// <summary>
		/// Single-argument shorthand: null leads to the usage exception above, and any other object
		/// passes.
		/// </summary>
		internal static void ThrowArgumentIsNull(System.Object argument) {
			if (argument == null) {
				ThrowArgumentIsNull(true);
			}
		}

		/// <summary>
		/// A null pointer is the failure sentinel of native constructors and getters. The exception
		/// that follows is whatever error the library has pending; with none pending, the method
		/// returns and the caller keeps the null pointer.
		/// </summary>
		internal static unsafe void ThrowIfNull(void * pointer) {
			if (pointer == null) {
				ThrowException();
			}
		}

		/// <summary>
		/// Managed counterpart of the pointer guard, with the same behaviour on null.
		/// </summary>
		internal static void ThrowIfNull(System.Object obj) {
			if (obj == null) {
				ThrowException();
			}
		}

		/// <summary>
		/// Integer results below zero mean the native call failed, while zero is a valid result.
		/// Example: -1 leads to ThrowException(), while 0 and 3 return quietly.
		/// </summary>
		internal static void ThrowIfUnderZero(int value) {
			if (value<0) {
				ThrowException();
			}
		}

		/// <summary>
		/// Same rule for 64-bit results.
		/// </summary>
		internal static void ThrowIfUnderZero(long value) {
			if (value<0) {
				ThrowException();
			}
		}

		/// <summary>
		/// Reads a C-style flag returned by the native library: a negative value means failure and
		/// queries the pending error, 0 maps to false, and any other value maps to true. Example: 2
		/// returns true and 0 returns false; -1 with no error pending also returns true, since only
		/// 0 gives false.
		/// </summary>
		internal static bool CheckBoolean(int boolean) {
			bool returnB;
			if(boolean<0) {
				ThrowException();
			}
			returnB = (boolean==0 ? false : true);
			return returnB;
		}

		/// <summary>
		/// A null string from the native library signals failure and triggers the pending-error
		/// check; any other string is returned as it is.
		/// </summary>
		internal static String CheckString(String str) {
			String returnS;
			if (str == null) {
				ThrowException();
			}
			returnS = str;
			return returnS;
		}

		/// <summary>
		/// Applies the same null check as CheckString and returns its result.
		/// </summary>
		internal static String CheckStringAndFree(String str) {
			String returnS = CheckString(str); 
			return returnS;
		}
		
		internal static void ThrowIfUnderZero(uint value) {
			ThrowException();
		}

		internal static void ThrowIfUnderZero(ulong value) {
			ThrowException();
		}


		/// <summary>
		/// Floating-point results below zero count as failure. NaN compares false against zero, so
		/// it passes this guard without throwing.
		/// </summary>
		internal static void ThrowIfUnderZero(double value) {
			if (value<0) {
				ThrowException();
			}
		}

		/// <summary>
		/// Single-precision version of the same rule, with the same NaN behaviour.
		/// </summary>
		internal static void ThrowIfUnderZero(float value) {
			if (value<0) {
				ThrowException();
			}
		}
	};

	/// <summary>
	/// Raised by ThrowArgumentNotAlive for arguments whose IsAlive is false; its default text comes
	/// from Strings, as no native error code is involved.
	/// </summary>
	public class ExceptionArgumentNotAlive: ExceptionIxsazo {
		internal ExceptionArgumentNotAlive(): base(Strings.argument_not_alive_exception) {
		}

		internal ExceptionArgumentNotAlive(string message) : base(message) {
		}
	}

	/// <summary>
	/// As with the other code-specific subclasses below, ThrowException uses the parameterless
	/// constructor for the matching code. The string constructor lets wrapper code raise the same
	/// catchable type with its own text.
	/// </summary>
	public class ExceptionBadKBFormat : ExceptionIxsazo {
	  internal ExceptionBadKBFormat() : base(h2error_t.H_ERROR_BAD_KB_FORMAT) {
	  }

	  internal ExceptionBadKBFormat(string message) : base (message) {
	  }
	}

	public class ExceptionBadKBPassword : ExceptionIxsazo {
	  internal ExceptionBadKBPassword() : base(h2error_t.H_ERROR_BAD_KB_PASSWORD) {
	  }

	  internal ExceptionBadKBPassword(string message) : base (message) {
	  }
	}

	public class ExceptionBadKBVersion : ExceptionIxsazo {
	  internal ExceptionBadKBVersion() : base(h2error_t.H_ERROR_BAD_KB_VERSION) {
	  }

	  internal ExceptionBadKBVersion(string message) : base (message) {
	  }
	}

	public class ExceptionCaseStateTooLarge: ExceptionIxsazo {
		internal ExceptionCaseStateTooLarge(): base(h2error_t.H_ERROR_CASE_STATE_TOO_LARGE) {
		}

		internal ExceptionCaseStateTooLarge(string message) : base(message) {
		}
	}

	public class ExceptionCGEvidenceIncorporated: ExceptionIxsazo {
		internal ExceptionCGEvidenceIncorporated(): base(h2error_t.H_ERROR_CG_EVIDENCE_INCORPORATED) {
		}

		internal ExceptionCGEvidenceIncorporated(string message) : base(message) {
		}
	}

	public class ExceptionCGLIMIDsNotSupported: ExceptionIxsazo {
		internal ExceptionCGLIMIDsNotSupported(): base(h2error_t.H_ERROR_CGLIMIDS) {
		}

		internal ExceptionCGLIMIDsNotSupported(string message) : base(message) {
		}
	}

	public class ExceptionChainGraph: ExceptionIxsazo {
		internal ExceptionChainGraph(): base(h2error_t.H_ERROR_CHAIN_GRAPH) {
		}

		internal ExceptionChainGraph(string message) : base(message) {
		}
	}

	public class ExceptionCompressed: ExceptionIxsazo {
		internal ExceptionCompressed(): base(h2error_t.H_ERROR_COMPRESSED) {
		}

		internal ExceptionCompressed(string message) : base(message) {
		}
	}

	public class ExceptionComputationFailed: ExceptionIxsazo {
		internal ExceptionComputationFailed(): base(h2error_t.H_ERROR_COMPUTATION_FAILED) {
		}

		internal ExceptionComputationFailed(string message) : base(message) {
		}
	}

	public class ExceptionCyclicFunctionalDependency: ExceptionIxsazo {
		internal ExceptionCyclicFunctionalDependency(): base(h2error_t.H_ERROR_CYCLIC_FUNCTIONAL_DEPENDENCE) {
		}

		internal ExceptionCyclicFunctionalDependency(string message) : base(message) {
		}
	}

	public class ExceptionCyclicInstanceHierarchy: ExceptionIxsazo {
		internal ExceptionCyclicInstanceHierarchy(): base(h2error_t.H_ERROR_CYCLIC_INSTANCE_HIERARCHY) {
		}

		internal ExceptionCyclicInstanceHierarchy(string message) : base(message) {
		}
	}

	public class ExceptionCyclicNetwork: ExceptionIxsazo {
		internal ExceptionCyclicNetwork(): base(h2error_t.H_ERROR_CYCLIC_NETWORK) {
		}

		internal ExceptionCyclicNetwork(string message) : base(message) {
		}
	}

	public class ExceptionDemo: ExceptionIxsazo {
		internal ExceptionDemo(): base(h2error_t.H_ERROR_DEMO) {
		}

		internal ExceptionDemo(string message) : base(message) {
		}
	}

	public class ExceptionDivisionByZero: ExceptionIxsazo {
		internal ExceptionDivisionByZero(): base(h2error_t.H_ERROR_DIVISION_BY_ZERO) {
		}

		internal ExceptionDivisionByZero(string message) : base(message) {
		}
	}

	public class ExceptionEnumeration: ExceptionIxsazo {
		internal ExceptionEnumeration(): base(h2error_t.H_ERROR_ENUMERATION) {
		}

		internal ExceptionEnumeration(string message) : base(message) {
		}
	}

	public class ExceptionError: ExceptionIxsazo {
		internal ExceptionError(): base(h2error_t.H_ERROR_ERROR) {
		}

		internal ExceptionError(string message) : base(message) {
		}
	}

	public class ExceptionExpiredLicense: ExceptionIxsazo {
		internal ExceptionExpiredLicense(): base(h2error_t.H_ERROR_EXPIRED_LICENSE) {
		}

		internal ExceptionExpiredLicense(string message) : base(message) {
		}
	}

	public class ExceptionFastRetraction: ExceptionIxsazo {
		internal ExceptionFastRetraction(): base(h2error_t.H_ERROR_FAST_RETRACTION) {
		}

		internal ExceptionFastRetraction(string message) : base(message) {
		}
	}

	public class ExceptionFunctionalDependency: ExceptionIxsazo {
		internal ExceptionFunctionalDependency(): base(h2error_t.H_ERROR_FUNCTIONAL_DEPENDENCE) {
		}

		internal ExceptionFunctionalDependency(string message) : base(message) {
		}
	}

	public class ExceptionIllegalBinding: ExceptionIxsazo {
		internal ExceptionIllegalBinding(): base(h2error_t.H_ERROR_ILLEGAL_BINDING) {
		}

		internal ExceptionIllegalBinding(string message) : base(message) {
		}
	}

	public class ExceptionInappropriateArguments : ExceptionIxsazo {
		internal ExceptionInappropriateArguments(): base(h2error_t.H_ERROR_INAPPROPRIATE_ARGUMENTS) {
		}

		internal ExceptionInappropriateArguments(string message) : base(message) {
		}
	}

	public class ExceptionInconsistencyOrUnderflow: ExceptionIxsazo {
		internal ExceptionInconsistencyOrUnderflow(): base(h2error_t.H_ERROR_INCONSISTENCY_OR_UNDERFLOW) {
		}

		internal ExceptionInconsistencyOrUnderflow(string message) : base(message) {
		}
	}

	public class ExceptionInsufficientStateRange : ExceptionIxsazo {
		internal ExceptionInsufficientStateRange(): base(h2error_t.H_ERROR_INSUFFICIENT_STATE_RANGE) {
		}

		internal ExceptionInsufficientStateRange(string message) : base(message) {
		}
	}

	public class ExceptionInvalidEvidence: ExceptionIxsazo {
		internal ExceptionInvalidEvidence(): base(h2error_t.H_ERROR_INVALID_EVIDENCE) {
		}

		internal ExceptionInvalidEvidence(string message) : base(message) {
		}
	}

	public class ExceptionInvalidExpression: ExceptionIxsazo {
		internal ExceptionInvalidExpression(): base(h2error_t.H_ERROR_INVALID_EXPRESSION) {
		}

		internal ExceptionInvalidExpression(string message) : base(message) {
		}
	}

	public class ExceptionInvalidLicense: ExceptionIxsazo {
		internal ExceptionInvalidLicense(): base(h2error_t.H_ERROR_INVALID_LICENSE) {
		}

		internal ExceptionInvalidLicense(string message) : base(message) {
		}
	}

	public class ExceptionInvalidName: ExceptionIxsazo {
		internal ExceptionInvalidName(): base(h2error_t.H_ERROR_INVALID_NAME) {
		}

		internal ExceptionInvalidName(string message) : base(message) {
		}
	}

	public class ExceptionInvalidProbabilityPotential: ExceptionIxsazo {
		internal ExceptionInvalidProbabilityPotential(): base(h2error_t.H_ERROR_INVALID_PROBABILITY_POTENTIAL) {
		}

		internal ExceptionInvalidProbabilityPotential(string message) : base(message) {
		}
	}

	public class ExceptionInvalidStateValues: ExceptionIxsazo {
		internal ExceptionInvalidStateValues(): base(h2error_t.H_ERROR_INVALID_STATE_VALUES) {
		}

		internal ExceptionInvalidStateValues(string message) : base(message) {
		}
	}

	public class ExceptionIO: ExceptionIxsazo {
		internal ExceptionIO(): base(h2error_t.H_ERROR_IO) {
		}

		internal ExceptionIO(string message) : base(message) {
		}
	}

	public class ExceptionLocale: ExceptionIxsazo {
		internal ExceptionLocale(): base(h2error_t.H_ERROR_LOCALE) {
		}

		internal ExceptionLocale(string message) : base(message) {
		}
	}

	public class ExceptionLowDensity: ExceptionIxsazo {
		internal ExceptionLowDensity(): base(h2error_t.H_ERROR_LOW_DENSITY) {
		}

		internal ExceptionLowDensity(string message) : base(message) {
		}
	}

	public class ExceptionMemory: ExceptionIxsazo {
		internal ExceptionMemory(): base(h2error_t.H_ERROR_MEMORY) {
		}

		internal ExceptionMemory(string message) : base(message) {
		}
	}

	public class ExceptionNoEquilibrium: ExceptionIxsazo {
		internal ExceptionNoEquilibrium(): base(h2error_t.H_ERROR_NO_EQUILIBRIUM) {
		}

		internal ExceptionNoEquilibrium(string message) : base(message) {
		}
	}

	public class ExceptionNormalization: ExceptionIxsazo {
		internal ExceptionNormalization(): base(h2error_t.H_ERROR_NORMALIZATION) {
		}

		internal ExceptionNormalization(string message) : base(message) {
		}
	}

	public class ExceptionNotCompiled: ExceptionIxsazo {
		internal ExceptionNotCompiled(): base(h2error_t.H_ERROR_NOT_COMPILED) {
		}

		internal ExceptionNotCompiled(string message) : base(message) {
		}
	}

	public class ExceptionNoValue: ExceptionIxsazo {
		internal ExceptionNoValue(): base(h2error_t.H_ERROR_NO_VALUE) {
		}

		internal ExceptionNoValue(string message) : base(message) {
		}
	}

	/// <summary>
	/// Not produced by the ThrowException switch; its default text comes from Strings, like
	/// ExceptionArgumentNotAlive.
	/// </summary>
	public class ExceptionObjectNotAlive: ExceptionIxsazo {
		internal ExceptionObjectNotAlive(): base(Strings.object_not_alive_exception) {
		}

		internal ExceptionObjectNotAlive(string message) : base(message) {
		}
	}

	public class ExceptionOverflow: ExceptionIxsazo {
		internal ExceptionOverflow(): base(h2error_t.H_ERROR_OVERFLOW) {
		}

		internal ExceptionOverflow(string message) : base(message) {
		}
	}

	public class ExceptionParse: ExceptionIxsazo {
		internal ExceptionParse(): base(h2error_t.H_ERROR_PARSE) {
		}

		internal ExceptionParse(string message) : base(message) {
		}
	}

	public class ExceptionRounding: ExceptionIxsazo {
		internal ExceptionRounding(): base(h2error_t.H_ERROR_ROUNDING) {
		}

		internal ExceptionRounding(string message) : base(message) {
		}
	}

	public class ExceptionSizeTooLarge: ExceptionIxsazo {
		internal ExceptionSizeTooLarge(): base(h2error_t.H_ERROR_SIZE_TOO_LARGE) {
		}

		internal ExceptionSizeTooLarge(string message) : base(message) {
		}
	}

	public class ExceptionSyntax: ExceptionIxsazo {
		internal ExceptionSyntax(): base(h2error_t.H_ERROR_SYNTAX) {
		}

		internal ExceptionSyntax(string message) : base(message) {
		}
	}

	public class ExceptionTableTooLarge: ExceptionIxsazo {
		internal ExceptionTableTooLarge(): base(h2error_t.H_ERROR_TABLE_TOO_LARGE) {
		}

		internal ExceptionTableTooLarge(string message) : base(message) {
		}
	}

	public class ExceptionTwice: ExceptionIxsazo {
		internal ExceptionTwice(): base(h2error_t.H_ERROR_TWICE) {
		}

		internal ExceptionTwice(string message) : base(message) {
		}
	}

	/// <summary>
	/// Both the H_ERROR_USAGE case and the null-argument guard raise this type, so one catch covers
	/// native usage errors and null arguments alike.
	/// </summary>
	public class ExceptionUsage: ExceptionIxsazo {
		internal ExceptionUsage(): base(h2error_t.H_ERROR_USAGE) {
		}

		internal ExceptionUsage(string message) : base(message) {
		}
	}

	public class ExceptionZeroVariance: ExceptionIxsazo {
		internal ExceptionZeroVariance(): base(h2error_t.H_ERROR_ZERO_VARIANCE) {
		}

		internal ExceptionZeroVariance(string message) : base(message) {
		}
	}
}
