// EF4 ObjectContext round trips on PostgreSQL through the provider, and the values the T-SQL rewrites give.
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using EfPgTest;
using Xunit;

namespace EfPostgres.Tests
{
    public class EfTests
    {
        public EfTests() { Db.Ready(); }

        [Fact]
        public void InsertUpdateDeleteAndNavigation()
        {
            int id;
            using (var ctx = new TestEntities())
            {
                var b = new Blog { Name = "crud", IsActive = true, Created = new DateTime(2020, 1, 2, 3, 4, 5) };
                b.Posts.Add(new Post { Title = "p1" });
                b.Posts.Add(new Post { Title = "p2" });
                ctx.Blogs.AddObject(b);
                ctx.SaveChanges();
                id = b.Id;
                Assert.True(id > 0);
                Assert.All(b.Posts, p => Assert.Equal(id, p.BlogId));
            }
            using (var ctx = new TestEntities())
            {
                int lazy = 0;
                foreach (var b in ctx.Blogs.Where(x => x.Id == id)) lazy += b.Posts.Count; // lazy load inside an open query
                Assert.Equal(2, lazy);
                var blog = ctx.Blogs.First(x => x.Id == id);
                blog.Name = "crud2";
                ctx.DeleteObject(blog.Posts.First(p => p.Title == "p1"));
                ctx.SaveChanges();
            }
            using (var ctx = new TestEntities())
            {
                var post = ctx.Posts.Single(x => x.BlogId == id);
                Assert.Equal("p2", post.Title);
                Assert.Equal("crud2", post.Blog.Name);
                Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), post.Blog.Created);
                ctx.DeleteObject(ctx.Blogs.Single(x => x.Id == id));
                ctx.SaveChanges();
                Assert.Equal(0, ctx.Posts.Count(x => x.BlogId == id));
                Assert.False(ctx.Blogs.Any(x => x.Id == id));
            }
        }
    
        private static void Seed(string prefix, params Blog[] blogs)
        {
            using (var ctx = new TestEntities())
            {
                foreach (var b in blogs) { b.Name = prefix + b.Name; ctx.Blogs.AddObject(b); }
                ctx.SaveChanges();
            }
        }

        [Fact]
        public void FiltersPagingOrderingAndGrouping()
        {
            var day = new DateTime(2021, 1, 1);
            var a = new Blog { Name = "a", IsActive = true, Rating = 3, Created = day };
            a.Posts.Add(new Post { Title = "t2" });
            a.Posts.Add(new Post { Title = "t1" });
            Seed("q-", a, new Blog { Name = "b", IsActive = false, Rating = 5, Created = day }, new Blog { Name = "c", IsActive = true, Created = day },
                new Blog { Name = "d", IsActive = false, Rating = 1, Created = day }, new Blog { Name = "e", IsActive = true, Rating = 4, Created = day });
            string prefix = "q-", part = "-c";
            var names = new[] { "q-a", "q-e" };
            using (var ctx = new TestEntities())
            {
                var q = ctx.Blogs.Where(b => b.Name.StartsWith(prefix));
                Assert.Equal(new[] { "q-b", "q-c" }, q.OrderBy(b => b.Name).Skip(1).Take(2).Select(b => b.Name).ToArray());
                Assert.Equal("q-c", q.Where(b => b.Name.Contains(part)).Select(b => b.Name).Single());
                Assert.Equal(new[] { "q-a", "q-e" }, q.Where(b => names.Contains(b.Name)).OrderBy(b => b.Name).Select(b => b.Name).ToArray());
                Assert.Equal(3, q.Count(b => b.IsActive));
                Assert.Equal(2, q.Count(b => !b.IsActive));
                Assert.Equal("q-c", q.OrderBy(b => b.Rating).Select(b => b.Name).First());        // NULL sorts first, as on SQL Server
                Assert.Equal("q-b", q.OrderByDescending(b => b.Rating).Select(b => b.Name).First());
                Assert.Equal(13, q.Sum(b => b.Rating));
                Assert.Equal(5, q.Max(b => b.Rating));
                Assert.Equal(1, q.Select(b => b.Created).Distinct().Count());
                Assert.False(q.Any(b => b.Name == "q-z"));
                var groups = q.GroupBy(b => b.IsActive).Select(g => new { g.Key, N = g.Count() }).ToList();
                Assert.Equal(3, groups.Single(g => g.Key).N);
                Assert.Equal(2, groups.Single(g => !g.Key).N);
                // TOP inside UNION ALL branches, and OUTER APPLY with TOP (1)
                var ends = q.OrderBy(b => b.Name).Take(1).Concat(q.OrderByDescending(b => b.Name).Take(1)).Select(b => b.Name).ToList();
                Assert.Equal(new[] { "q-a", "q-e" }, ends.OrderBy(n => n));
                var firstPost = q.Select(b => new { b.Name, Post = b.Posts.OrderBy(p => p.Title).FirstOrDefault() }).ToList();
                Assert.Equal("t1", firstPost.Single(x => x.Name == "q-a").Post.Title);
                Assert.Null(firstPost.Single(x => x.Name == "q-b").Post);
            }
        }

        [Fact]
        public void FunctionsGiveSqlServerValues()
        {
            Seed("", new Blog { Name = "Hello World ", IsActive = true, Rating = 7, Created = new DateTime(2021, 3, 4, 23, 6, 7) });
            string world = "World";
            using (var ctx = new TestEntities())
            {
                var r = ctx.Blogs.Where(b => b.Name == "Hello World ").Select(b => new
                {
                    Index = b.Name.IndexOf(world),                   // CHARINDEX
                    Length = b.Name.Length,                          // LEN ignores trailing spaces
                    Sub = b.Name.Substring(6, 5).ToUpper(),
                    Joined = b.Name.Trim() + "!",                     // '+' on strings
                    b.Created.Year, b.Created.Month, b.Created.Day, b.Created.Hour, b.Created.Minute, b.Created.Second, // DATEPART
                    Date = EntityFunctions.TruncateTime(b.Created),  // CONVERT(..., 102)
                    Later = EntityFunctions.AddDays(b.Created, 30),  // DATEADD
                    Days = EntityFunctions.DiffDays(b.Created, EntityFunctions.AddHours(b.Created, 2)), // DATEDIFF counts midnights
                    Months = EntityFunctions.DiffMonths(b.Created, new DateTime(2022, 1, 1)),
                    High = b.Rating > 5,                             // CASE ... cast(1 as bit)
                }).First();                                          // TOP (1)
                Assert.Equal(6, r.Index);
                Assert.Equal(11, r.Length);
                Assert.Equal("WORLD", r.Sub);
                Assert.Equal("Hello World!", r.Joined);
                Assert.Equal(new[] { 2021, 3, 4, 23, 6, 7 }, new[] { r.Year, r.Month, r.Day, r.Hour, r.Minute, r.Second });
                Assert.Equal(new DateTime(2021, 3, 4), r.Date);
                Assert.Equal(new DateTime(2021, 4, 3, 23, 6, 7), r.Later);
                Assert.Equal(1, r.Days);
                Assert.Equal(10, r.Months);
                Assert.True(r.High);
            }
        }
    }
}
