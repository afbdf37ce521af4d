/*
 * Declares the numeric codes exchanged with the h_* functions, a uint pass-through helper, the
 * Table and UtilityNode wrappers over raw void* handles, parse-listener interfaces, and Cdecl
 * delegate types for function pointers. Table keeps its handle inside an hcs_HObject, and every
 * Table operation first gets the pointer through hcs_myPointer, which refuses an object that is no
 * longer alive. Most wrapper methods check their arguments in C#, make one h_table_* or h_node_*
 * call, then run an ExceptionIxsazo check before returning. hcs_Convert uses the back pointer
 * stored on the table handle to decide whether to reuse a registered wrapper or build a new one.
 */
namespace hcs_CSCallback {
 using System;
 using System.Runtime.InteropServices;
 #region hcs_HType
 internal static class hcs_HType {
  #region h_edge_constraint_t
  /// <summary>
  /// Every member has an explicit value, so reordering members never changes the number any of them
  /// carries.
  /// </summary>
  public enum h_edge_constraint_t
   {h_constraint_none=100,h_constraint_edge_required=101,h_constraint_forward_edge_required=102,
    h_constraint_backward_edge_required=103,h_constraint_edge_forbidden=104,
    h_constraint_forward_edge_forbidden=105,h_constraint_backward_edge_forbidden=106,
    h_constraint_error=107};
  #endregion
  #region h_equilibrium_t
  public enum h_equilibrium_t
   {h_equilibrium_none=10,h_equilibrium_sum=11,h_equilibrium_max=12};
  #endregion
  #region h_error_t
  /// <summary>
  /// h_status_t below repeats these names with identical values, so casting a value from one enum
  /// to the other keeps both its number and its name.
  /// </summary>
  public enum h_error_t {
   h_error_none = 0,
   h_error_usage = 1,
   h_error_io = 2,
   h_error_no_memory = 3,
   h_error_cg_limids_not_supported = 4,
   h_error_twice = 5,
   h_error_invalid_name = 6,
   h_error_cyclic_network = 7,
   h_error_cyclic_functional_dependency = 8,
   h_error_functional_dependency = 9,
   h_error_size_too_large = 10,
   h_error_fast_retraction = 11,
   h_error_rounding = 12,
   h_error_bad_kb_password = 13,
   h_error_bad_kb_version = 14,
   h_error_bad_kb_type = 15,
   h_error_bad_kb_format = 16,
   h_error_not_compiled = 17,
   h_error_invalid_probability_potential = 18,
   h_error_chain_graph = 19,
   h_error_enumeration = 20,
   h_error_no_equilibrium = 21,
   h_error_low_density = 22,
   h_error_zero_variance = 23,
   h_error_inconsistency_or_underflow = 24,
   h_error_overflow = 25,
   h_error_cg_evidence_incorporated = 26,
   h_error_normalization = 27,
   h_error_compressed = 28,
   h_error_table_too_large = 29,
   h_error_invalid_evidence = 30,
   h_error_case_state_too_large = 31,
   h_error_no_value = 32,
   h_error_parse = 33,
   h_error_invalid_expression = 34,
   h_error_syntax = 35,
   h_error_division_by_zero = 36,
   h_error_inappropriate_arguments = 37,
   h_error_computation_failed = 38,
   h_error_insufficient_state_range= 39,
   h_error_invalid_state_values= 40,
   h_error_cyclic_instance_hierarchy= 41,
   h_error_illegal_binding=42,
   h_error_locale=43,
   h_error_invalid_license=44,
   h_error_expired_license=45,
   h_error_demo=46,
   h_error_error=47
  };
  #endregion
  #region h_evidence_mode_t
  public enum h_evidence_mode_t 
   {h_mode_normal=20,h_mode_fast_retraction=21};
  #endregion
  #region h_node_category_t
  /// <summary>
  /// Values are explicit and not contiguous: h_category_error is -1 and the real categories run
  /// from 5 to 9.
  /// </summary>
  public enum h_node_category_t {h_category_error = -1,
   h_category_function = 5,h_category_instance = 6,h_category_chance = 7,
   h_category_decision = 8,h_category_utility = 9};
  #endregion
  #region h_node_kind_t
  /// <summary>
  /// h_unused and h_kind_other share the value -1, so they compare equal, and Enum.ToString on -1
  /// is not guaranteed to return either particular name.
  /// </summary>
  public enum h_node_kind_t
   {h_kind_error = -2,h_unused = -1,h_kind_other = -1,h_kind_discrete = 0,h_kind_continuous = 1};
  #endregion
  #region h_node_subtype_t
  public enum h_node_subtype_t
   {h_subtype_label = 30,h_subtype_boolean = 31,h_subtype_number = 32,
    h_subtype_interval = 33,h_subtype_error = 34};
  #endregion
  #region h_operator_t
  /// <summary>
  /// Only the first member has an explicit value; each later one is one more than the one before
  /// it, so Gamma is 63. Inserting or removing a member shifts every value after it.
  /// </summary>
  public enum h_operator_t {
   h_operator_Normal =60,
   h_operator_LogNormal ,
   h_operator_Beta ,
   h_operator_Gamma ,
   h_operator_Exponential ,
   h_operator_Weibull ,
   h_operator_Uniform ,
   h_operator_Triangular ,
   h_operator_PERT ,
   h_operator_Binomial ,
   h_operator_Poisson ,
   h_operator_NegativeBinomial ,
   h_operator_Geometric ,
   h_operator_Distribution,
   h_operator_NoisyOR,
   h_operator_truncate,
   h_operator_aggregate,
   h_operator_probability,
   h_operator_variance,
   h_operator_quantile,
   h_operator_min,
   h_operator_max,
   h_operator_log,
   h_operator_log2,
   h_operator_log10,
   h_operator_exp,
   h_operator_sin,
   h_operator_cos,
   h_operator_tan,
   h_operator_sinh,
   h_operator_cosh,
   h_operator_tanh,
   h_operator_sqrt,
   h_operator_abs,
   h_operator_floor,
   h_operator_ceil,
   h_operator_mod,
   h_operator_if,
   h_operator_and,
   h_operator_or,
   h_operator_not,
   h_operator_add,
   h_operator_subtract,
   h_operator_multiply,
   h_operator_divide,
   h_operator_power,
   h_operator_negate,
   h_operator_state_index,
   h_operator_equals,
   h_operator_less_than,
   h_operator_greater_than,
   h_operator_not_equals,
   h_operator_less_than_or_equals,
   h_operator_greater_than_or_equals,
   h_operator_number,
   h_operator_label,
   h_operator_node,
   h_operator_boolean,
   h_operator_error//118
  };
 
