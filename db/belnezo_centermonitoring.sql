-- The database of the tool and the five tables it moves to and from Excel.
create database if not exists belnezo_centermonitoring default character set utf8mb4;
use belnezo_centermonitoring;

-- 监测设备表
create table if not exists jcsbb (
  id int auto_increment primary key,
  sbbh varchar(50),
  sbmc varchar(100),
  azwz varchar(200)
);

-- 监控设备表
create table if not exists jksbb (
  id int auto_increment primary key,
  sbbh varchar(50),
  sbmc varchar(100),
  azwz varchar(200)
);

-- 灯控设备表
create table if not exists dksbb (
  id int auto_increment primary key,
  sbbh varchar(50),
  sbmc varchar(100),
  azwz varchar(200)
);

-- 维护表_设备
create table if not exists whb_sb (
  id int auto_increment primary key,
  sbbh varchar(50),
  whsj datetime,
  whr varchar(50),
  whnr varchar(500)
);

-- 报警条件表
create table if not exists bjtjb (
  id int auto_increment primary key,
  jcxm varchar(100),
  sx double,
  xx double
);

-- the user of the tool's connection string
create user if not exists 'datatran'@'localhost' identified by 'datatran';
grant all on belnezo_centermonitoring.* to 'datatran'@'localhost';
