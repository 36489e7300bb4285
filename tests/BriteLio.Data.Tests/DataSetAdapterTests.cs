using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using BriteLio.Data.Common;
using BriteLio.Data.Expressions;
using BriteLio.Data.Providers.Adapters;
using BriteLio.Data.Providers.Adapters.Generic;
using Xunit;

namespace BriteLio.Data.Tests
{
	/// <summary>
	/// Joins the xUnit collection that shares one DatabaseFixture; xUnit runs the classes of one
	/// collection one after another rather than in parallel.
	/// </summary>
	[Collection("Database")]
	public class DataSetAdapterTests
	{
		/// <summary>
		/// Built for each test instance on a new connection; Order and OrderLine below are the
		/// table expressions that some overloads take in place of table names.
		/// </summary>
		private readonly DataSetAdapter adapter = new DataSetAdapter(typeof(OrderDataSet), DatabaseFixture.CreateConnection());
		private static readonly TableExpression Order = new TableExpression("Order");
		private static readonly TableExpression OrderLine = new TableExpression("OrderLine");

		public DataSetAdapterTests()
		{
			DatabaseFixture.Execute("TRUNCATE orders, order_lines RESTART IDENTITY; "
				+ "INSERT INTO orders (customer) VALUES ('Acme'), ('Zeta'); "
				+ "INSERT INTO order_lines (order_id, product, quantity) VALUES (1, 'Bolt', 5), (1, 'Nut', 7), (2, 'Gear', 1)");
		}

		private static string[] Column(DataTable table, string columnName)
		{
			// Select with a null filter and sort "Id" returns rows in key order, so results don't
			// depend on load order; Convert.ToString turns DBNull into an empty string.
			return table.Select(null, "Id").Select(r => Convert.ToString(r[columnName])).ToArray();
		}

		[Fact]
		public void LoadsAllNamedAndPartialTables()
		{
			DataSet all = adapter.GetData();
			Assert.IsType<OrderDataSet>(all);
			Assert.Equal(new string[] { "Acme", "Zeta" }, Column(all.Tables["Order"], "Customer"));
			Assert.Equal(new string[] { "Bolt", "Nut", "Gear" }, Column(all.Tables["OrderLine"], "Product"));
			// Order 1 (Acme) owns Bolt and Nut, so the relation in the returned set must be
			// filled, not just the two tables.
			Assert.Equal(2, all.Tables["Order"].Rows[0].GetChildRows("Order_OrderLine").Length);

			DataSet named = adapter.GetData(new string[] { "Order" });
			Assert.Equal(2, named.Tables["Order"].Rows.Count);
			// Only the named table is read; the other stays in the set but empty.
			Assert.Empty(named.Tables["OrderLine"].Rows);

			OrderDataSet filled = new OrderDataSet();
			// The count is the rows filled over both tables, 3 lines plus 2 orders, even with the
			// child table listed first.
			Assert.Equal(5, adapter.Fill(filled, new TableExpression[] { OrderLine, Order }));
			Assert.Equal(new string[] { "Bolt", "Nut", "Gear" }, Column(filled.Tables["OrderLine"], "Product"));

			DataSet partial = adapter.GetData(new Dictionary<string, string[]> { { "OrderLine", new string[] { "Id", "Product" } } });
			// Only Id and Product of OrderLine are read, so Quantity is DBNull, while Order,
			// absent from the dictionary, is read in full.
			Assert.Equal(DBNull.Value, partial.Tables["OrderLine"].Rows[0]["Quantity"]);
			Assert.Equal("Acme", partial.Tables["Order"].Rows[0]["Customer"]);
			Dictionary<TableExpression, ColumnExpression[]> columns = new Dictionary<TableExpression, ColumnExpression[]>();
			columns.Add(Order, new ColumnExpression[] { new ColumnExpression("Id") });
			DataSet byExpressions = adapter.GetData(new TableExpression[] { Order }, columns);
			Assert.Equal(DBNull.Value, byExpressions.Tables["Order"].Rows[0]["Customer"]);
		}

