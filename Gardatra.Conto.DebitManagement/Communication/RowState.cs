namespace Gardatra.Conto.DebitManagement.Communication
{
    // The state of a queued SMS (Sms.TypeId): waiting for the message centre, sent, or failed.
    public enum RowState
    {
        Sendable = 0,
        Sent = 1,
        ErrorSending = 2
    }
}
