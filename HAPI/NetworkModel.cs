using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace HAPI
{

    /// <summary>
    /// This class is a base class for the three types of domains.
    ///   </summary>
    public abstract class NetworkModel {

        /// <summary>
        /// This enum define the type of a given constraint specified between two nodes.
        ///   </summary>
        public enum Constraint {
            /// <summary>
            /// H_CONSTRAINT_NONE no constraint between the two nodes.
            ///   </summary>
            H_CONSTRAINT_NONE = 100,
            /// <summary>
            /// H_CONSTRAINT_EDGE_REQUIRED a constraint that requires that the edges specified be present.
            ///   </summary>
            H_CONSTRAINT_EDGE_REQUIRED = 101,
            /// <summary>
            /// H_CONSTRAINT_FOWARD_EDGE_REQUIRED a constraint that requires that the edge from parent to child specified be present.
            ///   </summary>
            H_CONSTRAINT_FORWARD_EDGE_REQUIRED = 102,
            /// <summary>
            /// H_CONSTRAINT_BACKWARD_EDGE_REQUIRED a constraint that requires that the edge from child to parent specified be present.
            ///   </summary>
            H_CONSTRAINT_BACKWARD_EDGE_REQUIRED = 103,
            /// <summary>
            /// H_CONSTRAINT_EDGE_FORBIDDEN a constraint that requires that the edges specified be absent.
            ///   </summary>
            H_CONSTRAINT_EDGE_FORBIDDEN = 104,
            /// <summary>
            /// H_CONSTRAINT_FORWARD_EDGE_FORBIDDEN a constraint that requires that the edge from parent to child specified be absent.
            ///   </summary>
            H_CONSTRAINT_FORWARD_EDGE_FORBIDDEN = 105,
            /// <summary>
            /// H_CONSTRAINT_BACKWARD_EDGE_FORBIDDEN a constraint that requires that the edge from child to parent specified be absent.
            ///   </summary>
            H_CONSTRAINT_BACKWARD_EDGE_FORBIDDEN = 106
        }

        internal hcs_CSCallback.hcs_HObject hcs_hobject;
        internal FileInfo hcs_logfile;

        /// <summary>
        /// Every native call goes through here, so using a deleted object throws
        /// ExceptionObjectNotAlive before any native pointer is used.
        /// </summary>
        internal unsafe void* hcs_myPointer() {
            if (!hcs_hobject.hcs_IsAlive()) {
                throw new ExceptionObjectNotAlive();
            }
            return hcs_hobject.hcs_GetCPointer();
        }
        /// <summary>
        /// Unlike the other members, this never throws for a deleted object.
        /// </summary>
        public bool IsAlive() {
            return hcs_hobject.hcs_IsAlive();
        }
        /// <summary>
        /// Get the nodes of this domain.
        ///   </summary>
        /// /// <returns> the nodes for this domain.
        /// </returns>
        public unsafe NodeList GetNodes() {
            NodeList hcs_ret = new NodeList();
            void* ptr = hcs_CApi.hcs_C.h_domain_get_first_node(hcs_myPointer());
            while (ptr != null) {
                hcs_ret.Add(Node.hcs_Convert(ptr));
                ptr = hcs_CApi.hcs_C.h_node_get_next(ptr);
            }
            // A null pointer ends the loop both at the end of the list and on failure. This check
            // after the walk makes a pending native error throw instead of returning a partial
            // list.
            ExceptionIxsazo.ThrowException();
            return hcs_ret;
        }

        /// <summary>
        /// Close the log file (if it is open).
        ///   </summary>
        public void CloseLogFile() {
            // Passes a null name to the native side. The cached FileInfo is dropped only if that
            // call succeeds, because a failure throws first.
            SetLogFile(null, false);
            this.hcs_logfile = null;
        }

        /// <summary>
        /// Generate the tables of all nodes (if not in data entry mode).
        /// This method is only used when the current set of nodes is to be changed by adding
        /// further nodes - or retracting nodes - and recompiling. For domains created by
        /// parsing from file or stream the tables are automatically generated and there is no need
        /// to call
        /// this method.
        ///   </summary>
        public unsafe void GenerateTables() {
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_domain_generate_tables(hcs_myPointer()));
        }

        /// <summary>
        /// Returns the attributes of this domain.
        ///   </summary>
        /// /// <returns> an immutable list of the attributes.
        /// </returns>
        public unsafe List<Attribute> GetAttributes() {
            return Attribute.hcs_createAttributeList(hcs_CApi.hcs_C.h_domain_get_first_attribute(hcs_myPointer()));
        }

        /// <summary>
        /// Get the value corresponding to a key.
        ///   </summary>
        /// /// <param name="key"> the key
        /// </param>
        /// <returns> the value associated with <code>key</code>
        public unsafe string GetAttribute(string key) {
            ExceptionIxsazo.ThrowArgumentIsNull(key);
            // The native result goes through CheckString, so a null result throws when a native
            // error is pending.
            return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_domain_get_attribute(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(key)));
        }

        /// <summary>
        /// Get the file name for this domain.
        ///   </summary>
        /// /// <returns>  the file name for this domain; <code>null</code> is no file name associated with the domain
        /// </returns>
        public unsafe string GetFileName() {
            return ExceptionIxsazo.CheckString(hcs_CApi.hcs_C.h_domain_get_file_name(hcs_myPointer()));
        }

        /// <summary>
        /// Open a file to log propagation traces. If the given file already exists the old content is filed.
        ///   </summary>
        /// /// <param name="filename">  name of the file
        /// </param>
        public void OpenLogFile(string filename) {
            OpenLogFile(filename, false);
        }

        /// <summary>
        /// Open a file to log propagation traces.
        ///   </summary>
        /// /// <param name="filename"> name of the file
        /// /// <param name="append"> if true and the file exists the traces are appended
        /// </param>
        public void OpenLogFile(string filename, bool append) {
            ExceptionIxsazo.ThrowArgumentIsNull(filename);
            SetLogFile(filename, append);
            // Recorded only after the native call succeeded. GetLogFile answers from this cached
            // value, not from the native side.
            this.hcs_logfile = new FileInfo(filename);
        }

        private unsafe void SetLogFile(string filename, bool append) {
            hcs_CSCallback.hcs_HType.h_status_t returnValue;
            // On Windows the managed string is passed to the native call unchanged; elsewhere it
            // is converted to UTF-8 first. SaveAsNet and ParseNodes split the same way.
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
                returnValue = hcs_CApi.hcs_C.hcs_domain_set_log_file(hcs_myPointer(), filename, append ? 1 : 0);
            } else {
                returnValue = hcs_CApi.hcs_C.hcs_domain_set_log_file(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(filename), append ? 1 : 0);
            }
            ExceptionIxsazo.ThrowException(returnValue);
        }

        /// <summary>
        /// Get the logfile.
        ///   </summary>
        /// /// <returns>  a string that contains the filename and path of this nets logfile (if any)
        /// </returns>
        public unsafe string GetLogFile() {
            // Called only for its liveness check, so a deleted domain throws even when a log file
            // was recorded.
            hcs_myPointer();
            if (this.hcs_logfile == null) {
                return null;
            }

            return this.hcs_logfile.ToString();
        }

        /// <summary>
        /// Get the node having a given name.
        ///   </summary>
        /// /// <param name="nodename"> the name
        /// /// <returns>  the node having <code>name</code>
        /// </returns>
        public unsafe Node GetNodeByName(string nodename) {
            ExceptionIxsazo.ThrowArgumentIsNull(nodename);
            return Node.hcs_Convert(hcs_CApi.hcs_C.h_domain_get_node_by_name(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(nodename)));
        }

        /// <summary>
        /// Get the size of nodes.
        ///   </summary>
        /// /// <returns> the node size
        /// </returns>
        public unsafe Size GetNodeSize() {
            uint width, height;
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_domain_get_node_size(hcs_myPointer(), &width, &height));
            // The native sizes are unsigned, and these int casts are not range-checked by default.
            return new Size((int) width, (int) height);
        }

        /// <summary>
        /// Set the size of nodes.
        ///   </summary>
        /// /// <param name="nodesize"> the node size
        /// </param>
        public unsafe void SetNodeSize(Size nodesize) {
            ExceptionIxsazo.ThrowArgumentIsNull(nodesize);
            // In the default unchecked context a negative size wraps, so a width of -1 is sent as
            // 4294967295.
            uint width = (uint) nodesize.Width;
            uint height = (uint) nodesize.Height;
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_domain_set_node_size(hcs_myPointer(), width, height));
        }

        /// <summary> Set the size of nodes from an HVBA size. </summary>
        public void SetNodeSize(HVBA.ISize nodesize) {
            ExceptionIxsazo.ThrowArgumentIsNull(nodesize);
            SetNodeSize(new Size(nodesize.Width, nodesize.Height));
        }

        /// <summary>
        /// Get the user defined data associated with this network object.
        /// To avoid leaking memory, you must explicitly remove your reference to the user data by calling
        /// setUserData before the domain is deleted. Otherwise the user data will be considered live, and
        /// the garbage collector will not reclaim this object.
        ///   </summary>
        /// /// <returns> the user data
        /// /// </returns>
        public object GetUserData() {
            // Neither user-data accessor checks liveness, so both also work on a deleted object.
            return hcs_hobject.hcs_GetUserData();
        }

        /// <summary>
        /// Associate user defined data with this object. It is possible to have this object garbage collected
        /// while the User data is alive (e.g. existing in another C#/Java object). This is done by assigning
        /// null to the user data, or replacing it with another object before the object is deleted.
        /// To avoid leaking memory, you must explicitly remove your reference to the domain's use datar by
        /// calling setUserData before the domain is deleted. Otherwise the user data will be considered
        /// live, and the garbage collector will not reclaim this object.
        ///   </summary>
        /// /// <param name="data"> user defined data.
        /// </param>
        public void SetUserData(object data) {
            hcs_hobject.hcs_SetUserData(data);
        }

        /// <summary>
        /// Set an attribute in this domain.  An attribute is a key-value pair where both key and
        /// value are strings.
        ///   </summary>
        /// /// <param name="key"> the key
        /// /// <param name="value">  the value of the key
        /// </param>
        public unsafe void SetAttribute(string key, string value) {
            // Only a null key is rejected; a null value is passed to UTF8 as given.
            ExceptionIxsazo.ThrowArgumentIsNull(key == null);
            ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_domain_set_attribute(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(key), hcs_CApi.hcs_C.UTF8(value)));
        }

        /// <summary>
        /// Sets the attributes of this domain.
        ///   </summary>
        /// /// <param name="attributes"> the attributes to set
        /// </param>
        public unsafe void SetAttributes(List<Attribute> attributes) {
            ExceptionIxsazo.ThrowArgumentIsNull(attributes);
            void* hcs_dom = hcs_myPointer();

            //All attributes must be non-null
            foreach (Attribute a in attributes) {
                // Every entry is checked before any is written, so a null entry leaves the
                // domain's attributes unchanged.
                ExceptionIxsazo.ThrowArgumentIsNull(a == null);
            }

            // A native failure part way through stops the loop, and the attributes set before it
            // stay set.
            foreach (Attribute a in attributes) {
                ExceptionIxsazo.ThrowException(hcs_CApi.hcs_C.h_domain_set_attribute(hcs_dom, hcs_CApi.hcs_C.UTF8(a.GetKey()), hcs_CApi.hcs_C.UTF8(a.GetValue())));
            }
        }

        /// <summary>
        /// Save the domain to a file in net format.
        ///   </summary>
        /// /// <param name="fileName"> the file to save to
        /// </param>
        public unsafe void SaveAsNet(string fileName) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            ExceptionIxsazo.ThrowException(RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? hcs_CApi.hcs_C.h_domain_save_as_net(hcs_myPointer(), fileName) : hcs_CApi.hcs_C.h_domain_save_as_net(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName)));
        }

        /// <summary>
        /// Get the description of the domain in net format.
        ///   </summary>
        /// /// <returns> a string containing the description of the domain according to IXSAZO's file format.
        /// </returns>
        public unsafe string ToNetString() {
            // The returned native string is freed after conversion.
            return ExceptionIxsazo.CheckStringAndFree(hcs_CApi.hcs_C.h_domain_to_net_string(hcs_myPointer()));
        }

        /// <summary>
        /// Parse a domain from a file
        ///   </summary>
        /// /// <param name="fileName"> the file to parse from
        /// /// <param name="parseListener"> a listener for parse events
        /// /// </param>
        /// /// <returns> a list of parsed nodes
        /// /// </returns>
        public unsafe NodeList ParseNodes(string fileName, ParseListener parseListener) {
            ExceptionIxsazo.ThrowArgumentIsNull(fileName);
            // The listener is wrapped and registered with hcs_Manager. Only the returned integer
            // id crosses into native code, as the context passed along with hcs_error_handler.
            int hcs_backpointer = hcs_CSCallback.hcs_Manager.hcs_NewRef(new hcs_CSCallback.hcs_HObject(parseListener, null));
            try {
                return new NodeList(RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? hcs_CApi.hcs_C.h_domain_parse_nodes(hcs_myPointer(), fileName, hcs_CApi.hcs_C.hcs_error_handler, (void*) (IntPtr) hcs_backpointer) : hcs_CApi.hcs_C.h_domain_parse_nodes(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName), hcs_CApi.hcs_C.hcs_error_handler, (void*) (IntPtr) hcs_backpointer));
            } finally {
                // The listener is unregistered in finally, so the registration never outlives the
                // call, whether parsing succeeds or throws.
                hcs_CSCallback.hcs_Manager.hcs_DeleteHObject(hcs_backpointer);
            }
        }

        /// <summary>
        /// Delete this net.
        ///   </summary>
        public abstract void Delete();

    }
}
