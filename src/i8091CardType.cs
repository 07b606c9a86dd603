/*
 * Groups one slot number with several byte and ushort settings in a plain value type that has no
 * methods or logic.
 */
using System.Windows.Forms ;
namespace Demo {
/// <summary>
/// Being a struct, each assignment or pass by value makes an independent copy, so edits to a copy
/// leave the original unchanged.
/// </summary>
public struct i8091CardType {
public   int       slot ;
public   byte      DDA ;
public   byte      AD ;
public   ushort    LSP ;
public   ushort    HSP ;
public   byte      xmode ;
public   byte      ymode ;
public   byte      xdir ;
public   byte      ydir ;
public   byte      xson ;
public   byte      yson ;
public   byte      NCmode ;
}
} // End of Demo Namespace ===================================
