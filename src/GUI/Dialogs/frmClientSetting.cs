namespace IxriLin.GUI.Dialogs
{
    /// <summary>
    /// The client settings dialog the finish pages create by name: the modal form, which shows
    /// the page for ModalPageToLaunch (1 client installation files, 2 their summary).
    /// </summary>
    public class frmClientSetting : BaseModalForm
    {
    }
}
