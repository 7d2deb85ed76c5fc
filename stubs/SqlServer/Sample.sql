INSERT INTO rx_master (recordid, code) VALUES (1, 'NY');
INSERT INTO rx_pharmacy (DEA, Name, address, city, state, zip) VALUES ('AB1234563', 'Main Street Pharmacy', '12 Main Street', 'Albany', 1, '12207');
