/*
 * Manages a native data set of named columns and rows of string items. A set is created empty or
 * from CSV input and can be written back as CSV. The native handle lives in an ObjectHandle, and
 * every native call gets it through getDataSetHandle, which throws once that handle reports not
 * alive. Each constructor stores the packed ObjectHandle as the native object's user data.
 * GetUserData and SetUserData instead use a separate pointer held in the ObjectHandle.
 */
using System;
using System.Runtime.InteropServices;


namespace HAPI
{
[ClassInterface (ClassInterfaceType. AutoDual)]
[Guid ("cb309149-3922-ac4b-b302-1ff351e63044")]
public class DataSet
{
  internal ObjectHandle self;

  internal unsafe void*
  getDataSetHandle ()
  {
    // Guarding here means Delete or any other method on a dead set throws ExceptionObjectNotAlive
    // before a stale pointer reaches the native library.
    if (!self.IsAlive ())
    {
      throw new ExceptionObjectNotAlive ();
    }
    void* retVal = self.GetHandle ();
    
    return retVal;
  }

/*
 *  Public methods.
 */

  public unsafe
  DataSet ()
  {
    void* handle = LibraryReference.me.h_data_set_create ();
    ExceptionIxsazo.ThrowIfNull (handle);
    
    self = new ObjectHandle (this, handle);
    
    // self must be assigned before this line because getDataSetHandle reads it. The native object
    // then carries the packed ObjectHandle of this wrapper.
    LibraryReference.me.o_set_user_data (getDataSetHandle (), HandlePtr.Pack (self));
  }
  
  
  internal unsafe
  DataSet (
      String csvStringOrFileName,
      char separator,
      ParseListener parseListener)
  {
    ExceptionIxsazo.ThrowArgumentIsNull (csvStringOrFileName);
    ExceptionIxsazo.ThrowArgumentIsNull (parseListener);
    void* handle;
    // ParseListenerManager turns the listener into a native callback for the CSV parser. A null
    // handle after loading raises an exception before any ObjectHandle is made.
    IxsazoParseErrorCallback cb = ParseListenerManager.GetParseErrorCallback (parseListener);
    handle = LibraryReference.me.h_data_set_create_from_csv (csvStringOrFileName, separator, cb);
    
    ExceptionIxsazo.ThrowIfNull (handle);
    
    self = new ObjectHandle (this, handle);
    LibraryReference.me.o_set_user_data (getDataSetHandle (), HandlePtr.Pack (self));
  }
  
  public bool
  IsAlive ()
  {
    bool retVal = self.IsAlive ();
    return retVal;
  }
  
  public unsafe void
  Delete ()
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.o_delete (getDataSetHandle ()));
  }
  
  public object
  GetUserData ()
  {
    // This value is held in the ObjectHandle, not in the native object's user-data slot, which the
    // constructors fill with the packed handle.
    object retVal = self.GetUserPointer ();
    return retVal;
  }
  
  public void
  SetUserData (object data)
  {
    self.SetUserPointer (data);
  }
  
  public unsafe int
  GetNumberOfColumns ()
  {
    int columns = LibraryReference.me.h_data_set_get_number_of_columns (getDataSetHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (columns);
    
    int retVal = conv.prune ((uint) columns);
    return retVal;
  }
  
  public unsafe int
  GetNumberOfRows ()
  {
    int rows = LibraryReference.me.h_data_set_get_number_of_rows (getDataSetHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (rows);
    
    int retVal = conv.prune ((uint) rows);
    return retVal;
  }
  
  public unsafe int
  NewRow ()
  {
    // NewRow and NewColumn return the native result after the same check-and-prune steps used for
    // the counts.
    int retVal = LibraryReference.me.h_data_set_new_row (getDataSetHandle ());
    
    ExceptionIxsazo.ThrowIfUnderZero (retVal);
    
    return conv.prune ((uint) retVal);
  }
  
  public unsafe int
  NewColumn (
    String name)
  {
    int retVal = LibraryReference.me.h_data_set_new_column (getDataSetHandle (), name);
    
    ExceptionIxsazo.ThrowIfUnderZero (retVal);
    
    return conv.prune ((uint) retVal);
  }
  
  public unsafe void
  MoveColumn (
    int column,
    int newColumn)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_move_column (getDataSetHandle (), conv.prune (column), conv.prune (newColumn)));
  }
  
  public unsafe void
  MoveRow (
    int row,
    int newRow)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_move_row (getDataSetHandle (), conv.prune (row), conv.prune (newRow)));
  }
  
  public unsafe void
  DeleteRow (
    int row)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_delete_row (getDataSetHandle (), conv.prune (row)));
  }
  
  public unsafe void
  DeleteColumn (
    int column)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_delete_column (getDataSetHandle (), conv.prune (column)));
  }
  
  public unsafe void
  SetDataItem (
    int row,
    int column,
    String data)
  {
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_set_data_item (getDataSetHandle (), conv.prune (row), conv.prune (column), data));
  }
  
  public unsafe String
  GetDataItem (
    int row,
    int column)
  {
    
    
    String retVal = ExceptionIxsazo.CheckString (LibraryReference.me.h_data_set_get_data_item (getDataSetHandle (), conv.prune (row), conv.prune (column)));
    return retVal;
  }
  
  public unsafe String
  GetColumnName (
    int column)
  {
    
    String retVal = ExceptionIxsazo.CheckString (LibraryReference.me.h_data_set_get_column_name (getDataSetHandle (), conv.prune (column)));
    return retVal;
  }
  
  public unsafe void
  SetColumnName (
    int column,
    String name)
  {
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_set_column_name (getDataSetHandle (),  conv.prune (column), name));
  }
  
  public unsafe void
  SaveAsCSV (
    String fileName,
    char delimiter)
  {
    ExceptionIxsazo.ThrowArgumentIsNull (fileName);
    
    ExceptionIxsazo.ThrowException (LibraryReference.me.h_data_set_save_as_csv (getDataSetHandle (), fileName, delimiter));
  }
  
  public unsafe String
  ToCSVString (
      char delimiter)
  {
    
    
    // The whole CSV text goes through CheckStringAndFree, whereas GetDataItem and GetColumnName
    // use CheckString.
    String retVal = ExceptionIxsazo.CheckStringAndFree (LibraryReference.me.h_data_set_to_csv (getDataSetHandle (), delimiter));
    return retVal;
  }
}
}
