/*
 * Builds in code the DataSet of orders and lines that the adapter tests use. Both tables share one
 * key layout from AddKey, and the Order_OrderLine relation links each line's OrderId to an order
 * Id. CyclicOrderDataSet adds a second relation from lines back to orders, closing a cycle.
 */
using System;
using System.Data;

namespace BriteLio.Data.Tests
{
	/// <summary>A typed DataSet of orders and their lines (definition BriteLio.Data.Tests.OrderDataSet.xml).</summary>
	public class OrderDataSet : DataSet
	{
		public OrderDataSet()
		{
			OrderTable orders = new OrderTable();
			OrderLineTable lines = new OrderLineTable();
			Tables.Add(orders);
			Tables.Add(lines);
			// Adding the relation by columns creates a unique constraint on Order.Id and a foreign
			// key on OrderLine.OrderId, whose cascades carry deletes and changed keys from orders
			// to lines.
			Relations.Add("Order_OrderLine", orders.Columns["Id"], lines.Columns["OrderId"]);
		}

		internal static DataColumn AddKey(DataTable table)
		{
			DataColumn id = table.Columns.Add("Id", typeof(int));
			id.AutoIncrement = true;
			// Seed and step -1 number new rows -1, -2 and so on, apart from the database's
			// positive keys.
			id.AutoIncrementSeed = -1;
			id.AutoIncrementStep = -1;
			table.PrimaryKey = new DataColumn[] { id };
			return id;
		}
	}

	/// <summary>OrderDataSet with a second relation, from the lines back to the orders, that closes a cycle.</summary>
	public class CyclicOrderDataSet : OrderDataSet
	{
		public CyclicOrderDataSet()
		{
			// false creates no constraints, so the relation exists only to be followed.
			Relations.Add("OrderLine_Order", new DataColumn[] { Tables["OrderLine"].Columns["Id"] }, new DataColumn[] { Tables["Order"].Columns["Id"] }, false);
		}
	}

	public class OrderTable : DataTable
	{
		public OrderTable() : base("Order")
		{
			OrderDataSet.AddKey(this);
			Columns.Add("Customer", typeof(string));
		}
	}

	public class OrderLineTable : DataTable
	{
		public OrderLineTable() : base("OrderLine")
		{
			OrderDataSet.AddKey(this);
			Columns.Add("OrderId", typeof(int));
			Columns.Add("Product", typeof(string));
			Columns.Add("Quantity", typeof(int));
		}
	}
}
