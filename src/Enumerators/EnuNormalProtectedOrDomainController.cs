namespace IxriLin.Enumerators
{
    /// <summary>
    /// This shows what role the computer has and is used to check if installtion can continue.
    /// </summary>
    public enum EnuNormalProtectedOrDomainController
    {
        /// <summary>
        /// Only Normal is zero. The local-system variants extend Protected and Domaincontroller.
        /// </summary>
        Normal = 0,
        Protected = 1,
        Domaincontroller = 2,
        Protectedlocalsystem = 3,
        Domaincontrollerlocalsystem = 4
    }
}
