// Stand-in for the framework's business layer: a component holding the rows of its last query.
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MicroFour.StrataFrame.Data;
using Npgsql;

namespace MicroFour.StrataFrame.Business
{
    public class BusinessLayer : Component
    {
        public BusinessLayer(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl ParentContainer { get; set; }
        public ISynchronizeInvoke SynchronizingObject { get; set; }
        public string DataSourceKey { get; } = "";
        public DataTable CurrentRows { get; private set; } = new DataTable();
        public int Count => CurrentRows.Rows.Count;

        /// <summary>
        /// Replaces the current rows with what the command selects on this object's data source.
        /// </summary>
        protected void FillDataTable(NpgsqlCommand command)
        {
            var table = new DataTable();
            using (var connection = ConnectionManager.CreateConnection(DataSourceKey))
            {
                command.Connection = connection;
                new NpgsqlDataAdapter(command).Fill(table);
            }
            CurrentRows = table;
        }
    }
}
