/*
 * Declares an empty alert class; only the MySQL client is imported.
 */
using MySql.Data.MySqlClient;

namespace HyperServer.TCPServer.RequestHandler.Alert
{
    class AlertDao
    {
    }
}
