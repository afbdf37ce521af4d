/*
 * Wraps native modelling objects in managed classes. Each wrapper keeps a hhh10935.hhh13856
 * handle. Before a native call it gets the raw pointer through GetPointer, which throws
 * ExceptionObjectNotAlive once the handle reports the object is gone. Class and ClassCollection
 * register their handle with the native object when they are built. Class.FromPointer and
 * ClassCollection.Convert later turn a native pointer back into the same managed wrapper by
 * looking up that registration. Native status codes and string results are passed through
 * ExceptionIxsazo helpers, which turn them into exceptions or checked strings.
 */
using System.Runtime.InteropServices;
namespace HAPI
{
    using System;
    using System.Runtime.InteropServices;
    using HVBA;
    
    /// <summary>
    /// Composite expression that differs from its base only in the operator it reports; the
    /// constructors pass their arguments to CompositeExpression.
    /// </summary>
    [Guid("fc6eb4cd-e497-37e7-cbbd-ff47c7b1e247")]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public class CeilExpression : CompositeExpression
    {
        internal CeilExpression(ExpressionList expressions)
            : base(expressions)
        {
        }
        
        /// <summary>
        /// Wraps a single argument in a one-element ExpressionList, so both constructors give the
        /// base the same list form.
        /// </summary>
        internal CeilExpression(Expression argument)
            : base(new ExpressionList(argument))
        {
        }
        
        /// <summary>
        /// Returns the fixed ceiling operator code; the expression's arguments are not consulted.
        /// </summary>
        public override Expression.Operator GetOperator()
        {
            Expression.Operator @return = Expression.Operator.H_OPERATOR_CEIL;
            return @return;
        }
    }
    
    /// <summary>
    /// Abstract base for network models. Subclasses assign handle in their constructors, and each
    /// native-backed member here reaches the native object through GetPointer.
    /// </summary>
    [Guid("c7fc5ace-118e-b6c1-a169-df37422bfc97")]
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    public abstract class NetworkModel
    {
        /// <summary>
        /// Edge constraint codes are numbered consecutively from 100 (none) to 106 (backward edge
        /// forbidden).
        /// </summary>
        public enum Constraint
        {
            H_CONSTRAINT_NONE = 100,
            H_CONSTRAINT_EDGE_REQUIRED = 101,
            H_CONSTRAINT_FORWARD_EDGE_REQUIRED = 102,
            H_CONSTRAINT_BACKWARD_EDGE_REQUIRED = 103,
            H_CONSTRAINT_EDGE_FORBIDDEN = 104,
            H_CONSTRAINT_FORWARD_EDGE_FORBIDDEN = 105,
            H_CONSTRAINT_BACKWARD_EDGE_FORBIDDEN = 106,
        }
        
        /// <summary>
        /// Holds the native pointer together with liveness and user data. It stays unset until a
        /// subclass constructor assigns it.
        /// </summary>
        internal hhh10935.hhh13856 handle;

        public abstract void Delete();
        
        /// <summary>
        /// The liveness check comes first, so a deleted model raises ExceptionObjectNotAlive
        /// instead of handing a stale pointer to native code.
        /// </summary>
        internal unsafe void* GetPointer()
        {
            void* @return;
            bool alive = this.handle.hhh14935();
            if (!alive)
            {
                throw new ExceptionObjectNotAlive();
            }
            @return = this.handle.hhh16133();
            return @return;
        }
        
        /// <summary>
        /// Unlike GetPointer, this only reports liveness and does not throw for a dead object.
        /// </summary>
        public bool IsAlive()
        {
            bool @return = this.handle.hhh14935();
            return @return;
        }
        
        /// <summary>
        /// Walks the native node chain: hhh14848 gives the first node and hhh15897 gives the one
        /// after each node, until a null pointer ends the loop. A model with no nodes yields an
        /// empty list, and ThrowException() is still called after the loop.
        /// </summary>
        public unsafe NodeList GetNodes()
        {
            NodeList @return = new NodeList();
            void* node = hhh9526.hhh11629.hhh14848(this.GetPointer());
            while (node != (void*)0)
            {
                @return.Add(Node.hhh7856(node));
                node = hhh9526.hhh11629.hhh15897(node);
            }
            ExceptionIxsazo.ThrowException();
            return @return;
        }
        
        /// <summary>
        /// Records only the name of the current log file on the managed side. OpenLogFileAppend
        /// sets it after the native open succeeds, and CloseLogFile clears it.
        /// </summary>
        internal System.IO.FileInfo logFile = null;
        
        /// <summary>
        /// The native close runs first, so if GetPointer or the native call throws, logFile keeps
        /// its old value.
        /// </summary>
        public unsafe void CloseLogFile()
        {
            hhh9526.hhh11629.hhh11875(this.GetPointer());
            this.logFile = (System.IO.FileInfo)null;
        }
        
        /// <summary>
        /// The native status code goes straight to ThrowException, which decides whether the call
        /// failed.
        /// </summary>
        public unsafe void GenerateTables()
        {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12163(this.GetPointer()));
        }
        
