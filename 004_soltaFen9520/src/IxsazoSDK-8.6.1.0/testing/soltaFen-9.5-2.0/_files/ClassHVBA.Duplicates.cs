/*
 * Wraps native lists and clique handles in COM-visible managed types and adapts a managed parse
 * listener into a native insert-class callback. Both list constructors read a native list by index
 * from zero and wrap each pointer, stopping at the first null pointer. Each Clique holds a handle
 * object built from its native pointer. Clique.Convert reuses an existing managed Clique when the
 * native side reports one and otherwise creates a new Clique.
 */
namespace SOLRIFEN
{
    using SOLRIFEN_Object = hhh10935.hhh13856;

    [GuidAttribute("69d93c0d-4d9d-01ee-4eac-039763c1d2fb")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(HVBA.IClassList))]
    public class ClassList: List<Class>, HVBA.IClassList
    {
        internal ClassList() { }

        internal unsafe ClassList(void* solrifen_List)
        {
            ExceptionIxsazo.ThrowIfNull(solrifen_List);
            {
                void* solrifen_Object;
                
                solrifen_Object = hhh9526.hhh11629.hhh10240(solrifen_List, 0);
                // Index 0 is read before the loop, so i starts at 1. For a three-item list,
                // indices 0, 1 and 2 give pointers and index 3 gives null, which ends the loop.
                for (int i = 1; solrifen_Object != (void*)0 ; ++i)
                {
                    base.Add(Class.hhh7856(solrifen_Object));
                    solrifen_Object = hhh9526.hhh11629.hhh10240(solrifen_List, i);
                }
            }
        }

        /// <summary>
        /// Compares names with string equality, which is ordinal and case-sensitive. Returns true
        /// on the first match, so duplicate names make no difference.
        /// </summary>
        public bool ContainsClassName(string className)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(className);
            foreach (Class cls in this)
            {
                if (cls.GetName() == className)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hides List.Contains, so matching is by name and not by reference. A different Class
        /// object with the same name as an element counts as contained.
        /// </summary>
        public new bool Contains(Class cls)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(cls);
            return this.ContainsClassName(cls.GetName());
        }

        /// <summary>
        /// Hides List.Find(Predicate) and returns the first element whose name matches, or null if
        /// none does.
        /// </summary>
        public new Class Find(string className)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(className);
            foreach (Class cls in this)
            {
                if (cls.GetName() == className)
                    return cls;
            }
            return null;
        }

        /// <summary>
        /// An empty list gives "{ }". A list holding a live class "a" and then a dead class gives
        /// "{ a &lt;dead class&gt; }".
        /// </summary>
        public override string ToString()
        {
            string str = "{ ";
            foreach (Class cls in this)
            {
                if (cls == null)
                    str += "<null> ";
                else if (cls.IsAlive())
                    str += cls.GetName() + " ";
                else
                    str += "<dead class> ";
            }
            return str + "}";
        }

        public new System.Collections.IEnumerator GetEnumerator()
        {
            // Casting the List enumerator to the non-generic interface means a foreach over this
            // type gets its elements as object and casts each one to the loop variable's type.
            return ((System.Collections.IEnumerator)base.GetEnumerator());
        }
    }
}

namespace SOLRIFEN
{
    /// <summary>
    /// Holds the listener so that a delegate bound to InsertClass can reach it. The delegate keeps
    /// the adapter reachable for as long as the delegate itself is referenced.
    /// </summary>
    internal class ClassParseListenerAdapter
    {
        private ClassParseListener parseListener;

        public ClassParseListenerAdapter(ClassParseListener parseListener)
        {
            this.parseListener = parseListener;
        }

        public unsafe void InsertClass(string name, void* solrifen_ClassCollection)
        {
            ExceptionIxsazo.ThrowIfNull(solrifen_ClassCollection);
            // Converts the raw collection pointer into a managed ClassCollection before passing it
            // on, so the listener never sees a pointer.
            ClassCollection cc = ClassCollection.Convert(solrifen_ClassCollection);
            parseListener.InsertClass(name, cc);
        }
    }

