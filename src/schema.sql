-- CyveTix back office schema (MariaDB, utf8mb4).
-- Load into an existing database, as often as needed: mysql cyvetix < src/schema.sql
-- Every table is dropped and created again, so loading this file resets all data.
-- No foreign keys are enforced: ids are renumbered by hand and -1 means "none".
-- Columns read by position after "select *" keep their id first and their name second.

SET NAMES utf8mb4;
SET SESSION sql_mode = 'NO_ENGINE_SUBSTITUTION';

-- ---------------------------------------------------------------- menu groups

-- One row per (main group, second group) pair; a main group without second groups has one row
-- with second_group_id -1. Read by position: [0] main_group_id, [1] main_group_name.
DROP TABLE IF EXISTS item_main_group;
CREATE TABLE item_main_group (
    main_group_id INT NOT NULL,
    main_group_name VARCHAR(60) NULL DEFAULT '',
    second_group_id INT NOT NULL DEFAULT -1,
    KEY ix_item_main_group_main (main_group_id),
    KEY ix_item_main_group_second (second_group_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS descriptors_menu_item_slu;
CREATE TABLE descriptors_menu_item_slu (
    dmi_slu_id INT NOT NULL PRIMARY KEY,
    dmi_slu_name VARCHAR(60) NULL DEFAULT '',
    ticket_class INT NULL DEFAULT -1,
    tax_group INT NULL DEFAULT -1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- menu items

-- Dishes (item_type 0, 2..6) and condiments (item_type 1, slu_id -1).
-- class_id packs the weighed/discount/service flags (see ItemList.Dt2Show); 6 = discount and service.
DROP TABLE IF EXISTS menu_item;
CREATE TABLE menu_item (
    item_id INT NOT NULL PRIMARY KEY,
    item_name1 VARCHAR(100) NULL DEFAULT '',
    item_name2 VARCHAR(100) NULL DEFAULT '',
    slu_id INT NULL DEFAULT -1,
    nlu VARCHAR(60) NULL DEFAULT '',
    slu_priority INT NULL DEFAULT 0,
    item_type INT NULL DEFAULT 0,
    class_id INT NULL DEFAULT 6,
    ticket_class INT NULL DEFAULT -1,
    tax_group INT NULL DEFAULT -1,
    print_class INT NULL DEFAULT -1,
    major_group INT NULL DEFAULT -1,
    family_group INT NULL DEFAULT -1,
    commission_type INT NULL DEFAULT 0,
    commission_value DECIMAL(12,2) NULL DEFAULT 0,
    price_1 DECIMAL(12,2) NULL DEFAULT 0,
    unit_1 VARCHAR(30) NULL DEFAULT '',
    price_2 DECIMAL(12,2) NULL DEFAULT 0,
    unit_2 VARCHAR(30) NULL DEFAULT '',
    price_3 DECIMAL(12,2) NULL DEFAULT 0,
    unit_3 VARCHAR(30) NULL DEFAULT '',
    price_4 DECIMAL(12,2) NULL DEFAULT 0,
    unit_4 VARCHAR(30) NULL DEFAULT '',
    price_5 DECIMAL(12,2) NULL DEFAULT 0,
    unit_5 VARCHAR(30) NULL DEFAULT '',
    cost_1 DECIMAL(12,2) NULL DEFAULT 0,
    surcharge_1 DECIMAL(12,2) NULL DEFAULT 0,
    surcharge_2 DECIMAL(12,2) NULL DEFAULT 0,
    surcharge_3 DECIMAL(12,2) NULL DEFAULT 0,
    surcharge_4 DECIMAL(12,2) NULL DEFAULT 0,
    surcharge_5 DECIMAL(12,2) NULL DEFAULT 0,
    is_time_price INT NULL DEFAULT 0,
    price_per_minute INT NULL DEFAULT 0,
    no_access_mgr BIT(1) NULL DEFAULT b'0',
    KEY ix_menu_item_slu (slu_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Unit lines of an item; show_order 0 is the line the item list shows.
-- ctype_*: commission type 0 none, 1 ratio (percent), 2 fixed amount.
DROP TABLE IF EXISTS menu_unit_commission;
CREATE TABLE menu_unit_commission (
    unit_id INT NOT NULL PRIMARY KEY,
    item_id INT NOT NULL,
    unit VARCHAR(30) NULL DEFAULT '',
    price DECIMAL(12,2) NULL DEFAULT 0,
    cost DECIMAL(12,2) NULL DEFAULT 0,
    vip_price DECIMAL(12,2) NULL DEFAULT 0,
    ctype_worker INT NULL DEFAULT 0,
    cvalue_worker DECIMAL(12,2) NULL DEFAULT 0,
    ctype_seller INT NULL DEFAULT 0,
    cvalue_seller DECIMAL(12,2) NULL DEFAULT 0,
    show_order INT NULL DEFAULT 0,
    KEY ix_menu_unit_commission_item (item_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by position: [0] item_class_id.
DROP TABLE IF EXISTS menu_item_class;
CREATE TABLE menu_item_class (
    item_class_id INT NOT NULL PRIMARY KEY,
    item_class_name VARCHAR(60) NULL DEFAULT '',
    weight_entry_required BIT(1) NULL DEFAULT b'0',
    print_group INT NULL DEFAULT -1,
    discount_itemizer INT NULL DEFAULT 0,
    service_itemizer INT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS item_unit;
CREATE TABLE item_unit (
    unit_id INT NOT NULL PRIMARY KEY,
    unit_name VARCHAR(30) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Condiment groups (the column names are spelled as the program spells them).
DROP TABLE IF EXISTS condiment_groups;
CREATE TABLE condiment_groups (
    scomdiment_groups_id INT NOT NULL PRIMARY KEY,
    comdiment_groups_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS condiment_membership;
CREATE TABLE condiment_membership (
    condiment_groups_id INT NOT NULL,
    menu_item_id INT NOT NULL,
    PRIMARY KEY (condiment_groups_id, menu_item_id),
    KEY ix_condiment_membership_item (menu_item_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS course_group;
CREATE TABLE course_group (
    course_group_id INT NOT NULL PRIMARY KEY,
    course_group_name VARCHAR(60) NULL DEFAULT '',
    slu_id INT NULL DEFAULT -1,
    menu_item_id INT NULL DEFAULT -1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS course_detail;
CREATE TABLE course_detail (
    course_group_id INT NOT NULL DEFAULT -1,
    menu_item_id INT NOT NULL DEFAULT -1,
    KEY ix_course_detail_group (course_group_id),
    KEY ix_course_detail_item (menu_item_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS bargain_price_item;
CREATE TABLE bargain_price_item (
    bargain_item_number INT NOT NULL DEFAULT -1,
    KEY ix_bargain_price_item_number (bargain_item_number)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS price_scheme;
CREATE TABLE price_scheme (
    price_scheme_id INT NOT NULL PRIMARY KEY,
    price_scheme_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS item_num;
CREATE TABLE item_num (
    item_num_id INT NOT NULL PRIMARY KEY,
    item_num_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS order_detail_default;
CREATE TABLE order_detail_default (
    order_detail_default_id INT NOT NULL PRIMARY KEY,
    order_detail_default_name VARCHAR(60) NULL DEFAULT '',
    menu_item_id INT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- classes and report groups

DROP TABLE IF EXISTS ticket_class;
CREATE TABLE ticket_class (
    ticket_class_id INT NOT NULL PRIMARY KEY,
    ticket_class_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS print_class;
CREATE TABLE print_class (
    print_class_id INT NOT NULL PRIMARY KEY,
    print_class_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS major_group;
CREATE TABLE major_group (
    major_group_id INT NOT NULL PRIMARY KEY,
    major_group_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS family_group;
CREATE TABLE family_group (
    family_group_id INT NOT NULL PRIMARY KEY,
    family_group_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- taxes

-- Global tax settings; the tax screen inserts its row when the table is empty.
DROP TABLE IF EXISTS tax_primary;
CREATE TABLE tax_primary (
    tax_id INT NOT NULL PRIMARY KEY,
    tax_name VARCHAR(60) NULL DEFAULT '',
    amount DECIMAL(12,2) NULL DEFAULT 0,
    include_service INT NULL DEFAULT 0,
    include_discount INT NULL DEFAULT 0,
    round INT NULL DEFAULT 0,
    tax_type INT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by position: [0] tax_group_id, [1] tax_group_name.
DROP TABLE IF EXISTS tax_group;
CREATE TABLE tax_group (
    tax_group_id INT NOT NULL PRIMARY KEY,
    tax_group_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by position: [0] tax_id, [1] tax_name.
DROP TABLE IF EXISTS tax;
CREATE TABLE tax (
    tax_id INT NOT NULL PRIMARY KEY,
    tax_name VARCHAR(60) NULL DEFAULT '',
    display_name VARCHAR(60) NULL DEFAULT '',
    tax_type INT NULL DEFAULT 0,
    amount DECIMAL(12,2) NULL DEFAULT 0,
    start_amount DECIMAL(12,2) NULL DEFAULT 0,
    end_amount DECIMAL(12,2) NULL DEFAULT 1000000,
    tax_group INT NULL DEFAULT -1,
    KEY ix_tax_group (tax_group)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- remarks

-- Read by position: [0] remark_group_id, [1] remark_group_name. remark_type is a bit mask.
DROP TABLE IF EXISTS remark_group;
CREATE TABLE remark_group (
    remark_group_id INT NOT NULL PRIMARY KEY,
    remark_group_name VARCHAR(60) NULL DEFAULT '',
    remark_type INT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Read by position: [0] remark_item_id, [1] remark_item_name.
DROP TABLE IF EXISTS remark_item;
CREATE TABLE remark_item (
    remark_item_id INT NOT NULL PRIMARY KEY,
    remark_item_name VARCHAR(60) NULL DEFAULT '',
    remark_group_id INT NULL DEFAULT -1,
    KEY ix_remark_item_group (remark_group_id)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- staff

DROP TABLE IF EXISTS employee_class;
CREATE TABLE employee_class (
    employee_class_id INT NOT NULL PRIMARY KEY,
    employee_class_name VARCHAR(60) NULL DEFAULT '',
    open_menu_item BIT(1) NULL DEFAULT b'0',
    open_employee_info BIT(1) NULL DEFAULT b'0',
    open_employee_class BIT(1) NULL DEFAULT b'0'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS employee;
CREATE TABLE employee (
    employee_id INT NOT NULL PRIMARY KEY,
    employee_name VARCHAR(60) NULL DEFAULT '',
    employee_pwd VARCHAR(60) NULL DEFAULT '',
    employee_class INT NULL DEFAULT -1,
    skiller_group_id INT NULL DEFAULT -1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS skiller_group;
CREATE TABLE skiller_group (
    group_id INT NOT NULL PRIMARY KEY,
    group_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS skiller_level;
CREATE TABLE skiller_level (
    skiller_level_id INT NOT NULL PRIMARY KEY,
    skiller_level_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS operation_log;
CREATE TABLE operation_log (
    operation_log_id INT NOT NULL PRIMARY KEY,
    operation_log_name VARCHAR(255) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- payments and vouchers

DROP TABLE IF EXISTS payment;
CREATE TABLE payment (
    payment_id INT NOT NULL PRIMARY KEY,
    payment_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS service_charge;
CREATE TABLE service_charge (
    service_charge_id INT NOT NULL PRIMARY KEY,
    service_charge_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS discount;
CREATE TABLE discount (
    discount_id INT NOT NULL PRIMARY KEY,
    discount_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS ticket;
CREATE TABLE ticket (
    ticket_id INT NOT NULL PRIMARY KEY,
    ticket_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS customer_class;
CREATE TABLE customer_class (
    customer_class_id INT NOT NULL PRIMARY KEY,
    customer_class_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS consume_limit;
CREATE TABLE consume_limit (
    consume_limit_id INT NOT NULL PRIMARY KEY,
    consume_limit_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS dcb;
CREATE TABLE dcb (
    dcb_id INT NOT NULL PRIMARY KEY,
    dcb_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS msg_setting;
CREATE TABLE msg_setting (
    msg_setting_id INT NOT NULL PRIMARY KEY,
    msg_setting_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS inventory;
CREATE TABLE inventory (
    inventory_id INT NOT NULL PRIMARY KEY,
    inventory_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS delivery_fee;
CREATE TABLE delivery_fee (
    delivery_fee_id INT NOT NULL PRIMARY KEY,
    delivery_fee_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- devices and printing

-- Read by position: [0] customer_display_id. type is 0/1 (VFD).
DROP TABLE IF EXISTS customer_display;
CREATE TABLE customer_display (
    customer_display_id INT NOT NULL PRIMARY KEY,
    customer_display_name VARCHAR(60) NULL DEFAULT '',
    type INT NULL DEFAULT 0,
    com_port INT NULL DEFAULT 1,
    baud_rate INT NULL DEFAULT 9600,
    num_data_bit INT NULL DEFAULT 8,
    num_stop_bits INT NULL DEFAULT 0,
    parity_type INT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS user_workstations;
CREATE TABLE user_workstations (
    user_workstations_id INT NOT NULL PRIMARY KEY,
    user_workstations_name VARCHAR(60) NULL DEFAULT '',
    customer_display INT NULL DEFAULT -1,
    customer_receipt_printer INT NULL DEFAULT -1,
    guest_check_printer INT NULL DEFAULT -1,
    takeout_printer INT NULL DEFAULT -1
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- print_table_number is the cut-paper flag (BIT(1), reads "True"/"False").
DROP TABLE IF EXISTS print_devices;
CREATE TABLE print_devices (
    print_device_id INT NOT NULL PRIMARY KEY,
    print_device_name VARCHAR(60) NULL DEFAULT '',
    printer_name VARCHAR(255) NULL DEFAULT '',
    paper_width INT NULL DEFAULT 80,
    check_info_print INT NULL DEFAULT 5,
    header INT NULL DEFAULT 1,
    trailer INT NULL DEFAULT 1,
    baud_rate INT NULL DEFAULT 9600,
    redirection_device_id INT NULL DEFAULT 0,
    print_table_number BIT(1) NULL DEFAULT b'0',
    parity_type INT NULL DEFAULT 2,
    num_data_bit INT NULL DEFAULT 8,
    num_stop_bits INT NULL DEFAULT 2
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS descriptors_headers;
CREATE TABLE descriptors_headers (
    descriptors_headers_id INT NOT NULL PRIMARY KEY,
    descriptors_headers_name VARCHAR(60) NULL DEFAULT '',
    line_1 VARCHAR(255) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS descriptors_trailers;
CREATE TABLE descriptors_trailers (
    descriptors_trailers_id INT NOT NULL PRIMARY KEY,
    descriptors_trailers_name VARCHAR(60) NULL DEFAULT '',
    line_1 VARCHAR(255) NULL DEFAULT '',
    line_2 VARCHAR(255) NULL DEFAULT '',
    line_3 VARCHAR(255) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS table_info;
CREATE TABLE table_info (
    table_info_id INT NOT NULL PRIMARY KEY,
    table_info_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- restaurant and reports

DROP TABLE IF EXISTS restaurant;
CREATE TABLE restaurant (
    restaurant_id INT NOT NULL PRIMARY KEY,
    restaurant_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS show_config;
CREATE TABLE show_config (
    show_config_id INT NOT NULL PRIMARY KEY,
    show_config_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS restaurant_period;
CREATE TABLE restaurant_period (
    restaurant_period_id INT NOT NULL PRIMARY KEY,
    restaurant_period_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS period_class;
CREATE TABLE period_class (
    period_class_id INT NOT NULL PRIMARY KEY,
    period_class_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS rvc_center;
CREATE TABLE rvc_center (
    rvc_center_id INT NOT NULL PRIMARY KEY,
    rvc_center_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS rvc_center_class;
CREATE TABLE rvc_center_class (
    rvc_center_class_id INT NOT NULL PRIMARY KEY,
    rvc_center_class_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS reasons;
CREATE TABLE reasons (
    reasons_id INT NOT NULL PRIMARY KEY,
    reasons_name VARCHAR(60) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

DROP TABLE IF EXISTS macros;
CREATE TABLE macros (
    macros_name VARCHAR(60) NOT NULL PRIMARY KEY,
    macros_value VARCHAR(255) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- single-row settings

-- Updated without WHERE: exactly one row.
DROP TABLE IF EXISTS vip_setting;
CREATE TABLE vip_setting (
    ip_addr VARCHAR(255) NULL DEFAULT ''
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Updated without WHERE: exactly one row. The program writes times as 'yyyy-MM-dd H-mm-ss',
-- which DATETIME accepts.
DROP TABLE IF EXISTS webreport_setting;
CREATE TABLE webreport_setting (
    cr_url VARCHAR(255) NULL DEFAULT '',
    cr_port INT NULL DEFAULT 80,
    cr_res_id VARCHAR(60) NULL DEFAULT '',
    cr_res_pwd VARCHAR(60) NULL DEFAULT '',
    cr_last_endtime DATETIME NULL DEFAULT '2000-01-01 00:00:00',
    cr_last_time DATETIME NULL DEFAULT '2000-01-01 00:00:00'
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- ---------------------------------------------------------------- rows the program expects

INSERT INTO vip_setting (ip_addr) VALUES ('');

INSERT INTO webreport_setting (cr_url, cr_port, cr_res_id, cr_res_pwd, cr_last_endtime, cr_last_time)
VALUES ('', 80, '', '', '2000-01-01 00:00:00', '2000-01-01 00:00:00');

-- Recycle bin: main group 9999 holding second group 9999; recycled items get slu_id 9999.
INSERT INTO descriptors_menu_item_slu (dmi_slu_id, dmi_slu_name, ticket_class, tax_group)
VALUES (9999, '回收站', -1, -1);
INSERT INTO item_main_group (main_group_id, main_group_name, second_group_id)
VALUES (9999, '回收站', 9999);

INSERT INTO macros (macros_name, macros_value) VALUES ('SYNC_PAD_PDA', '0');

-- Administrator: employee 999, password 999, in a class with every right.
INSERT INTO employee_class (employee_class_id, employee_class_name, open_menu_item, open_employee_info, open_employee_class)
VALUES (1, '系统管理员', 1, 1, 1);
INSERT INTO employee (employee_id, employee_name, employee_pwd, employee_class, skiller_group_id)
VALUES (999, '管理员', '999', 1, -1);
