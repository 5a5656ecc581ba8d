/*
 * A contract for a handler that is given an exception to process.
 */
using System;

namespace Raltatix.Data
{
    public interface IExceptionDeal
    {
        void DealException(Exception ex);
    }
}
