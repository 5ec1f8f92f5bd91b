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
