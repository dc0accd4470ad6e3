/*
 * Carries per-request context to a tree data source: whether Ctrl or Shift was held, a checkbox
 * state number (0 unless set) and a free-form attribute map. The map is a synchronized Hashtable.
 * getAttribute with a null key returns null, while setAttribute with a null key throws from the
 * Hashtable.
 */
using System;
using System.Collections;

namespace com.miletra.webtree
{
	public class WebTreeInfo
	{
		private bool ctrlKey;
		private bool shiftKey;
		private int checkboxState;
		private Hashtable attributes = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
		
		public WebTreeInfo(bool ctrlKey, bool shiftKey)
		{
			this.ctrlKey = ctrlKey;
			this.shiftKey = shiftKey;
		}
		
		public System.Object getAttribute(System.Object key)
		{
			if (key != null)
			{
				return attributes[key];
			}
			else
			{
				return null;
			}
		}
		
		public void  setAttribute(System.Object key, System.Object value)
		{
			attributes[key] = value;
		}
		
		public bool CtrlKey
		{
			get
			{
				return this.ctrlKey;
			}
			
			set
			{
				this.ctrlKey = value;
			}
		}
		
		public bool ShiftKey
		{
			get
			{
				return this.shiftKey;
			}
			
			set
			{
				this.shiftKey = value;
			}
		}
		
		public int CheckboxState
		{
			get
			{
				return this.checkboxState;
			}
			
			set
			{
				this.checkboxState = value;
			}
		}
	}
}