  #endregion
 #region h_status_t
 public enum h_status_t {
  h_error_none = 0,
  h_error_usage = 1,
  h_error_io = 2,
  h_error_no_memory = 3,
  h_error_cg_limids_not_supported = 4,
  h_error_twice = 5,
  h_error_invalid_name = 6,
  h_error_cyclic_network = 7,
  h_error_cyclic_functional_dependency = 8,
  h_error_functional_dependency = 9,
  h_error_size_too_large = 10,
  h_error_fast_retraction = 11,
  h_error_rounding = 12,
  h_error_bad_kb_password = 13,
  h_error_bad_kb_version = 14,
  h_error_bad_kb_type = 15,
  h_error_bad_kb_format = 16,
  h_error_not_compiled = 17,
  h_error_invalid_probability_potential = 18,
  h_error_chain_graph = 19,
  h_error_enumeration = 20,
  h_error_no_equilibrium = 21,
  h_error_low_density = 22,
  h_error_zero_variance = 23,
  h_error_inconsistency_or_underflow = 24,
  h_error_overflow = 25,
  h_error_cg_evidence_incorporated = 26,
  h_error_normalization = 27,
  h_error_compressed = 28,
  h_error_table_too_large = 29,
  h_error_invalid_evidence = 30,
  h_error_case_state_too_large = 31,
  h_error_no_value = 32,
  h_error_parse = 33,
  h_error_invalid_expression = 34,
  h_error_syntax = 35,
  h_error_division_by_zero = 36,
  h_error_inappropriate_arguments = 37,
  h_error_computation_failed = 38,
  h_error_insufficient_state_range= 39,
  h_error_invalid_state_values= 40,
  h_error_cyclic_instance_hierarchy= 41,
  h_error_illegal_binding=42,
  h_error_locale=43,
  h_error_invalid_license=44,
  h_error_expired_license=45,
  h_error_demo=46,
  h_error_error=47
 };
 #endregion
  #region h_triangulation_method_t
  public enum h_triangulation_method_t
   {h_tm_clique_size=15,h_tm_clique_weight=16,h_tm_fill_in_size=17,
    h_tm_fill_in_weight=18,h_tm_total_weight=19,h_tm_best_greedy=20};
  #endregion
 }
 #endregion
}
namespace HAPI {
 using System;
 using System.Runtime.InteropServices;
 /// <summary>
 /// prune returns its argument unchanged, so every prune call in Table and elsewhere leaves the
 /// value exactly as it was.
 /// </summary>
 internal class hcs_TypePruner {
  #region prune
  public static uint prune(uint i) {
   return i; 
  }
  #endregion
 }
}
namespace HAPI {
 using System;
 using System.Runtime.InteropServices;
 #region Table
 public class Table {
  /// <summary>
  /// Links this wrapper to its native table pointer; it is set in the constructor before any other
  /// member uses it.
  /// </summary>
  internal hcs_CSCallback.hcs_HObject hcs_hobject;
  /// <summary>
  /// Throws ExceptionObjectNotAlive instead of returning a pointer once hcs_hobject reports the
  /// object as not alive.
  /// </summary>
  internal unsafe void* hcs_myPointer() {
   if (!hcs_hobject.hcs_IsAlive()) {
    throw new ExceptionObjectNotAlive();
   }
   return hcs_hobject.hcs_GetCPointer();
  }
 public bool IsAlive() {
  return hcs_hobject.hcs_IsAlive();
 }
 /// <summary>
 /// hcs_hobject must be assigned first, because hcs_myPointer reads it to get the pointer passed to
 /// h_table_set_backpointer. The handle from hcs_NewRef is stored on the native table, and a later
 /// hcs_Convert of the same pointer reads it back.
 /// </summary>
 private unsafe Table(void* hcs_tablePtr) {
  hcs_hobject = new hcs_CSCallback.hcs_HObject(this,hcs_tablePtr);
  hcs_CApi.hcs_C.h_table_set_backpointer(hcs_myPointer(),hcs_CSCallback.hcs_Manager.hcs_NewRef(
   hcs_hobject),hcs_CSCallback.hcs_Manager.hcs_delete);
 }
 /// <summary>
 /// A back pointer of -1 means no wrapper has been registered for this pointer, so a new Table is
 /// built and registers itself. Any other value is used as a handle to fetch the existing wrapper
 /// from hcs_Manager and cast it to Table.
 /// </summary>
 internal static unsafe Table hcs_Convert(void* hcs_tablePtr) {
  ExceptionIxsazo.ThrowIfNull(hcs_tablePtr);
  Table hcs_ltTable = null;
  int hcs_h = hcs_CApi.hcs_C.h_table_get_backpointer(hcs_tablePtr);
  if (hcs_h == -1) {
   // Not in table one so it must be a new object
   hcs_ltTable = new Table(hcs_tablePtr);
  }
  else {
   hcs_ltTable = (Table)hcs_CSCallback.hcs_Manager.hcs_GetHObject(hcs_h).hcs_GetCSApiObject();
  }
  return hcs_ltTable;
 }
 public unsafe void Delete() {
  ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_delete(hcs_myPointer()));
 }
 /// <summary>
 /// ThrowArgumentIsNull is given the combined test, so a null in either node is rejected before any
 /// pointer is read.
 /// </summary>
 public unsafe double GetCovariance(uint i,ContinuousChanceNode node1,ContinuousChanceNode node2) {
  ExceptionIxsazo.ThrowArgumentIsNull((node1 == null || node2 == null));
 double hcs_res=hcs_CApi.hcs_C.h_table_get_covariance(hcs_myPointer(),hcs_TypePruner.prune(i),
  node1.hcs_myPointer(),node2.hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 return hcs_res;
 }
 public unsafe uint GetSize() {
  return hcs_TypePruner.prune(GetSizeNative());
 }
 /// <summary>
 /// The other data methods use this value as the bound for reading or writing the buffer from
 /// h_table_get_data.
 /// </summary>
 private unsafe uint GetSizeNative() {
 uint hcs_res=hcs_CApi.hcs_C.h_table_get_size(hcs_myPointer());
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
 /// <summary>
 /// The size is read before the data pointer, and exactly that many floats are copied into a new
 /// managed array; a size of 0 returns an empty array.
 /// </summary>
 public unsafe float[] GetData() {
  uint hcs_lusSize=GetSizeNative();
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 float[] hcs_res=new float[hcs_lusSize];
 for (uint hcs_lusSizeI=0;hcs_lusSizeI<hcs_lusSize;hcs_lusSizeI+=1) {
  hcs_res[hcs_lusSizeI]=hcs_value[hcs_lusSizeI];
 }
 return hcs_res;
 }
 /// <summary>
 /// Copies table entries [start, start+count) into data[0..count). With size 8 and start 6, count 2
 /// passes; count 3 gives 9 &gt; 8 and throws ExceptionUsage. data must also hold at least count
 /// entries.
 /// </summary>
 public unsafe void GetData(ref float[] data,uint start,uint count) {
  ExceptionIxsazo.ThrowArgumentIsNull(data);
  uint hcs_lusSize=GetSizeNative();
  uint hcs_lusStart=hcs_TypePruner.prune(start);
  uint hcs_lusCount=hcs_TypePruner.prune(count);
  if (hcs_lusStart+hcs_lusCount>hcs_lusSize || hcs_lusCount>data.Length) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_array_exceeds_table_length);
  }
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 for (uint dataI=0;dataI<hcs_lusCount;dataI+=1) {
  data[dataI]=hcs_value[hcs_lusStart+dataI];
 }
 }
 /// <summary>
 /// Indexes run from 0 to size-1; an index equal to the size already throws.
 /// </summary>
 public unsafe float GetDataItem(uint index) {
  uint size=GetSizeNative();
  uint lusIndex=hcs_TypePruner.prune(index);
  if (lusIndex>=size) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_exception_index_is_out_of_bounds);
  }
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 return hcs_value[lusIndex];
 }
 public unsafe double GetMean(uint i,ContinuousChanceNode node) {
  ExceptionIxsazo.ThrowArgumentIsNull(node);
 double hcs_res=hcs_CApi.hcs_C.h_table_get_mean(hcs_myPointer(),hcs_TypePruner.prune(i),
  node.hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 return hcs_res;
 }
 /// <summary>
 /// Wraps the result of h_table_get_nodes in a new NodeList on every call.
 /// </summary>
 public unsafe NodeList GetNodes() {
 return new NodeList(hcs_CApi.hcs_C.h_table_get_nodes(hcs_myPointer()));
 }
 public unsafe double GetVariance(uint i,ContinuousChanceNode node) {
  ExceptionIxsazo.ThrowArgumentIsNull(node);
 double hcs_res=hcs_CApi.hcs_C.h_table_get_variance(hcs_myPointer(),hcs_TypePruner.prune(i),
  node.hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 return hcs_res;
 }
 public unsafe void ReorderNodes(NodeList nodes) {
  ExceptionIxsazo.ThrowArgumentIsNull(nodes);
 ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_reorder_nodes(hcs_myPointer(),
  nodes.hcs_GetNodeHObjects()));
 }
 /// <summary>
 /// The array length must equal the table size exactly, with no partial writes. Values go straight
 /// into the buffer from h_table_get_data, then _h_table_touch runs; all four setters end with that
 /// call and the getters never make it.
 /// </summary>
 public unsafe void SetData(float[] newData) {
  ExceptionIxsazo.ThrowArgumentIsNull(newData);
  uint lusSize=GetSizeNative();
  if (lusSize!=newData.Length) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
  }
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 for (uint lusSizeI=0;lusSizeI<lusSize;lusSizeI+=1) {
  hcs_value[lusSizeI]=newData[lusSizeI];
 }
 hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
 }
 /// <summary>
 /// Mirrors the ranged GetData: data[0..count) is written to table entries [start, start+count),
 /// checked against the same two limits.
 /// </summary>
 public unsafe void SetData(float[] data,uint start,uint count) {
  ExceptionIxsazo.ThrowArgumentIsNull(data);
  uint lusSize=GetSizeNative();
  uint lusStart=hcs_TypePruner.prune(start);
  uint lusCount=hcs_TypePruner.prune(count);
  if(lusStart+lusCount>lusSize || lusCount>data.Length) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_array_exceeds_table_length);
  }
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 for (uint dataI=0;dataI<lusCount;dataI+=1) {
  hcs_value[lusStart+dataI]=data[dataI];
 }
 hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
 }
 public unsafe void SetDataItem(uint index,float value) {
  uint size=GetSizeNative();
  uint lusIndex=hcs_TypePruner.prune(index);
  if (lusIndex>=size) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_exception_index_is_out_of_bounds);
  }
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 hcs_value[lusIndex]=value;
 hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
 }
 /// <summary>
 /// Writes value into every entry; a table of size 0 writes nothing but still calls _h_table_touch.
 /// </summary>
 public unsafe void SetAllDataItems(float value) {
  uint size=GetSizeNative();
 float* hcs_value=hcs_CApi.hcs_C.h_table_get_data(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 for (uint allDataI=0;allDataI<size;allDataI+=1) {
  hcs_value[allDataI]=value;
 }
 hcs_CApi.hcs_C._h_table_touch(hcs_myPointer());
 }
 /// <summary>
 /// The array must have at least h_table_d_rank entries. The whole array, extras included, is
 /// copied into a stack buffer that is freed when the method returns, and that buffer is what
 /// h_table_get_index_from_configuration reads.
 /// </summary>
 public unsafe uint GetIndex(ref uint[] configuration) {
  ExceptionIxsazo.ThrowArgumentIsNull(configuration);
  if (configuration.Length<hcs_CApi.hcs_C.h_table_d_rank(hcs_myPointer())) {
   throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
  }
 uint* hcs_lupConfiguration=stackalloc uint[configuration.Length];
 for (int hcs_lupConfigurationI=0;hcs_lupConfigurationI<configuration.Length;
      hcs_lupConfigurationI+=1) {
  hcs_lupConfiguration[hcs_lupConfigurationI]=
   hcs_TypePruner.prune(configuration[hcs_lupConfigurationI]);
 }
 uint hcs_res=hcs_CApi.hcs_C.h_table_get_index_from_configuration(hcs_myPointer(),hcs_lupConfiguration);
 ExceptionIxsazo.ThrowException();
 return hcs_TypePruner.prune(hcs_res);
 }
 /// <summary>
 /// Needs enough entries for the rank and an index below the table size. The stack buffer is sized
 /// to the caller's array and copied back in full, so configuration.Length entries are overwritten.
 /// </summary>
 public unsafe void GetConfiguration(ref uint[] configuration,uint index) {
  ExceptionIxsazo.ThrowArgumentIsNull(configuration);
 uint lusIndex=hcs_TypePruner.prune(index);
 if (configuration.Length<hcs_CApi.hcs_C.h_table_d_rank(hcs_myPointer()) 
     || lusIndex>=GetSizeNative()) {
  throw new ExceptionUsage(hcs_HAPIConstants.hcs_size_mismatch);
 }
 uint* hcs_value=stackalloc uint[configuration.Length];
 ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_table_get_configuration_from_index(hcs_myPointer(),
  hcs_value,lusIndex));
 for (int configurationI=0;configurationI<configuration.Length;configurationI+=1) {
  configuration[configurationI]=hcs_TypePruner.prune(hcs_value[configurationI]);
 }
 }
 public unsafe uint GetCGSize() {
 uint hcs_res=hcs_CApi.hcs_C.h_table_get_cg_size(hcs_myPointer());
 ExceptionIxsazo.ThrowException();
 return hcs_TypePruner.prune(hcs_res);
 }
 /// <summary>
 /// x and y are passed unchanged; the ExceptionIxsazo check after the call decides whether the
 /// result is returned.
 /// </summary>
 public unsafe double ComputeProbabilityOfInterval(double x,double y) {
 double hcs_res=hcs_CApi.hcs_C.h_table_compute_probability_of_interval(hcs_myPointer(),x,y);
 ExceptionIxsazo.ThrowException();
 return hcs_res;
 }
}
#endregion
 }