        /// <summary>
        /// Attribute.hhh8269 converts the native attribute pointer into attributes, which are
        /// copied into a new AttributeList and returned as IAttributeList.
        /// </summary>
        public unsafe IAttributeList GetAttributes()
        {
            AttributeList @return;
            IAttributeList result;
            void* attributesPointer = hhh9526.hhh11629.hhh9840(this.GetPointer());
            @return = new AttributeList();
            @return.AddRange(Attribute.hhh8269(attributesPointer));
            result = @return;
            return result;
        }
        
        /// <summary>
        /// The key is null-checked before the liveness check and the native lookup; the native
        /// result then passes through CheckString.
        /// </summary>
        public unsafe string GetAttribute(string key)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(key);
            string @return = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh15532(this.GetPointer(), key));
            return @return;
        }
        
        public unsafe string GetFileName()
        {
            string @return = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh9038(this.GetPointer()));
            return @return;
        }
        
        /// <summary>
        /// Same as OpenLogFileAppend with append set to false.
        /// </summary>
        public void OpenLogFile(string filename)
        {
            this.OpenLogFileAppend(filename, false);
        }
        
        /// <summary>
        /// SetLogFile runs before logFile is replaced, so if the native open throws, GetLogFile
        /// keeps reporting the previous name.
        /// </summary>
        public void OpenLogFileAppend(string filename, bool append)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(filename);
            this.SetLogFile(filename, append);
            this.logFile = new System.IO.FileInfo(filename);
        }
        
        /// <summary>
        /// Turns the append flag into the int the native call takes: false gives 0 and true gives
        /// 1.
        /// </summary>
        private unsafe void SetLogFile(string filename, bool append)
        {
            void* @return = this.GetPointer();
            string name = filename;
            int appendFlag;
            if (!append)
            {
                appendFlag = 0;
            }
            else
            {
                appendFlag = 1;
            }
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh11552(@return, name, appendFlag));
        }
        
        /// <summary>
        /// GetPointer is called only for its liveness check. The result is null when no log was
        /// opened or after CloseLogFile; otherwise it is the string form of the FileInfo built from
        /// the opened name.
        /// </summary>
        public unsafe string GetLogFile()
        {
            this.GetPointer();
            string result;
            if (this.logFile == null)
            {
                result = null;
            }
            else
            {
                result = this.logFile.ToString();
            }
            string @return = result;
            return @return;
        }
        
        /// <summary>
        /// The name is null-checked, looked up natively, and the returned pointer is turned into a
        /// Node by Node.hhh7856.
        /// </summary>
        public unsafe Node GetNodeByName(string nodename)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(nodename);
            Node @return = Node.hhh7856(hhh9526.hhh11629.hhh15019(this.GetPointer(), nodename));
            return @return;
        }
        
        /// <summary>
        /// Width is read before Height, and both are cast to uint for the native call; the status
        /// is checked by ThrowException.
        /// </summary>
        public unsafe void SetNodeSize(ISize nodesize)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(nodesize);
            uint height;
            uint width = (uint)nodesize.Width;
            height = (uint)nodesize.Height;
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17068(this.GetPointer(), width, height));
        }
        
        /// <summary>
        /// User data lives on the handle, so this and SetUserData skip the GetPointer liveness
        /// check.
        /// </summary>
        public object GetUserData()
        {
            object @return = this.handle.hhh13743();
            return @return;
        }
        
        public void SetUserData(object data)
        {
            this.handle.hhh17128(data);
        }
        
        public unsafe void SetAttribute(string key, string value)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(key == null);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10520(this.GetPointer(), key, value));
        }
        
        /// <summary>
        /// Uses two passes. The first pass visits the whole list before anything is written. The
        /// second pass sets each key/value pair with its own native call and status check, so a
        /// failure partway through leaves the earlier attributes already set.
        /// </summary>
        public unsafe void SetAttributes(IAttributeList attributes)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(attributes);
            this.GetPointer();
            foreach (Attribute attribute in attributes)
            {
                ExceptionIxsazo.ThrowArgumentIsNull(attribute == null);
            }
            foreach (Attribute attribute in attributes)
            {
                ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10520(this.GetPointer(), attribute.GetKey(), attribute.GetValue()));
            }
        }
        
        public unsafe void SaveAsNet(string fileName)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9845(this.GetPointer(), fileName));
        }
        
        /// <summary>
        /// The native string goes through CheckStringAndFree, unlike the CheckString used by the
        /// getters.
        /// </summary>
        public unsafe string ToNetString()
        {
            string @return = ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh12524(this.GetPointer()));
            return @return;
        }
        
        /// <summary>
        /// Gets an error callback for the listener from hhh7693.GetParseErrorCallback, hands it to
        /// the native parse of fileName in this model, and wraps the returned list pointer in a
        /// NodeList.
        /// </summary>
        public unsafe NodeList ParseNodes(string fileName, ParseListener parseListener)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            hhh10935.hhh6383 @return = null;
            NodeList nodes;
            bool hasListener = parseListener != null;
            if (hasListener)
            {
                @return = hhh7693.GetParseErrorCallback(parseListener);
            }
            nodes = new NodeList(hhh9526.hhh11629.hhh15887(this.GetPointer(), fileName, @return));
            return nodes;
        }
    }
    
    /// <summary>
    /// Concrete network model created inside a ClassCollection and found again through FromPointer.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("357898ec-03e8-6fd3-61c3-e07c4f4cdf83")]
    public class Class : NetworkModel
    {
        /// <summary>
        /// Creates the native class inside the collection; ThrowIfNull rejects a null result. The
        /// new handle's index from hhh13318.hhh11774 is then stored on the native object, which
        /// lets FromPointer return this same wrapper later.
        /// </summary>
        internal unsafe Class(ClassCollection cc)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(cc);
            void* @return = hhh9526.hhh11629.hhh16107(cc.GetPointer());
            ExceptionIxsazo.ThrowIfNull(@return);
            this.handle = new hhh10935.hhh13856(this, @return);
            hhh9526.hhh11629.hhh11657(this.GetPointer(), HAPI.hhh10935.hhh13318.hhh11774(this.handle));
        }
        
        /// <summary>
        /// If naming fails, the freshly created native class is deleted before the exception is
        /// rethrown, so no unnamed class is left behind.
        /// </summary>
        internal Class(ClassCollection cc, string name)
            : this(cc)
        {
            try
            {
                this.SetName(name);
            }
            catch (ExceptionIxsazo ex)
            {
                this.Delete();
                throw ex;
            }
        }
        
        /// <summary>
        /// Wraps an existing native pointer without creating anything and registers the new handle.
        /// FromPointer uses it for pointers that have no wrapper yet.
        /// </summary>
        internal unsafe Class(void* pointer)
        {
            this.handle = new hhh10935.hhh13856(this, pointer);
            hhh9526.hhh11629.hhh11657(this.GetPointer(), HAPI.hhh10935.hhh13318.hhh11774(this.handle));
        }
        
        public override unsafe void Delete()
        {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7934(this.GetPointer()));
        }
        
        /// <summary>
        /// A null pointer calls ThrowException() and otherwise returns null. An index of -1 means
        /// no wrapper is registered, so a new one is built and registers itself. Any other index
        /// returns the registered wrapper, so two lookups of the same native class give the same
        /// object.
        /// </summary>
        internal static unsafe Class FromPointer(void* pointer)
        {
            Class @return;
            bool isNull = pointer == (void*)0;
            if (isNull)
            {
                ExceptionIxsazo.ThrowException();
                @return = null;
            }
            else
            {
                int index = hhh9526.hhh11629.hhh7040(pointer);
                bool notRegistered = index == -1;
                if (!notRegistered)
                {
                    @return = (Class)HAPI.hhh10935.hhh13318.hhh13626(index).hhh17402();
                }
                else
                {
                    @return = new Class(pointer);
                }
            }
            return @return;
        }
        
        public Domain CreateDomain()
        {
            Domain @return = new Domain(this);
            return @return;
        }
        
        /// <summary>
        /// numberOfSlices is passed through hhh13784.prune before it reaches the Domain
        /// constructor.
        /// </summary>
        public Domain CreateDBNDomain(int numberOfSlices)
        {
            Domain @return = new Domain(this, hhh13784.prune(numberOfSlices));
            return @return;
        }
        
        /// <summary>
        /// Unlike ClassCollection.Convert, this has no branch for an index of -1. The collection's
        /// registered index is used directly to fetch its wrapper.
        /// </summary>
        public unsafe ClassCollection GetClassCollection()
        {
            void* collectionPointer = hhh9526.hhh11629.hhh9229(this.GetPointer());
            ExceptionIxsazo.ThrowIfNull(collectionPointer);
            ClassCollection @return = (ClassCollection)HAPI.hhh10935.hhh13318.hhh13626(hhh9526.hhh11629.hhh6432(collectionPointer)).hhh17402();
            return @return;
        }
        
        /// <summary>
        /// GetInputs, GetInstances and GetOutputs each wrap a native list pointer in a new
        /// NodeList.
        /// </summary>
        public unsafe NodeList GetInputs()
        {
            NodeList @return = new NodeList(hhh9526.hhh11629.hhh13813(this.GetPointer()));
            return @return;
        }
        
        public unsafe NodeList GetInstances()
        {
            NodeList @return = new NodeList(hhh9526.hhh11629.hhh9538(this.GetPointer()));
            return @return;
        }
        
        public unsafe NodeList GetOutputs()
        {
            NodeList @return = new NodeList(hhh9526.hhh11629.hhh7712(this.GetPointer()));
            return @return;
        }
        
        public unsafe string GetName()
        {
            string @return = ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh17631(this.GetPointer()));
            return @return;
        }
        
        /// <summary>
        /// The name is not null-checked here; it goes straight to the native call, and the status
        /// is checked.
        /// </summary>
        public unsafe void SetName(string name)
        {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh6012(this.GetPointer(), name));
        }
        
        /// <summary>
        /// Returns true at the first InstanceNode whose instance class is in classes. It returns
        /// false when the model has no such node, including a model with no nodes.
        /// </summary>
        internal bool HasInstanceOf(ClassList classes)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(classes);
            NodeList nodes = this.GetNodes();
            foreach (Node node in nodes)
            {
                if (node is InstanceNode && classes.Contains(((InstanceNode)node).GetInstanceClass()))
                {
                    return true;
                }
            }
            return false;
        }
    }
    
    /// <summary>
    /// Container of classes. It uses the same handle and GetPointer pattern as NetworkModel but is
    /// not derived from it.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
    [Guid("39415c89-744d-a90d-2c66-a3f0b5de5446")]
    public class ClassCollection
    {
        internal hhh10935.hhh13856 handle;
        
        internal unsafe void* GetPointer()
        {
            void* @return;
            bool alive = this.handle.hhh14935();
            if (!alive)
            {
                throw new ExceptionObjectNotAlive();
            }
            @return = this.handle.hhh16133();
            return @return;
        }
        
        public bool IsAlive()
        {
            bool @return = this.handle.hhh14935();
            return @return;
        }

        /// <summary>
        /// Creates an empty native collection, checks it for null, and registers the handle index
        /// so Convert can find this wrapper.
        /// </summary>
        internal unsafe ClassCollection()
        {
            void* @return = HAPI.hhh9526.hhh11629.hhh5944();
            ExceptionIxsazo.ThrowIfNull(@return);
            this.handle = new HAPI.hhh10935.hhh13856(this, @return);
            HAPI.hhh9526.hhh11629.hhh15950(this.GetPointer(), HAPI.hhh10935.hhh13318.hhh11774(this.handle));
        }
        
        /// <summary>
        /// Loads a collection from hkbFileName with an optional password; the single-argument
        /// overload passes null. Creation and registration follow the default constructor.
        /// </summary>
        internal unsafe ClassCollection(string hkbFileName, string password)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(hkbFileName == null);
            void* @return = HAPI.hhh9526.hhh11629.hhh10317(hkbFileName, password);
            ExceptionIxsazo.ThrowIfNull(@return);
            this.handle = new HAPI.hhh10935.hhh13856(this, @return);
            HAPI.hhh9526.hhh11629.hhh15950(this.GetPointer(), HAPI.hhh10935.hhh13318.hhh11774(this.handle));
        }
        
        internal ClassCollection(string hkbFileName)
            : this(hkbFileName, null)
        {
        }
        
        /// <summary>
        /// Wraps an existing native collection without a null check; Convert uses it when no
        /// wrapper is registered yet.
        /// </summary>
        internal unsafe ClassCollection(void* pointer)
        {
            this.handle = new HAPI.hhh10935.hhh13856(this, pointer);
            HAPI.hhh9526.hhh11629.hhh15950(this.GetPointer(), HAPI.hhh10935.hhh13318.hhh11774(this.handle));
        }
        
        public unsafe void Delete()
        {
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16065(this.GetPointer()));
        }
        
        /// <summary>
        /// Same lookup as Class.FromPointer, but the registration index comes from hhh6432. A null
        /// pointer calls ThrowException() and otherwise returns null, -1 builds a new wrapper, and
        /// any other index returns the registered one.
        /// </summary>
        internal static unsafe ClassCollection Convert(void* pointer)
        {
            ClassCollection @return;
            bool isNull = pointer == (void*)0;
            int index;
            ClassCollection result;
            if (isNull)
            {
                ExceptionIxsazo.ThrowException();
                result = null;
            }
            else
            {
                @return = null;
                index = hhh9526.hhh11629.hhh6432(pointer);
                bool notRegistered = index == -1;
                if (!notRegistered)
                {
                    @return = (ClassCollection)HAPI.hhh10935.hhh13318.hhh13626(index).hhh17402();
                }
                else
                {
                    @return = new ClassCollection(pointer);
                }
                result = @return;
            }
            return result;
        }
        
        /// <summary>
        /// Goes through Class.FromPointer, so a class that already has a wrapper comes back as that
        /// same object.
        /// </summary>
        public unsafe Class GetClassByName(string name)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(name);
            Class @return = Class.FromPointer(hhh9526.hhh11629.hhh12401(this.GetPointer(), name));
            return @return;
        }
        
        public unsafe ClassList GetMembers()
        {
            ClassList @return = new ClassList(hhh9526.hhh11629.hhh10997(this.GetPointer()));
            return @return;
        }
        
        /// <summary>
        /// Same as ParseClasses with a new DefaultClassParseListener.
        /// </summary>
        public void ParseClassesDefaultClassParseListener(string netStringOrFileName)
        {
            this.ParseClasses(netStringOrFileName, new DefaultClassParseListener());
        }
        
        /// <summary>
        /// Both native callbacks come from the same listener: one for errors and one for inserting
        /// classes. The text is passed to the native parser unchanged, together with this
        /// collection.
        /// </summary>
        public unsafe void ParseClasses(string netStringOrFileName, ClassParseListener parseListener)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(netStringOrFileName);
            ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
            hhh10935.hhh10155 insertClassCallback;
            hhh10935.hhh6383 errorCallback = hhh7693.GetParseErrorCallback(parseListener);
            insertClassCallback = hhh9187.GetParseInsertClassCallback(parseListener);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh12819(netStringOrFileName, this.GetPointer(), insertClassCallback, errorCallback));
        }
        
        public unsafe string ToNetString()
        {
            string @return = ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh14800(this.GetPointer()));
            return @return;
        }
        
        /// <summary>
        /// Delegates to the ClassList from GetMembers, so the text reflects the current members.
        /// </summary>
        public string ToString()
        {
            string @return = this.GetMembers().ToString();
            return @return;
        }
        
        public unsafe void SaveAsNet(string fileName)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7814(this.GetPointer(), fileName));
        }
        
        /// <summary>
        /// Uses the same native save as SaveAsKBProtected, but with an empty password and the
        /// protection flag set to false.
        /// </summary>
        public unsafe void SaveAsKB(string fileName)
        {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15090(this.GetPointer(), fileName, "", false));
        }
        
        /// <summary>
        /// The flag passed to ThrowArgumentIsNull is true when either fileName or password is null.
        /// For example, fileName "a" with a null password gives true. The native save then gets the
        /// password and the protection flag set to true.
        /// </summary>
        public unsafe void SaveAsKBProtected(string fileName, string password)
        {
            bool @return;
            bool hasFileName = fileName != null;
            if (hasFileName)
            {
                @return = password == null;
            }
            else
            {
                @return = true;
            }
            ExceptionIxsazo.ThrowArgumentIsNull(@return);
            ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15090(this.GetPointer(), fileName, password, true));
        }
    }
}
