CREATE TABLE Customers (
    CustomerID serial PRIMARY KEY,
    FirstName varchar(40) NOT NULL,
    LastName varchar(40) NOT NULL,
    Address varchar(80) NOT NULL,
    City varchar(40) NOT NULL,
    State char(2) NOT NULL
);

INSERT INTO Customers (FirstName, LastName, Address, City, State)
SELECT (ARRAY['Anna', 'Ben', 'Carla', 'David', 'Emma', 'Frank'])[1 + n % 6],
       (ARRAY['Miller', 'Smith', 'Jones', 'Brown', 'Taylor'])[1 + n % 5] || ' ' || n,
       n || ' Main Street',
       (ARRAY['Dallas', 'Austin', 'Houston'])[1 + n % 3],
       'TX'
FROM generate_series(1, 150) AS n;
