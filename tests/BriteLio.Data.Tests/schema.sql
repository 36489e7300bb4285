DROP VIEW IF EXISTS people_view;
DROP TABLE IF EXISTS people;
CREATE TABLE people (
  person_id serial PRIMARY KEY,
  full_name text NOT NULL,
  age integer NULL,
  salary numeric(12,2) NULL,
  birth_date timestamp NULL,
  active boolean NOT NULL,
  kind integer NOT NULL
);
CREATE VIEW people_view AS
  SELECT p.*, CASE WHEN age >= 18 THEN 'adult' ELSE 'minor' END AS age_group FROM people p;
CREATE OR REPLACE FUNCTION scope_identity() RETURNS bigint AS 'SELECT lastval()' LANGUAGE sql;
