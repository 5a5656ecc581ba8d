/*
 * Implements IAsyncResult with plain fields: a backs AsyncState, b backs CompletedSynchronously
 * and c backs IsCompleted. Each constructor chains to the shorter one and sets one more field.
 */
namespace nsoftware.core
{
    using System;
    using nsoftware.Sys.Internal.Private;
    using System.Threading;

	// Used to keep track of state in asynchronous methods
    internal class ipw80dp : IAsyncResult
    {
    	internal object a;
    	internal bool b = false;
    	internal bool c = false;

        public object AsyncState { get { return a; } }
        public bool CompletedSynchronously { get { return b; } }
        public bool IsCompleted { get { return c; } }
        /// <summary>
        /// No wait handle is ever supplied, so callers must check IsCompleted instead of waiting on
        /// it.
        /// </summary>
        public WaitHandle AsyncWaitHandle { get { return null; } }

        internal ipw80dp(object p_obj) { a = p_obj; }
        internal ipw80dp(object p_obj, bool cs) : this(p_obj) { b = cs; }
        internal ipw80dp(object p_obj, bool cs, bool c) : this(p_obj, cs) { this.c = c; }
    }
}
