using Npgsql;

namespace Amlib.Business
{
    /// <summary>
    /// Reads the library's options from the parameters table.
    /// </summary>
    public class LibraryOptions
    {
        public enum OtherParameterType
        {
            SupervisorTool
        }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Gets a decimal parameter.
        /// </summary>
        /// <returns>Its value, or null if it has no row</returns>
        public decimal? GetDecimalParameter(OtherParameterType parameter)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(ConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT value FROM parameters WHERE name = @name", connection))
            {
                command.Parameters.AddWithValue("name", parameter.ToString());
                connection.Open();
                return command.ExecuteScalar() as decimal?;
            }
        }
    }
}
