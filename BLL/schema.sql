CREATE TABLE IF NOT EXISTS Shippers (
    ShipperID serial PRIMARY KEY,
    CompanyName varchar(40) NOT NULL,
    Phone varchar(24)
);
INSERT INTO Shippers (CompanyName, Phone)
SELECT * FROM (VALUES ('Speedy Express', '(503) 555-9831'), ('United Package', '(503) 555-3199'), ('Federal Shipping', '(503) 555-9931')) AS v
WHERE NOT EXISTS (SELECT 1 FROM Shippers);
