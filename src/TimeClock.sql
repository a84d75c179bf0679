CREATE TABLE IF NOT EXISTS employee (
    EmployeeID VARCHAR(20) PRIMARY KEY,
    FirstName VARCHAR(50),
    Password VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS clocking (
    ClockingID INT AUTO_INCREMENT PRIMARY KEY,
    EmployeeID VARCHAR(20),
    State INT,
    ClockTime DATETIME
);

CREATE OR REPLACE VIEW currentemployeestate AS
SELECT e.EmployeeID,
    COALESCE((SELECT c.State FROM clocking c WHERE c.EmployeeID = e.EmployeeID ORDER BY c.ClockingID DESC LIMIT 1), 0) AS CurrentState
FROM employee e;
