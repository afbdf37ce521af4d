using System;
using HVAIL;
using HVBA;
using HKL;
using System.Runtime.InteropServices;



namespace HAPI
{
	/// <summary>
	/// Handler for the junction tree of a BNet if the network has been compiled. <p/>
    /// <b>Note:</b> If <c>compile</c> has been called on a model then several methods 
	/// in this class, <code>NetworkModel</code>, <code>DiscreteChanceNode</code>, 
    /// <code>ContinuousChanceNode</code>, have unspecified behavior until the 
	/// model is uncompiled. Further, using this instance after <c>uncompile</c> has 
	/// been called has unspecified behavior.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("3125c2a9-8894-4fbd-d35c-f7d06bd0aa17")]
	public class JunctionTree
	{
		/// <summary>
		/// Holds the native pointer behind a liveness check. Every native call reads the pointer
		/// through GetPtr, never from this field directly.
		/// </summary>
		internal LiveHandle alive;

		/// <summary>
		/// This is the central guard. A dead handle raises ExceptionObjectNotAlive here, so no
		/// native function is handed the pointer of a tree that has gone away, for instance after
		/// uncompile.
		/// </summary>
		internal unsafe void* GetPtr()
		{
			void* Result;
			if (!alive.IsAlive())
			{
				throw new ExceptionObjectNotAlive();
			}
			Result = alive.GetPointer();
			return Result;
		}

		/// <summary>
		/// Check if this object is alive
		/// </summary>
		/// <returns>True if this object is alive</returns>
		public bool IsAlive()
		{
			bool Result = alive.IsAlive();
			return Result;
		}

		internal unsafe JunctionTree(void* ptr)
		{
			// A null pointer is rejected before the handle is built, so a wrapper never exists for
			// a null tree.
			ExceptionIxsazo.ThrowIfNull(ptr);
			// The handle must be assigned before GetPtr is called on the next line, because GetPtr
			// reads it.
			alive = new LiveHandle(this, ptr);
			// Registers the handle and stores its registry index in the native user data.
			// MapJunctionTree reads that index back to find this wrapper again instead of creating
			// a second one.
			hklmodel8.hklnodeClassSetUserdata(GetPtr(), UserDataRegistry.ToUserData(alive));
		}

		/// <summary>
		/// Returns the one wrapper for a native tree and creates it on first use, so two lookups of
		/// the same tree give the same object.
		/// </summary>
		internal static unsafe JunctionTree MapJunctionTree(void* ptr)
		{
			JunctionTree Result;
			if (ptr == null)
			{
				// The null return is reached only if ThrowException does not throw.
				ExceptionIxsazo.ThrowException();
				return null;
			}
			else
			{
				Result = null;
				int UserdataIndex = hklmodel8.hklnodeClassGetUserdata(ptr);
				// A value of -1 in the user data means no wrapper has been registered for this
				// tree yet.
				if (UserdataIndex == -1)
				{
					Result = new JunctionTree(ptr);
				}
				else
				{
					// The cast relies on the owner registered in this tree's slot being a
					// JunctionTree, which is what the constructor registers.
					Result = (JunctionTree)
					UserDataRegistry.Lookup(UserdataIndex).GetOwner();
				}
				return Result;
			}
		}

		/// <summary>
		/// Check if cg evidence is propagated
		/// </summary>
		/// <returns> <c>true</c> if cg evidence is propagated. </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe bool CgEvidenceIsPropagated()
		{
			// CheckBoolean turns the native result into a bool. Every query method below follows
			// the same pattern.
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassCgEvidenceIsPropagated(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Check the current value of <c>EquilibriumType</c>
		/// </summary>
		/// <param name="equilibrium">Check if the current value of this is to be checked</param>
		/// <returns><c>true</c> if the last propagation was performed with the given equilibrium.</returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <see cref="HAPI.JunctionTree"/>
		public unsafe bool EquilibriumIs(Domain.Equilibrium equilibrium)
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassEquilibriumIs(GetPtr(), Domain.toC(equilibrium)));
			return Result;
		}

