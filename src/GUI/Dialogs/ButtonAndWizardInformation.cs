/*
 * Delegates for the wizard: enabling, relabelling and clicking buttons chosen by enuButtonType,
 * plus page runs that report which page follows.
 */
namespace IxriLin.GUI.Dialogs
{
    public delegate void EnableDisableButtonDelegate(enuButtonType buttonType, bool Enabled);
    public delegate void ButtonEnableDisbleDelegate(enuButtonType buttonType, bool enableType);
    public delegate void SetTextOnWizardButtonsDelegate(enuButtonType buttotype, string Text);
    public delegate void ClickButtonOnBaseFormDelegate(enuButtonType buttonType);
    /// <summary>
    /// Handlers must assign cancel before returning, as with any out parameter, so the caller
    /// always gets a value back.
    /// </summary>
    public delegate void ButtonClickDelegate(enuButtonType buttonType, out bool cancel);
    /// <summary>
    /// The next page is returned as a name string, not as an enuInstallPageType value.
    /// </summary>
    public delegate void RunPageFinishDelegate(out string nextPageName);
    public delegate void RunPageDelegate(out string nextPageName);

    /// <summary>
    /// used for the wizzard buttons enableText etc.
    /// </summary>
    public enum enuButtonType
    {
        ButtonNext = 1,
        ButtonPrevious = 2,
        ButtonCancel = 3,
        ButtonFinish = 4,
        ButtonDummy = 5
    }
}
