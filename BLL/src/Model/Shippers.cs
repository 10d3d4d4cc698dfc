namespace Model
{
    /// <summary>
    /// 承运商实体，对应 Shippers 表的一行
    /// </summary>
    public class Shippers
    {
        public int ShipperID { get; set; }
        public string CompanyName { get; set; }
        public string Phone { get; set; }
    }
}
