/*
 * Declares a callback signature that takes one GetUserDataResponse argument.
 */
using com.amazon.device.iap.cpt;

namespace com.amazon.device.iap.cpt
{
    public delegate void GetUserDataResponseDelegate(GetUserDataResponse eventName);
}
