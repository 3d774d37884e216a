/*
 * Selects which system check list applies, Mbs or SQL, numbered from 1.
 */
namespace IxriLin.Enumerators
{
    public enum EnuSystemChecksListType
    {
        SystemChecksListTypeMbs = 1,
        SystemChecksListTypeSQL = 2
    }
}
