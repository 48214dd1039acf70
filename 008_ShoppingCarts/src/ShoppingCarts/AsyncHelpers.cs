/*
 * A static helper class nests a private SynchronizationContext that holds a done flag, an
 * AutoResetEvent, a queue of callback-state pairs and an Error.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ShoppingCarts
{
	public static class AsyncHelpers
	{
		private class PostingSynchronizationContext : SynchronizationContext
		{
			private bool done;

			private readonly AutoResetEvent workItemsWaiting;

			private readonly Queue<Tuple<SendOrPostCallback, object>> items;

			public Exception Error
			{
				get;
				set;
			}
		}
	}
}
