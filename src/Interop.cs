/*
 * Connects .NET handlers to COM connection points so that notifications raised by the server reach
 * managed code. Each sink helper implements a COM event interface, holds the handler delegates and
 * the cookie returned by Advise, and forwards a call only when its delegate is set. The message
 * event provider looks up its connection point on the first subscription and advises one new sink
 * for each added handler, keeping the sinks in a list. On removal it unadvises the matching sink
 * and releases the connection point once the last sink is gone. Every subscription change locks on
 * the provider instance.
 */
using System;
using System.Runtime.InteropServices;

namespace DVBViewerServer
{
	/// <summary>
	/// Sink passed to the server through Advise; the server calls onMessage on it, and it relays
	/// the message to its single stored delegate.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IMessageEv_SinkHelper : IMessageEv
	{
		/// <summary>
		/// Assigned by the provider only after Advise returns, so a message arriving before that is
		/// dropped.
		/// </summary>
		public IMessageEv_onMessageEventHandler m_onMessageDelegate;

		/// <summary>
		/// Cookie returned by Advise; Unadvise needs it to detach exactly this sink.
		/// </summary>
		public int m_dwCookie;

		public void onMessage(IOSDMessage message)
		{
			if (m_onMessageDelegate != null)
			{
				m_onMessageDelegate(message);
			}
		}
		internal IMessageEv_SinkHelper()
		{
			m_dwCookie = 0;
			m_onMessageDelegate = null;
		}
	}
	internal sealed class IMessageEv_EventProvider : IMessageEv_Event, IDisposable
	{
		/// <summary>
		/// Source object given to the constructor; Init uses it to look up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink per added handler, in subscription order; it is null before the first add
		/// and after the last remove.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs on the first subscription and again after the last removal has nulled the
		/// connection point. It asks the container for the connection point of the interface id
		/// below and starts a fresh sink list.
		/// </summary>
		private void Init()
		{
			Guid riid = new Guid(new byte[16]
			{
				176, 176, 145, 152, 109, 8, 109, 74, 177, 245,
				34, 135, 191, 6, 194, 196
			});
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}

		/// <summary>
		/// Every call advises a new sink, even for a handler already added. Adding the same handler
		/// twice therefore delivers each message twice and needs two removals.
		/// </summary>
		public event IMessageEv_onMessageEventHandler onMessage
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_ConnectionPoint == null)
					{
						Init();
					}
					IMessageEv_SinkHelper iMessageEv_SinkHelper = new IMessageEv_SinkHelper();
					int pdwCookie = 0;
					m_ConnectionPoint.Advise(iMessageEv_SinkHelper, out pdwCookie);
					iMessageEv_SinkHelper.m_dwCookie = pdwCookie;
					iMessageEv_SinkHelper.m_onMessageDelegate = value;
					m_aEventSinkHelpers.Add(iMessageEv_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}

