namespace BillService.Enum
{
    /// <summary>
    /// 数据对象名称枚举类（UserDataVO.HtDataInfo的key）。
    /// The bill module keeps no per-user data yet, so no names are defined.
    /// </summary>
    public enum EUserDataName
    {
    }
}
