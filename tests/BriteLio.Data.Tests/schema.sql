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
DROP VIEW IF EXISTS orders_view;
DROP TABLE IF EXISTS order_lines;
DROP TABLE IF EXISTS orders;
CREATE TABLE orders (order_id serial PRIMARY KEY, customer text NOT NULL);
CREATE TABLE order_lines (
  line_id serial PRIMARY KEY,
  order_id integer NOT NULL REFERENCES orders (order_id),
  product text NOT NULL,
  quantity integer NOT NULL
);
CREATE VIEW orders_view AS
  SELECT o.*, (SELECT COUNT(*) FROM order_lines l WHERE l.order_id = o.order_id) AS line_count FROM orders o;
