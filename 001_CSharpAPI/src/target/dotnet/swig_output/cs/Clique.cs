/*
 * Wraps a clique that is reachable only from a pointer. hhh7856 reuses the stored Clique when
 * hhh7427 returns an index other than -1; otherwise the internal constructor makes and registers a
 * new one. Each accessor passes this clique's pointer, read through hhh5947, to a native call and
 * wraps the result as a JunctionTree, NodeList or CliqueList.
 */
namespace HAPI {
public class Clique {
  internal hhh10935.hhh13856 hhh8016;

  internal unsafe void* hhh5947() {
    if (!hhh8016.hhh14935())
      throw new ExceptionObjectNotAlive();
    return hhh8016.hhh16133();
  }

  public bool IsAlive() {
    return hhh8016.hhh14935();
  }

  internal unsafe Clique(void* p) {
    hhh8016 = new hhh10935.hhh13856(this, p);
    hhh9526.hhh11629.hhh15581(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  internal static unsafe Clique hhh7856(void* p) {
    if (p==null) {
      ExceptionIxsazo.ThrowException();
      return null;
    }
    Clique result = null;
    int i = hhh9526.hhh11629.hhh7427(p);
    if (i==-1)
      result = new Clique(p);
    else
      result = (Clique)hhh10935.hhh13318.hhh13626(i).hhh17402();
    return result;
  }

  public unsafe JunctionTree GetJunctionTree() {
    JunctionTree result = JunctionTree.hhh7856(hhh9526.hhh11629.hhh11453(hhh5947()));
    return result;
  }

  public unsafe NodeList GetMembers() {
    NodeList members = new NodeList(hhh9526.hhh11629.hhh14866(hhh5947()));
    return members;
  }

  public unsafe CliqueList GetNeighbors() {
    CliqueList neighbors = new CliqueList(hhh9526.hhh11629.hhh15476(hhh5947()));
    return neighbors;
  }
}
}
