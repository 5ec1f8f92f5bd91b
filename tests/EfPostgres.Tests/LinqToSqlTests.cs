// LINQ to SQL (Mono's System.Data.Linq, SQL Server's own generator) reading the same PostgreSQL tables through
// the connection DbProviderFactories hands out for System.Data.SqlClient once the provider is installed.
using System;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using EfPgTest;
using Xunit;

namespace EfPostgres.Tests
{
    [Table(Name = "eftest.Blog")]
    public class LBlog
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int Id;
        [Column] public string Name;
        [Column] public bool IsActive;
    }

    public class LinqDb : DataContext
    {
        public LinqDb(DbConnection connection) : base(connection, new AttributeMappingSource()) { }
        public Table<LBlog> Blogs { get { return GetTable<LBlog>(); } }

        [Function(Name = "dbo.reg", IsComposable = true)]
        public bool? reg([Parameter(DbType = "VarChar(5000)")] string source, [Parameter(DbType = "VarChar(1000)")] string regexp, [Parameter(DbType = "Bit")] bool? ignorecase)
        {
            return (bool?)ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), source, regexp, ignorecase).ReturnValue;
        }
    }

    public class LinqToSqlTests
    {
        [Fact]
        public void ReadsTheSameTables()
        {
            Db.Ready();
            using (var ctx = new TestEntities())
            {
                foreach (var n in new[] { "l2s-cat sat", "l2s-concat", "l2s-The Cat" }) ctx.Blogs.AddObject(new Blog { Name = n, IsActive = n != "l2s-concat", Created = DateTime.Today });
                ctx.SaveChanges();
            }
            var con = DbProviderFactories.GetFactory("System.Data.SqlClient").CreateConnection();
            con.ConnectionString = Db.ProviderConnectionString;
            using (var db = new LinqDb(con))
            {
                var mine = db.Blogs.Where(b => b.Name.StartsWith("l2s-"));
                string word = @"\bcat\b";
                Assert.Equal(new[] { "l2s-cat sat" }, mine.Where(b => db.reg(b.Name, word, false) == true).Select(b => b.Name).ToArray());
                Assert.Equal(2, mine.Count(b => db.reg(b.Name, word, true) == true));
                var ids = mine.Select(b => b.Id).Skip(1).Take(1000).ToList();
                Assert.Equal(2, ids.Count);
                Assert.Equal(2, db.Blogs.Count(b => ids.Contains(b.Id) && b.Name.Contains("at")));
                Assert.Equal(2, mine.Count(b => b.IsActive));
                Assert.Equal("l2s-cat sat", mine.OrderBy(b => b.Id).First().Name);
            }
        }
    }
}
