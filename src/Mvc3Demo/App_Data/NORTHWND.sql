-- PostgreSQL stand-in for the NORTHWND database of SQL Server: the Orders table, the paging procedure and sample orders.
DROP SCHEMA IF EXISTS dbo CASCADE;
CREATE SCHEMA dbo;
CREATE TABLE dbo."Orders" ("OrderID" int PRIMARY KEY, "CustomerID" char(5), "EmployeeID" int, "OrderDate" timestamp,
  "RequiredDate" timestamp, "ShippedDate" timestamp, "ShipVia" int, "Freight" numeric(19,4), "ShipName" varchar(40),
  "ShipAddress" varchar(60), "ShipCity" varchar(15), "ShipRegion" varchar(15), "ShipPostalCode" varchar(10), "ShipCountry" varchar(15));
CREATE FUNCTION dbo."P_GetPagedOrders2005"("startIndex" int, "endIndex" int) RETURNS SETOF dbo."Orders" LANGUAGE sql AS $$
  SELECT (o).* FROM (SELECT o, row_number() OVER (ORDER BY o."OrderID") AS n FROM dbo."Orders" o) t
  WHERE n BETWEEN "startIndex" AND "endIndex" ORDER BY n $$;
INSERT INTO dbo."Orders" VALUES
(10248,'VINET',5,'1996-07-04','1996-08-01','1996-07-16',3,32.38,'Vins et alcools Chevalier','59 rue de l''Abbaye','Reims',NULL,'51100','France'),
(10249,'TOMSP',6,'1996-07-05','1996-08-16','1996-07-10',1,11.61,'Toms Spezialitäten','Luisenstr. 48','Münster',NULL,'44087','Germany'),
(10250,'HANAR',4,'1996-07-08','1996-08-05','1996-07-12',2,65.83,'Hanari Carnes','Rua do Paço, 67','Rio de Janeiro','RJ','05454-876','Brazil'),
(10251,'VICTE',3,'1996-07-08','1996-08-05','1996-07-15',1,41.34,'Victuailles en stock','2, rue du Commerce','Lyon',NULL,'69004','France'),
(10252,'SUPRD',4,'1996-07-09','1996-08-06','1996-07-11',2,51.30,'Suprêmes délices','Boulevard Tirou, 255','Charleroi',NULL,'B-6000','Belgium'),
(10253,'HANAR',3,'1996-07-10','1996-07-24','1996-07-16',2,58.17,'Hanari Carnes','Rua do Paço, 67','Rio de Janeiro','RJ','05454-876','Brazil'),
(10254,'CHOPS',5,'1996-07-11','1996-08-08','1996-07-23',2,22.98,'Chop-suey Chinese','Hauptstr. 31','Bern',NULL,'3012','Switzerland'),
(10255,'RICSU',9,'1996-07-12','1996-08-09','1996-07-15',3,148.33,'Richter Supermarkt','Starenweg 5','Genève',NULL,'1204','Switzerland'),
(10256,'WELLI',3,'1996-07-15','1996-08-12','1996-07-17',2,13.97,'Wellington Importadora','Rua do Mercado, 12','Resende','SP','08737-363','Brazil'),
(10257,'HILAA',4,'1996-07-16','1996-08-13','1996-07-22',3,81.91,'HILARION-Abastos','Carrera 22 con Ave. Carlos Soublette #8-35','San Cristóbal','Táchira','5022','Venezuela'),
(10258,'ERNSH',1,'1996-07-17','1996-08-14','1996-07-23',1,140.51,'Ernst Handel','Kirchgasse 6','Graz',NULL,'8010','Austria'),
(10259,'CENTC',4,'1996-07-18','1996-08-15','1996-07-25',3,3.25,'Centro comercial Moctezuma','Sierras de Granada 9993','México D.F.',NULL,'05022','Mexico'),
(10260,'OTTIK',4,'1996-07-19','1996-08-16','1996-07-29',1,55.09,'Ottilies Käseladen','Mehrheimerstr. 369','Köln',NULL,'50739','Germany'),
(10261,'QUEDE',4,'1996-07-19','1996-08-16','1996-07-30',2,3.05,'Que Delícia','Rua da Panificadora, 12','Rio de Janeiro','RJ','02389-673','Brazil');
