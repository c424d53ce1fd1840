/*
 * Declares a callback signature that takes one GetPurchaseUpdatesResponse argument.
 */
using com.amazon.device.iap.cpt;

namespace com.amazon.device.iap.cpt
{
    public delegate void GetPurchaseUpdatesResponseDelegate(GetPurchaseUpdatesResponse eventName);
}