		/// <summary>
		/// Check if evidence is propagated
		/// </summary>
		/// <returns><c>true</c> if evidence is propagated</returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		public unsafe bool EvidenceIsPropagated()
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassEvidenceIsPropagated(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Check the current value of <code>EvidenceMode</code>
		/// </summary>
		/// <param name="mode">Check whether the current value of this is mode</param>
		/// <returns> <c>true</c> if the last propagation was performed with the given mode. </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe bool EvidenceModeIs(Domain.EvidenceMode mode)
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassEvidenceModeIs(GetPtr(), Domain.toC(mode)));
			return Result;
		}

		/// <summary>
		/// Check if evidence to propagage
		/// </summary>
		/// <returns> <c>true</c> if there is evidence to propagate </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe bool EvidenceToPropagate()
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassEvidenceToPropagate(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Get the cliques of this network
		/// </summary>
		/// <returns> A list of the cliques in this network </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe CliqueList GetCliques()
		{
			CliqueList Result = new CliqueList(
				hklmodel8.hklnodeClassGetCliques(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Get the conflict
		/// </summary>
		/// <returns> The conflict </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe double GetConflict()
		{
			// The conflict goes through ThrowIfUnderZero before it is returned.
			double Result = hklmodel8.hklnodeClassGetConflict(GetPtr());
			ExceptionIxsazo.ThrowIfUnderZero(Result);
			return Result;
		}

		/// <summary>
		/// Get the root clique
		/// </summary>
		/// <returns> The root clique </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe Clique GetRoot()
		{
			Clique Result = Clique.MapClique(
				hklmodel8.hklnodeClassGetRoot(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Check if the evidence likelihoods are propagated
		/// </summary>
		/// <returns> The evidence likelihoods are propagated </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		/// <seealso cref="JunctionTree"/>
		public unsafe bool LikelihoodIsPropagated()
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassLikelihoodIsPropagated(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Propagate evidence with the given <c>EquilibriumType</c> and <c>EvidenceMode</c>
		/// </summary>
		/// <param name="equilibrium">Propagate with this type</param>
		/// <param name="evidenceMode">Propagate with this mode</param>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">if the invoking object is not alive.</exception>
		/// <seealso cref="ExceptionObjectNotAlive"/>
		/// <seealso cref="JunctionTree"/>
		public unsafe void Propagate(Domain.Equilibrium equilibrium,
			Domain.EvidenceMode evidenceMode)
		{
			// The native status is handed to ThrowException, so a failed propagation surfaces as
			// an exception rather than as a return value.
			ExceptionIxsazo.ThrowException(
				hklmodel8.hklnodeClassPropagate(GetPtr(), Domain.toC(equilibrium),
					Domain.toC(evidenceMode)));
		}

		/// <summary>
		/// Check if there are tables to propagate
		/// </summary>
		/// <returns> <c>true</c> if there are tables to propagate. </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		public unsafe bool TablesToPropagate()
		{
			bool Result = ExceptionIxsazo.CheckBoolean(
				hklmodel8.hklnodeClassTablesToPropagate(GetPtr()));
			return Result;
		}

		/// <summary>
		/// Get the total size of all conditional Gaussian clique tables BNet
		/// </summary>
		/// <returns> The total size of all conditional Gaussian clique tables </returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		public unsafe int GetTotalCGSize()
		{
			int Result;
			// The native size is unsigned, and Prune.prune turns it into the int this method
			// returns.
			uint ResultPtr = hklmodel8.hklnodeClassGetTotalCGSize(GetPtr());
			// The error check sits between the native call and the conversion, so a failed call
			// raises before its value is converted.
			ExceptionIxsazo.ThrowException();
			Result = Prune.prune(ResultPtr);
			return Result;
		}

		/// <summary>
		/// Get the total size of all (discrete) clique tables
		/// </summary>
		/// <returns>The total size of all (discrete) clique tables</returns>
		/// <exception cref="HAPI.ExceptionObjectNotAlive">If the invoking object is not alive.</exception>
		public unsafe int GetTotalSize()
		{
			int Result;
			// Same order as GetTotalCGSize: native call, then error check, then conversion from
			// unsigned.
			uint ResultPtr = hklmodel8.hklnodeClassGetTotalSize(GetPtr());
			ExceptionIxsazo.ThrowException();
			Result = Prune.prune(ResultPtr);
			return Result;
		}
	}
}
