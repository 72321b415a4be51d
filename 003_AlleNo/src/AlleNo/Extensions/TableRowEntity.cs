/*
 * Holds one row for Azure Table storage: the ITableEntity members carry the row's keys, server
 * timestamp and ETag, and four public properties carry three integers and a string. Each property
 * only reads or writes its private field.
 */
using Azure;
using Azure.Data.Tables;
using System;

namespace AlleNo.Extensions
{
	class TableRowEntity : ITableEntity
	{
		private string partitionKey;
		private string rowKey;
		private DateTimeOffset? timestamp;
		private ETag eTag;
		private int firstNumber;
		private int secondNumber;
		private int thirdNumber;
		private string text;

		public string PartitionKey
		{
			get
			{
				return partitionKey;
			}
			set
			{
				partitionKey = value;
			}
		}

		public string RowKey
		{
			get
			{
				return rowKey;
			}
			set
			{
				rowKey = value;
			}
		}

		public DateTimeOffset? Timestamp
		{
			get
			{
				return timestamp;
			}
			set
			{
				timestamp = value;
			}
		}

		/// <summary>
		/// The ETag passed back with an update or delete lets the table service reject the write if
		/// the stored row changed since it was read.
		/// </summary>
		public ETag ETag
		{
			get
			{
				return eTag;
			}
			set
			{
				eTag = value;
			}
		}

		/// <summary>
		/// The table client maps public properties to columns by name, so renaming this or the next
		/// three properties changes which stored column they read and write.
		/// </summary>
		public int iyeiex
		{
			get
			{
				return firstNumber;
			}
			set
			{
				firstNumber = value;
			}
		}

		public int iyeiey
		{
			get
			{
				return secondNumber;
			}
			set
			{
				secondNumber = value;
			}
		}

		public int iyeiez
		{
			get
			{
				return thirdNumber;
			}
			set
			{
				thirdNumber = value;
			}
		}

		public string iyeifa
		{
			get
			{
				return text;
			}
			set
			{
				text = value;
			}
		}
	}
}
