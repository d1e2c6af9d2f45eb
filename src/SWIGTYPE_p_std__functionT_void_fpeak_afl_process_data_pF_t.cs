/*
 * Wraps a raw native pointer in a HandleRef for passing to native calls, mapping a null wrapper to
 * a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_std__functionT_void_fpeak_afl_process_data_pF_t {
  private HandleRef swigCPtr;
  internal SWIGTYPE_p_std__functionT_void_fpeak_afl_process_data_pF_t(IntPtr cPtr, bool futureUse) 
  {
    // Tying the handle to this keeps the wrapper from being collected while a native call uses the
    // pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__functionT_void_fpeak_afl_process_data_pF_t() 
  {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__functionT_void_fpeak_afl_process_data_pF_t obj) 
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__functionT_void_fpeak_afl_process_data_pF_t obj) 
  {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
