/*
 * UintHelper.prune returns its argument unchanged, so wrapping a uint with it changes nothing.
 */
namespace HAPI {

internal class UintHelper {

  public static uint prune(uint i) {
      return i;
  }

}

}
