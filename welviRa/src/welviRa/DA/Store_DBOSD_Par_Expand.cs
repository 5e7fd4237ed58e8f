/*
 * An empty subclass that adds no members to Store_DBOSD_Par.
 */
using Business;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace welviRa.DA
{
    public class Store_DBOSD_Par_Expand : Store_DBOSD_Par
    {
    }
}
