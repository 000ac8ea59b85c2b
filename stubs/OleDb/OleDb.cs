// Stand-in for System.Data.OleDb with the Jet 4.0 (Access) provider, which Mono does not implement.
// Only the members XprJobsModule calls; they hand on to SQLite through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
   /// <summary>
   /// Raised for every provider error, so the callers' own OleDbException catches see them.
   /// </summary>
   public sealed class OleDbException : DbException
   {
      public OleDbException( SqliteException inner ) : base( inner.Message, inner ) { }

      internal static T Wrap<T>( Func<T> call )
      {
         try
         {
            return call();
         }
         catch( SqliteException exception )
         {
            throw new OleDbException( exception );
         }
      }
   }

   public sealed class OleDbConnection
   {
      internal readonly SqliteConnection Connection;

      /// <summary>
      /// Opens the file named by "Data Source"; the Jet provider name is not needed. As with Jet, a
      /// missing file fails on Open instead of being created.
      /// </summary>
      public OleDbConnection( string connectionString )
      {
         var jet = new DbConnectionStringBuilder { ConnectionString = connectionString };
         Connection = new SqliteConnection( new SqliteConnectionStringBuilder { DataSource = (string)jet["Data Source"], FailIfMissing = true }.ToString() );
      }

      public void Open()
      {
         OleDbException.Wrap( () => { Connection.Open(); return 0; } );
      }

      public void Close()
      {
         Connection.Close();
      }
   }

   public sealed class OleDbCommand
   {
      internal readonly SqliteCommand Command;

      public OleDbCommand( string commandText, OleDbConnection connection )
      {
         Command = new SqliteCommand( commandText, connection.Connection );
         Parameters = new OleDbParameterCollection( Command );
      }

      public OleDbParameterCollection Parameters { get; }

      public int ExecuteNonQuery()
      {
         return OleDbException.Wrap( Command.ExecuteNonQuery );
      }
   }

   public sealed class OleDbParameterCollection
   {
      private readonly SqliteCommand _command;

      internal OleDbParameterCollection( SqliteCommand command )
      {
         _command = command;
      }

      /// <summary>
      /// OLE DB binds the "?" markers by position and ignores the name, so the value goes in
      /// unnamed, which SQLite also binds in the order of adding.
      /// </summary>
      public void AddWithValue( string parameterName, object value )
      {
         _command.Parameters.Add( new SqliteParameter { Value = value } );
      }
   }

   public sealed class OleDbDataAdapter : IDisposable
   {
      public OleDbDataAdapter() { }

      public OleDbDataAdapter( string selectCommandText, OleDbConnection selectConnection )
      {
         SelectCommand = new OleDbCommand( selectCommandText, selectConnection );
      }

      public OleDbCommand SelectCommand { get; set; }
      public OleDbCommand InsertCommand { get; set; }
      public OleDbCommand UpdateCommand { get; set; }
      public OleDbCommand DeleteCommand { get; set; }

      /// <summary>
      /// Adds the rows of SelectCommand to the table, creating its columns when it has none.
      /// </summary>
      public int Fill( DataTable dataTable )
      {
         return OleDbException.Wrap( () => new SqliteDataAdapter( SelectCommand.Command ).Fill( dataTable ) );
      }

      public void Dispose() { }
   }

   /// <summary>
   /// The real builder writes the adapter's update commands when the adapter updates a table. The
   /// module sets and runs its commands itself, so there is nothing for it to build.
   /// </summary>
   public sealed class OleDbCommandBuilder
   {
      public OleDbCommandBuilder( OleDbDataAdapter adapter ) { }
   }
}
