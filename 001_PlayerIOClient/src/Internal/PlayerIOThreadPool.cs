/*
 * Runs callbacks on the .NET thread pool inside a wrapper that catches any exception, so a failing
 * callback does not escape the pool thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace PlayerIOClient.Internal {
	class PlayerIOThreadPool {
		private static void logWarn(string message, Exception e) {
		}

		public static void QueueUserWorkItem(WaitCallback action, Object state = null) {
			// The callback and its state are packed into one KeyValuePair because doAction
			// receives only a single object.
			ThreadPool.QueueUserWorkItem(doAction, new KeyValuePair<WaitCallback, Object>(action, state));
		}

		static void doAction(object state) {
			try {
				var wrap = (KeyValuePair<WaitCallback, Object>)state;
				wrap.Key(wrap.Value);
			} catch (Exception e) {
				// The inner try also keeps a failing logger from throwing out of the worker
				// thread.
				try {
					logWarn("PlayerIOThreadPool ", e);
				} catch { }
			}
		}

	}
}
