using System.Data;
using ra.ce.common;
using ra.ce.fin.CargoCareJob;
using Xunit;
public class Smoke {
  [Fact] public void Works() {
    var ds = new DataSet();
    bool ok = ceSqlMethod.sqlWork.OpenTable("T", "select 1 as a, 'x' as b, 1.5 as c", ref ds);
    Assert.True(ok, ceSqlMethod.sqlWork.GetErrorMsg);
    Assert.Equal(1, ds.Tables["T"].Rows[0]["a"]);
  }
}
