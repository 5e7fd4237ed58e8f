/*
 * Empty internal class in welviRa.DA with only a parameterless constructor.
 */
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace welviRa.DA
{
    class Store_Users_Par_Expand
    {
        public Store_Users_Par_Expand()
        {}
    }
}
