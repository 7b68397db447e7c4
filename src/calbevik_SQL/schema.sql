-- ChouJiang database schema (T-SQL)
CREATE TABLE choujiang_people100888 (
    choujiang_people_key int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    choujiang_people_name nvarchar(50) NULL,
    choujiang_people_contact1 nvarchar(50) NULL,
    choujiang_people_markPlanState nvarchar(100) NULL,
    choujiang_people_selectedTime datetime NULL,
    choujiang_people_invalid int NULL,
    choujiang_people_planCode nvarchar(50) NULL,
    choujiang_people_tempCode nvarchar(50) NULL,
    choujiang_people_no1 int NULL
);
CREATE TABLE choujiang_round100888 (
    choujiang_round_key int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    choujiang_round_code int NULL,
    choujiang_round_planName nvarchar(100) NULL,
    choujiang_round_planNumber int NULL,
    choujiang_round_no1 int NULL,
    choujiang_round_invalid int NULL,
    choujiang_round_planCode nvarchar(50) NULL,
    choujiang_round_tempCode nvarchar(50) NULL
);
CREATE TABLE choujiang_time100888 (
    choujiang_time_key int NOT NULL PRIMARY KEY,
    choujiang_time_saomaS datetime NULL,
    choujiang_time_saomaE datetime NULL,
    choujiang_time_shouji_yaohaoS datetime NULL,
    choujiang_time_shouji_yaohaoE datetime NULL,
    choujiang_time_otherS datetime NULL,
    choujiang_time_otherE datetime NULL,
    choujiang_time_aS datetime NULL,
    choujiang_time_aE datetime NULL,
    choujiang_time_bS datetime NULL,
    choujiang_time_bE datetime NULL,
    choujiang_time_cS datetime NULL,
    choujiang_time_cE datetime NULL
);
INSERT INTO choujiang_time100888 VALUES (100001, '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00', '2000-01-01 00:00:00');
CREATE TABLE choujiang_values100888 (
    choujiang_values_name nvarchar(200) NULL,
    choujiang_values_contact1 nvarchar(200) NULL,
    choujiang_values_state int NULL,
    choujiang_values_invalid int NULL,
    choujiang_values_planCode nvarchar(200) NULL
);
