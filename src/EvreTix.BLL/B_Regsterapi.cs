/*
 * Loads, adds and saves a member's registration API address row through SqlHelper.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 注册接口地址
    /// </summary>
    public class B_Regsterapi
    {
        public M_Regsterapi GetSelectByuid(int userid)
        {
            return SqlHelper.GetModel<M_Regsterapi>("SELECT * FROM Regsterapi WHERE Userid=@id", "@id", userid);
        }

        public int GetInsert(M_Regsterapi model)
        {
            // Id is left out of the insert and the new row id is returned; GetUpdate keys on the
            // same Id.
            return SqlHelper.Insert("Regsterapi", model, "Id");
        }

        public bool GetUpdate(M_Regsterapi model)
        {
            return SqlHelper.Update("Regsterapi", model, "Id");
        }
    }
}
