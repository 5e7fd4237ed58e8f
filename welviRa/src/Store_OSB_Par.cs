/// <summary>
/// 出库单 Store_OSB 的参数集：字段与 Store_OSBDEL 相同，静态方法运行存储过程。
/// </summary>
public class Store_OSB_Par : Store_OSBDEL_Par
{
}
