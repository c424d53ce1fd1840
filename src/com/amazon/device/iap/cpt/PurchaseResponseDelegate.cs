using com.amazon.device.iap.cpt;

namespace com.amazon.device.iap.cpt
{
    /// <summary>
    /// Declares a callback signature that takes one PurchaseResponse argument.
    /// </summary>
    public delegate void PurchaseResponseDelegate(PurchaseResponse eventName);
}
