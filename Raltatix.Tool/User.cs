namespace Raltatix.Tool
{
    /// <summary>
    /// The signed-in user as the permission checks see it.
    /// </summary>
    public abstract class User
    {
        /// <summary>
        /// 获取用户的唯一标识。
        /// </summary>
        public abstract string GetUserID();

        /// <summary>
        /// 通过用户标识与权限模块名称来获取权限字符串 (read, add, delete as Y/N).
        /// </summary>
        public abstract string GetPermissionByName(string userId, string permissionName, string defaultPermission);

        /// <summary>
        /// 检查用户是否是超级用户。
        /// </summary>
        public abstract bool IsSuperManager(string userId);
    }
}
