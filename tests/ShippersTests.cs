/*
 * Runs each BLL.Shippers operation against the live database and checks the result by reading rows
 * back. The tests share one table and compare counts before and after writes, so the assembly
 * turns off parallel test runs.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ShippersTests
{
    private readonly BLL.Shippers bll = new BLL.Shippers();

    private Model.Shippers AddNew(string name)
    {
        Assert.True(bll.Add(new Model.Shippers { CompanyName = name, Phone = "555" }));
        // The last row of GetList is taken as the one just added, which holds while GetList is in
        // ascending ShipperID order and the new row gets the highest number.
        return bll.GetList().Last();
    }

    [Fact]
    public void AddStoresTheRow()
    {
        Model.Shippers added = AddNew("Add");
        Assert.Equal(new[] { "Add", "555" }, new[] { added.CompanyName, added.Phone });
    }

    [Fact]
    public void UpdateChangesTheRow()
    {
        Model.Shippers model = AddNew("Before");
        model.CompanyName = "After";
        Assert.True(bll.Update(model));
        Assert.Equal("After", bll.GetModel(model.ShipperID).CompanyName);
    }

    [Fact]
    public void DeleteRemovesTheRow()
    {
        int id = AddNew("Delete").ShipperID;
        Assert.True(bll.Delete(id));
        Assert.Null(bll.GetModel(id));
    }

    [Fact]
    public void ExistsFindsTheRow()
    {
        Assert.True(bll.Exists(AddNew("Exists").ShipperID));
    }

    [Fact]
    public void GetModelReadsTheRow()
    {
        Model.Shippers model = bll.GetModel(AddNew("GetModel").ShipperID);
        Assert.Equal(new[] { "GetModel", "555" }, new[] { model.CompanyName, model.Phone });
    }

    [Fact]
    public void GetListHoldsEveryRowInOrder()
    {
        int id = AddNew("GetList").ShipperID;
        int[] ids = bll.GetList().Select(s => s.ShipperID).ToArray();
        // GetList must hold as many rows as GetCount counts, sorted by ShipperID.
        Assert.Equal(bll.GetCount(), ids.Length);
        Assert.Equal(ids.OrderBy(i => i), ids);
        Assert.Contains(id, ids);
    }

    [Fact]
    public void GetCountCountsAnAddedRow()
    {
        int before = bll.GetCount();
        AddNew("GetCount");
        Assert.Equal(before + 1, bll.GetCount());
    }

    [Fact]
    public void GetPageListGivesTheSecondFive()
    {
        // With seven rows, page two holds rows six and seven. It should match GetList with five
        // rows skipped, taking at most five.
        while (bll.GetCount() < 7)
            AddNew("Page");
        Assert.Equal(bll.GetList().Skip(5).Take(5).Select(s => s.ShipperID), bll.GetPageList(2).Select(s => s.ShipperID));
    }

    [Fact]
    public void TestTransCommitsBothWrites()
    {
        int before = bll.GetCount();
        Assert.True(bll.TestTrans());
        Assert.Equal(before + 2, bll.GetCount());
    }

    [Fact]
    public void NumberWithoutRowFindsAndChangesNothing()
    {
        // No row has number -1, so reads give null or false and writes report that no row changed.
        Assert.Null(bll.GetModel(-1));
        Assert.False(bll.Exists(-1));
        Assert.False(bll.Delete(-1));
        Assert.False(bll.Update(new Model.Shippers { ShipperID = -1, CompanyName = "None" }));
    }
}
