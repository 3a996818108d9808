/*
 * Runs a MySQL query or stored procedure and returns its rows as a DataSet, using the connection
 * string from app settings. Call Open first, then optionally CreateParameters and AddParameters,
 * then ExecuteDataSet, which always closes the connection, so each later query needs another Open.
 * Parameters stay set across calls until CreateParameters replaces them.
 */
using System.Data;
using System.Web.Configuration;
using MySqlConnector;

public class AccessDB
{
    public DBManager dbManager = new DBManager();
}

public class DBManager
{
    MySqlCommand command = new MySqlCommand();
    MySqlParameter[] parameters;

    public void Open()
    {
        command.Connection = new MySqlConnection(WebConfigurationManager.AppSettings["ConnectionString"]);
        command.Connection.Open();
    }

    public void CreateParameters(int count)
    {
        parameters = new MySqlParameter[count];
    }

    public void AddParameters(int index, string name, object value, ParameterDirection direction, int size = 0)
    {
        parameters[index] = new MySqlParameter(name, value) { Direction = direction, Size = size };
    }

    public DataSet ExecuteDataSet(CommandType type, string text)
    {
        command.CommandType = type;
        command.CommandText = text;
        // The command object is reused, so clearing it first keeps the previous call's parameters
        // from being added a second time.
        command.Parameters.Clear();
        if (parameters != null) command.Parameters.AddRange(parameters);
        DataSet ds = new DataSet();
        try { new MySqlDataAdapter(command).Fill(ds); }
        finally { command.Connection.Close(); }
        return ds;
    }
}
