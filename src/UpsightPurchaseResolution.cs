/// <summary>
/// Names four purchase outcomes: buy, cancel, fraud and refund.
/// </summary>
public enum UpsightPurchaseResolution
{
    Buy,
    Cancel,
    Fraud,
    Refund
}
