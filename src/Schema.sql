CREATE TABLE rx_master (recordid int PRIMARY KEY, code varchar(10));
CREATE TABLE rx_pharmacy (DEA varchar(20), Name varchar(100), address varchar(100), city varchar(50), state int, zip varchar(10));
