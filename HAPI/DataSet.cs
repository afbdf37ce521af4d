namespace HAPI {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Represents a simple data matrix with column names,
	/// which is used as experience data in learning.
	/// </summary>
	public class DataSet {
		/* The object itself is protected because managers use it and
		   object finalizers set it to null. */
		internal hcs_CSCallback.hcs_HObject hcs_hobject = null;

		/* The raw pointer is protected from users, who might dispose
		   objects and then use the raw pointers illegally. */
		internal unsafe void* hcs_myPointer() {
			// Every native call goes through here, so a method on a data set whose handle is not
			// alive throws ExceptionObjectNotAlive instead of passing a stale pointer.
			if (!hcs_hobject.hcs_IsAlive()) {
				throw new ExceptionObjectNotAlive();
			}
			return hcs_hobject.hcs_GetCPointer();
		}

		/// <summary>
		/// Create an empty data set.
		/// </summary>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public DataSet() {
			void* hcs_rv = hcs_CApi.hcs_C.h_new_data_set();
			// A null result throws before any HObject wraps it, so hcs_hobject stays unset on
			// failure.
			ExceptionIxsazo.ThrowIfNull(hcs_rv);
			hcs_hobject =
				new hcs_CSCallback.hcs_HObject(this, hcs_rv);
			// Order matters: hcs_hobject must be assigned before hcs_myPointer runs, because that
			// method reads through it. The native object then holds a manager reference to the
			// wrapper, released through hcs_delete.
			hcs_CApi.hcs_C.h_ds_set_backpointer(
				hcs_myPointer(),
				hcs_CSCallback.hcs_Manager.hcs_NewRef(hcs_hobject),
				hcs_CSCallback.hcs_Manager.hcs_delete);
		}

		/// <summary>
		/// Create a data set from a CSV file or a string containing CSV data.
		/// </summary>
		///
		/// <param name="csvStringOrFileName">The filename or the string containing
		/// the CSV data.</param>
		/// <param name="separator">The delimiter character used for the CSV file.</param>
		/// <param name="parseListener">A callback for progress and error messages.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public DataSet(string csvStringOrFileName, char separator,
			ParseListener parseListener) {
			ExceptionIxsazo.ThrowArgumentIsNull(csvStringOrFileName);

			// The listener is registered only for the parse call. Its reference number travels to
			// native code as the callback context pointer, and a null listener is wrapped as
			// given.
			int hcs_reference =
				hcs_CSCallback.hcs_Manager.hcs_NewRef(
					new hcs_CSCallback.hcs_HObject(
					parseListener, null));

			void* hcs_rv;
			/* On Windows a string without line breaks is treated as a
			   file name and passed as UTF-16. */
			bool csvContentIsAFileName = false;
			// Example: on Windows "data.csv" has no line feed and takes the UTF-16 path, while
			// "a,b\n1,2" takes the UTF-8 path. On other platforms the flag stays false, so the
			// UTF-8 call handles both names and content.
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
				csvContentIsAFileName =
					csvStringOrFileName.IndexOf('\n') < 0;
			}
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows) && csvContentIsAFileName) {
				hcs_rv =
					hcs_CApi.hcs_C.hcs_csv_parse_data_set_utf16(
					csvStringOrFileName, separator,
					hcs_CApi.hcs_C.hcs_error_handler,
					(void*)hcs_reference);
			} else {
				/* All other platforms + Windows with CSV content. */
				hcs_rv =
					hcs_CApi.hcs_C.h_csv_parse_data_set(
					hcs_CApi.hcs_C.UTF8(csvStringOrFileName), separator,
					hcs_CApi.hcs_C.hcs_error_handler,
					(void*)hcs_reference);
			}

			// Released before the null check, so a parse that returns null still drops the
			// listener reference.
			hcs_CSCallback.hcs_Manager.hcs_DeleteHObject(
				hcs_reference);

			ExceptionIxsazo.ThrowIfNull(hcs_rv);
			hcs_hobject =
				new hcs_CSCallback.hcs_HObject(this, hcs_rv);
			hcs_CApi.hcs_C.h_ds_set_backpointer(
				hcs_myPointer(),
				hcs_CSCallback.hcs_Manager.hcs_NewRef(hcs_hobject),
				hcs_CSCallback.hcs_Manager.hcs_delete);
		}

		/// <summary>
		/// Checks if the underlying C object is alive.
		/// </summary>
		///
		/// <returns>true if the underlying C object is alive,
		/// false otherwise.</returns>
		public bool IsAlive() {
			// Reads liveness without going through hcs_myPointer, so it can be called on a dead
			// data set without throwing.
			return hcs_hobject.hcs_IsAlive();
		}

		/// <summary>
		/// Delete the underlying C object.
		/// </summary>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void Delete() {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_delete(hcs_myPointer()));
		}

		/// <summary>
		/// A wrapper around h_ds_get_backpointer.
		/// </summary>
		///
		/// <returns>user data.</returns>
		public System.Object GetUserData() {
			// User data goes through the HObject rather than hcs_myPointer, so neither accessor
			// checks liveness.
			return hcs_hobject.hcs_GetUserData();
		}

		/// <summary>
		/// A wrapper around h_ds_set_backpointer.
		/// </summary>
		///
		/// <param name="data">user data.</param>
		public void SetUserData(System.Object data) {
			hcs_hobject.hcs_SetUserData(data);
		}

		/// <summary>
		/// A wrapper around h_ds_get_number_of_columns.
		/// </summary>
		///
		/// <returns>number of columns.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint GetNumberOfColumns() {
			int hcs_rv =
				hcs_CApi.hcs_C.h_ds_get_number_of_columns(hcs_myPointer());
			// A negative native result throws before the cast, so the uint cast never sees a
			// negative value; cast first, -1 would become 4294967295. The same guard precedes the
			// casts in GetNumberOfRows, NewRow and NewColumn.
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}

		/// <summary>
		/// A wrapper around h_ds_get_number_of_rows.
		/// </summary>
		///
		/// <returns>number of rows.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint GetNumberOfRows() {
			int hcs_rv =
				hcs_CApi.hcs_C.h_ds_get_number_of_rows(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}

		/// <summary>
		/// A wrapper around h_ds_new_row.
		/// </summary>
		///
		/// <returns>the index of te new row.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint NewRow() {
			int hcs_rv =
				hcs_CApi.hcs_C.h_ds_new_row(hcs_myPointer());
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}

		/// <summary>
		/// A wrapper around h_ds_new_column.
		/// </summary>
		///
		/// <param name="name">name of the column.</param>
		///
		/// <returns>the index of the new column.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public uint NewColumn(string name) {
			int hcs_rv =
				hcs_CApi.hcs_C.h_ds_new_column(hcs_myPointer(),
				hcs_CApi.hcs_C.UTF8(name));
			ExceptionIxsazo.ThrowIfUnderZero(hcs_rv);
			return hcs_TypePruner.prune((uint)hcs_rv);
		}

		/// <summary>
		/// A wrapper around h_ds_move_column.
		/// </summary>
		///
		/// <param name="column">index of the column.</param>
		/// <param name="newColumn">index of the new column.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void MoveColumn(uint column, uint newColumn) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_move_column(hcs_myPointer(),
				hcs_TypePruner.prune(column), hcs_TypePruner.prune(newColumn)));
		}

		/// <summary>
		/// A wrapper around h_ds_move_row.
		/// </summary>
		///
		/// <param name="row">index of the row.</param>
		/// <param name="newRow">index of the new row.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void MoveRow(uint row, uint newRow) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_move_row(hcs_myPointer(),
				hcs_TypePruner.prune(row), hcs_TypePruner.prune(newRow)));
		}

		/// <summary>
		/// A wrapper around h_ds_delete_row.
		/// </summary>
		///
		/// <param name="row">index of the row.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void DeleteRow(uint row) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_delete_row(hcs_myPointer(),
				hcs_TypePruner.prune(row)));
		}

		/// <summary>
		/// A wrapper around h_ds_delete_column.
		/// </summary>
		///
		/// <param name="column">index of the column.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void DeleteColumn(uint column) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_delete_column(hcs_myPointer(),
				hcs_TypePruner.prune(column)));
		}

		/// <summary>
		/// A wrapper around h_ds_set_data_item.
		/// </summary>
		///
		/// <param name="row">index of the row.</param>
		/// <param name="column">index of the column.</param>
		/// <param name="data">the data item.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SetDataItem(uint row, uint column, string data) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_set_data_item(hcs_myPointer(),
				hcs_TypePruner.prune(row), hcs_TypePruner.prune(column),
				hcs_CApi.hcs_C.UTF8(data)));
		}

		/// <summary>
		/// A wrapper around h_ds_get_data_item.
		/// </summary>
		///
		/// <param name="row">index of the row.</param>
		/// <param name="column">index of the column.</param>
		///
		/// <returns>the data item.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public string GetDataItem(uint row, uint column) {
			return ExceptionIxsazo.CheckString(
				hcs_CApi.hcs_C.h_ds_get_data_item(hcs_myPointer(),
				hcs_TypePruner.prune(row), hcs_TypePruner.prune(column)));
		}

		/// <summary>
		/// A wrapper around h_ds_get_column_name.
		/// </summary>
		///
		/// <param name="column">index of the column.</param>
		///
		/// <returns>the column name.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public string GetColumnName(uint column) {
			return ExceptionIxsazo.CheckString(
				hcs_CApi.hcs_C.h_ds_get_column_name(hcs_myPointer(),
				hcs_TypePruner.prune(column)));
		}

		/// <summary>
		/// A wrapper around h_ds_set_column_name.
		/// </summary>
		///
		/// <param name="column">index of the column.</param>
		/// <param name="name">the new column name.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SetColumnName(uint column, string name) {
			ExceptionIxsazo.ThrowException(
				hcs_CApi.hcs_C.h_ds_set_column_name(hcs_myPointer(), hcs_TypePruner.prune(column),
					hcs_CApi.hcs_C.UTF8(name)));
		}

		/// <summary>
		/// A wrapper around h_ds_save.
		/// </summary>
		///
		/// <param name="fileName">the target file.</param>
		/// <param name="delimiter">the delimiter.</param>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public void SaveAsCSV(string fileName, char delimiter) {
			// Checked before either branch, so a null name fails the same way on every platform.
			ExceptionIxsazo.ThrowArgumentIsNull(fileName);

			/* On Windows CSV filename is UTF-16 and
			   on other platforms UTF-8. */
			if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) {
				// The delimiter char is widened to its int code for the native call; the file name
				// is passed as a managed string here and as UTF-8 elsewhere.
				ExceptionIxsazo.ThrowException(
					hcs_CApi.hcs_C.h_ds_save(hcs_myPointer(), fileName,
					(int)delimiter));
			} else {
				ExceptionIxsazo.ThrowException(
					hcs_CApi.hcs_C.h_ds_save(hcs_myPointer(), hcs_CApi.hcs_C.UTF8(fileName),
					(int)delimiter));
			}
		}

		/// <summary>
		/// A wrapper around h_ds_to_csv_string.
		/// </summary>
		///
		/// <param name="delimiter">the delimiter.</param>
		///
		/// <returns>The CSV as a string.</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public string ToCSVString(char delimiter) {
			return ExceptionIxsazo.CheckStringAndFree(
				hcs_CApi.hcs_C.h_ds_to_csv_string(hcs_myPointer(), delimiter));
		}

		/// <summary>
		/// A wrapper around h_ds_compute_iem_intervals.
		/// </summary>
		///
		/// <param name="valueColumn">the index of the column int which the values are.</param>
		/// <param name="classColumn">the index fo the column in which the class (state) are.</param>
		///
		/// <returns>the interval node boundaries (size+1 items where size is the number of intervals).</returns>
		///
		/// <exception cref="ExceptionObjectNotAlive">
		/// If the underlying C object is not alive.</exception>
		unsafe public double[] ComputeIEMIntervals(uint valueColumn, uint classColumn) {
			/* Caution: We need to handle the memory allocated by the C api. */
			uint hcs_rv_size;
			// The native call reports the number of intervals, and the array holds one more item,
			// the boundaries. Example: 3 intervals give 4 boundaries, copied with the inclusive
			// bound i <= 3.
			double* hcs_rv_ptr =
				hcs_CApi.hcs_C.h_ds_compute_iem_intervals(hcs_myPointer(),
				hcs_TypePruner.prune(valueColumn),
				hcs_TypePruner.prune(classColumn),
				out hcs_rv_size);
			// Errors are checked before the pointer is read, so nothing is copied on failure.
			ExceptionIxsazo.ThrowException();
			double[] hcs_rv = new double[hcs_rv_size + 1];
			for (uint hcs_i = 0; hcs_i <= hcs_rv_size; hcs_i++) {
				hcs_rv[hcs_i] = *(hcs_rv_ptr + hcs_i);
			}
			// Freed only after the copy, so the returned managed array does not depend on native
			// memory.
			hcs_CApi.hcs_C.hcs_free(hcs_rv_ptr);
			return hcs_rv;
		}
	};
}
