namespace HAPI {
	internal class hcs_TypePruner {
		public static uint prune(uint i) { return i; }
	}
}
