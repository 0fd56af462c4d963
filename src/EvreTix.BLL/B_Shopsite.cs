/*
 * Loads one merchant by id, or all merchants in id order.
 */
using System.Collections.Generic;
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 商家
    /// </summary>
    public class B_Shopsite
    {
        public M_Shopsite GetSelectById(int id)
        {
            // No match gives an M_Shopsite with id 0 and a null Sname.
            return SqlHelper.GetModel<M_Shopsite>("SELECT * FROM Shopsite WHERE id=@id", "@id", id);
        }

        public List<M_Shopsite> GetSelectAll()
        {
            return SqlHelper.GetList<M_Shopsite>("SELECT * FROM Shopsite ORDER BY id");
        }
    }
}
