/*
 * Declares a callback signature that takes one GetProductDataResponse argument.
 */
using com.amazon.device.iap.cpt;

namespace com.amazon.device.iap.cpt
{
    public delegate void GetProductDataResponseDelegate(GetProductDataResponse eventName);
}
