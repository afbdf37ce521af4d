 
/*
 * Extends ParseListener with one more callback, InsertClass, which takes a class name and a
 * ClassCollection.
 */
namespace HAPI {
public interface ClassParseListener : ParseListener {

  void InsertClass(string className, ClassCollection cc);
}

}
