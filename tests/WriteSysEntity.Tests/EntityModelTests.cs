using System.Data.Objects;
using System.Linq;
using WriteSysEntity.DB;
using Xunit;

namespace WriteSysEntity.Tests
{
    public class EntityModelTests
    {
        // The context reads its model (WriteSysModel.csdl/.ssdl/.msl) through the configured connection
        // string, and each set's class has to agree with the model's entity type and its table mapping:
        // a property, type, nullability, key or relationship the metadata lacks makes a set fail here.
        [Fact]
        public void EveryEntitySetMapsToItsTable()
        {
            EfPostgres.Postgres.Install();
            using (var ctx = new WriteSysEntities())
            {
                var sets = typeof(WriteSysEntities).GetProperties()
                    .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>)).ToList();
                Assert.Equal(172, sets.Count);
                Assert.All(sets, p => Assert.Contains("[dbo].[" + p.Name + "]", ((ObjectQuery)p.GetValue(ctx, null)).ToTraceString()));
            }
        }
    }
}