		[Fact]
		public void SavesNewRowsParentsFirstAndDeletesChildrenFirst()
		{
			DataSet dataSet = adapter.GetData();
			// Passing null for the auto-increment Id gives the new order the in-memory key -1,
			// which the line added next copies into OrderId.
			DataRow order = dataSet.Tables["Order"].Rows.Add(null, "Nova");
			dataSet.Tables["OrderLine"].Rows.Add(null, order["Id"], "Cog", 3);
			// Deleting order 2 also marks its line Gear deleted through the relation's default
			// cascade, so the set holds one insert per table, two deletes and one change.
			dataSet.Tables["Order"].Rows.Find(2).Delete();
			dataSet.Tables["OrderLine"].Rows.Find(1)["Quantity"] = 6;

			Assert.Equal(5, adapter.Update(dataSet));

			// After the save the order holds its database key 3, and the next assert finds Cog
			// under order 3, so the line was written with that key rather than -1.
			Assert.Equal(3, order["Id"]);
			Assert.Equal("Cog", DatabaseFixture.Scalar("SELECT product FROM order_lines WHERE order_id = 3"));
			Assert.Equal(0L, DatabaseFixture.Scalar("SELECT COUNT(*) FROM order_lines WHERE order_id = 2"));
			// The set's OrderLine Id is stored in the column line_id.
			Assert.Equal(6, DatabaseFixture.Scalar("SELECT quantity FROM order_lines WHERE line_id = 1"));
			Assert.Equal(new string[] { "Acme", "Nova" }, Column(adapter.GetData().Tables["Order"], "Customer"));
		}

		[Fact]
		public void LoadsARootAndItsChildrenByRelation()
		{
			// Key 1 loads order 1 and, through the relation, only its own lines.
			DataSet byKey = adapter.GetDataByRelation("Order", new object[] { 1 }, null, false);
			Assert.Equal(new string[] { "Acme" }, Column(byKey.Tables["Order"], "Customer"));
			Assert.Equal(new string[] { "Bolt", "Nut" }, Column(byKey.Tables["OrderLine"], "Product"));

			OrderDataSet byCondition = new OrderDataSet();
			// 2 = the Zeta order plus its one line.
			Assert.Equal(2, adapter.FillByRelation(byCondition, Order, null, new ConditionExpression("Customer", "=", "Zeta"), false));
			Assert.Equal(new string[] { "Gear" }, Column(byCondition.Tables["OrderLine"], "Product"));

			OrderDataSet viewed = new OrderDataSet();
			// With the last argument true the condition can name LineCount, a column the Order
			// table lacks; only Acme has more than one line, so both its lines load.
			adapter.FillByRelation(viewed, Order, null, new ConditionExpression("LineCount", ">", 1), true);
			Assert.Equal(new string[] { "Acme" }, Column(viewed.Tables["Order"], "Customer"));
			Assert.Equal(2, viewed.Tables["OrderLine"].Rows.Count);

			OrderDataSet partial = new OrderDataSet();
			Dictionary<TableExpression, ColumnExpression[]> columns = new Dictionary<TableExpression, ColumnExpression[]>();
			columns.Add(OrderLine, new ColumnExpression[] { new ColumnExpression("Id"), new ColumnExpression("OrderId") });
			// 2 = order 2 plus its line; OrderLine reads only Id and OrderId, so Product is
			// DBNull.
			Assert.Equal(2, adapter.FillByRelationByPrimaryKey(partial, Order, 2, columns, false));
			Assert.Equal(DBNull.Value, partial.Tables["OrderLine"].Rows[0]["Product"]);
		}

		[Fact]
		public void DeletesARootAndItsChildren()
		{
			// 3 = order 1 and its two lines; the raw condition then takes order 2 and its line, 2
			// rows, leaving both tables empty.
			Assert.Equal(3, adapter.DeleteByRelationByPrimaryKey(Order, 1));
			Assert.Equal(2, adapter.DeleteByRelation("Order", DataItemAdapterTests.Condition("WHERE [Customer] = @c", "@c", DbType.String, "Zeta")));
			Assert.Equal(0L, DatabaseFixture.Count("orders") + DatabaseFixture.Count("order_lines"));
		}

		[Fact]
		public void RelationsInACycleLoadAndDeleteWithoutHanging()
		{
			DataSetAdapter cyclic = new DataSetAdapter(typeof(CyclicOrderDataSet), DatabaseFixture.CreateConnection());
			// Runs on another thread so that a load stuck going round Order_OrderLine and
			// OrderLine_Order fails after 10 seconds instead of blocking the run.
			Task<DataSet> all = Task.Run(() => cyclic.GetData());
			Assert.True(all.Wait(10000));
			Assert.Equal(3, all.Result.Tables["OrderLine"].Rows.Count);
			// Deleting order 1 counts 3 rows, the order and its two lines, and leaves only Gear.
			Assert.Equal(3, cyclic.DeleteByRelation("Order", new object[] { 1 }));
			Assert.Equal(1L, DatabaseFixture.Count("order_lines"));
		}

