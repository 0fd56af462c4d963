/*
 * Payment platform row holding the platform id and its Rate.
 */
namespace EvreTix.Model
{
    /// <summary>
    /// 支付平台
    /// </summary>
    public class M_PayPlat
    {
        public int PayPlatID { get; set; }
        public float Rate { get; set; }
    }
}
