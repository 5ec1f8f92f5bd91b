// A small EF4 model (Model/Test.csdl, .ssdl, .msl) with EntityObject classes like 007's, on tables in schema eftest.
using System;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.CompilerServices;

[assembly: EdmSchema]
[assembly: EdmRelationship("EfPgTest", "FK_Post_Blog", "Blog", RelationshipMultiplicity.One, typeof(EfPgTest.Blog), "Post", RelationshipMultiplicity.Many, typeof(EfPgTest.Post), true)]

namespace EfPgTest
{
    public class TestEntities : ObjectContext
    {
        public TestEntities() : base(Db.EntityConnectionString, "TestEntities") { ContextOptions.LazyLoadingEnabled = true; }
        public ObjectSet<Blog> Blogs { get { return CreateObjectSet<Blog>("Blogs"); } }
        public ObjectSet<Post> Posts { get { return CreateObjectSet<Post>("Posts"); } }
    }

    public abstract class Entity : EntityObject
    {
        protected RelationshipManager Rel { get { return ((IEntityWithRelationships)this).RelationshipManager; } }
        protected void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
        {
            ReportPropertyChanging(name); field = value; ReportPropertyChanged(name);
        }
    }

    [EdmEntityType(NamespaceName = "EfPgTest", Name = "Blog")]
    public class Blog : Entity
    {
        private int id; private string name; private bool isActive; private int? rating; private DateTime created;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)] public int Id { get { return id; } set { Set(ref id, value); } }
        [EdmScalarProperty(IsNullable = false)] public string Name { get { return name; } set { Set(ref name, value); } }
        [EdmScalarProperty(IsNullable = false)] public bool IsActive { get { return isActive; } set { Set(ref isActive, value); } }
        [EdmScalarProperty] public int? Rating { get { return rating; } set { Set(ref rating, value); } }
        [EdmScalarProperty(IsNullable = false)] public DateTime Created { get { return created; } set { Set(ref created, value); } }
        [EdmRelationshipNavigationProperty("EfPgTest", "FK_Post_Blog", "Post")]
        public EntityCollection<Post> Posts { get { return Rel.GetRelatedCollection<Post>("EfPgTest.FK_Post_Blog", "Post"); } }
    }

    [EdmEntityType(NamespaceName = "EfPgTest", Name = "Post")]
    public class Post : Entity
    {
        private int id, blogId; private string title;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)] public int Id { get { return id; } set { Set(ref id, value); } }
        [EdmScalarProperty(IsNullable = false)] public int BlogId { get { return blogId; } set { Set(ref blogId, value); } }
        [EdmScalarProperty(IsNullable = false)] public string Title { get { return title; } set { Set(ref title, value); } }
        [EdmRelationshipNavigationProperty("EfPgTest", "FK_Post_Blog", "Blog")]
        public Blog Blog
        {
            get { return Rel.GetRelatedReference<Blog>("EfPgTest.FK_Post_Blog", "Blog").Value; }
            set { Rel.GetRelatedReference<Blog>("EfPgTest.FK_Post_Blog", "Blog").Value = value; }
        }
    }
}
