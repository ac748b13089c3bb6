namespace SYNEMEX.JALNEBEX.MobileServices.Domain.Enums.MailboxProperties
{
    /// <summary>
    /// Where a mobile mailbox item (a response sent from a device) stands.
    /// </summary>
    public enum MailboxItemStatus
    {
        CREATED,
        ToDo
    }
}
