/*
 * Empty internal class with no members.
 */
namespace IxriLin.PreRequisites
{
    internal class MbsInstalledInformation
    {
    }
}
