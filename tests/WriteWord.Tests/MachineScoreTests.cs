using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WriteSysEntity.DB;
using WriteWord;
using WriteWord.MachineScore;
using Xunit;

public class MachineScoreTests
{
    /// <summary>Starts db/start.sh's PostgreSQL with this test's own database (App.config), makes the model's tables if
    /// missing, and fills the word lists scoring reads.</summary>
    private static int Seed()
    {
        var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "db", "start.sh"))) dir = dir.Parent;
        var start = new ProcessStartInfo("bash", "db/start.sh") { WorkingDirectory = dir.FullName, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
        start.EnvironmentVariables["WRITESYS_DB"] = "WriteWordTests";
        var p = Process.Start(start);
        string log = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
        p.WaitForExit();
        Assert.True(p.ExitCode == 0, log);
        EfPostgres.Postgres.Install();
        EfPostgres.Postgres.CreateTables(ConfigurationManager.ConnectionStrings["WriteSysEntities"].ConnectionString);
        using (WriteSysEntities db = new WriteSysEntities(ConfigurationManager.ConnectionStrings["WriteSysEntities"].ConnectionString))
        {
            foreach (var o in db.ToBe.ToList().Cast<object>().Concat(db.Personpro.ToList()).Concat(db.Vague.ToList()).Concat(db.Neg.ToList())
                .Concat(db.Abst.ToList()).Concat(db.Punctuation.ToList()).Concat(db.TokenConvertWord.ToList()).Concat(db.TokenSrcWord.ToList())
                .Concat(db.WordDict.ToList()).Concat(db.WordLevel.ToList()))
                db.DeleteObject(o);
            db.SaveChanges();
            var category = new Category { CategoryName = "College", EnGradeScores = 90 };
            db.AddToCategory(category);
            foreach (string s in new[] { "is", "are" }) db.AddToToBe(new ToBe { ToBeContent = s });
            foreach (var s in new[] { Tuple.Create("I", 1), Tuple.Create("my", 1), Tuple.Create("you", 2), Tuple.Create("They", 3) })
                db.AddToPersonpro(new Personpro { PersonproContent = s.Item1, PersonproType = s.Item2 });
            db.AddToVague(new Vague { vagueContent = "some" });
            db.AddToNeg(new Neg { negContent = "boring" });
            db.AddToAbst(new Abst { abstContent = "opinion" });
            db.SaveChanges();
            var basic = new WordLevel { WordLevelName = "basic" };
            var advanced = new WordLevel { WordLevelName = "advanced" };
            db.AddToWordLevel(basic);
            db.AddToWordLevel(advanced);
            db.SaveChanges();
            db.AddToWordDict(new WordDict { Word = "school", CategoryID = category.CategoryID, WordLevelID = basic.WordLevelID });
            db.AddToWordDict(new WordDict { Word = "opinion", CategoryID = category.CategoryID, WordLevelID = advanced.WordLevelID });
            db.AddToTokenConvertWord(new TokenConvertWord { WordStr = "students", TokenSrcWord = new TokenSrcWord { WordStr = "student" } });
            db.SaveChanges();
            return category.CategoryID;
        }
    }

    [Fact]
    public void AutoCalculateDocScoresAnEssayFileByTheLevelsWeightsAndNorm()
    {
        int level = Seed();
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        File.WriteAllText(file,
            "Many students think that school uniforms are useful. Uniforms make every student look equal and save time in the morning.\r\n" +
            "However, some people believe uniforms are boring. They say students should choose their own clothes. This is a fair point.\r\n" +
            "In my opinion, uniforms help students focus on lerning. I think every school should keep them.");
        var doc = new DocParameter { level = level, Standard_WordCount = 112, inputStr = File.ReadAllText(file), egScores = 100, userid = 1 };
        File.Delete(file);
        var weights = new[] { "流利程度:30%", "组织与架构:20%", "词汇选择:10%", "主题与思想:30%", "文章内容:10%" }
            .Select(t => new TypePercent { pingfenType = t.Split(':')[0], ScoresPercent = t.Split(':')[1] }).ToList();
        var norms = new List<ExerNorm> { new ExerNorm { CategoryID = level, Standard_StartWordCount = 10, Standard_ToBePercentage = 2, Standard_VaguePercentage = 1 } };

        UniversitySource us = new CalcuScore().DocPingFen(doc, weights, norms);

        Assert.Equal(new[] { 30.0, 20, 10, 30, 10 }, new[] { us.FDScore, us.aFWScore, us.GSScore, us.TATSCorse, us.ACScore });
        Assert.Equal(90, us.ASScore);
        // 56 words of 112 (0.5) and 1 misspelling in 56 words (0.82): 66 of 100, times 10%.
        Assert.Equal(7, us.DourSSo);
        Assert.Contains("The essay has 56 words; 112 are required.\r\n", us.PingYu);
        Assert.Contains("1 word(s) are misspelled.\r\n", us.PingYu);
        Assert.Contains("Forms of \"be\" are 5.4% of the words (at most 2%)", us.PingYu);
        Assert.Contains("Vague words are 1.8% of the words (at most 1%)", us.PingYu);
        Assert.DoesNotContain("paragraph", us.PingYu);
        Assert.Equal(us.DouFD + us.DourAFW + us.DourGS + us.DouTAT + us.DourSSo, us.douAll);
    }
}
