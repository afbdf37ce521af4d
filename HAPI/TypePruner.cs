/*
 * Converts int or uint arguments to uint, rejecting negative ints with ExceptionUsage.
 */
namespace HAPI {
	internal class hcs_TypePruner {
		public static uint prune(uint i) { return i; }
		public static uint prune(int i) { if (i < 0) throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_t_overflow); return (uint)i; }
	}
}
