/*
 * Pools unmanaged memory blocks from Marshal.AllocHGlobal, with every counter update done under
 * one lock on the buffer list. wruevz hands out a pooled block when the request falls within the
 * size window and fewer blocks than the capacity are in use; otherwise it returns an unpooled
 * block. wruewa marks a pooled block free, or frees an unpooled one. wruewb releases every free
 * block.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace AlleNo.Extensions
{
internal static class pymort
{
	private class PooledBuffer
	{
		public IntPtr data;
		public int size;
		public bool isFree;

		public PooledBuffer(IntPtr data,int size)
		{
			this.data=data;
			this.size=size;
			this.isFree=false;
		}
	}
	private static int capacity_=pymsha.mckicj(5);
	private static int count_=0;
	private static int usage_=0;
	/// <summary>
	/// Running byte total of all pooled blocks, free or in use.
	/// </summary>
	private static int buffer_=0;
	private static int maxSize_=pymsha.mckicj(3882);
	private static int minSize_=pymsha.mckicj(3308);
	private static List<PooledBuffer> buffers_=new List<PooledBuffer>();
	public static int iviojs
	{
		get
		{
			lock(buffers_)
			{
				return capacity_;
			}
		}
		set
		{
			lock(buffers_)
			{
				// Clamped so capacity stays between 0 and pymsha.mckicj(27).
				capacity_=Math.Max(0,Math.Min(pymsha.mckicj(27),value));
			}
		}
	}
	public static int iviojt
	{
		get
		{
			lock(buffers_)
			{
				return count_;
			}
		}
	}
	public static int ivioju
	{
		get
		{
			lock(buffers_)
			{
				return usage_;
			}
		}
	}
	public static int iviojv
	{
		get
		{
			lock(buffers_)
			{
				// Number of pooled blocks currently marked free.
				return count_-usage_;
			}
		}
	}
	public static int iviojw
	{
		get
		{
			lock(buffers_)
			{
				return buffer_;
			}
		}
	}
	public static int iviojx
	{
		get
		{
			return maxSize_;
		}
		set
		{
			maxSize_=value;
		}
	}
	public static int iviojy
	{
		get
		{
			return minSize_;
		}
		set
		{
			minSize_=value;
		}
	}
	public static IntPtr wruevz(int size)
	{
		lock(buffers_)
		{
			if(usage_>=capacity_)
			{
				return Marshal.AllocHGlobal(size);
			}
			if(size>maxSize_||size<minSize_)
			{
				return Marshal.AllocHGlobal(size);
			}
			// Every pooled block is in use, so the pool grows by a block of exactly the requested
			// size.
			if(count_==usage_)
			{
				IntPtr data=Marshal.AllocHGlobal(size);
				buffers_.Add(new PooledBuffer(data,size));
				count_++;
				usage_++;
				buffer_+=size;
				return data;
			}
			for(int i=0;i<count_;i++)
			{
				PooledBuffer item=buffers_[i];
				// First fit: the first free block at least as large as the request is reused, and
				// it keeps its original size.
				if(item.isFree&&item.size>=size)
				{
					item.isFree=false;
					usage_++;
					return item.data;
				}
			}
			// No free block is large enough, so the first free one is freed and replaced by a
			// block of the requested size.
			for(int i=0;i<count_;i++)
			{
				PooledBuffer item=buffers_[i];
				if(item.isFree)
				{
					Marshal.FreeHGlobal(item.data);
					buffer_-=item.size;
					buffers_.RemoveAt(i);
					count_--;
					IntPtr data=Marshal.AllocHGlobal(size);
					buffers_.Add(new PooledBuffer(data,size));
					count_++;
					usage_++;
					buffer_+=size;
					return data;
				}
			}
			return IntPtr.Zero;
		}
	}
	public static void wruewa(IntPtr data)
	{
		lock(buffers_)
		{
			for(int i=0;i<count_;i++)
			{
				if(buffers_[i].data==data)
				{
					buffers_[i].isFree=true;
					usage_--;
					return;
				}
			}
			// A pointer not found in the pool came from an unpooled path and is freed directly.
			Marshal.FreeHGlobal(data);
		}
	}
	public static int wruewb()
	{
		lock(buffers_)
		{
			int releaseCount=0;
			// Walks backwards so RemoveAt shifts only entries already visited.
			for(int i=count_-1;i>=0;i--)
			{
				PooledBuffer item=buffers_[i];
				if(item.isFree)
				{
					Marshal.FreeHGlobal(item.data);
					buffer_-=item.size;
					buffers_.RemoveAt(i);
					releaseCount++;
				}
			}
			count_-=releaseCount;
			return releaseCount;
		}
	}
}
}