			/// <summary>
			/// Finds the first sink whose delegate equals the handler, unadvises it by its cookie and
			/// stops. A handler that was never added is ignored, as is any call made before the first
			/// add.
			/// </summary>
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (m_aEventSinkHelpers == null)
					{
						return;
					}
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						IMessageEv_SinkHelper iMessageEv_SinkHelper = (IMessageEv_SinkHelper)m_aEventSinkHelpers[i];
						if (iMessageEv_SinkHelper.m_onMessageDelegate != null && iMessageEv_SinkHelper.m_onMessageDelegate.Equals(value))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(iMessageEv_SinkHelper.m_dwCookie);
							// count was read before RemoveAt, so a count of 1 means the list is now
							// empty. Releasing and nulling the connection point makes the next add
							// call Init again.
							if (count <= 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// The cast runs here, so an object that does not implement IConnectionPointContainer fails
		/// at construction rather than on the first subscription.
		/// </summary>
		public IMessageEv_EventProvider(object pContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pContainer;
		}

		/// <summary>
		/// Detaches every sink still listed by its cookie, then releases the connection point and
		/// clears both fields, as the last remove does. Nothing happens when no handler is attached.
		/// Dispose calls it.
		/// </summary>
		private void Cleanup()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					return;
				}
				foreach (IMessageEv_SinkHelper iMessageEv_SinkHelper in m_aEventSinkHelpers)
				{
					m_ConnectionPoint.Unadvise(iMessageEv_SinkHelper.m_dwCookie);
				}
				Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void Dispose()
		{
			Cleanup();
			GC.SuppressFinalize(this);
		}
	}
	/// <summary>
	/// Sink for the wider viewer event interface. It keeps one delegate slot per notification and
	/// passes the server's arguments through unchanged.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDVBViewerEvents_SinkHelper : IDVBViewerEvents
	{
		public IDVBViewerEvents_OnChannelChangeEventHandler m_OnChannelChangeDelegate;

		public IDVBViewerEvents_onRDSEventHandler m_onRDSDelegate;

		public IDVBViewerEvents_onOSDWindowEventHandler m_onOSDWindowDelegate;

		public IDVBViewerEvents_onDVBVCloseEventHandler m_onDVBVCloseDelegate;

		public IDVBViewerEvents_onStartRecordEventHandler m_onStartRecordDelegate;

		public IDVBViewerEvents_onEndRecordEventHandler m_onEndRecordDelegate;

		public IDVBViewerEvents_onPlaybackstartEventHandler m_onPlaybackstartDelegate;

		public IDVBViewerEvents_OnPlaybackEndEventHandler m_OnPlaybackEndDelegate;

		public IDVBViewerEvents_OnPlaystatechangeEventHandler m_OnPlaystatechangeDelegate;

		public IDVBViewerEvents_onActionEventHandler m_onActionDelegate;

		public IDVBViewerEvents_onPlaylistEventHandler m_onPlaylistDelegate;

		public IDVBViewerEvents_onAddRecordEventHandler m_onAddRecordDelegate;

		public IDVBViewerEvents_onControlChangeEventHandler m_onControlChangeDelegate;

		public IDVBViewerEvents_onSelectedItemChangeEventHandler m_onSelectedItemChangeDelegate;

		/// <summary>
		/// Cookie returned by Advise, kept so Unadvise can detach this sink.
		/// </summary>
		public int m_dwCookie;

		public void OnChannelChange(int channelNr)
		{
			if (m_OnChannelChangeDelegate != null)
			{
				m_OnChannelChangeDelegate(channelNr);
			}
		}

		public void onRDS(string text)
		{
			if (m_onRDSDelegate != null)
			{
				m_onRDSDelegate(text);
			}
		}

		public void onOSDWindow(int windowId)
		{
			if (m_onOSDWindowDelegate != null)
			{
				m_onOSDWindowDelegate(windowId);
			}
		}

		public void onDVBVClose()
		{
			if (m_onDVBVCloseDelegate != null)
			{
				m_onDVBVCloseDelegate();
			}
		}

		public void onStartRecord(int recordId)
		{
			if (m_onStartRecordDelegate != null)
			{
				m_onStartRecordDelegate(recordId);
			}
		}

		public void onEndRecord()
		{
			if (m_onEndRecordDelegate != null)
			{
				m_onEndRecordDelegate();
			}
		}

		public void onPlaybackstart()
		{
			if (m_onPlaybackstartDelegate != null)
			{
				m_onPlaybackstartDelegate();
			}
		}

		public void OnPlaybackEnd()
		{
			if (m_OnPlaybackEndDelegate != null)
			{
				m_OnPlaybackEndDelegate();
			}
		}

		public void OnPlaystatechange(TRendererTyp rendererType, TPlaystates state)
		{
			if (m_OnPlaystatechangeDelegate != null)
			{
				m_OnPlaystatechangeDelegate(rendererType, state);
			}
		}

		public void onAction(int actionId)
		{
			if (m_onActionDelegate != null)
			{
				m_onActionDelegate(actionId);
			}
		}

		public void onPlaylist(string filename)
		{
			if (m_onPlaylistDelegate != null)
			{
				m_onPlaylistDelegate(filename);
			}
		}

		public void onAddRecord(int recordId)
		{
			if (m_onAddRecordDelegate != null)
			{
				m_onAddRecordDelegate(recordId);
			}
		}

		public void onControlChange(int windowId, int controlId)
		{
			if (m_onControlChangeDelegate != null)
			{
				m_onControlChangeDelegate(windowId, controlId);
			}
		}

		public void onSelectedItemChange()
		{
			if (m_onSelectedItemChangeDelegate != null)
			{
				m_onSelectedItemChangeDelegate();
			}
		}
		/// <summary>
		/// Every slot starts null, so each notification is ignored until a handler is assigned to
		/// its slot.
		/// </summary>
		internal IDVBViewerEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChannelChangeDelegate = null;
			m_onRDSDelegate = null;
			m_onOSDWindowDelegate = null;
			m_onDVBVCloseDelegate = null;
			m_onStartRecordDelegate = null;
			m_onEndRecordDelegate = null;
			m_onPlaybackstartDelegate = null;
			m_OnPlaybackEndDelegate = null;
			m_OnPlaystatechangeDelegate = null;
			m_onActionDelegate = null;
			m_onPlaylistDelegate = null;
			m_onAddRecordDelegate = null;
			m_onControlChangeDelegate = null;
			m_onSelectedItemChangeDelegate = null;
		}
	}
}
