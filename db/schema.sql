CREATE DATABASE IF NOT EXISTS mis;
GRANT ALL ON mis.* TO mis@localhost IDENTIFIED BY 'mis';
USE mis;
CREATE TABLE IF NOT EXISTS invoice (InvoiceDate DATE);
CREATE OR REPLACE PROCEDURE sp_MisReports(flag INT, FromDate DATETIME, ToDate DATETIME, OUT returnval VARCHAR(2))
SELECT MONTHNAME(InvoiceDate) MonthName, COUNT(*) Quantity FROM invoice
WHERE flag = 4 AND YEAR(InvoiceDate) = YEAR(ToDate)
GROUP BY MONTH(InvoiceDate) ORDER BY MONTH(InvoiceDate);