namespace HAPI {
 using System;
 using System.Runtime.InteropServices;
 #region UtilityNode
 /// <summary>
 /// A utility node is created with the utility category, kind h_unused and subtype label, while
 /// GetKind reports H_KIND_DISCRETE.
 /// </summary>
 public class UtilityNode : Node {
 public UtilityNode(NetworkModel belongsTo)
: base (belongsTo,
hcs_CSCallback.hcs_HType.h_node_category_t.h_category_utility,
hcs_CSCallback.hcs_HType.h_node_kind_t.h_unused,
hcs_CSCallback.hcs_HType.h_node_subtype_t.h_subtype_label) {
 }
 /// <summary>
 /// Builds a wrapper around an existing node pointer through the Node base constructor instead of
 /// creating a new node.
 /// </summary>
 internal unsafe UtilityNode(void* hcs_nodePtr):base(hcs_nodePtr) {
 }
 public override Node.Category GetCategory() {
  return Category.H_CATEGORY_UTILITY;
 }
 public override Node.Kind GetKind() {
  return Kind.H_KIND_DISCRETE;
 }
 public unsafe void GenerateTable() {
 ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_node_generate_table(hcs_myPointer()));
 }
 public unsafe float GetExpectedUtility() {
 // The result passes through ThrowIfUnderZero before it is returned, as in the other utility
 // getters below.
 float hcs_res=hcs_CApi.hcs_C.h_node_get_expected_utility(hcs_myPointer(),0);
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
 public unsafe float GetVarianceOfUtility() {
 float hcs_res=hcs_CApi.hcs_C.h_node_get_variance_of_utility(hcs_myPointer());
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
 public unsafe float GetMinUtility() {
 float hcs_res=hcs_CApi.hcs_C.h_node_get_min_utility(hcs_myPointer());
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
 public unsafe float GetMaxUtility() {
 float hcs_res=hcs_CApi.hcs_C.h_node_get_max_utility(hcs_myPointer());
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
 public unsafe float GetSampledUtility() {
 float hcs_res=hcs_CApi.hcs_C.h_node_get_sampled_utility(hcs_myPointer());
 ExceptionIxsazo.ThrowIfUnderZero(hcs_res);
 return hcs_res;
 }
}
#endregion
 }
namespace HAPI {
 using System;
 #region ClassParseListener
 /// <summary>
 /// Adds InsertClass to the ParseError callback inherited from ParseListener, so an implementation
 /// must handle both.
 /// </summary>
 public interface ClassParseListener:ParseListener {
  #region InsertClass
  void InsertClass(string className,ClassCollection cc);
  #endregion
 }
 #endregion
 #region NumericDiscreteNode
 /// <summary>
 /// Ties state indexes of a numeric discrete node to numeric values in both directions, and adds a
 /// quantile lookup by probability.
 /// </summary>
 public interface NumericDiscreteNode {
  #region GetStateIndex
  int GetStateIndex(double value);
  #endregion
  #region GetStateValue
  double GetStateValue(uint s);
  #endregion
  #region SetStateValue
  void SetStateValue(uint s,double v);
  #endregion
  #region GetQuantile
  double GetQuantile(double probability);
  #endregion
 }
 #endregion
  #region ParseListener
 public interface ParseListener {
  void ParseError(uint position,string msg);
 }
 #endregion
 }
namespace hcs_CApi {
 using System;
 using System.Runtime.InteropServices;
 #region GetClassHandler
 /// <summary>
 /// Cdecl marks the calling convention used when an instance is turned into a native function
 /// pointer. class_name comes in as an IntPtr and must be converted to a string by the handler. Any
 /// instance handed out this way must stay referenced from managed code for as long as it can be
 /// called.
 /// </summary>
 [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
 internal unsafe delegate void GetClassHandler(IntPtr class_name,void* cc,void* data);
 #endregion
  #region delegate
 /// <summary>
 /// The error arrives as a line number and an IntPtr message, unlike ParseListener.ParseError,
 /// which takes a position and a string; a handler has to convert between the two.
 /// </summary>
 [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
 internal unsafe delegate void ParseErrorHandler(uint line_number,IntPtr message,void* data);
 #endregion
 }
namespace hcs_CApi {
 using System;
 using System.Runtime.InteropServices;
 /// <summary>
 /// Takes a single int and returns nothing; like the other delegates it uses the Cdecl calling
 /// convention.
 /// </summary>
 [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
 internal delegate void DeleteObject(int index);
}
