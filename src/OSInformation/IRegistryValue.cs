namespace IxriLin.OSInformation
{
    interface IRegistryValue
    {
        /// <summary>
        /// Value text of a registry entry.
        /// </summary>
        string RegistryValue { get; set; }
    }
}
