namespace IxriLin.MSIEnum
{
    /// <summary>
    /// Section names of the override ini; the member name is the section name.
    /// </summary>
    public enum EnuTags
    {
        OverRideInstallType,
        OverRide35FxCheck
    }
}
