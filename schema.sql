create table site (id int primary key, name varchar(255));
insert into site values (1, 'Sample site');
