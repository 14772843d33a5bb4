-- UDS 数据库: 表, 视图与初始数据
create extension pgcrypto;
create table T_DEPT (
    DEPT_ID serial primary key,
    DEPT_NAME varchar(100) not null,
    DEPT_ADDR varchar(200),
    DEPT_TEL varchar(50),
    DEPT_ENABLED int not null,
    DEPT_SORT int not null
);
create table T_USER (
    USER_ID serial primary key,
    USER_UID varchar(50) not null unique,
    USER_PASSWORD varchar(60) not null,
    USER_TRUENAME varchar(50) not null,
    USER_ROLES varchar(100) not null,
    USER_DEPT_ID int not null
);
create table T_MENU (
    MENU_ID int primary key,
    MENU_FATHERID int not null,
    MENU_LEVEL int not null,
    MENU_NAME varchar(100) not null,
    MENU_URL varchar(200),
    MENU_ENABLED int not null,
    MENU_MEMO varchar(200)
);
create table T_USER_ROLE (USER_UID varchar(50) not null, ROLE_ID int not null, primary key (USER_UID, ROLE_ID));
create table T_ROLE_MENU (ROLE_ID int not null, MENU_ID int not null references T_MENU, primary key (ROLE_ID, MENU_ID));
create view V_USER_ROLE_DEPT_MENU as
    select u.USER_UID, u.USER_DEPT_ID, ur.ROLE_ID, m.MENU_ID, m.MENU_NAME, m.MENU_LEVEL, m.MENU_FATHERID, m.MENU_URL
    from T_USER u join T_USER_ROLE ur on ur.USER_UID = u.USER_UID
    join T_ROLE_MENU rm on rm.ROLE_ID = ur.ROLE_ID join T_MENU m on m.MENU_ID = rm.MENU_ID;

insert into T_DEPT (DEPT_NAME, DEPT_ADDR, DEPT_TEL, DEPT_ENABLED, DEPT_SORT) values
    ('总部', '北京市东城区1号', '010-10000001', 1, 1),
    ('财务部', '北京市东城区1号', '010-10000002', 1, 2),
    ('人事部', '北京市东城区2号', '010-10000003', 1, 3),
    ('技术部', '北京市海淀区8号', '010-10000004', 1, 4),
    ('市场部', '上海市浦东新区6号', '021-10000005', 1, 5),
    ('旧仓库', '天津市河西区3号', '022-10000006', 0, 6);
-- 角色1看见全部菜单, 角色2只看见机构管理; 口令存为 bcrypt 散列(口令 admin, dept)
insert into T_USER (USER_UID, USER_PASSWORD, USER_TRUENAME, USER_ROLES, USER_DEPT_ID) values
    ('admin', crypt('admin', gen_salt('bf')), '系统管理员', '1', 1),
    ('dept', crypt('dept', gen_salt('bf')), '机构管理员', '2', 1);
insert into T_USER_ROLE values ('admin', 1), ('dept', 2);
insert into T_MENU values
    (1, 0, 0, 'UDS', null, 1, '根菜单'),
    (2, 1, 1, '机构管理', null, 1, '机构'),
    (3, 2, 2, '机构列表', '../DeptMgr/DeptList.aspx', 1, '机构的添加, 编辑, 删除'),
    (4, 1, 1, '系统管理', null, 1, '系统'),
    (5, 4, 2, '菜单列表', '../MenuMgr/MenuList.aspx', 1, '菜单树');
insert into T_ROLE_MENU values (1, 1), (1, 2), (1, 3), (1, 4), (1, 5), (2, 2), (2, 3);
