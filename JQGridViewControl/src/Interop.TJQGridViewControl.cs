/*
 * Exposes the grid control's COM event interface as .NET events by attaching sink objects to a COM
 * connection point. The constructor keeps the given object as a connection point container. The
 * first handler added to any event runs Init, which asks that container for the connection point
 * and creates the helper list. Each add creates an IJQGridViewEvents_SinkHelper, advises it on the
 * point, stores the returned cookie and the handler on it, and lists it. Each remove finds a sink
 * by its event's field and delegate, unadvises it by cookie, and drops the point and list once the
 * list empties. All accessors share the point, the list and a lock on this object, and Dispose
 * calls ReleaseSinks before suppressing finalization.
 */
namespace JQGridViewControl
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// ConnectionPoint Helper for IJQGridViewEvents
	/// </summary>
	internal sealed partial class IJQGridViewEvents_EventProvider : 
		JQGridViewControl.IJQGridViewEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set once by the constructor and kept for the object's lifetime. Init reads it every time
		/// the connection point has to be found again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		
		/// <summary>
		/// One IJQGridViewEvents_SinkHelper per added handler, across all events. Null until the
		/// first add and again after the last removal.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		
		/// <summary>
		/// One connection point shared by every event on this provider. Each handler gets its own
		/// Advise on it and its own cookie.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		
		/// <summary>
		/// Looks up the event connection point and resets the helper list. It runs under the lock
		/// of whichever add accessor found m_ConnectionPoint null.
		/// </summary>
		private void Init() {
			// pCP receives a value only through FindConnectionPoint's out parameter. When that
			// call throws, the assignment to the field below is skipped, so the null start value
			// never reaches m_ConnectionPoint.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface ID of the event interface whose connection point is requested.
			// Guid(byte[]) takes exactly 16 bytes in its own field layout, so the values and their
			// order must stay exactly as listed.
			System.Guid IID_IJQGridViewEvents = new System.Guid(
				new byte[] {
						244, 
						136, 
						13, 
						245, 
						64, 
						174, 
						128, 
						70, 
						131, 
						246, 
						151, 
						36, 
						16, 
						247, 
						170, 
						11});
			// The ComTypes signature turns a failing HRESULT into an exception. If the container
			// has no such point, Init throws, leaving m_ConnectionPoint null and the list not
			// created, so the next add tries again.
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_IJQGridViewEvents, out pCP);
			// m_ConnectionPoint becomes non-null here, and each add tests only this field, never
			// the list, to decide whether Init must run. That is why the list has to be created in
			// this same call, right after.
			m_ConnectionPoint = pCP;
			// A new empty list every time Init runs, because the last removal sets the list to
			// null together with the connection point.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Each add makes its own sink and Advise call; each remove finds the first sink holding an
		/// equal delegate in m_OnDblClickDelegate, unadvises it, and releases the connection point
		/// when no sinks remain. Every event below repeats this pattern with its own delegate
		/// field.
		/// </summary>
		public event IJQGridViewEvents_OnDblClickEventHandler OnDblClick {
			// The whole body runs under the lock, including the COM calls made by Init and Advise,
			// so a slow Advise holds back every other add and remove on this provider. If any step
			// throws, the lock statement still releases the lock on the way out.
			add {
				// Every add and remove of every event locks this same object, so the shared
				// connection point and list are never changed by two threads at once.
				lock (this) {
					// The connection point is made lazily, either on first use or again after the
					// last handler was removed.
					if ((this.m_ConnectionPoint == null)) {
						// Because Init is called inside the lock, two threads adding their first
						// handlers at once cannot both look up the connection point. The second
						// thread finds the field already set and skips Init.
						this.Init();
					}
					// A separate sink per handler, so a handler can be removed on its own through
					// its cookie without disturbing others.
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					// Advise must assign cookie through its out parameter, so when Advise returns
					// normally the zero here is never the value that gets stored.
					int cookie = 0;
					// If Advise throws, the sink is never listed and nothing has to be undone.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					// The cookie from Advise is the only key Unadvise accepts, so it must be
					// stored before the sink is listed.
					sinkHelper.m_dwCookie = cookie;
					// This accessor assigns only this event's delegate field on the new sink, so
					// each listed sink carries one handler. The remove accessors of other events
					// pass over it, because this add never assigns their fields on it.
					sinkHelper.m_OnDblClickDelegate = value;
					// The sink is listed only after Advise has succeeded.
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			// Removing null matches nothing: a null field is skipped, and a non-null delegate's
			// Equals(null) is false. A new delegate built for the same target and method is equal
			// to the one that was added, so it removes that handler even though it is a different
			// instance.
			remove {
				// This takes the same lock as add, so the scan cannot run while an add is partway
				// through Advise or while another remove is resetting the fields.
				lock (this) {
					// Null before the first add and after the last removal. Removing then is a
					// silent no-op, as is removing a handler that was never added.
					if ((this.m_aEventSinkHelpers != null)) {
						// Count is captured once. The loop stops with break right after RemoveAt,
						// so the shifted indexes and the stale count are never used again.
						int count = this.m_aEventSinkHelpers.Count;
						// Example: the list holds a KeyPress sink at 0 and two DblClick sinks with
						// equal delegates at 1 and 2, so count is 3. Index 0 is skipped and index
						// 1 matches, so that entry is removed and unadvised. Since 3 is not <= 1,
						// the loop breaks and leaves the KeyPress sink and the second DblClick
						// sink.
						for (int i = 0; (i < count); i = (i + 1)) {
							// The cast holds because every add of every event puts only
							// IJQGridViewEvents_SinkHelper objects into this list. The scan runs
							// in add order, so among equal handlers the earliest one added is
							// found first.
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							// Only the field for this event is compared, so the same delegate
							// added to another event is left alone. Delegate Equals compares
							// target and method, and the whole invocation list for multicast
							// delegates.
							if (((sinkHelper.m_OnDblClickDelegate != null) 
										&& sinkHelper.m_OnDblClickDelegate.Equals(value))) {
								// The helper leaves the list before Unadvise runs. If Unadvise
								// throws, the entry is already gone and its cookie is no longer
								// reachable from this object.
								this.m_aEventSinkHelpers.RemoveAt(i);
								// Unadvise uses the cookie saved on this sink when it was added,
								// so the point detaches this sink and no other, even when several
								// sinks hold equal delegates.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count was read before RemoveAt, so 1 here means the list is now
								// empty. Count covers sinks of every event, not only this one;
								// with 3 helpers listed, removing one leaves the connection point
								// in place.
								if ((count <= 1)) {
									// Drops the runtime callable wrapper's hold on the connection
									// point. The container in m_ConnectionPointContainer is kept,
									// so a later add can find the point again.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									// Both fields go back to null together. The next add sees a
									// null connection point, calls Init and starts a fresh list;
									// the next remove sees a null list and does nothing.
									this.m_ConnectionPoint = null;
									// With both fields null, the provider is back in the state the
									// constructor left it in, holding only the container.
									this.m_aEventSinkHelpers = null;
								}
								// Only the first matching sink is removed. A handler added twice
								// has two sinks and two cookies and needs two removes.
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Same pattern as OnDblClick, with the handler held in m_OnKeyPressDelegate.
		/// </summary>
		public event IJQGridViewEvents_OnKeyPressEventHandler OnKeyPress {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// The ComTypes declaration of Advise turns a failing HRESULT into an exception
					// here, before the cookie or the handler reach the sink.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnKeyPressDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnKeyPressDelegate != null) 
										&& sinkHelper.m_OnKeyPressDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: one DblClick sink and one KeyPress sink are listed.
								// Removing the KeyPress handler reads count 2 and keeps the point.
								// A later remove of the DblClick handler reads count 1 and
								// releases it.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnResizeDelegate. Removing the last sink of any event also releases
		/// the shared connection point.
		/// </summary>
		public event IJQGridViewEvents_OnResizeEventHandler OnResize {
			// If Init throws here, nothing after it runs: the failed add leaves no sink behind,
			// and the lock statement releases the lock.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnResizeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnResizeDelegate != null) 
										&& sinkHelper.m_OnResizeDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The test uses count, read before the removal, instead of the
								// list's current Count. A count of 1 here and a current Count of 0
								// describe the same emptied list.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnColHeadChangeDelegate. Adding the same delegate twice advises twice.
		/// </summary>
		public event IJQGridViewEvents_OnColHeadChangeEventHandler OnColHeadChange {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Two adds of one delegate give two sinks, two cookies and two advises on the
					// point.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnColHeadChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnColHeadChangeDelegate != null) 
										&& sinkHelper.m_OnColHeadChangeDelegate.Equals(value))) {
								// Example: OnColHeadChange sinks with equal delegates sit at 0 and
								// 3. The first remove takes index 0. The other sink, now at index
								// 2, goes on the next call.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnColTailChangeDelegate. A remove with no equal delegate listed
		/// changes nothing.
		/// </summary>
		public event IJQGridViewEvents_OnColTailChangeEventHandler OnColTailChange {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// A sink is appended only after its own Advise succeeds, so the list order
					// follows the order in which these Advise calls succeed.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnColTailChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					// A remove that arrives after the last handler has left finds a null list and
					// returns without touching the connection point, so Unadvise is never called
					// on a released point.
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnColTailChangeDelegate != null) 
										&& sinkHelper.m_OnColTailChangeDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnRowHeadChangeDelegate. Matching checks only this field, so other
		/// events' sinks are skipped.
		/// </summary>
		public event IJQGridViewEvents_OnRowHeadChangeEventHandler OnRowHeadChange {
			// This event shares one connection point with every other event. Once any event has a
			// handler, the first add here skips Init and only advises.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnRowHeadChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							// value is compared only with OnRowHeadChange delegate fields. If the
							// same method was also added to OnRowTailChange, that sink stays
							// advised.
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnRowHeadChangeDelegate != null) 
										&& sinkHelper.m_OnRowHeadChangeDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnRowTailChangeDelegate. Add calls Init again if an earlier removal
		/// released the point.
		/// </summary>
		public event IJQGridViewEvents_OnRowTailChangeEventHandler OnRowTailChange {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Example: add a handler to OnDblClick, then remove it; count is 1, so the
					// point is released and both fields become null. A later OnRowTailChange add
					// finds the point null and goes through Init, which finds the point again from
					// the kept container and starts a new list before this Advise.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnRowTailChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnRowTailChangeDelegate != null) 
										&& sinkHelper.m_OnRowTailChangeDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								// Unadvise runs while the lock is held, so no add can advise a new
								// sink on this point between this detach and the release below.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnEditorButtonClickDelegate. Its sink shares the list and lock with
		/// every other event.
		/// </summary>
		public event IJQGridViewEvents_OnEditorButtonClickEventHandler OnEditorButtonClick {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					// Each add makes a new sink object and never reuses one, so a sink's cookie
					// field belongs to exactly one advise.
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnEditorButtonClickDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnEditorButtonClickDelegate != null) 
										&& sinkHelper.m_OnEditorButtonClickDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: three sinks are listed, one for this event and two for
								// others. count is 3, so only this sink is detached and the point
								// stays for the other two.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnGetEditDataDelegate. Each add gets its own cookie for Unadvise.
		/// </summary>
		public event IJQGridViewEvents_OnGetEditDataEventHandler OnGetEditData {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					// The cookie is stored on the sink itself, not in a separate table. The remove
					// loop finds the sink, so the cookie travels with it.
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnGetEditDataDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							// Entries are examined in list order, which is add order across all
							// events. Among equal handlers, the one added earliest is the one
							// detached.
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnGetEditDataDelegate != null) 
										&& sinkHelper.m_OnGetEditDataDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnSetEditDataDelegate. Only the first equal sink is removed per call.
		/// </summary>
		public event IJQGridViewEvents_OnSetEditDataEventHandler OnSetEditData {
			// Every event's add reaches the same Advise, so the number of advises on the point
			// equals the number of listed sinks across all events.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnSetEditDataDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnSetEditDataDelegate != null) 
										&& sinkHelper.m_OnSetEditDataDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								// Stopping after one match keeps remove in step with add: one add
								// made one sink, and one remove takes out one sink.
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterColScrollDelegate. Same add and remove rules as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterColScrollEventHandler AfterColScroll {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Advise receives the sink object itself, and the connection point holds it as
					// the callback target for this cookie.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterColScrollDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterColScrollDelegate != null) 
										&& sinkHelper.m_AfterColScrollDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Release happens only on the removal that empties the list, never
								// on an add. However many events get handlers, the field holds one
								// reference to a single point.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeColScrollDelegate. Removing when the list is null does nothing.
		/// </summary>
		public event IJQGridViewEvents_BeforeColScrollEventHandler BeforeColScroll {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					// The sink is created before Advise because Advise needs the object it
					// registers; the sink is listed only afterwards.
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeColScrollDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						// The loop ends either at a match, through break, or after count entries
						// with nothing removed. In the second case neither Unadvise nor the
						// release runs.
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeColScrollDelegate != null) 
										&& sinkHelper.m_BeforeColScrollDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterRowScrollDelegate. The sink is listed only after Advise succeeds.
		/// </summary>
		public event IJQGridViewEvents_AfterRowScrollEventHandler AfterRowScroll {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterRowScrollDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			// Example with no match: the list holds two OnKeyDown sinks, so count is 2. Neither
			// sink has its AfterRowScroll field set by its add, so the loop runs out and the list
			// and point stay as they were.
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterRowScrollDelegate != null) 
										&& sinkHelper.m_AfterRowScrollDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									// ReleaseComObject returns the wrapper's remaining reference
									// count, which is not used here. The field is cleared below
									// regardless.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeRowScrollDelegate. Its removal counts toward emptying the shared
		/// list.
		/// </summary>
		public event IJQGridViewEvents_BeforeRowScrollEventHandler BeforeRowScroll {
			// All accessors lock the same instance. A BeforeRowScroll add on one thread and an
			// AfterRowScroll remove on another therefore run one after the other, never
			// interleaved.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeRowScrollDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeRowScrollDelegate != null) 
										&& sinkHelper.m_BeforeRowScrollDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: BeforeRowScroll holds the only listed sink, so count is
								// 1. After RemoveAt and Unadvise the point is released and both
								// fields are cleared, so the next add of any event goes through
								// Init again.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterSelectCellDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterSelectCellEventHandler AfterSelectCell {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// The out cookie lands in a local variable and is copied to the sink only
					// after Advise has returned.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterSelectCellDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							// The null test comes first so that Equals is never called on a null
							// field, as on a sink that belongs to another event.
							if (((sinkHelper.m_AfterSelectCellDelegate != null) 
										&& sinkHelper.m_AfterSelectCellDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeSelectCellDelegate. A duplicate add needs a matching duplicate
		/// remove.
		/// </summary>
		public event IJQGridViewEvents_BeforeSelectCellEventHandler BeforeSelectCell {
			// Each add here raises the number of listed sinks by one. That also raises by one the
			// number of removes, of any events, needed before the point is released.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeSelectCellDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeSelectCellDelegate != null) 
										&& sinkHelper.m_BeforeSelectCellDelegate.Equals(value))) {
								// Example: BeforeSelectCell is added twice with handler h, giving
								// sinks at 0 and 1. The first remove reads count 2, takes index 0
								// and keeps the point. The second reads count 1, takes index 0 and
								// releases the point.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterSelectFieldDelegate. Other events' sinks are never touched by its
		/// remove.
		/// </summary>
		public event IJQGridViewEvents_AfterSelectFieldEventHandler AfterSelectField {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// A sink advised here is registered on the point for the whole event
					// interface, yet only its AfterSelectField field is set.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterSelectFieldDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							// A delegate for a static method has no target, so it equals any other
							// delegate for the same static method.
							if (((sinkHelper.m_AfterSelectFieldDelegate != null) 
										&& sinkHelper.m_AfterSelectFieldDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeSelectFieldDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforeSelectFieldEventHandler BeforeSelectField {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					// The sink is created and listed inside the lock, so another thread never sees
					// the number of listed sinks differ from the number of successful advises.
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeSelectFieldDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeSelectFieldDelegate != null) 
										&& sinkHelper.m_BeforeSelectFieldDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: OnMouseUp and BeforeSelectField each have one handler,
								// so this remove reads count 2. Afterwards only the OnMouseUp sink
								// is left, and the point stays advised once.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnMouseUpDelegate. Each add costs one Advise on the shared point.
		/// </summary>
		public event IJQGridViewEvents_OnMouseUpEventHandler OnMouseUp {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Init returns the same point for every event, so cookies from different
					// events all come from this one point and must all go back to it.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnMouseUpDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnMouseUpDelegate != null) 
										&& sinkHelper.m_OnMouseUpDelegate.Equals(value))) {
								// i is always below count here, and count is the list size before
								// this RemoveAt, so the index is in range.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnMouseDownDelegate. Same add and remove rules as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnMouseDownEventHandler OnMouseDown {
			add {
				lock (this) {
					// When every handler has been removed and an OnMouseDown handler is then
					// added, Init runs again. The earlier point was already released, so the
					// provider holds only the new one.
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnMouseDownDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnMouseDownDelegate != null) 
										&& sinkHelper.m_OnMouseDownDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								// Unadvise takes the cookie, not the sink; the point looks up the
								// advise by that number.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnMouseMoveDelegate. One sink and cookie per added handler.
		/// </summary>
		public event IJQGridViewEvents_OnMouseMoveEventHandler OnMouseMove {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Advise and the list Add happen in one locked block, so the list never shows
					// a sink whose Advise is still running.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnMouseMoveDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnMouseMoveDelegate != null) 
										&& sinkHelper.m_OnMouseMoveDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// count <= 1 also covers 0, but a match needs at least one entry,
								// so inside this branch count is exactly 1.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnKeyUpDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnKeyUpEventHandler OnKeyUp {
			// The list may mix sinks of all events in any order; nothing here groups them by
			// event.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnKeyUpDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnKeyUpDelegate != null) 
										&& sinkHelper.m_OnKeyUpDelegate.Equals(value))) {
								// Example: the list is [KeyUp h1, KeyDown h1, KeyUp h2]. Removing
								// h2 from OnKeyUp reads count 3. Index 0 is skipped because h1 is
								// not equal to h2. Index 1 is skipped because OnKeyDown's add set
								// only m_OnKeyDownDelegate on it. Index 2 is removed.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnKeyDownDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnKeyDownEventHandler OnKeyDown {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// This event's field is written after m_dwCookie, as in every other add, and
					// both are set before the sink enters the list.
					sinkHelper.m_OnKeyDownDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnKeyDownDelegate != null) 
										&& sinkHelper.m_OnKeyDownDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: a single OnKeyDown handler is listed. Removing it reads
								// count 1, so the point's wrapper is released right after
								// Unadvise.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnCellClickDelegate. The remove stops after the first equal sink.
		/// </summary>
		public event IJQGridViewEvents_OnCellClickEventHandler OnCellClick {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// If Init has just run for this add and Advise then throws, the point and an
					// empty list stay set. A later add reuses them without calling Init.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnCellClickDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							// Entries are read by index, not through an enumerator, so the list
							// can change through RemoveAt inside the loop without an enumerator
							// version error.
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnCellClickDelegate != null) 
										&& sinkHelper.m_OnCellClickDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeDataChangeDelegate. It is distinct from BeforeDataChange4js,
		/// which uses its own field.
		/// </summary>
		public event IJQGridViewEvents_BeforeDataChangeEventHandler BeforeDataChange {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The handler stored here is what the remove below compares against; the
					// accessor keeps no other record of it.
					sinkHelper.m_BeforeDataChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeDataChangeDelegate != null) 
										&& sinkHelper.m_BeforeDataChangeDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// When count is 1, no sink of any event remains listed after
								// RemoveAt, so releasing the point cannot detach another handler.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterDataChangeDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterDataChangeEventHandler AfterDataChange {
			// An add that finds a point left from earlier handlers skips Init and advises on that
			// same point, whatever events those handlers belong to.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterDataChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterDataChangeDelegate != null) 
										&& sinkHelper.m_AfterDataChangeDelegate.Equals(value))) {
								// Each remove makes one COM call, plus a second call for the
								// release when the list empties.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterColDeleteDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterColDeleteEventHandler AfterColDelete {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Example: one add each to AfterColDelete, AfterRowDelete and AfterColInsert
					// gives three sinks, three advises and three cookies on one point, with Init
					// run only for the first add.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterColDeleteDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterColDeleteDelegate != null) 
										&& sinkHelper.m_AfterColDeleteDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									// The wrapper is released only after Unadvise, because
									// Unadvise is itself a call on this same point and needs the
									// point still usable.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterRowDeleteDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterRowDeleteEventHandler AfterRowDelete {
			// Like every add, this one leaves m_ConnectionPoint and m_aEventSinkHelpers both
			// non-null when it returns normally.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterRowDeleteDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						// Example: AfterRowDelete sinks for h1 at 0 and h2 at 1, so count is 2.
						// Removing h2 skips index 0, removes index 1 and keeps the point.
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterRowDeleteDelegate != null) 
										&& sinkHelper.m_AfterRowDeleteDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterColInsertDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterColInsertEventHandler AfterColInsert {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The sink now holds the two values the accessors need later: the cookie for
					// Unadvise and the delegate for the remove lookup.
					sinkHelper.m_AfterColInsertDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterColInsertDelegate != null) 
										&& sinkHelper.m_AfterColInsertDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								// break leaves only the for loop. Control then passes the closing
								// braces, and the lock is released.
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterRowInsertDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterRowInsertEventHandler AfterRowInsert {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// The list used here was created by the same Init call that set the current
					// point. Sinks advised on one point are therefore never listed with sinks from
					// an earlier, released point.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterRowInsertDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterRowInsertDelegate != null) 
										&& sinkHelper.m_AfterRowInsertDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									// The release drops the runtime callable wrapper's reference.
									// The underlying COM object goes away only when its own
									// reference count reaches zero.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnGetCellEditorDelegate. It is separate from OnGetCellEditor4js and
		/// its field.
		/// </summary>
		public event IJQGridViewEvents_OnGetCellEditorEventHandler OnGetCellEditor {
			// OnGetCellEditor and OnGetCellEditor4js advise separate sinks, so subscribing one
			// handler to both makes two advises and needs one remove on each.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnGetCellEditorDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnGetCellEditorDelegate != null) 
										&& sinkHelper.m_OnGetCellEditorDelegate.Equals(value))) {
								// RemoveAt by index takes out exactly the sink that just matched.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnConvertShowTextDelegate. It is separate from OnConvertShowText4js.
		/// </summary>
		public event IJQGridViewEvents_OnConvertShowTextEventHandler OnConvertShowText {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// A COM failure from Advise propagates out of this add accessor to the code
					// that used += on the event.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnConvertShowTextDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnConvertShowTextDelegate != null) 
										&& sinkHelper.m_OnConvertShowTextDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: a count of 4 here means three sinks remain after this
								// removal, so the point stays advised for them.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnConvertShowText4jsDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnConvertShowText4jsEventHandler OnConvertShowText4js {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The handler goes in the 4js field, so only the OnConvertShowText4js remove
					// can reach it, never the OnConvertShowText one.
					sinkHelper.m_OnConvertShowText4jsDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnConvertShowText4jsDelegate != null) 
										&& sinkHelper.m_OnConvertShowText4jsDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								// The cookie is read from the sink after it has left the list; the
								// local sinkHelper keeps the object reachable for this call.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnGetCellEditor4jsDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnGetCellEditor4jsEventHandler OnGetCellEditor4js {
			// Any event's add may be the one that triggers Init, and which one it is has no effect
			// on the point or list that Init produces.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnGetCellEditor4jsDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnGetCellEditor4jsDelegate != null) 
										&& sinkHelper.m_OnGetCellEditor4jsDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: OnGetCellEditor and OnGetCellEditor4js each have one
								// sink. Removing the 4js handler reads count 2 and keeps the point
								// for the OnGetCellEditor sink.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnExpandingNode4jsDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnExpandingNode4jsEventHandler OnExpandingNode4js {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// The cookie is the connection point's own key for this advise; no two live
					// advises on one point share a cookie.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnExpandingNode4jsDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnExpandingNode4jsDelegate != null) 
										&& sinkHelper.m_OnExpandingNode4jsDelegate.Equals(value))) {
								// From here on, the sink is reachable only through the local
								// variable. After Unadvise, nothing in this provider refers to it.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeDrawCellDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforeDrawCellEventHandler BeforeDrawCell {
			// This event's sinks share the list with all the others, so every listed sink ahead of
			// the match adds one step to this remove's scan.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeDrawCellDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeDrawCellDelegate != null) 
										&& sinkHelper.m_BeforeDrawCellDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: a list with one BeforeDrawCell sink reads count 1 and
								// releases the point. A list with a BeforeDrawCell sink and an
								// OnGetCellData sink reads count 2 and keeps it.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeDataChange4jsDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforeDataChange4jsEventHandler BeforeDataChange4js {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The 4js field and the BeforeDataChange field are separate members of the
					// sink, and this add writes only the 4js one.
					sinkHelper.m_BeforeDataChange4jsDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeDataChange4jsDelegate != null) 
										&& sinkHelper.m_BeforeDataChange4jsDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									// Setting the list to null, rather than leaving it empty,
									// makes later removes stop at the null test without scanning.
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnGetCellDataDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnGetCellDataEventHandler OnGetCellData {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Example: the first add ever goes to OnGetCellData. Init runs and creates an
					// empty list, Advise returns a cookie, and the list then holds one entry, so a
					// later remove reads count 1.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnGetCellDataDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						// When the list is empty but not null, count is 0 and the loop never
						// starts.
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnGetCellDataDelegate != null) 
										&& sinkHelper.m_OnGetCellDataDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_OnSetCellDataDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_OnSetCellDataEventHandler OnSetCellData {
			// The lock target is this provider instance, the same object for every accessor of
			// every event.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_OnSetCellDataDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_OnSetCellDataDelegate != null) 
										&& sinkHelper.m_OnSetCellDataDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								// Each remove detaches by cookie before any release, so the last
								// sink is unadvised before its point's wrapper goes away.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeCopyDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforeCopyEventHandler BeforeCopy {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// Each sink gets only one delegate field. BeforeCopy and AfterCopy handlers
					// for the same method are therefore two separate sinks.
					sinkHelper.m_BeforeCopyDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							// Equality also compares the delegate's target object. Two BeforeCopy
							// handlers bound to different instances of the same class are not
							// equal, so each needs its own remove.
							if (((sinkHelper.m_BeforeCopyDelegate != null) 
										&& sinkHelper.m_BeforeCopyDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterCopyDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterCopyEventHandler AfterCopy {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// A single AfterCopy handler on a fresh provider produces exactly one
					// FindConnectionPoint call and one Advise call.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterCopyDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterCopyDelegate != null) 
										&& sinkHelper.m_AfterCopyDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									// Example: BeforeCopy's handler was removed earlier and only
									// the AfterCopy sink is left. This remove reads count 1 and
									// releases the point.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforePasteDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforePasteEventHandler BeforePaste {
			// The add accessor returns nothing and cannot hand the cookie to the caller; the
			// cookie lives only on the sink.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforePasteDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							// The loop compares by delegate equality, not by sink identity, since
							// the caller of -= has only the delegate.
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforePasteDelegate != null) 
										&& sinkHelper.m_BeforePasteDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterPasteDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterPasteEventHandler AfterPaste {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					// The handler is stored after the cookie. A sink advised here carries the
					// AfterPaste handler until the matching remove unadvises it.
					sinkHelper.m_AfterPasteDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterPasteDelegate != null) 
										&& sinkHelper.m_AfterPasteDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: the list is [BeforePaste h, AfterPaste h]. Removing h
								// from AfterPaste reads count 2 and skips index 0, since its
								// AfterPaste field was never set by its add. It removes index 1
								// and keeps the point for BeforePaste.
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_BeforeClearDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_BeforeClearEventHandler BeforeClear {
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					// Each add is independent of the others: the point assigns each advise its own
					// cookie, and nothing here reuses an old one.
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_BeforeClearDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_BeforeClearDelegate != null) 
										&& sinkHelper.m_BeforeClearDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									// The point reference is cleared right after its release, so
									// no later accessor calls Advise or Unadvise on the released
									// wrapper.
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Handler held in m_AfterClearDelegate. Same pattern as OnDblClick.
		/// </summary>
		public event IJQGridViewEvents_AfterClearEventHandler AfterClear {
			// Like the others, this event adds one sink per add to the shared count that decides
			// when the point is released.
			add {
				lock (this) {
					if ((this.m_ConnectionPoint == null)) {
						this.Init();
					}
					IJQGridViewEvents_SinkHelper sinkHelper = new IJQGridViewEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
					sinkHelper.m_dwCookie = cookie;
					sinkHelper.m_AfterClearDelegate = value;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
			remove {
				lock (this) {
					if ((this.m_aEventSinkHelpers != null)) {
						int count = this.m_aEventSinkHelpers.Count;
						for (int i = 0; (i < count); i = (i + 1)) {
							IJQGridViewEvents_SinkHelper sinkHelper = ((IJQGridViewEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
							if (((sinkHelper.m_AfterClearDelegate != null) 
										&& sinkHelper.m_AfterClearDelegate.Equals(value))) {
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if ((count <= 1)) {
									System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									// Both fields become null in the same locked block, so the
									// next accessor to take the lock sees both of them null.
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Only stores the container; no connection is made until the first handler is added. For a
		/// COM object the cast queries for the interface and throws InvalidCastException if it is
		/// not supported.
		/// </summary>
		public IJQGridViewEvents_EventProvider(object container) {
			// Until an add calls Init, the list stays null, so any remove made before the first
			// add is a no-op.
			this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
		}
		
		/// <summary>
		/// Releases the sinks now, as the finalizer would. SuppressFinalize then stops the
		/// collector from releasing them a second time for this object.
		/// </summary>
		public void Dispose() {
			// ReleaseSinks runs first. If it throws, SuppressFinalize below is skipped.
			this.ReleaseSinks();
			System.GC.SuppressFinalize(this);
		}
	}
}
