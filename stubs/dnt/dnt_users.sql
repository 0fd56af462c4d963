-- 替身：Discuz!NT 论坛的会员表（只含 EvreTix.DZNT 用到的列），启动时据此创建 App_Data/dnt.db
CREATE TABLE dnt_users (uid INTEGER PRIMARY KEY AUTOINCREMENT, username TEXT NOT NULL UNIQUE, password TEXT NOT NULL);
