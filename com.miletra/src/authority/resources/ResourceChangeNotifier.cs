/*
 * Relays resource and resource-link changes, plus user cache clears, to registered listeners,
 * either directly or through the cluster cache synchronization manager. Each public listener
 * method forwards to a lowercase notify method. When CacheSynParameter.IsUseCacheSyn is true, that
 * method builds an operation key and an argument array, switches on the cluster notifier, and
 * hands the manager a SyncMethodInfo naming this instance's id and a protected Notify method to
 * invoke by reflection. Otherwise it calls that protected method directly, which walks the
 * listener list in order. The constructor registers the instance under the same id that every
 * SyncMethodInfo carries.
 */
using System;
using System.Collections;
using System.Reflection;
using CaltaFen.JavaLib.CacheSynchronization;

namespace com.miletra.authority.resources
{
	public class ResourceChangeNotifier : ResourceChangeListener
	{
		/// <summary>
		/// Per-instance id given to Register in the constructor and to every SyncMethodInfo; the
		/// two must stay equal.
		/// </summary>
		private readonly string _strguid;

		/// <summary>
		/// Static counter shared by all instances, so the first notifier gets id
		/// "ResourceChangeNotifier1", the second "ResourceChangeNotifier2".
		/// </summary>
		private static int iflag;

		/// <summary>
		/// Listeners in registration order; excluded from serialization. The capacity of 2 is only
		/// the starting size.
		/// </summary>
		[NonSerialized]
		private readonly ArrayList resourceChangeListeners = new ArrayList(2);

		/// <summary>
		/// Matches non-public instance methods, which is what the protected Notify methods named in
		/// each SyncMethodInfo are.
		/// </summary>
		private BindingFlags flags = (BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance);

		public ResourceChangeNotifier()
		{
			// Incremented before use, so ids start at 1 rather than 0.
			iflag++;
			_strguid = "ResourceChangeNotifier" + iflag;
			CacheSynchronizationManager.CacheSyncManager.Register(this, _strguid);
		}

		/// <summary>
		/// Because the class is itself a ResourceChangeListener, one notifier can be added to
		/// another and its events pass straight through.
		/// </summary>
		public void resourceCreated(IResItem resItem, bool isGroup)
		{
			notifyResourceCreated(resItem, isGroup);
		}

		public void resourceModified(IResItem resItem, bool isGroup)
		{
			notifyResourceModified(resItem, isGroup);
		}

		public void resourceDeleted(object resItemKey, bool isGroup)
		{
			notifyResourceDeleted(resItemKey, isGroup);
		}

		public void resourceLinkCreated(object resourceKey, object resGroupKey)
		{
			notifyResourceLinkCreated(resourceKey, resGroupKey);
		}

		public void resourceLinkDeleted(object resourceKey, object resGroupKey)
		{
			notifyResourceLinkDeleted(resourceKey, resGroupKey);
		}

		public void clearUserCaches(int userKey)
		{
			notifyClearUserCaches(userKey);
		}

		public void addResourceChangeListener(ResourceChangeListener listener)
		{
			// Null and already-present listeners (found through ArrayList.IndexOf, which uses
			// Equals) are ignored, so each listener gets an event at most once.
			if (listener != null && resourceChangeListeners.IndexOf(listener) < 0)
			{
				resourceChangeListeners.Add(listener);
			}
		}

		public void removeResourceChangeListener(ResourceChangeListener listener)
		{
			// Removing a listener that is not in the list changes nothing.
			resourceChangeListeners.Remove(listener);
		}

