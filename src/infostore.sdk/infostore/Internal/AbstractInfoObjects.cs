// An info object collection whose collection members a subclass can override (e.g. search results).
using System;

namespace BusinessObjects.Enterprise.Infostore.Internal
{
	/// <summary>
	/// Forwards the collection members to the base class's InnerList. Every member is virtual, so a
	/// subclass can replace any of them.
	/// </summary>
	internal abstract class AbstractInfoObjects : InfoObjects
	{
		/// <summary>
		/// The parent argument is ignored, and the base constructor runs without it.
		/// </summary>
		protected internal AbstractInfoObjects(object parent) : base()
		{
		}

		/// <summary>
		/// contains and Contains behave identically. Both search InnerList.
		/// </summary>
		public virtual bool contains(object o)
		{
			return InnerList.Contains(o);
		}

		public virtual bool Contains(object o)
		{
			return InnerList.Contains(o);
		}

		public virtual void CopyTo(Array array, int index)
		{
			InnerList.CopyTo(array, index);
		}

		public virtual bool IsFixedSize
		{
			get
			{
				return InnerList.IsFixedSize;
			}
		}

		public virtual bool IsReadOnly
		{
			get
			{
				return InnerList.IsReadOnly;
			}
		}

		public virtual bool IsSynchronized
		{
			get
			{
				return InnerList.IsSynchronized;
			}
		}

		/// <summary>
		/// Remove goes through List, while every other member here reads InnerList directly.
		/// </summary>
		public virtual void Remove(object value)
		{
			List.Remove(value);
		}

		public virtual object SyncRoot
		{
			get
			{
				return InnerList.SyncRoot;
			}
		}
	}
}
