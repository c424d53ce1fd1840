/*
 * Declares two success callbacks, one plain and one taking a string-keyed dictionary, plus an
 * error callback that takes an AmazonException.
 */
using System.Collections.Generic;

namespace com.amazon.device.iap.cpt
{
    public interface IDelegator
    {
        void ExecuteSuccess();
        void ExecuteSuccess(Dictionary<string, object> objDict);
        void ExecuteError(AmazonException e);
    }
}
