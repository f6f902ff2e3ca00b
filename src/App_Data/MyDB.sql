CREATE TABLE Products (PId INTEGER PRIMARY KEY, PName TEXT, PImage TEXT, PPrice REAL, PDescription TEXT, PCategory TEXT, PQuantity INTEGER);
CREATE TABLE ShopingCart (PId INTEGER PRIMARY KEY, PName TEXT, PQuantity INTEGER);
CREATE TABLE Slides (Image TEXT);
INSERT INTO Products VALUES (1, 'Red Shirt', '~/Images/blank.png', 25, 'A red cotton shirt.', 'Shirts', 5);
INSERT INTO Products VALUES (2, 'Blue Jeans', '~/Images/blank.png', 40.5, 'Blue denim jeans.', 'Trousers', 3);
INSERT INTO Products VALUES (3, 'Black Shoes', '~/Images/blank.png', 60, 'Black leather shoes.', 'Shoes', 2);
INSERT INTO Slides VALUES ('~/Images/blank.png');
INSERT INTO Slides VALUES ('~/Images/blank.png');
