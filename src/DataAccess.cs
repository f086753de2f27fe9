using System.Data;
using System.Data.Common;


/// <summary>
/// Base for the provider-specific executors. It holds the connection string and hands execution to
/// the command itself, so the command's connection must already be open (or, for adapters,
/// openable).
/// </summary>
public abstract class DataAccess
	{
		/// <summary>
		/// Gets or sets the connection string.
		/// Protected member, which is accessible from classes inheriting this class.
		/// Protected member can not be accessed from other classes.
		/// </summary>
		protected string ConnectionString
		{
			get
			{
				return _connectionString;
			}
			set
			{
				_connectionString = value;
			}
		}
		/// <summary>
		/// Starts as an empty string rather than null, so a subclass reading it before assignment
		/// gets an empty string.
		/// </summary>
		private string _connectionString = "";

		/// <summary>
		/// Executes a DbCommand (an SQL statement or stored procedure) 
		/// against the connection associated
		/// with the DbCommand and returns the number of rows affected.
		/// </summary>
		/// <param name="cmd">The command to execute.</param>
		/// <returns>Number of rows affected</returns>
		protected int ExecuteNonQuery(DbCommand cmd)
		{
			// Per ADO.NET, this returns -1 for statements that change no rows, such as SELECT.
			return cmd.ExecuteNonQuery();
		}
		
		/// <summary>
		/// Executes an SQL statement against the connection 
		/// associated with the DbCommand and 
		/// returns a scalar value in the result set returned by the query. Extra columns or rows are ignored.
		/// </summary>
		/// <param name="cmd">The command to execute.</param>
		/// <returns>The first column of the first row in the result set.</returns>
		protected object ExecuteScalar(DbCommand cmd)
		{
			// Returns null when the result set has no rows, and DBNull when the first cell holds a
			// database null.
			return cmd.ExecuteScalar();
		}

		/// <summary>
		/// Executes a DbCommand (an SQL statement or stored procedure) 
		/// against the connection associated
		/// with the DbCommand and builds an IDataReader.
		/// </summary>
		/// <param name="cmd">The command to execute.</param>
		/// <returns>An IDataReader object.</returns>
		protected IDataReader ExecuteReader(DbCommand cmd)
		{
			return ExecuteReader(cmd, CommandBehavior.Default);
		}

        /// <summary>
		/// Executes a DbCommand (an SQL statement or stored procedure) 
		/// against the connection associated
		/// with the DbCommand and builds an IDataReader using one of the CommandBehavior values.
		/// </summary>
		/// <param name="cmd">The command to execute.</param>
		/// <param name="behavior">One of the CommandBehavior values.</param>
		/// <returns>An IDataReader object.</returns>
		protected IDataReader ExecuteReader(DbCommand cmd, CommandBehavior behavior)
		{
			// The caller owns the returned reader and must dispose it. With the default behavior,
			// the connection stays open after the reader closes.
			return cmd.ExecuteReader(behavior);
		}

	}
