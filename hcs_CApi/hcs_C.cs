/*
 * Declares the entry points of one native library for P/Invoke, plus the helpers that move
 * strings, lists and callbacks across that boundary. Native objects travel as void* handles: a
 * call such as h_new_domain returns one, and later h_domain_* and h_node_* calls take it as their
 * first argument. Strings go out either as UTF-16 through the String overloads or as
 * zero-terminated byte arrays built by UTF8, and char pointers coming back are read with
 * UTF8ToString. Lists come back as void** and are indexed with the _h_*_from_list helpers. Parse
 * callbacks reach managed code through the two static delegates at the end, which turn the data
 * pointer back into an int handle and look up the listener in hcs_Manager.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using hcs_CSCallback;

//unsafe classes needs this option turned ON!
//Select Project menu
//hcs_csapi Property
//Select Build tab
//Turn ON the Allow unsafe code build option under the General section

namespace hcs_CApi
{
	/// <summary>
	/// Internal and static, so it is only a binding table for this assembly; its only state is the
	/// LIB_NAME constant and the two delegate fields at the end.
	/// </summary>
	internal static class hcs_C
	{
		/// <summary>
		/// Every DllImport in this class names this constant, so changing it re-targets all of them
		/// at once; the runtime's probing adds the platform's file prefix and extension when it
		/// resolves the name.
		/// </summary>
		const string LIB_NAME = "welvetor2-95-netstandard20";

		/// <summary>
		/// Each *_set_backpointer call gives a native object an int index and a DeleteObject
		/// delegate, and each *_get_backpointer call reads the int back. The delegate is marshalled
		/// as a function pointer, so the managed delegate must stay reachable for as long as the
		/// native object can call it.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_cc_set_backpointer(void* cc, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_cc_get_backpointer(void* cc);
		/// <summary>
		/// Same set/get pattern for network and domain objects; the getter is named for domains and
		/// its parameter is named network, and it takes any native pointer passed as void*.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_network_set_backpointer(void* network, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_backpointer(void* network);
		/// <summary>
		/// Two overloads bind to the same exported entry point. The String overload sends a
		/// zero-terminated UTF-16 buffer; the byte[] overload sends whatever bytes the caller
		/// built, normally with UTF8. The native function receives a different encoding depending
		/// on which overload the caller picks. append is an int, so a managed bool must be turned
		/// into 0 or 1 first.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t hcs_domain_set_log_file(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, int append);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t hcs_domain_set_log_file(void* domain, byte[] file_name, int append);
		/// <summary>
		/// Backpointer pair for nodes; like the others it stores and returns a plain int, not a
		/// managed reference.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_node_set_backpointer(void* node, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_backpointer(void* node);
		/// <summary>
		/// Backpointer pairs for tables, models, junction trees and cliques follow the same shape:
		/// the setter takes index and DeleteObject, the getter returns the stored int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_table_set_backpointer(void* table, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_table_get_backpointer(void* table);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_model_set_backpointer(void* model, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_model_get_backpointer(void* model);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_jt_set_backpointer(void* jt, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_junction_tree_get_backpointer(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_clique_set_backpointer(void* clique, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_clique_get_backpointer(void* clique);
		/// <summary>
		/// Takes a byte buffer and returns a native pointer. The bytes should come from UTF8 so a
		/// terminating zero is present. The result is native memory rather than managed memory, so
		/// it is not moved or collected by the garbage collector.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* hcs_allocate_string(byte[] s);
		/// <summary>
		/// hcs_free has a void* overload and an IntPtr overload bound to the same entry point, so a
		/// pointer held in either form can be passed back without an unsafe cast.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void hcs_free(void* s);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern void hcs_free(IntPtr s);
		/// <summary>
		/// Backpointer pair for data sets, with the same int-and-DeleteObject contract as the
		/// others above.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void h_ds_set_backpointer(void* ds, int index, DeleteObject delete_object);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_ds_get_backpointer(void* ds);
		/// <summary>
		/// h_error_code takes no handle, so the code it returns comes from native state rather than
		/// from any object passed in. h_error_name and h_error_description map that code to char
		/// pointers that UTF8ToString decodes; IntPtr.Zero from either becomes null.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern hcs_CSCallback.hcs_HType.h_error_t h_error_code();
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr h_error_name(hcs_CSCallback.hcs_HType.h_error_t e);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern IntPtr h_error_description(hcs_CSCallback.hcs_HType.h_error_t e);
		/// <summary>
		/// h_new_domain returns the void* that every domain-level call in this table takes as its
		/// first argument, and h_domain_delete receives that same pointer.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_new_domain();
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_delete(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_uncompile(void* domain);
		/// <summary>
		/// The size is passed as two uint values. The matching getter below returns them through
		/// pointers instead.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_node_size(void* domain, uint width, uint height);
		/// <summary>
		/// width and height are out-pointers: the caller passes the addresses of writable uint
		/// storage, such as locals taken with &amp;, and reads them after the call returns a
		/// status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_get_node_size(void* domain, uint *width, uint *height);
		/// <summary>
		/// Returns a raw char pointer rather than a string; UTF8ToString reads it up to the first
		/// zero byte and returns null when the pointer is IntPtr.Zero.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_domain_get_file_name(void* domain);
		/// <summary>
		/// Category, kind and subtype are enum types from hcs_HType and marshal as their underlying
		/// integers. is_output_clone is an int, so a caller converts a bool to 0 or 1.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* _h_domain_new_node(void* domain, hcs_CSCallback.hcs_HType.h_node_category_t category, hcs_CSCallback.hcs_HType.h_node_kind_t kind, hcs_CSCallback.hcs_HType.h_node_subtype_t subtype, int is_output_clone);
		/// <summary>
		/// Changes category and subtype together in one call. h_node_set_category and
		/// h_node_set_subtype below change each one on its own.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t _h_node_set_discrete_type(void* node, hcs_CSCallback.hcs_HType.h_node_category_t category, hcs_CSCallback.hcs_HType.h_node_subtype_t subtype);
		/// <summary>
		/// Two getters return a domain pointer for a node, one named for the domain and one for the
		/// home domain; both return void* handles of the same shape as h_new_domain.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_domain(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_home_domain(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_node_category_t h_node_get_category(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_node_kind_t h_node_get_kind(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_category(void* node, hcs_CSCallback.hcs_HType.h_node_category_t category);
		/// <summary>
		/// Clone returns a new node handle. Delete takes a handle and returns a status, so a
		/// deleted pointer is no longer tied to anything on the managed side.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_clone(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_delete(void* node);
		/// <summary>
		/// Names are passed as byte[] with no MarshalAs, so the array is handed over as a pointer
		/// to its first element. Callers should build it with UTF8 so the native side finds a
		/// terminating zero; a null array arrives as a null pointer.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_node_by_name(void* domain, byte[] name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_name(void* node, byte[] name);
		/// <summary>
		/// Name getter returns a char pointer that is decoded with UTF8ToString.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_node_get_name(void* node);
		/// <summary>
		/// The state count is read as int and written as uint. A value copied from one to the other
		/// needs an explicit conversion, and a negative int cannot be passed on unchanged.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_number_of_states(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_number_of_states(void* node, uint number_of_states);
		/// <summary>
		/// State labels are addressed by uint index; the getter returns a char pointer and the
		/// setter takes a zero-terminated byte array.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_node_get_state_label(void* node, uint index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_state_label(void* node, uint index, byte[] label);
		/// <summary>
		/// Returns int, so a lookup result must be checked before it is converted to the uint index
		/// that the label getters take.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_state_index_from_label(void* node, byte[] label);
		/// <summary>
		/// labels is an array of raw pointers rather than byte arrays, so each label must already
		/// sit in memory that stays valid for the whole call, such as a buffer from
		/// hcs_allocate_string.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_reorder_states(void* node, void*[] labels);
		/// <summary>
		/// Parent and child sets come back as void**. No length travels with them, and elements are
		/// read with _h_node_get_node_from_list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_parents(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_children(void* node);
		/// <summary>
		/// Add, remove and switch each take node handles and return a status, so changes to edges
		/// are reported through h_status_t rather than by exceptions.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_add_parent(void* node, void* parent);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_remove_parent(void* node, void* parent);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_switch_parent(void* node, void* old_parent, void* new_parent);
		/// <summary>
		/// Descendants and ancestors use the same void** list form as parents and children.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_descendants(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_ancestors(void* node);
		/// <summary>
		/// Takes the two endpoint nodes of an edge; the order of node1 and node2 matters to the
		/// callee.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_reverse_edge(void* node1, void* node2);
		/// <summary>
		/// Nodes are walked as a chain: start with h_domain_get_first_node, then call
		/// h_node_get_next on each result.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_first_node(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_next(void* node);
		/// <summary>
		/// Label getter and setter follow the same IntPtr-out and byte[]-in string convention as
		/// the name calls.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_node_get_label(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_label(void* node, byte[] label);
		/// <summary>
		/// x and y are out-pointers to int storage owned by the caller. The setter below takes the
		/// same values by value.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_get_position(void* node, int *x, int *y);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_position(void* node, int x, int y);
		/// <summary>
		/// Returns the node's table as a void* handle for the h_table_* calls further down.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_table(void* node);
		/// <summary>
		/// order is an array of node handles passed in place. The callee reads it during the call;
		/// it does not keep a managed reference.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_table_reorder_nodes(void* table, void*[] order);
		/// <summary>
		/// alpha and gamma take a double value and a uint index. beta also takes a parent node
		/// pointer, so it is addressed by parent plus index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_alpha(void* node, double alpha, uint index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_beta(void* node, double beta, void* parent, uint index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_gamma(void* node, double gamma, uint index);
		/// <summary>
		/// Getters mirror the setters' addressing: alpha and gamma by index, beta by parent node
		/// and index, each returning the double directly.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_alpha(void* node, uint index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_beta(void* node, void* parent, uint index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_gamma(void* node, uint index);
		/// <summary>
		/// Cliques are walked first/next like nodes. h_domain_get_number_of_cliques returns the
		/// count separately as an int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_first_clique(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_clique_get_next(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_number_of_cliques(void* domain);
		/// <summary>
		/// Maps a clique to its junction tree handle, which the h_jt_* calls take.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_clique_get_junction_tree(void* clique);
		/// <summary>
		/// Members and neighbors come back as void** next to int counts. The list helpers at the
		/// end do no bounds check, so any index used must stay inside what the native list holds.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_clique_get_members(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_clique_get_number_of_neighbors(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_clique_get_number_of_members(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_clique_get_neighbors(void* clique);
		/// <summary>
		/// Probability and utility tables of a clique are returned as table handles for the
		/// h_table_* calls.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_clique_get_probability_table(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_clique_get_utility_table(void* clique);
		/// <summary>
		/// Junction trees are reached from the domain with first/next, and h_jt_get_root and
		/// h_jt_get_cliques give a tree's root clique and its clique list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_jt_get_root(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_first_junction_tree(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_jt_get_next(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_jt_get_cliques(void* jt);
		/// <summary>
		/// Total sizes come back as uint. Storing them in an int would turn any value above
		/// int.MaxValue negative.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_jt_get_total_size(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_jt_get_total_cg_size(void* jt);
		/// <summary>
		/// Table metadata: d_rank and size are uint, and the node list is void** like other node
		/// lists.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_table_d_rank(void* table);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_table_get_nodes(void* table);
		/// <summary>
		/// Returns a raw pointer into native storage with no length attached, so reading it needs
		/// an unsafe context and a size obtained from another call.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double* h_table_get_data(void* table);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_table_get_size(void* table);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_table_get_cg_size(void* table);
		/// <summary>
		/// Mean, covariance and variance are addressed by a uint configuration index plus one or
		/// two node handles, and each returns a double directly.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_table_get_mean(void* table, uint index, void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_table_get_covariance(void* table, uint index, void* node1, void* node2);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_table_get_variance(void* table, uint index, void* node);
		/// <summary>
		/// Deletes a table through its handle and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_table_delete(void* table);
		/// <summary>
		/// Both configuration calls use a uint* buffer owned by the caller, who pins or stackallocs
		/// it. One call reads the buffer and returns an index; the other fills the buffer from an
		/// index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_table_get_index_from_configuration(void* table, uint *configuration);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_table_get_configuration_from_index(void* table, uint *configuration, uint index);
		/// <summary>
		/// Grain size and concurrency levels are written as uint and read as int, following the
		/// same asymmetry as the state count calls.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_grain_size(void* domain, uint g_size);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_grain_size(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_concurrency_level(void* domain, uint c_level);
		/// <summary>
		/// The em variants read and write a separate concurrency value from the plain ones.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_em_concurrency_level(void* domain, uint c_level);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_concurrency_level(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_em_concurrency_level(void* domain);
		/// <summary>
		/// Knowledge-base saves have the String/byte[] file-name pair. password is always byte[];
		/// passing null sends a null pointer.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_as_kb(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, byte[] password);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_as_kb(void* domain, byte[] file_name, byte[] password);
		/// <summary>
		/// Class-collection save uses the same overload pair and password convention as the domain
		/// save.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_save_as_kb(void* cc, [MarshalAs(UnmanagedType.LPWStr)] String file_name, byte[] password);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_save_as_kb(void* cc, byte[] file_name, byte[] password);
		/// <summary>
		/// Loaders return void* handles for a domain or a class collection, in both file-name
		/// encodings.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_kb_load_domain([MarshalAs(UnmanagedType.LPWStr)] String file_name, byte[] password);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_kb_load_domain(byte[] file_name, byte[] password);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_kb_load_class_collection([MarshalAs(UnmanagedType.LPWStr)] String file_name, byte[] password);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_kb_load_class_collection(byte[] file_name, byte[] password);
		/// <summary>
		/// [In] marks source, hard and soft as input only, so no change made by the native side is
		/// copied back into the managed arrays. The result is a new void** node list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_d_connected_nodes(void* domain, [In] void*[] source, [In] void*[] hard, [In] void*[] soft);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_d_separated_nodes(void* domain, [In] void*[] source, [In] void*[] hard, [In] void*[] soft);
		/// <summary>
		/// Sensitivity sets come back as node lists; the by_output variant selects by a uint output
		/// index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_sensitivity_set_by_output(void* domain, uint output);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_sensitivity_set(void* domain);
		/// <summary>
		/// Computes sensitivity data for one node and state. The constant getters below then read
		/// alpha, beta, gamma and delta through caller-supplied double pointers.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_compute_sensitivity_data(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_get_sensitivity_constants(void* node, uint input, double *alpha, double *beta, double *gamma, double *delta);
		/// <summary>
		/// Same four out-pointers as the plain variant, with an extra uint output selector.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_get_sensitivity_constants_by_output(void* node, uint input, uint output, double *alpha, double *beta, double *gamma, double *delta);
		/// <summary>
		/// nodes is passed in place and states is a uint* that the caller supplies. The two are
		/// parallel inputs for the same call.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_compute_sensitivity_data(void* domain, [In] void*[] nodes, uint *states);

		/// <summary>
		/// Predicates such as is_compiled and is_triangulated return int rather than bool. No
		/// Boolean marshalling applies, and callers compare the value with zero.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_is_compiled(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_compile(void* domain);
		/// <summary>
		/// Gives the junction tree handle that contains a node.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_junction_tree(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_is_triangulated(void* domain);
		/// <summary>
		/// Both order-taking calls pass an array of node handles as input only; the triangulation
		/// method variant takes an hcs_HType enum instead.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_initial_triangulation(void* domain, [In] void*[] order);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_triangulate_with_order(void* domain, [In] void*[] order);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_triangulate(void* domain, hcs_CSCallback.hcs_HType.h_triangulation_method_t tm);
		/// <summary>
		/// ijt nodes are set from a node array; moral neighbors come back as a node list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_ijt_nodes(void* domain, [In] void*[] nodes);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_moral_neighbors(void* node);
		/// <summary>
		/// Separator limits are set as uint and read as int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_max_number_of_separators(void* domain, uint max_number_of_separators);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_max_number_of_separators(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_max_separator_size(void* domain, uint max_separator_size);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_max_separator_size(void* domain);
		/// <summary>
		/// The junction tree cost is uint, and the elimination order is a void** node list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_domain_get_jt_cost(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_elimination_order(void* domain);
		/// <summary>
		/// Evidence and likelihood flags on a node all return int predicates with no further
		/// arguments.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_evidence_to_propagate(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_evidence_is_entered(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_likelihood_is_entered(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_evidence_is_propagated(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_likelihood_is_propagated(void* node);
		/// <summary>
		/// Returns int, so a caller tests the sign before treating the value as a uint state index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_selected_state(void* node);
		/// <summary>
		/// The same evidence and likelihood questions exist at domain level and junction tree
		/// level, each taking only its own handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_evidence_to_propagate(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_evidence_to_propagate(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_evidence_is_propagated(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_evidence_is_propagated(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_likelihood_is_propagated(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_likelihood_is_propagated(void* jt);
		/// <summary>
		/// The CG evidence flag also has a domain form and a junction-tree form.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_cg_evidence_is_propagated(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_cg_evidence_is_propagated(void* jt);
		/// <summary>
		/// Findings are entered per state index with a double weight. Values use enter_value, and a
		/// single state uses select_state.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_enter_finding(void* node, uint state, double finding);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_enter_value(void* node, double value);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_select_state(void* node, uint state);
		/// <summary>
		/// Findings can be retracted from one node or from a whole domain; both return a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_retract_findings(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_retract_findings(void* domain);
		/// <summary>
		/// Entered and propagated findings are read per uint state; the value and state getters
		/// take no index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_entered_finding(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_propagated_finding(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_entered_value(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_propagated_value(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_propagated_state(void* node);
		/// <summary>
		/// Takes a table handle and returns nothing, so a failure from this call cannot be seen
		/// through its return value.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void _h_table_touch(void* table);
		/// <summary>
		/// tables_to_propagate has domain and junction tree forms and returns int predicates.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_tables_to_propagate(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_tables_to_propagate(void* jt);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_reset_inference_engine(void* domain);
		/// <summary>
		/// Belief is read per state; mean and variance apply to the node as a whole.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_belief(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_mean(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_variance(void* node);
		/// <summary>
		/// Expected utility has a domain-wide form with no index and a per-state node form;
		/// variance, min and max of utility take only the node.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_expected_utility(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_expected_utility(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_variance_of_utility(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_min_utility(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_max_utility(void* node);
		/// <summary>
		/// Returns a table handle rather than a value, so the result is used through the h_table_*
		/// calls.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_distribution(void* node);
		/// <summary>
		/// The equilibrium and evidence mode tests take the same hcs_HType enums that the propagate
		/// calls accept.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_equilibrium_is(void* domain, hcs_CSCallback.hcs_HType.h_equilibrium_t equilibrium);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_equilibrium_is(void* jt, hcs_CSCallback.hcs_HType.h_equilibrium_t equilibrium);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_evidence_mode_is(void* domain, hcs_CSCallback.hcs_HType.h_evidence_mode_t mode);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_jt_evidence_mode_is(void* jt, hcs_CSCallback.hcs_HType.h_evidence_mode_t mode);
		/// <summary>
		/// Both the plain and the log normalization constant are returned as double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_normalization_constant(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_log_normalization_constant(void* domain);
		/// <summary>
		/// Propagation exists at domain, junction tree and clique level, each taking one
		/// equilibrium and one evidence mode value.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_propagate(void* domain, hcs_CSCallback.hcs_HType.h_equilibrium_t equilibrium, hcs_CSCallback.hcs_HType.h_evidence_mode_t mode);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_jt_propagate(void* jt, hcs_CSCallback.hcs_HType.h_equilibrium_t equilibrium, hcs_CSCallback.hcs_HType.h_evidence_mode_t mode);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_clique_propagate(void* clique, hcs_CSCallback.hcs_HType.h_equilibrium_t equilibrium, hcs_CSCallback.hcs_HType.h_evidence_mode_t mode);
		/// <summary>
		/// Takes only the domain handle and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_initialize(void* domain);
		/// <summary>
		/// Conflict is read as a double per clique, per junction tree or per domain.
		/// h_node_get_conflict_clique returns a clique handle instead of a value.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_clique_get_conflict(void* clique);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_conflict_clique(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_conflict(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_jt_get_conflict(void* jt);
		/// <summary>
		/// nodes is input only, and the result is a new table handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_marginal(void* domain, [In] void*[] nodes);
		/// <summary>
		/// Mutual information takes two node handles; entropy takes one.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_mutual_information(void* node, void* other);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_entropy(void* node);
		/// <summary>
		/// Memory-table reclaim and save-to-memory both take the domain and return a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_reclaim_memory_tables(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_to_memory(void* domain);
		/// <summary>
		/// h_domain_compress returns a double rather than a status, while h_domain_is_compressed is
		/// an int predicate.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_is_compressed(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_compress(void* domain);
		/// <summary>
		/// h_domain_approximate takes an epsilon and, like the constant getter, returns a double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_approximation_constant(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_approximate(void* domain, double epsilon);
		/// <summary>
		/// Policy update returns a status. The requisite parent and ancestor sets come back as node
		/// lists.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_update_policies(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_requisite_parents(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_requisite_ancestors(void* node);
		/// <summary>
		/// Every call that takes a case index uses uint, while the number-of-cases getter and
		/// h_domain_new_case return int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_number_of_cases(void* domain, uint number_of_cases);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_new_case(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_number_of_cases(void* domain);
		/// <summary>
		/// A case count is a double attached to one case index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_case_count(void* domain, uint case_index, double case_count);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_case_count(void* domain, uint case_index);
		/// <summary>
		/// Per-node case data is set as a state index or a double value, cleared with unset, and
		/// tested with an int predicate.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_case_state(void* node, uint case_index, uint state_index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_case_value(void* node, uint case_index, double value);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_unset_case(void* node, uint case_index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_case_is_set(void* node, uint case_index);
		/// <summary>
		/// The case state getter returns int and the value getter returns double, matching the two
		/// setters above.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_case_state(void* node, uint case_index);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_case_value(void* node, uint case_index);
		/// <summary>
		/// Copies the given case into the domain as findings in one call addressed by case index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_enter_case(void* domain, uint case_index);
		/// <summary>
		/// The edge constraint is an hcs_HType enum that is set for an ordered node pair and read
		/// for the same pair.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_edge_constraint(void* node1, void* node2, hcs_CSCallback.hcs_HType.h_edge_constraint_t constraint);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_edge_constraint_t h_node_get_edge_constraint(void* node1, void* node2);
		/// <summary>
		/// The three structure learners differ in their node arguments: none, a root and a target,
		/// or only a target.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_learn_structure(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_learn_tree_structure(void* domain, void* root, void* target);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_learn_hnb_structure(void* domain, void* target);
		/// <summary>
		/// Fine tuning takes a target node. Its learning rate is a double and its iteration limit
		/// is a uint set and an int get.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_fine_tune_nb_tables(void* domain, void* target);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_nb_fine_tune_learning_rate(void* domain, double learning_rate);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_nb_fine_tune_learning_rate(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_nb_fine_tune_iterations_limit(void* domain, uint count);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_nb_fine_tune_iterations_limit(void* domain);
		/// <summary>
		/// The significance level is a double that is set and read back unchanged in type.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_significance_level(void* domain, double probability);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_significance_level(void* domain);
		/// <summary>
		/// Table learning returns a status. Its tolerance is a double, and its maximum number of EM
		/// iterations is a uint set and an int get.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_learn_tables(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_log_likelihood_tolerance(void* domain, double tolerance);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_log_likelihood_tolerance(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_max_number_of_em_iterations(void* domain, uint max_number_of_em_iterations);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_max_number_of_em_iterations(void* domain);
		/// <summary>
		/// Class-table learning takes only the domain handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_learn_class_tables(void* domain);
		/// <summary>
		/// Log likelihood, AIC and BIC are all doubles read from the domain with no extra
		/// arguments.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_log_likelihood(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_AIC(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_BIC(void* domain);
		/// <summary>
		/// Experience and fading tables are returned as table handles, and each has an int
		/// predicate so callers can test for one first.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_experience_table(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_has_experience_table(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_fading_table(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_has_fading_table(void* node);
		/// <summary>
		/// Adaptation takes only the domain and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_adapt(void* domain);
		/// <summary>
		/// Random draws are read from the domain; seeding takes a uint, and normal deviates take
		/// mean and variance as doubles.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_uniform_deviate(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_seed_random(void* domain, uint seed);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_normal_deviate(void* domain, double mean, double variance);
		/// <summary>
		/// The sampled state is int, while sampled value and utility are doubles.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_sampled_state(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_sampled_value(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_sampled_utility(void* node);
		/// <summary>
		/// Simulation returns a status and takes only the domain.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_simulate(void* domain);
		/// <summary>
		/// The probability of random selection is read back as a double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_probability_of_random_selection(void* domain);
		/// <summary>
		/// The MAP configuration count is int. Each configuration comes back as a uint* into native
		/// memory, addressed by a uint index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_number_of_map_configurations(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint* h_domain_get_map_configuration(void* domain, uint index);
		/// <summary>
		/// The probability of each MAP configuration is addressed by the same uint index as the
		/// configuration itself.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_probability_of_map_configuration(void* domain, uint index);
		/// <summary>
		/// nodes is input only. min_probability is passed as a double threshold for the search.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_find_map_configurations(void* domain, [In] void*[] nodes, double min_probability);
		/// <summary>
		/// X and Y are node handles, and x and y are their state indices. max_subset_size is a uint
		/// limit passed straight through.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_compute_explanation_data(void* X, uint x, void* Y, uint y, uint max_subset_size);
		/// <summary>
		/// Explanations are counted as an int. Each one comes back as a void** list addressed by
		/// rank, and its score is addressed by index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_number_of_explanations(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_get_explanation(void* domain, uint rank);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_domain_get_explanation_score(void* domain, uint index);
		/// <summary>
		/// It has no unsafe modifier because no pointer type appears in it; the byte[] goes out as
		/// a pointer and the int comes back as a predicate.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern int _h_string_is_net_description(byte[] potential_net_description);
		/// <summary>
		/// The utf16 entry takes a String marshalled as UTF-16; the byte[] entry takes either a NET
		/// string or a file name. Both pass error_handler as a function pointer and data as the int
		/// handle that parse_error_handler reads back.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* hcs_net_parse_domain_utf16([MarshalAs(UnmanagedType.LPWStr)] String net_file_name, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_net_parse_domain(byte[] net_string_or_file_name, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// Node parsing has the usual String/byte[] pair and returns a void** list of the parsed
		/// nodes.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_parse_nodes(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_domain_parse_nodes(void* domain, byte[] file_name, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// Saving a single case has both file-name encodings.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_case(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_case(void* domain, byte[] file_name);
		/// <summary>
		/// nodes is input only, and cases is a caller-owned int*. include_case_counts is an int
		/// flag. separator and missing_data are byte[] strings that should be zero-terminated with
		/// UTF8.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_cases(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, [In] void*[] nodes, int *cases, int include_case_counts, byte[] separator, byte[] missing_data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_cases(void* domain, byte[] file_name, [In] void*[] nodes, int *cases, int include_case_counts, byte[] separator, byte[] missing_data);
		/// <summary>
		/// Case parsing for one case or many takes the same handler and data pair as the other
		/// parsers, in both encodings.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_parse_case(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_parse_case(void* domain, byte[] file_name, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_parse_cases(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_parse_cases(void* domain, byte[] file_name, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// h_new_data_set returns the handle that every h_ds_* call takes, and h_ds_delete receives
		/// the same handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_new_data_set();
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_delete(void* ds);
		/// <summary>
		/// Column and row counts come back as int, while the calls below address rows and columns
		/// by uint.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_ds_get_number_of_columns(void* ds);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_ds_get_number_of_rows(void* ds);
		/// <summary>
		/// h_ds_new_row and h_ds_new_column return int. The column's name goes out as a
		/// zero-terminated byte array.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_ds_new_row(void* ds);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_ds_new_column(void* ds, byte[] name);
		/// <summary>
		/// Rows and columns are moved and deleted by uint position.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_move_column(void* ds, uint from, uint to);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_move_row(void* ds, uint from, uint to);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_delete_row(void* ds, uint row);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_delete_column(void* ds, uint column);
		/// <summary>
		/// Data items are written as byte[] and read as char pointers, and are addressed by uint
		/// row and column.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_set_data_item(void* ds, uint row, uint column, byte[] data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_ds_get_data_item(void* ds, uint row, uint column);
		/// <summary>
		/// Column names follow the same IntPtr-out, byte[]-in string convention as the data items.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_ds_get_column_name(void* ds, uint column);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_set_column_name(void* ds, uint column, byte[] name);
		/// <summary>
		/// Copies a block of data-set rows, given by first row and row count, into a domain's
		/// cases.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_add_cases(void* domain, void* ds, uint first_row, uint number_of_rows);
		/// <summary>
		/// out uint is marshalled as a pointer to the caller's variable, so the interval count
		/// arrives through it and not alongside the returned double*.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double* h_ds_compute_iem_intervals(void* ds, uint value_column, uint class_column, out uint number_of_intervals);
		/// <summary>
		/// x and y are passed as doubles and the probability comes back as a double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_table_compute_probability_of_interval(void* table, double x, double y);
		/// <summary>
		/// Takes a probability and returns the node's quantile as a double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_quantile(void* node, double probability);
		/// <summary>
		/// delimiter is an int, so a char is passed by its code; for example ',' goes out as 44.
		/// The utf16 and byte[] variants are separate exports, not overloads of one entry point.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* hcs_csv_parse_data_set_utf16([MarshalAs(UnmanagedType.LPWStr)] String csv_file_name, int delimiter, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_csv_parse_data_set(byte[] csv_string_or_file_name, int delimiter, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// Data-set saving has the String/byte[] file-name pair plus the same int delimiter.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_save(void* ds, [MarshalAs(UnmanagedType.LPWStr)] String file_name, int delimiter);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_ds_save(void* ds, byte[] file_name, int delimiter);
		/// <summary>
		/// Returns the data set as a char pointer for UTF8ToString to decode.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_ds_to_csv_string(void* data_set, int delimiter);
		/// <summary>
		/// Subtype get and set use the hcs_HType enum directly.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_subtype(void* node, hcs_CSCallback.hcs_HType.h_node_subtype_t subtype);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_node_subtype_t h_node_get_subtype(void* node);
		/// <summary>
		/// State values are doubles addressed by uint state. The reverse lookup from a value
		/// returns an int index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_state_value(void* node, uint state, double value);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_state_value(void* node, uint state);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_node_get_state_index_from_value(void* node, double value);
		/// <summary>
		/// Each make_expression call builds one expression handle from a number, an int boolean, a
		/// byte[] label or a node handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_number_make_expression(double number);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_boolean_make_expression(int bool_val);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_label_make_expression(byte[] label);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_make_expression(void* node);
		/// <summary>
		/// exprs is an input-only array of expression handles that are combined under one operator
		/// into a new handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_make_composite_expression(hcs_CSCallback.hcs_HType.h_operator_t op, [In] void*[] exprs);
		/// <summary>
		/// Composite test, operator, operand list and the leaf getters inspect an expression handle
		/// without changing it.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_expression_is_composite(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_operator_t h_expression_get_operator(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_expression_get_operands(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_expression_get_node(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_expression_get_number(void* expr);
		/// <summary>
		/// The label getter returns a char pointer, and the boolean getter returns an int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_expression_get_label(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_expression_get_boolean(void* expr);
		/// <summary>
		/// Clone returns a new handle, and delete takes a handle and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_expression_clone(void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_expression_delete(void* expr);
		/// <summary>
		/// Returns the expression's text as a char pointer for UTF8ToString.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_expression_to_string(void* expr);
		/// <summary>
		/// Samples per interval are set as uint and read as int.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_model_set_number_of_samples_per_interval(void* model, uint samples_per_interval);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_model_get_number_of_samples_per_interval(void* model);
		/// <summary>
		/// h_node_get_model returns a model handle. Its nodes come back as a void** list and its
		/// size as a uint.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_model(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_model_get_nodes(void* model);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe uint h_model_get_size(void* model);
		/// <summary>
		/// Creates a model for a node from an input-only array of node handles.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_new_model(void* node, [In] void*[] nodes);
		/// <summary>
		/// Deletes a model through its handle and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_model_delete(void* model);
		/// <summary>
		/// Expressions are stored in and fetched from a model by uint index.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_model_set_expression(void* model, uint index, void* expr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_model_get_expression(void* model, uint index);
		/// <summary>
		/// Parses a zero-terminated byte string into an expression for the given model, reporting
		/// errors through the same handler and data convention as the other parsers.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_string_parse_expression(byte[] s, void* model, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// Table generation works per node or for a whole domain.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_generate_table(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_generate_tables(void* domain);
		/// <summary>
		/// Returns the node's value as a double.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_value(void* node);
		/// <summary>
		/// Maps a class handle to its collection. h_new_class_collection creates an empty
		/// collection handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_class_get_class_collection(void* cls);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_new_class_collection();
		/// <summary>
		/// Members come back as a void** list that is read with _h_class_get_class_from_list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_cc_get_members(void* cc);
		/// <summary>
		/// Adds a domain to a collection, creates a class inside one, or deletes the collection,
		/// each through its handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_add_domain(void* cc, void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_cc_new_class(void* cc);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_delete(void* cc);
		/// <summary>
		/// Deletes one class and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_class_delete(void* cls);
		/// <summary>
		/// Class names use the byte[]-in and IntPtr-out convention; lookup by name returns a class
		/// handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_class_set_name(void* cls, byte[] name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_class_get_name(void* cls);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_cc_get_class_by_name(void* cc, byte[] name);
		/// <summary>
		/// Returns the class that a node belongs to as a class handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_home_class(void* node);
		/// <summary>
		/// Class inputs and outputs come back as node lists.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_class_get_inputs(void* cls);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_class_get_outputs(void* cls);
		/// <summary>
		/// A node joins or leaves its class's inputs or outputs through single-handle calls that
		/// return a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_add_to_inputs(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_add_to_outputs(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_remove_from_inputs(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_remove_from_outputs(void* node);
		/// <summary>
		/// Instances of a class come back as a list.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_class_get_instances(void* cls);
		/// <summary>
		/// Takes two class handles; the order of cls1 and cls2 matters to the callee, and a node
		/// handle for the new instance comes back.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_class_new_instance(void* cls1, void* cls2);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_instance_class(void* node);
		/// <summary>
		/// Replaces the class behind an instance node with another class handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_substitute_class(void* node, void* cls);
		/// <summary>
		/// Output master, master and instance each map a node to another node handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_output_master(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_master(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_instance(void* node);
		/// <summary>
		/// These calls take an instance node plus an input or output node of its class; set_input
		/// also takes the node to bind.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_output(void* instance, void* output);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_input(void* instance, void* input, void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_unset_input(void* instance, void* input);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_input(void* instance, void* input);
		/// <summary>
		/// Builds a domain from a class and returns its domain handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_class_create_domain(void* cls);
		/// <summary>
		/// Returns a node list, read like the others with the list helpers.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void** h_node_get_source(void* node);
		/// <summary>
		/// Copies a domain and returns a new domain handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_clone(void* domain);
		/// <summary>
		/// Besides the error handler, class parsing takes get_class, which becomes a call to
		/// get_class_handler, and cc, which that handler reads as an int handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t hcs_net_parse_classes_utf16([MarshalAs(UnmanagedType.LPWStr)] String net_string_or_file_name, void* cc, GetClassHandler get_class, ParseErrorHandler error_handler, void* data);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_net_parse_classes(byte[] net_string_or_file_name, void* cc, GetClassHandler get_class, ParseErrorHandler error_handler, void* data);
		/// <summary>
		/// Class collections and domains can be saved as NET files with either file-name encoding.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_save_as_net(void* cc, [MarshalAs(UnmanagedType.LPWStr)] String file_name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_cc_save_as_net(void* cc, byte[] file_name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_as_net(void* domain, [MarshalAs(UnmanagedType.LPWStr)] String file_name);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_save_as_net(void* domain, byte[] file_name);
		/// <summary>
		/// Returns the whole domain or collection as a char pointer for UTF8ToString.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_domain_to_net_string(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_cc_to_net_string(void* cc);
		/// <summary>
		/// Create, get-clone and get-master each move between a node and its temporal counterpart
		/// as node handles.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_create_temporal_clone(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_temporal_clone(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_temporal_master(void* node);
		/// <summary>
		/// Takes a uint number of slices and returns a domain handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_class_create_dbn_domain(void* cls, uint number_of_slices);
		/// <summary>
		/// Both DBN triangulations take the same method enum as h_domain_triangulate.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_triangulate_dbn(void* domain, hcs_CSCallback.hcs_HType.h_triangulation_method_t tm);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_triangulate_dbn_for_bk(void* domain, hcs_CSCallback.hcs_HType.h_triangulation_method_t tm);
		/// <summary>
		/// Tests the bk triangulation state and returns an int flag.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_is_triangulated_for_bk(void* domain);
		/// <summary>
		/// The window offset is read as int, while the move distance is passed as a uint delta.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe int h_domain_get_dbn_window_offset(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_move_dbn_window(void* domain, uint delta);
		/// <summary>
		/// Resets the window state and returns a status.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_initialize_dbn_window(void* domain);
		/// <summary>
		/// Predictions are computed for a uint number of time instants. The predicted getters below
		/// then address one of them by uint time.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_compute_dbn_predictions(void* domain, uint number_of_time_instants);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_predicted_belief(void* node, uint state, uint time);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_predicted_mean(void* node, uint time);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_predicted_variance(void* node, uint time);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe double h_node_get_predicted_value(void* node, uint time);
		/// <summary>
		/// Two class-table adaptation modes: one takes no parameters and the online EM one takes a
		/// double alpha.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_adapt_class_tables_using_fractional_update(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_adapt_class_tables_using_online_em(void* domain, double alpha);
		/// <summary>
		/// Attribute keys and values are zero-terminated byte arrays going in and char pointers
		/// coming out, for both domains and nodes.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_domain_set_attribute(void* domain, byte[] key, byte[] value);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_domain_get_attribute(void* domain, byte[] key);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe hcs_CSCallback.hcs_HType.h_status_t h_node_set_attribute(void* node, byte[] key, byte[] value);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_node_get_attribute(void* node, byte[] key);
		/// <summary>
		/// Attributes are walked first/next from a domain or a node, with key and value read from
		/// each attribute handle.
		/// </summary>
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_domain_get_first_attribute(void* domain);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_node_get_first_attribute(void* node);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe void* h_attribute_get_next(void* attr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_attribute_get_key(void* attr);
		[DllImport(LIB_NAME, CallingConvention = CallingConvention.Cdecl)]
		internal static extern unsafe IntPtr h_attribute_get_value(void* attr);

		/// <summary>
		/// Reads a zero-terminated native byte string and decodes it as UTF-8. It scans for the
		/// first zero byte to find the length, copies that many bytes into a managed array, and
		/// decodes the copy. Every IntPtr string getter in this table is meant to be read through
		/// here.
		/// </summary>
		internal static string UTF8ToString(IntPtr nativeUtf8)
		{
			// A null pointer maps to a null string, so a caller can tell "no string" apart from an
			// empty one, which decodes to "".
			if (nativeUtf8 == IntPtr.Zero)
				return null;
			int size = 0;
			// The scan reads one byte at a time until it hits zero; for the bytes 61 62 63 00 it
			// stops with size 3. The pointer must lead to a zero byte, or the scan runs into
			// memory it does not own.
			while (Marshal.ReadByte(nativeUtf8, size) != 0)
			{
				size++;
			}
			// size counts bytes, not characters, so a multi-byte character adds more than one to
			// it. The copy keeps the full sequence together for the decoder.
			byte[] buffer = new byte[size];
			Marshal.Copy(nativeUtf8, buffer, 0, size);
			return System.Text.Encoding.UTF8.GetString(buffer);
		}

		/// <summary>
		/// Encodes a managed string as UTF-8 with one extra trailing zero byte, which is the form
		/// the byte[] parameters in this table pass to C.
		/// </summary>
		internal static byte[] UTF8(string str)
		{
			// A null string gives a null array, which the marshaller passes as a null pointer.
			if (str == null)
				return null;
			// The extra slot holds the terminator. For "hi", GetByteCount gives 2 and the array
			// gets 3 bytes.
			byte[] bytes = new byte[System.Text.Encoding.UTF8.GetByteCount(str) + 1];
			// GetBytes writes only the encoded bytes, so the last slot keeps the zero that new
			// byte[] left there. "hi" becomes 68 69 00, and an empty string becomes a single zero
			// byte.
			System.Text.Encoding.UTF8.GetBytes(str, 0, str.Length, bytes, 0);
			return bytes;
		}

		/// <summary>
		/// Target of hcs_error_handler. The native parser calls it with a line number, a message
		/// pointer, and the data pointer that the caller passed into the parse call.
		/// </summary>
		private unsafe static void parse_error_handler(uint line_number, IntPtr message, void* data)
		{
			// data carries an int handle widened to a pointer; casting it back to int keeps only
			// the low 32 bits, so the handle must have fit in an int when it was passed in.
			hcs_CSCallback.hcs_HObject callback_ds = hcs_CSCallback.hcs_Manager.hcs_GetHObject((int)data);
			// An explicit cast lets null through but throws InvalidCastException if the registered
			// object is not a ParseListener.
			HAPI.ParseListener ds = (HAPI.ParseListener)callback_ds.hcs_GetCSApiObject();
			// With no listener object, the error is dropped and parsing continues with whatever
			// the native side does next.
			if (ds != null)
			{
				// The line number is forwarded unchanged, and the message is decoded from UTF-8; a
				// null message pointer arrives as null.
				ds.ParseError(line_number, UTF8ToString(message));
			}
		}

		/// <summary>
		/// Target of hcs_get_class_handler. cc_ref and data are both int handles widened to
		/// pointers: the first finds the class collection wrapper, and the second finds the
		/// listener.
		/// </summary>
		private unsafe static void get_class_handler(IntPtr class_name, void* cc_ref, void* data)
		{
			// Both lookups go through hcs_Manager with the same truncating pointer-to-int cast as
			// parse_error_handler.
			hcs_HObject hcs_obj = hcs_Manager.hcs_GetHObject((int)cc_ref);
			hcs_HObject listener_obj = hcs_Manager.hcs_GetHObject((int)data);
			// Both casts throw InvalidCastException when the registered object has a different
			// type.
			HAPI.ClassCollection cc = (HAPI.ClassCollection)(hcs_obj.hcs_GetCSApiObject());
			HAPI.ClassParseListener listener = (HAPI.ClassParseListener)(listener_obj.hcs_GetCSApiObject());
			// There is no null check here, so the listener handle must resolve to a live
			// ClassParseListener. The class name is decoded from UTF-8 before it is passed on with
			// the collection wrapper.
			listener.InsertClass(UTF8ToString(class_name), cc);
		}

		/// <summary>
		/// Returns element index of a native void** list using pointer arithmetic, with no bounds
		/// check. The index must lie within the list the native call returned.
		/// </summary>
		internal unsafe static void* _h_class_get_class_from_list(void** list, int index)
		{
			return list[index];
		}

		/// <summary>
		/// Same indexing as the class variant; its name tells a reader that the list holds nodes.
		/// </summary>
		internal unsafe static void* _h_node_get_node_from_list(void** list, int index)
		{
			return list[index];
		}

		/// <summary>
		/// Same unchecked indexing, used for clique lists such as members' neighbors and junction
		/// tree cliques.
		/// </summary>
		internal unsafe static void* _h_clique_get_clique_from_list(void** list, int index)
		{
			return list[index];
		}

		/// <summary>
		/// Same unchecked indexing, used for expression operand lists.
		/// </summary>
		internal unsafe static void* _h_expression_get_from_list(void** list, int index)
		{
			return list[index];
		}

		/// <summary>
		/// Holding the delegate in a static field keeps it reachable for the life of the
		/// application domain. A delegate that was passed to native code and then garbage collected
		/// would leave the parser calling a dead function pointer.
		/// </summary>
		internal unsafe static ParseErrorHandler hcs_error_handler = new ParseErrorHandler(parse_error_handler);

		/// <summary>
		/// Kept alive in the same way for h_net_parse_classes and its utf16 twin, which take it as
		/// their get_class argument.
		/// </summary>
		internal unsafe static GetClassHandler hcs_get_class_handler = new GetClassHandler(get_class_handler);
    }

}
