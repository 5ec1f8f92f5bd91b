-- The rows the program expects to find: the roles the client names by number (1 student, 2 teacher).
INSERT INTO dbo."Role" ("RoleId", "RoleName") VALUES (1, '学生'), (2, '教师') ON CONFLICT DO NOTHING;
SELECT setval(pg_get_serial_sequence('dbo."Role"', 'RoleId'), (SELECT max("RoleId") FROM dbo."Role"));
