namespace AlravanMVP.Admin
{
    // Implemented by the content pages; the toolbar on the master calls these.
    public interface IButtonEvents
    {
        bool AddButtonClicked();
        bool EditButtonClicked();
        bool DeleteButtonClicked();
        bool SaveButtonClicked();
        bool CancelButtonClicked();
    }
}
