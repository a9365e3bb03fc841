using System.ComponentModel;
using MicroFour.StrataFrame.Business;
using Npgsql;

namespace ExcelHelperSample
{
	/// <summary>
	/// Business object for the Customers table.
	/// </summary>
	public class CustomersBO : BusinessLayer
	{
		public CustomersBO(IContainer container) : base(container)
		{
		}

		/// <summary>
		/// Fills the business object with the first 100 customers by key.
		/// </summary>
		public void FillTop100()
		{
			var command = new NpgsqlCommand("SELECT * FROM Customers ORDER BY CustomerID LIMIT @Count");
			command.Parameters.AddWithValue("Count", 100);
			FillDataTable(command);
		}
	}
}
