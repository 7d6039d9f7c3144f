-- Reference rows the code looks up but never creates on an empty database:
-- Status 1 and 2 (CreateVersion takes 1 "in work", MakeVersRO sets 2 "archive"; names as F_devimport gives them)
-- and RegsDictionary ID 1 (Create_Registrator gives every new registrar this prototype).
-- The tables have the columns the ORM makes from the classes Status and RegsDictionary; existing rows are kept.
CREATE TABLE IF NOT EXISTS `Status` (`Id` INT NOT NULL, `Name` VARCHAR(50) NULL, `OptimisticLockField` INT NULL, `GCRecord` INT NULL, PRIMARY KEY (`Id`)) DEFAULT CHARSET=utf8mb4;
INSERT IGNORE INTO `Status` (`Id`, `Name`, `OptimisticLockField`) VALUES (1, 'В работе', 0), (2, 'Архив', 0);
CREATE TABLE IF NOT EXISTS `RegsDictionary` (`ID` INT NOT NULL AUTO_INCREMENT, `Vid_dev` INT NULL, PRIMARY KEY (`ID`)) DEFAULT CHARSET=utf8mb4;
INSERT IGNORE INTO `RegsDictionary` (`ID`) VALUES (1);
