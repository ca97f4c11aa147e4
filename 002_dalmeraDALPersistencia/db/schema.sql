-- Schema of the billing database used by the DAL (MariaDB).
-- Each table holds the columns that the DAL's SQL uses; types follow the entity properties.

-- BEGIN NF -- NF: invoices (NF, NFTRANSICAO, UC_FATURAMENTO and the tables they join)
-- END NF

-- BEGIN G1 -- G1: general registers
-- END G1

-- BEGIN G2 -- G2: network and metering
-- END G2

-- BEGIN G3 -- G3: consumer units, readings and consumption
-- END G3

-- BEGIN G4 -- G4: tariffs, agreements and distributed generation
-- END G4

-- BEGIN G5 -- G5: users, sectors, company and configuration
-- END G5

-- BEGIN G6 -- G6: temporary invoice tables
-- END G6

-- BEGIN G7 -- G7: receipts, statistics and invoices
-- END G7

-- BEGIN RabbitMQ -- RabbitMQ
CREATE TABLE IF NOT EXISTS RABBITMQ (ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY);
ALTER TABLE RABBITMQ ADD COLUMN IF NOT EXISTS JSON TEXT, ADD COLUMN IF NOT EXISTS NOME_FILA VARCHAR(100),
  ADD COLUMN IF NOT EXISTS FILA_LIDA TINYINT(1);
-- END RabbitMQ
