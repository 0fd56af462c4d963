/// <summary>
/// User_Logout 的自动生成的部分
/// </summary>
public partial class User_Logout {
}