    internal class ParseCallbackFactory
    {
        public static unsafe hhh10935.hhh10155 GetParseInsertClassCallback(ClassParseListener parseListener)
        {
            ClassParseListenerAdapter adapter = new ClassParseListenerAdapter(parseListener);
            // Each call creates a new adapter, so every returned delegate is bound to its own
            // adapter instance.
            return new hhh10935.hhh10155(adapter.InsertClass);
        }
    }
}

namespace SOLRIFEN
{
    using SOLRIFEN_Object = hhh10935.hhh13856;

    [ClassInterface(ClassInterfaceType.None)]
    [GuidAttribute("f78e66c9-9ffe-7acb-3edc-ad57be9572c8")]
    [ComDefaultInterface(typeof(HVBA.ICliqueList))]
    public class CliqueList: List<Clique>, HVBA.ICliqueList
    {
        public CliqueList() { }

        internal unsafe CliqueList(void* solrifen_List)
        {
            ExceptionIxsazo.ThrowIfNull(solrifen_List);
            {
                void* solrifen_Object;
                
                solrifen_Object = hhh9526.hhh11629.hhh11952(solrifen_List, 0);
                for (int i = 1; solrifen_Object != (void*)0 ; ++i)
                {
                    base.Add(Clique.Convert(solrifen_Object));
                    solrifen_Object = hhh9526.hhh11629.hhh11952(solrifen_List, i);
                }
            }
        }

        /// <summary>
        /// Returns the handle of each clique in list order, one entry per element.
        /// </summary>
        internal List<SOLRIFEN_Object> GetSolrifenObjects()
        {
            List<SOLRIFEN_Object> ret = new List<SOLRIFEN_Object>();
            foreach (Clique clique in this)
            {
                ret.Add(clique.solrifenObject);
            }
            return ret;
        }

        public new System.Collections.IEnumerator GetEnumerator()
        {
            return ((System.Collections.IEnumerator)base.GetEnumerator());
        }
    }
}

namespace SOLRIFEN
{
    using SOLRIFEN_Object = hhh10935.hhh13856;

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [GuidAttribute("3a9d9e00-b399-9ce3-196c-b629c1046e16")]
    public class Clique
    {
        internal SOLRIFEN_Object solrifenObject;

        internal unsafe void* GetPointer()
        {
            // Every native call in Clique goes through this check, so using a dead clique raises
            // ExceptionObjectNotAlive instead of passing on its pointer.
            if (!solrifenObject.hhh14935()) throw new ExceptionObjectNotAlive();
            return solrifenObject.hhh16133();
        }

        public bool IsAlive()
        {
            return solrifenObject.hhh14935();
        }

        unsafe internal Clique(void *solrifen_Clique)
        {
            solrifenObject = new SOLRIFEN_Object(this, solrifen_Clique);
            // Passes the pointer and a value taken from the new handle to a native call. This runs
            // through GetPointer, so the handle must report alive at this point.
            hhh9526.hhh11629.hhh15581(this.GetPointer(), hhh10935.hhh13318.hhh11774(solrifenObject));
        }

        unsafe internal static Clique Convert(void *solrifen_Clique)
        {
            if (solrifen_Clique == null)
            {
                // The return after this runs only if ThrowException does not throw.
                ExceptionIxsazo.ThrowException();
                return null;
            }
            else
            {
                Clique clique = (Clique)null;
                int i = (int)hhh9526.hhh11629.hhh7427(solrifen_Clique);
                // A result of -1 leads to a new Clique. Any other value is used to look up an
                // existing object, which is then cast back to Clique.
                if (i == -1)
                {
                    clique = new Clique(solrifen_Clique);
                }
                else
                {
                    clique = (Clique)hhh10935.hhh13318.hhh13626(i).hhh17402();
                }
                return clique;
            }
        }

        public unsafe JunctionTree GetJunctionTree()
        {
            return JunctionTree.hhh7856(hhh9526.hhh11629.hhh11453(this.GetPointer()));
        }

        public unsafe NodeList GetMembers()
        {
            return new NodeList(hhh9526.hhh11629.hhh14866(GetPointer()));
        }

        public unsafe CliqueList GetNeighbors()
        {
            // Each call builds a new CliqueList from the native neighbor list, so later changes to
            // the returned list do not affect the clique.
            return new CliqueList(hhh9526.hhh11629.hhh15476(GetPointer()));
        }
    }
}
