/*
 * Reads and writes withdrawal account rows through SqlHelper. A lookup that finds nothing returns
 * an empty M_Accountinfo with id 0 rather than null.
 */
using EvreTix.Model;
using EvreTix.SQLDAL;

namespace EvreTix.BLL
{
    /// <summary>
    /// 提现账户
    /// </summary>
    public class B_Accountinfo
    {
        public M_Accountinfo GetSelect(int id)
        {
            return SqlHelper.GetModel<M_Accountinfo>("SELECT * FROM Accountinfo WHERE id=@id", "@id", id);
        }

        /// <summary>
        /// 会员最新的账户
        /// </summary>
        public M_Accountinfo GetSelectByuserId(int userId)
        {
            // The highest id wins, so the row inserted last is the member's current account.
            return SqlHelper.GetModel<M_Accountinfo>("SELECT * FROM Accountinfo WHERE UserId=@id ORDER BY id DESC LIMIT 1", "@id", userId);
        }

        public int GetInsert(M_Accountinfo account)
        {
            // Leaves id out of the columns and returns the new row id.
            return SqlHelper.Insert("Accountinfo", account, "id");
        }

        public bool GetUpdate(M_Accountinfo account)
        {
            return SqlHelper.Update("Accountinfo", account, "id");
        }

        /// <summary>
        /// 绑定（锁定）真实姓名
        /// </summary>
        public bool GetUpdate(int id, int lockState, string name)
        {
            // Changes only Lock and Name, and returns false when no row has that id.
            return SqlHelper.ExecuteNonQuery("UPDATE Accountinfo SET Lock=@lock, Name=@name WHERE id=@id", "@lock", lockState, "@name", name, "@id", id) > 0;
        }
    }
}
