PRAGMA journal_mode=WAL;
create table tAdmin (fid integer primary key autoincrement, fuserName text, fpassword text, flastLoginTime text, flastLoginIP text, floginTimes integer default 0);
create table tAddressList (fid integer primary key autoincrement, fName text, fTel text, fQQ text, fEmail text, fWorkUnit text, fJob text, fAddress text, fZipCode text, fNote text, fCreateTime text);
insert into tAdmin (fuserName, fpassword) values ('admin', '21232F297A57A5A743894A0E4A801FC3');
