/*
 * An empty subclass that adds no members to Store_RefundTable_Par.
 */
using Business;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace welviRa.DA
{
    public class Store_RefundTable_Par_Expand : Store_RefundTable_Par
    {

    }
}
