/*
 * Holds a table of string cells addressed by row and column index. It is created empty or parsed
 * from CSV text or a file with a given separator, and it is written back out as a CSV file or
 * string. Each native method reads the pointer through hhh5947, so it throws
 * ExceptionObjectNotAlive once the data set is not alive. User data is kept through the handle in
 * hhh8016 rather than by a native call.
 */
namespace HAPI {
public class DataSet {
  internal hhh10935.hhh13856 hhh8016;

  internal unsafe void* hhh5947() {
    if (!hhh8016.hhh14935())
      throw new ExceptionObjectNotAlive();
    return hhh8016.hhh16133();
  }

  public unsafe DataSet() {
    void* cPtr = hhh9526.hhh11629.hhh9121();
    ExceptionIxsazo.ThrowIfNull(cPtr);
    hhh8016 = new hhh10935.hhh13856(this, cPtr);
    hhh9526.hhh11629.hhh6235(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public unsafe DataSet(string csvStringOrFileName, char separator, ParseListener parseListener) {
    ExceptionIxsazo.ThrowArgumentIsNull(csvStringOrFileName);
    ExceptionIxsazo.ThrowArgumentIsNull(parseListener);
    void* cPtr;
    // The error delegate is created before parsing; a null pointer from the parse is reported by
    // ThrowIfNull before any handle is made.
    hhh10935.hhh6383 errorCallback = hhh7693.GetParseErrorCallback(parseListener);
    cPtr = hhh9526.hhh11629.hhh10256(csvStringOrFileName, separator, errorCallback);
    ExceptionIxsazo.ThrowIfNull(cPtr);
    hhh8016 = new hhh10935.hhh13856(this, cPtr);
    hhh9526.hhh11629.hhh6235(hhh5947(), hhh10935.hhh13318.hhh11774(hhh8016));
  }

  public bool IsAlive() {
    return hhh8016.hhh14935();
  }

  public unsafe void Delete() {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7374(hhh5947()));
  }

  public object GetUserData() {
    // Does not call hhh5947, so there is no liveness check on this path.
    return hhh8016.hhh13743();
  }

  public void SetUserData(object data) {
    hhh8016.hhh17128(data);
  }

  /// <summary>
  /// Counts and new indices share one pattern: the native int is checked by ThrowIfUnderZero, cast
  /// to uint and passed through hhh13784.prune.
  /// </summary>
  public unsafe uint GetNumberOfColumns() {
    int i = hhh9526.hhh11629.hhh8964(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(i);
    return hhh13784.prune((uint)i);
  }

  public unsafe uint GetNumberOfRows() {
    int i = hhh9526.hhh11629.hhh12926(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(i);
    return hhh13784.prune((uint)i);
  }

  public unsafe uint NewRow() {
    int i = hhh9526.hhh11629.hhh16734(hhh5947());
    ExceptionIxsazo.ThrowIfUnderZero(i);
    return hhh13784.prune((uint)i);
  }

  public unsafe uint NewColumn(string name) {
    int i = hhh9526.hhh11629.hhh14282(hhh5947(), name);
    ExceptionIxsazo.ThrowIfUnderZero(i);
    return hhh13784.prune((uint)i);
  }

  /// <summary>
  /// Both positions are pruned separately and the native status goes to ThrowException; MoveRow
  /// does the same for rows.
  /// </summary>
  public unsafe void MoveColumn(uint column, uint newColumn) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh9517(hhh5947(), hhh13784.prune(column), hhh13784.prune(newColumn)));
  }

  public unsafe void MoveRow(uint row, uint newRow) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh11376(hhh5947(), hhh13784.prune(row), hhh13784.prune(newRow)));
  }

  public unsafe void DeleteRow(uint row) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh15493(hhh5947(), hhh13784.prune(row)));
  }

  public unsafe void DeleteColumn(uint column) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh13729(hhh5947(), hhh13784.prune(column)));
  }

  public unsafe void SetDataItem(uint row, uint column, string data) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10988(hhh5947(), hhh13784.prune(row), hhh13784.prune(column), data));
  }

  public unsafe string GetDataItem(uint row, uint column) {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh7759(hhh5947(), hhh13784.prune(row), hhh13784.prune(column)));
  }

  public unsafe string GetColumnName(uint column) {
    return ExceptionIxsazo.CheckString(hhh9526.hhh11629.hhh8871(hhh5947(), hhh13784.prune(column)));
  }

  public unsafe void SetColumnName(uint column, string name) {
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh10532(hhh5947(), hhh13784.prune(column), name));
  }

  public unsafe void SaveAsCSV(string fileName, char delimiter) {
    ExceptionIxsazo.ThrowArgumentIsNull(fileName);
    ExceptionIxsazo.ThrowException(hhh9526.hhh11629.hhh7308(hhh5947(), fileName, delimiter));
  }

  public unsafe string ToCSVString(char delimiter) {
    // Uses CheckStringAndFree, while GetDataItem and GetColumnName use CheckString.
    return ExceptionIxsazo.CheckStringAndFree(hhh9526.hhh11629.hhh10123(hhh5947(), delimiter));
  }
}
}
