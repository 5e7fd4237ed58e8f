/*
 * Subclass that adds no members; it gets the same parameter fields as its base.
 */
using System.Data.SqlClient;
namespace welviRa.DA
{
    internal class Store_DBOSD_DEL_Par_Expand : Store_DBOSD_DEL_Par
    {
        public Store_DBOSD_DEL_Par_Expand()
        { 
        
        }
    }
}
