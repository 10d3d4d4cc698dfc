/*
 * Business-layer wrapper for shipper records that forwards each call to one DAL.Shippers instance
 * and returns its result, changing only the result of Add and fixing the arguments for counting
 * and paging. Callers need no set order of calls.
 */
using System.Collections.Generic;

namespace BLL
{
    public class Shippers
    {
        /// <summary>
        /// A single data-access object is created per business object and shared by all of its
        /// methods.
        /// </summary>
        private readonly DAL.Shippers dal = new DAL.Shippers();
        public Shippers()
        { }

        //测试事务成功
        public bool TestTrans()
        {
            return dal.TestTrans();
        }
        #region ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(Model.Shippers model)
        {
            // The row count from the DAL becomes a bool: any value above zero gives true, and zero
            // or a negative value gives false.
            return dal.Add(model) > 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Model.Shippers model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int ShipperID)
        {

            return dal.Delete(ShipperID);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ShipperID)
        {
            return dal.Exists(ShipperID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Model.Shippers GetModel(int ShipperID)
        {
            return dal.GetModel(ShipperID);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Model.Shippers> GetList()
        {
            return dal.GetList();
        }
        /// <summary>
        /// 获得总记录数
        /// </summary>
        public int GetCount()
        {
            // Null is passed as the only argument, so no condition is forwarded to the count.
            return dal.GetCount(null);
        }
        /// <summary>
        /// 获取某页List-EF
        /// </summary>
        public List<Model.Shippers> GetPageList(int pageIndex)
        {
            // Page size is fixed at 5 and ordering at ShipperID, so callers pick only the page
            // index.
            return dal.GetPageList(5, pageIndex, "ShipperID", true, null);
        }
        #endregion  ExtensionMethod
    }

}