		public void notifyResourceCreated(IResItem resItem, bool isGroup)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				// A bool concatenates as "True" or "False", so ResKey 42 with isGroup true gives
				// "Insert|Resource:42True".
				string operateKey = "Insert|Resource:" + resItem.ResKey + isGroup;
				object[] args = new object[2] { resItem, isGroup };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				// The method name string must match a protected method here exactly, and args must
				// follow its parameter order, or the reflective call cannot bind.
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyResourceCreated", flags), args);
			}
			else
			{
				// Without cache sync, listeners run synchronously on the caller's thread before
				// this returns.
				NotifyResourceCreated(resItem, isGroup);
			}
		}

		public void notifyResourceModified(IResItem resItem, bool isGroup)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				string operateKey = "Update|Resource:" + resItem.ResKey + isGroup;
				object[] args = new object[2] { resItem, isGroup };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyResourceModified", flags), args);
			}
			else
			{
				NotifyResourceModified(resItem, isGroup);
			}
		}

		public void notifyResourceDeleted(object resItemKey, bool isGroup)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				string operateKey = "Delete|Resource:" + resItemKey + isGroup;
				object[] args = new object[2] { resItemKey, isGroup };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyResourceDeleted", flags), args);
			}
			else
			{
				NotifyResourceDeleted(resItemKey, isGroup);
			}
		}

		public void notifyResourceLinkCreated(object resourceKey, object resGroupKey)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				// The two keys are joined with no separator, so resourceKey 5 and resGroupKey 9
				// give "Insert|ResourceLink:59".
				string operateKey = "Insert|ResourceLink:" + resourceKey + resGroupKey;
				object[] args = new object[2] { resourceKey, resGroupKey };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyResourceLinkCreated", flags), args);
			}
			else
			{
				NotifyResourceLinkCreated(resourceKey, resGroupKey);
			}
		}

		public void notifyResourceLinkDeleted(object resourceKey, object resGroupKey)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				string operateKey = "Delete|ResourceLink:" + resourceKey + resGroupKey;
				object[] args = new object[2] { resourceKey, resGroupKey };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyResourceLinkDeleted", flags), args);
			}
			else
			{
				NotifyResourceLinkDeleted(resourceKey, resGroupKey);
			}
		}

		public void notifyClearUserCaches(int userKey)
		{
			if (CacheSynParameter.IsUseCacheSyn)
			{
				// For user 7 this yields "Delete|Resource:7False", the same key
				// notifyResourceDeleted builds for resItemKey 7 with isGroup false.
				string operateKey = "Delete|Resource:" + userKey + "False";
				// One element, matching the single int parameter of NotifyClearUserCaches.
				object[] args = new object[1] { userKey };
				CacheSynchronizationManager.CacheSyncManager.SwitchOnClusterNotifier(true);
				CacheSynchronizationManager.CacheSyncManager.NotifyDataChanged(operateKey, new SyncMethodInfo(_strguid, "NotifyClearUserCaches", flags), args);
			}
			else
			{
				NotifyClearUserCaches(userKey);
			}
		}

		protected void NotifyResourceCreated(IResItem resItem, bool isGroup)
		{
			// Listeners are called in the order they were added; null entries are skipped.
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{
				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).resourceCreated(resItem, isGroup);
				}
			}
		}

		protected void NotifyResourceModified(IResItem resItem, bool isGroup)
		{
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{

				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).resourceModified(resItem, isGroup);
				}
			}
		}

		protected void NotifyResourceDeleted(object resItemKey, bool isGroup)
		{
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{
				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).resourceDeleted(resItemKey, isGroup);
				}
			}
		}

		protected void NotifyResourceLinkCreated(object resourceKey, object resGroupKey)
		{
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{
				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).resourceLinkCreated(resourceKey, resGroupKey);
				}
			}
		}

		protected void NotifyResourceLinkDeleted(object resourceKey, object resGroupKey)
		{
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{
				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).resourceLinkDeleted(resourceKey, resGroupKey);
				}
			}
		}

		protected void NotifyClearUserCaches(int userKey)
		{
			// Same dispatch as the other Notify methods, with the user key as the only argument.
			for (int i = 0; i < resourceChangeListeners.Count; i++)
			{
				if (resourceChangeListeners[i] != null)
				{
					((ResourceChangeListener)resourceChangeListeners[i]).clearUserCaches(userKey);
				}
			}
		}
	}
}
