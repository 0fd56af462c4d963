/*
 * Lists payment platforms in id order and loads a single one through SqlHelper.
 */
using System.Data;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 支付平台
    /// </summary>
    public class B_PayPlat
    {
        public DataTable GetPayPlatAll()
        {
            return SqlHelper.ExecuteTable("SELECT PayPlatID, PayPlatName FROM PayPlat ORDER BY PayPlatID");
        }

        public M_PayPlat GetPayPlatByid(int id)
        {
            // An unknown id gives an M_PayPlat with PayPlatID 0 and Rate 0, not null.
            return SqlHelper.GetModel<M_PayPlat>("SELECT * FROM PayPlat WHERE PayPlatID=@id", "@id", id);
        }
    }
}
