-- The rows the program expects to find (db/start.sh puts them in once the tables are made).
-- The roles the client names by number (1 student, 2 teacher).
INSERT INTO dbo."Role" ("RoleId", "RoleName") VALUES (1, '学生'), (2, '教师') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('dbo."Role"', 'RoleId'), (SELECT max("RoleId") FROM dbo."Role"));
-- The personal pronouns machine scoring counts by person (1 first, 2 second, 3 third); it needs each person.
INSERT INTO dbo."Personpro" ("PersonproContent", "PersonproType")
SELECT w, t FROM (VALUES ('I',1),('me',1),('my',1),('mine',1),('myself',1),('we',1),('us',1),('our',1),('ours',1),('ourselves',1),
  ('you',2),('your',2),('yours',2),('yourself',2),('yourselves',2),
  ('he',3),('him',3),('his',3),('himself',3),('she',3),('her',3),('hers',3),('herself',3),('it',3),('its',3),('itself',3),
  ('they',3),('them',3),('their',3),('theirs',3),('themselves',3)) AS v(w, t)
WHERE NOT EXISTS (SELECT 1 FROM dbo."Personpro");
-- The forms of "be" whose share of an essay machine scoring measures.
INSERT INTO dbo."ToBe" ("ToBeContent")
SELECT w FROM (VALUES ('am'),('is'),('are'),('was'),('were'),('be'),('been'),('being')) AS v(w)
WHERE NOT EXISTS (SELECT 1 FROM dbo."ToBe");
-- Exercise categories (levels): the ids the client names (analysis advice by category 1 CET4四级, 2 CET6六级,
-- 3 TEM4英专四级, 4 TEM8英专八级, 7 考研; words imported into 10 and, second level, 12). Machine scoring reads the
-- exercise's category; without a grade score (EnGradeScores) it gives the paper's total.
INSERT INTO dbo."Category" ("CategoryID", "CategoryName")
VALUES (1, 'CET4四级'), (2, 'CET6六级'), (3, 'TEM4英专四级'), (4, 'TEM8英专八级'), (7, '考研'), (10, '其他'), (12, '文学')
ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('dbo."Category"', 'CategoryID'), (SELECT max("CategoryID") FROM dbo."Category"));
-- The kinds of extended words, by the ids the vocabulary import gives the tags [同] [反] [合] [常] [派] and the names
-- marking shows as labels (同义词: ...).
INSERT INTO dbo."WordTypes" ("WordTypeId", "WordTypeName")
VALUES (1, '同义词'), (2, '反义词'), (3, '合词'), (4, '常用词'), (5, '派生词') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('dbo."WordTypes"', 'WordTypeId'), (SELECT max("WordTypeId") FROM dbo."WordTypes"));
-- The file types exercise files and courseware are filed under: the extension, dot included.
INSERT INTO dbo."FileType" ("FileTypeName")
SELECT n FROM (VALUES ('.doc'),('.docx'),('.txt'),('.pdf'),('.ppt')) AS v(n)
WHERE NOT EXISTS (SELECT 1 FROM dbo."FileType");
-- Article types of exercises, exam questions, model essays and sentences.
INSERT INTO dbo."ArticleType" ("ArticleTypeName")
SELECT n FROM (VALUES ('记叙文'),('议论文'),('说明文'),('应用文')) AS v(n)
WHERE NOT EXISTS (SELECT 1 FROM dbo."ArticleType");
-- Themes (题材) of exercises, essays, model essays and the sentence library.
INSERT INTO dbo."Theme" ("ThemeName")
SELECT n FROM (VALUES ('校园生活'),('社会'),('科技'),('环境'),('文化')) AS v(n)
WHERE NOT EXISTS (SELECT 1 FROM dbo."Theme");
-- The part-of-speech tags the tagger (POSTag) gives, with their meanings: the legend beside 词性标注's tagged text.
INSERT INTO dbo."Endowed" ("EndowedContent", "EndowedContentMeaning")
SELECT t, m FROM (VALUES ('CC','并列连词'),('CD','基数词'),('DT','限定词'),('EX','存在句的there'),('IN','介词或从属连词'),
  ('JJ','形容词'),('JJR','形容词比较级'),('JJS','形容词最高级'),('MD','情态动词'),('NN','名词原形'),('NNP','专有名词'),
  ('NNS','名词复数'),('PRP','人称代词'),('PRP$','物主代词'),('RB','副词'),('RBR','副词比较级'),('RBS','副词最高级'),
  ('SYM','符号'),('TO','to'),('UH','感叹词'),('VB','动词原形'),('VBD','动词过去式'),('VBG','动词ING'),('VBN','动词过去分词'),
  ('VBP','动词非第三人称单数现在式'),('VBZ','动词第三人称单数现在式'),('WDT','wh限定词'),('WP','wh代词'),('WP$','wh物主代词'),
  ('WRB','wh副词'),('.','句末标点'),(',','逗号'),(':','冒号、分号、破折号、省略号'),('-LRB-','左括号'),('-RRB-','右括号'),
  ('``','左引号'),('''''','右引号'),('$','货币符号')) AS v(t, m)
WHERE NOT EXISTS (SELECT 1 FROM dbo."Endowed" WHERE "EndowedContent" = t);
-- The first administrator (administrators sign in by name; no operation makes one): admin, password admin, stored as
-- the client's PassWordToMd5 makes it. Change the password under 修改密码 after the first sign-in.
INSERT INTO dbo."SysAdmin" ("SysUserName", "Pwd", "RealName")
SELECT 'admin', substr(md5('admin'), 4, 27), '管理员' WHERE NOT EXISTS (SELECT 1 FROM dbo."SysAdmin" WHERE "SysUserName" = 'admin');
