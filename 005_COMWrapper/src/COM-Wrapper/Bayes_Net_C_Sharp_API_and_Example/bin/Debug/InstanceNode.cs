/*
 * Wraps a native node that stands for an instance of one class placed inside another, and exposes
 * it to COM through an auto-dual interface. Most methods follow one pattern: check that the
 * managed arguments are non-null and alive, and pass their hhh5947 handles to a function under
 * hhh9526.hhh11629. The result is then either wrapped with Node.hhh7856 or Class.hhh7856, or
 * handed to ExceptionIxsazo.
 */
using System;
using System.Runtime.InteropServices;

namespace HAPI {
  [Guid("96671b8a-2a88-c30d-98b1-d96d54790a36"), ClassInterface(ClassInterfaceType.AutoDual)]
  public class InstanceNode : Node {
    /// <summary>
    /// Creates the native node inside home as an instance of instanceOf. Both classes must be
    /// non-null and alive before their handles are read.
    /// </summary>
    internal unsafe InstanceNode(Class home, Class instanceOf) {
      ExceptionIxsazo.ThrowArgumentIsNull(home == null ||instanceOf==null);
      ExceptionIxsazo.ThrowArgumentNotAlive(!home.IsAlive()|| !instanceOf.IsAlive());
      void* node = hhh9526.hhh11629.hhh8580(home.hhh5947(), instanceOf.hhh5947());
      ExceptionIxsazo.ThrowIfNull(node);
      // hhh8016 is assigned before the next line, which passes a value derived from it to the
      // native side together with this node's handle.
      this.hhh8016 = new hhh10935.hhh13856(this, node);
      hhh9526.hhh11629.hhh16815(this.hhh5947(),hhh10935.hhh13318.hhh11774(this.hhh8016));
    }
    /// <summary>
    /// Wraps an existing native handle, skipping the checks and the hhh16815 registration done by
    /// the other constructor.
    /// </summary>
    internal unsafe InstanceNode(void* handle) : base(handle) {}
    /// <summary>
    /// Category and kind are fixed for this type, so neither getter makes a native call.
    /// </summary>
    public override Node.Category GetCategory() {
      Node.Category result = Node.Category.H_CATEGORY_INSTANCE;
      return result;
    }
    public override Node.Kind GetKind() {
      Node.Kind result = Node.Kind.H_KIND_OTHER;
      return result;
    }
    /// <summary>
    /// If the native lookup returns null, ThrowIfNull raises an exception, so callers never receive
    /// a null node.
    /// </summary>
    public unsafe Node GetInput(Node formalInput) {
      ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
      ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
      void* input = hhh9526.hhh11629.hhh17756(this.hhh5947(), formalInput.hhh5947());
      ExceptionIxsazo.ThrowIfNull(input);
      Node result = Node.hhh7856(input);
      return result;
    }
    public unsafe Class GetInstanceClass() {
      void* tmp = hhh9526.hhh11629.hhh13696(this.hhh5947());
      ExceptionIxsazo.ThrowIfNull(tmp);
      Class result = Class.hhh7856(tmp);
      return result;
    }
    public unsafe Node GetOutput(Node output) {
      ExceptionIxsazo.ThrowArgumentIsNull(output);
      ExceptionIxsazo.ThrowArgumentNotAlive(!output.IsAlive());
      Node result = Node.hhh7856(hhh9526.hhh11629.hhh17121(this.hhh5947(), output.hhh5947()));
      return result;
    }
    /// <summary>
    /// Begins with the same native call as GetInstanceClass, then builds the list from hhh7712
    /// applied to that pointer.
    /// </summary>
    public unsafe NodeList GetOutputs() {
      void* tmp = hhh9526.hhh11629.hhh13696(this.hhh5947());
      ExceptionIxsazo.ThrowIfNull(tmp);
      NodeList result = new NodeList(hhh9526.hhh11629.hhh7712(tmp));
      return result;
    }
    /// <summary>
    /// Both nodes are checked before any native call, and the native call's return value goes to
    /// ExceptionIxsazo.ThrowException, as in SubstituteClass and UnsetInput.
    /// </summary>
    public unsafe void SetInput(Node formalInput, Node actualInput) {
      ExceptionIxsazo.ThrowArgumentIsNull(formalInput == null || actualInput == null);
      ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive() || !actualInput.IsAlive());
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh16558(this.hhh5947(), formalInput.hhh5947(), actualInput.hhh5947()));
    }
    public unsafe void SubstituteClass(Class newClass) {
      ExceptionIxsazo.ThrowArgumentIsNull(newClass);
      ExceptionIxsazo.ThrowArgumentNotAlive(!newClass.IsAlive());
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh17877(this.hhh5947(), newClass.hhh5947()));
    }
    public unsafe void UnsetInput(Node formalInput) {
      ExceptionIxsazo.ThrowArgumentIsNull(formalInput);
      ExceptionIxsazo.ThrowArgumentNotAlive(!formalInput.IsAlive());
      ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9028(this.hhh5947(), formalInput.hhh5947()));
    }
  }
}
