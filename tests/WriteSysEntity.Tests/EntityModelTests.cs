using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Linq;
using WriteSysEntity.DB;
using Xunit;

namespace WriteSysEntity.Tests
{
    public class EntityModelTests
    {
        // EF4 reads the entity classes and the assembly's relationship declarations before it can map
        // them to the model; a navigation property whose relationship, role or end type is not declared,
        // or a set without its class, makes this load fail.
        [Fact]
        public void EveryEntitySetLoadsAsAnObjectSpaceType()
        {
            var items = new ObjectItemCollection();
            items.LoadFromAssembly(typeof(WriteSysEntities).Assembly);
            var loaded = items.GetItems<EntityType>().Select(t => t.Name).ToList();
            var sets = typeof(WriteSysEntities).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0].Name).ToList();
            Assert.Equal(172, sets.Count);
            Assert.Empty(sets.Except(loaded));
            Assert.All(items.GetItems<AssociationType>(), a => Assert.Equal(2, a.AssociationEndMembers.Count));
        }
    }
}
