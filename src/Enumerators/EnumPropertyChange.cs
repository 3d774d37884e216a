/*
 * Tells whether a property access is a read (Get) or a write (Set).
 */
namespace IxriLin.Enumerators
{
  public   enum EnumPropertyChange
    {
        Get = 1,
        Set = 2,
    }
}
