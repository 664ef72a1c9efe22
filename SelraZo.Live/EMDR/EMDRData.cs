/*
 * Builds an object model from a market message in the Data Interchange Format, which arrives
 * already parsed into nested dictionaries and ArrayLists. The constructor accepts only version
 * 0.1. It reads the result type, upload keys, generator and time, and then the column list. It
 * uses that column list to map each row array, by position, into an Order or a History, depending
 * on ResultType. Each Rowset holds those rows for one type and an optional region. The list and
 * Generator properties create their objects on first read, so the constructor can add to them
 * straight away.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelraZo.Live.EMDR
{
	public class EMDRData
	{
        /// <summary>
        /// This is the only version the constructor accepts. Because the check is exact string
        /// equality, "0.10" or "0.1.0" is rejected.
        /// </summary>
        private const string acceptVersion = "0.1";

		private ResultType resultType;
		private string version;
		private List<UploadKey> uploadKeys;
		private Generator generator;
		private DateTime currentTime;
		private List<string> columns;
		private List<Rowset> rowsets;

		/// <summary>
		/// The dictionary must hold version, resultType, uploadKeys, generator, currentTime,
		/// columns and rowsets. A missing key makes the indexer throw KeyNotFoundException, and
		/// list values that are not ArrayLists make the casts throw.
		/// </summary>
		public EMDRData(Dictionary<string, object> dictionary)
		{
			Version = dictionary["version"].ToString();
			if(Version != acceptVersion)
			{
				throw new InvalidVersionException("You can only use this contructor with the " + acceptVersion + " version of the Data Interchange Format");
			}
			// Any value other than exactly "orders" is treated as history, including an unknown or
			// misspelled type.
			if (dictionary["resultType"].ToString() == "orders")
			{
				ResultType = ResultType.orders;
			}
			else
			{
				ResultType = ResultType.history;
			}

			// ReSharper disable PossibleMultipleEnumeration
			foreach (Dictionary<string, object> uploadKeyElement in (ArrayList)dictionary["uploadKeys"])
			{
				UploadKey uploadKey = new UploadKey { Name = uploadKeyElement["name"].ToString(), Key = uploadKeyElement["key"].ToString() };
				UploadKeys.Add(uploadKey);
			}
			// ReSharper restore PossibleMultipleEnumeration
			Dictionary<string, object> generatorNode = (Dictionary<string, object>)dictionary["generator"];
			Generator.Name = generatorNode["name"].ToString();
			Generator.Version = generatorNode["version"].ToString();
			// DateTime.Parse followed by ToUniversalTime converts a string with an offset, such as
			// +02:00, to UTC. A string without an offset is treated as this machine's local time
			// before it is converted.
			CurrentTime = DateTime.Parse(dictionary["currentTime"].ToString()).ToUniversalTime();

			// ReSharper disable PossibleMultipleEnumeration
			foreach (string column in (ArrayList)dictionary["columns"])
			{
				// Column order must be kept, because row values are matched to column names only
				// by their position.
				Columns.Add(column);
			}
			// ReSharper restore PossibleMultipleEnumeration
			// ReSharper disable PossibleMultipleEnumeration
			foreach (Dictionary<string, object> rowsetElement in (ArrayList)dictionary["rowsets"])
			{
				Rowset rowset = new Rowset { GeneratedAt = DateTime.Parse(rowsetElement["generatedAt"].ToString()).ToUniversalTime(), TypeID = Convert.ToInt32(rowsetElement["typeID"].ToString()) };
				// The regionID key must exist. Only a null value gives a null RegionID, while a
				// missing key throws.
				if (rowsetElement["regionID"] != null)
				{
                    rowset.RegionID = Convert.ToInt32(rowsetElement["regionID"].ToString());
				}
                else
                {
                    rowset.RegionID = null;
                }

				// Each row is an ArrayList of values in the same order as Columns. A row shorter
				// than Columns throws when a missing position is read.
				foreach (ArrayList rowElements in (ArrayList)rowsetElement["rows"])
				{
					if (ResultType == ResultType.orders)
					{
						Order order = new Order();
						// colIdx advances for every column, including names that match no case, so
						// unknown columns are skipped without shifting later values. For example,
						// columns [price, foo, orderID] with the row [12.5, "x", 99] give Price
						// 12.5 and OrderID 99. Columns that are not listed leave their fields at
						// default values.
						int colIdx = 0;
						foreach (string column in Columns)
						{
							switch (column)
							{
								case "price":
									order.Price = Convert.ToDouble(rowElements[colIdx]);
									break;
								case "volRemaining":
									order.VolRemaining = Convert.ToInt64(rowElements[colIdx]);
									break;
								case "range":
									order.Range = Convert.ToInt32(rowElements[colIdx]);
									break;
								case "orderID":
									order.OrderID = Convert.ToInt64(rowElements[colIdx]);
									break;
								case "volEntered":
									order.VolEntered = Convert.ToInt64(rowElements[colIdx]);
									break;
								case "minVolume":
									order.MinVolume = Convert.ToInt64(rowElements[colIdx]);
									break;
								case "bid":
									// Convert.ToBoolean accepts a bool, the strings "True" or
									// "False", or a number, where any non-zero number gives true.
									order.Bid = Convert.ToBoolean(rowElements[colIdx]);
									break;
								case "issueDate":
									order.IssueDate = DateTime.Parse(rowElements[colIdx].ToString()).ToUniversalTime();
									break;
								case "duration":
									order.Duration = Convert.ToInt32(rowElements[colIdx]);
									break;
								case "stationID":
									order.StationID = Convert.ToInt32(rowElements[colIdx]);
									break;
								case "solarSystemID":
									// A null value here gives a null SolarSystemID. A null in the
									// other numeric columns becomes 0 through Convert.
									if (rowElements[colIdx] != null)
									{
										order.SolarSystemID = Convert.ToInt32(rowElements[colIdx]);
									}
                                    else
                                    {
                                        order.SolarSystemID = null;
                                    }
									break;
							}
							colIdx++;
						}
						rowset.OrderRows.Add(order);
					}
				    else
				    {
				        History history = new History();
				        // History rows use the same positional matching as orders, with their own
				        // set of column names.
				        int colIdx = 0;
				        foreach (string column in Columns)
				        {
				            switch (column)
				            {
				                case "date":
				                    history.Date = DateTime.Parse(rowElements[colIdx].ToString()).ToUniversalTime();
				                    break;
				                case "orders":
				                    history.Orders = Convert.ToInt32(rowElements[colIdx]);
				                    break;
				                case "low":
				                    history.Low = Convert.ToDouble(rowElements[colIdx]);
				                    break;
				                case "high":
				                    history.High = Convert.ToDouble(rowElements[colIdx]);
				                    break;
				                case "average":
				                    history.Average = Convert.ToDouble(rowElements[colIdx]);
				                    break;
				                case "quantity":
				                    history.Quantity = Convert.ToInt64(rowElements[colIdx]);
				                    break;
				            }
				            colIdx++;
				        }
				        rowset.HistoryRows.Add(history);
				    }
				}
			    Rowsets.Add(rowset);
			}
			// ReSharper restore PossibleMultipleEnumeration
		}

        public ResultType ResultType
        {
            get { return resultType; }
            set { resultType = value; }
        }

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>
        /// Assigning null is allowed, and the next read then creates a fresh empty list. Columns,
        /// Rowsets, Generator and the row lists on Rowset behave the same way.
        /// </summary>
        public List<UploadKey> UploadKeys
        {
            get { return uploadKeys ?? (uploadKeys = new List<UploadKey>()); }
            set { uploadKeys = value; }
        }

        public Generator Generator
        {
            get { return generator ?? (generator = new Generator()); }
            set { generator = value; }
        }

        public DateTime CurrentTime
        {
            get { return currentTime; }
            set { currentTime = value; }
        }

		/// <summary>
		/// The offset held in EveApiBase.UtcTimeDifference is added on every read, so a change to
		/// that offset applies at once. Order, History and Rowset use the same pattern for their
		/// times.
		/// </summary>
		public DateTime CurrentTimeLocalTime
		{
			get { return CurrentTime + EveApiBase.UtcTimeDifference; }
		}

        public List<string> Columns
        {
            get { return columns ?? (columns = new List<string>()); }
            set { columns = value; }
        }

        public List<Rowset> Rowsets
        {
            get { return rowsets ?? (rowsets = new List<Rowset>()); }
            set { rowsets = value; }
        }

	}

	/// <summary>
	/// One market order row. Fields whose column was not in the message keep their default values.
	/// </summary>
	public class Order
	{
		private double price;
		private long volRemaining;
		private int range;
		private long orderID;
		private long volEntered;
		private long minVolume;
		private bool bid;
		private DateTime issueDate;
		private int duration;
		private int stationID;
		private int? solarSystemID;

		public double Price
		{
			get { return price; }
			set { price = value; }
		}
		public long VolRemaining
		{
			get { return volRemaining; }
			set { volRemaining = value; }
		}
		public int Range
		{
			get { return range; }
			set { range = value; }
		}
		public long OrderID
		{
			get { return orderID; }
			set { orderID = value; }
		}
		public long VolEntered
		{
			get { return volEntered; }
			set { volEntered = value; }
		}
		public long MinVolume
		{
			get { return minVolume; }
			set { minVolume = value; }
		}
		public bool Bid
		{
			get { return bid; }
			set { bid = value; }
		}
		public DateTime IssueDate
		{
			get { return issueDate; }
			set { issueDate = value; }
		}

		public DateTime IssueDateLocalTime
		{
			get { return IssueDate + EveApiBase.UtcTimeDifference; }
		}

		public int Duration
		{
			get { return duration; }
			set { duration = value; }
		}
		public int StationID
		{
			get { return stationID; }
			set { stationID = value; }
		}
		public int? SolarSystemID
		{
			get { return solarSystemID; }
			set { solarSystemID = value; }
		}
	}

	/// <summary>
	/// One history row with order count, low, high and average price, and quantity.
	/// </summary>
	public class History
	{
		private DateTime date;
		private int orders;
		private double low;
		private double high;
		private double average;
		private long quantity;

		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		public DateTime DateLocalTime
		{
			get { return Date + EveApiBase.UtcTimeDifference; }
		}

		public int Orders
		{
			get { return orders; }
			set { orders = value; }
		}
		public double Low
		{
			get { return low; }
			set { low = value; }
		}
		public double High
		{
			get { return high; }
			set { high = value; }
		}
		public double Average
		{
			get { return average; }
			set { average = value; }
		}
		public long Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}
	}

    /// <summary>
    /// Rows for one type and an optional region. The constructor fills only OrderRows or only
    /// HistoryRows, depending on the message's ResultType.
    /// </summary>
    public class Rowset
    {
        private DateTime generatedAt;
        private int? regionID;
        private int typeID;
		private List<Order> orderRows;
		private List<History> historyRows;

        public DateTime GeneratedAt
        {
            get { return generatedAt; }
            set { generatedAt = value; }
        }

		public DateTime GeneratedAtLocalTime
		{
			get { return GeneratedAt + EveApiBase.UtcTimeDifference; }
		}

        public int? RegionID
        {
            get { return regionID; }
            set { regionID = value; }
        }

        public int TypeID
        {
            get { return typeID; }
            set { typeID = value; }
        }

        public List<Order> OrderRows
        {
            get { return orderRows ?? (orderRows = new List<Order>()); }
            set { orderRows = value; }
        }

        public List<History> HistoryRows
        {
            get { return historyRows ?? (historyRows = new List<History>()); }
            set { historyRows = value; }
        }

    }

	/// <summary>
	/// Name and version of the program that produced the message, copied as strings.
	/// </summary>
	public class Generator
	{
		private string name;
		private string version;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public string Version
		{
			get { return version; }
			set { version = value; }
		}
	}

	/// <summary>
	/// A name and key pair taken from the message's uploadKeys list.
	/// </summary>
	public class UploadKey
	{
		private string name;
		private string key;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		public string Key
		{
			get { return key; }
			set { key = value; }
		}
	}
}