		[Fact]
		public void LoadsAndDeletesTheChildRowsOfOneParent()
		{
			DataSet lines = adapter.GetData(new string[] { "OrderLine" });
			Assert.Equal(3, lines.Tables["OrderLine"].Rows.Count);
			Assert.Empty(lines.Tables["Order"].Rows);
			// Deleting from the child table by its own condition removes order 1's two lines and
			// leaves both orders in place.
			Assert.Equal(2, adapter.DeleteByRelation("OrderLine", DataItemAdapterTests.Condition("WHERE [OrderId] = @o", "@o", DbType.Int32, 1)));
			Assert.Equal(new string[] { "Gear" }, Column(adapter.GetData().Tables["OrderLine"], "Product"));
			Assert.Equal(2L, DatabaseFixture.Count("orders"));
		}

		[Fact]
		public void MapsTheTokensOfARawCommandByTheTableItNames()
		{
			Assert.Equal("Gear", adapter.ExecuteScalarCommand(DataItemAdapterTests.Condition("SELECT [Product] FROM .[OrderLine] WHERE [Id] = @id", "@id", DbType.Int32, 3)));
		}

		[Fact]
		public void RunsRawCommandsAndRollsBackUnderATransactionID()
		{
			// Database names and bracketed names mix in one command; COUNT(*) comes back as a long
			// because PostgreSQL counts as bigint.
			Assert.Equal(3L, adapter.ExecuteScalarCommand(DataItemAdapterTests.Condition("SELECT COUNT(*) FROM order_lines WHERE [Quantity] > @q", "@q", DbType.Int32, 0)));
			Assert.Equal(1, adapter.ExecuteNonQueryCommand(DataItemAdapterTests.Condition("UPDATE .[Order] SET [Customer] = @c WHERE order_id = 2", "@c", DbType.String, "Zed")));
			using (IDataReader reader = adapter.ExecuteReaderCommand(DataItemAdapterTests.Condition("SELECT [Customer] FROM .[Order] WHERE order_id = @id", "@id", DbType.Int32, 2)))
			{
				Assert.True(reader.Read());
				Assert.Equal("Zed", reader.GetString(0));
			}

			// The calls below that pass this ID share one transaction: GetData sees the delete
			// made before it, and the rollback undoes the delete, the Temp insert and the raw
			// delete together, while the earlier Zed rename stays.
			string id = adapter.BeginTransaction();
			Assert.Equal(3, adapter.DeleteByRelation(Order, new object[] { 1 }, id));
			DataSet dataSet = adapter.GetData(id);
			dataSet.Tables["Order"].Rows.Add(null, "Temp");
			adapter.Update(dataSet, id);
			Assert.Equal(1, adapter.ExecuteNonQueryCommand(DataItemAdapterTests.Condition("DELETE FROM order_lines WHERE line_id = @id", "@id", DbType.Int32, 3), id));
			adapter.RollbackTransaction(id);
			Assert.Equal(new string[] { "Acme", "Zed" }, Column(adapter.GetData().Tables["Order"], "Customer"));
			Assert.Equal(3L, DatabaseFixture.Count("order_lines"));
		}

		[Fact]
		public void TheGenericAdapterReturnsTheTypedDataSet()
		{
			// The generic form takes the DataSet type as its parameter and returns OrderDataSet
			// from its reads, so no cast is needed.
			DataSetAdapter<OrderDataSet> typed = new DataSetAdapter<OrderDataSet>(DatabaseFixture.CreateConnection());
			OrderDataSet dataSet = typed.GetDataByRelation(Order, new object[] { 2 }, null, false);
			Assert.Equal(new string[] { "Gear" }, Column(dataSet.Tables["OrderLine"], "Product"));
			dataSet.Tables["OrderLine"].Rows[0]["Quantity"] = 9;
			Assert.Equal(1, typed.Update(dataSet));
			Assert.Equal(9, DatabaseFixture.Scalar("SELECT quantity FROM order_lines WHERE line_id = 3"));
			Assert.Equal(2, typed.GetData(new string[] { "Order" }).Tables["Order"].Rows.Count);
		}
	}
}
