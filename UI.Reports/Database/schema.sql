-- The program's database (SQLite). Program.cs makes a missing database file from this schema.
-- Each part of the business layer keeps its tables in its own section below.

-- ===== core (helper "data"): company, departments, positions, employees, groups, users and rights,
-- quick cards, report templates, dynamic report definitions =====
CREATE TABLE company (id INTEGER PRIMARY KEY AUTOINCREMENT, cmp_name TEXT, cmp_address1 TEXT, cmp_website TEXT, cmp_logo BLOB,
    cmp_isdefault INTEGER NOT NULL DEFAULT 0);
CREATE TABLE department (id INTEGER PRIMARY KEY AUTOINCREMENT, dept_code TEXT, dept_name TEXT, dept_parentid INTEGER NOT NULL DEFAULT 0);
CREATE TABLE position (id INTEGER PRIMARY KEY AUTOINCREMENT, posi_name TEXT);
CREATE TABLE employee (id INTEGER PRIMARY KEY AUTOINCREMENT, emp_pin TEXT NOT NULL, emp_ssn TEXT, emp_firstname TEXT,
    emp_lastname TEXT, emp_phone TEXT, emp_photo BLOB, emp_hiredate TEXT, emp_address TEXT, emp_firedate TEXT,
    emp_cardNumber TEXT, emp_country TEXT, emp_city TEXT, emp_state TEXT, emp_postal TEXT, emp_gender INTEGER,
    emp_birthday TEXT, nationalID TEXT, emp_operationmode INTEGER NOT NULL DEFAULT 0,
    department_id INTEGER REFERENCES department(id), position_id INTEGER REFERENCES position(id));
CREATE TABLE emp_group (id INTEGER PRIMARY KEY AUTOINCREMENT, group_name TEXT NOT NULL, employees TEXT);
CREATE TABLE users (id INTEGER PRIMARY KEY AUTOINCREMENT, user_name TEXT NOT NULL UNIQUE);
CREATE TABLE user_rights (user_id INTEGER NOT NULL REFERENCES users(id), menu TEXT NOT NULL, action TEXT NOT NULL);
CREATE TABLE card_entity (id INTEGER PRIMARY KEY AUTOINCREMENT, title TEXT, normal_img TEXT, active_img TEXT,
    datasource_type INTEGER, date_from TEXT, date_to TEXT, dtype INTEGER, fname TEXT, rtemplate_id INTEGER,
    rentity_id INTEGER, template_mode INTEGER);
CREATE TABLE rep_template (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, template BLOB, datasource_type INTEGER,
    template_type INTEGER, file_name TEXT);
CREATE TABLE report_entity (id INTEGER PRIMARY KEY AUTOINCREMENT, report_name TEXT, report_type INTEGER, dtype INTEGER,
    date_from TEXT, date_to TEXT, col_header_height INTEGER, row_height INTEGER, paper_kind INTEGER);
CREATE TABLE report_field (id INTEGER PRIMARY KEY AUTOINCREMENT, report_id INTEGER NOT NULL REFERENCES report_entity(id),
    field_key TEXT NOT NULL, checked INTEGER NOT NULL DEFAULT 1, sort INTEGER NOT NULL DEFAULT 0);

INSERT INTO company (cmp_name, cmp_isdefault) VALUES ('My Company', 1);
INSERT INTO users (user_name) VALUES ('admin');
INSERT INTO user_rights (user_id, menu, action)
    SELECT 1, m.menu, a.action FROM (SELECT 'REPORTEMP' AS menu UNION SELECT 'AttendanceReport' UNION SELECT 'Report_PayReport') m,
    (SELECT 'View' AS action UNION SELECT 'Update' UNION SELECT 'Delete') a;
-- ===== end of core =====


-- ===== attendance (helper "att"): work codes, punches, timetables with breaks and flexible entries,
-- shifts and schedules (employee shifts, temporary shifts, smart assignments), holidays, statistic items,
-- day summaries, day details, exceptions. Dates are 'yyyy-MM-dd', moments 'yyyy-MM-dd HH:mm:ss',
-- times of day 'HH:mm'. Results and minutes are minutes. =====
CREATE TABLE workcode (id INTEGER PRIMARY KEY AUTOINCREMENT, wc_code INTEGER NOT NULL, wc_name TEXT);
CREATE TABLE punches (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    punch_time TEXT NOT NULL, workcode INTEGER NOT NULL DEFAULT 0, punch_type INTEGER NOT NULL DEFAULT 0, operator_time TEXT);
CREATE TABLE timetable (id INTEGER PRIMARY KEY AUTOINCREMENT, timetable_name TEXT NOT NULL, timetable_start TEXT NOT NULL,
    timetable_end TEXT NOT NULL, timetable_flexible INTEGER NOT NULL DEFAULT 0);
CREATE TABLE timetable_break (id INTEGER PRIMARY KEY AUTOINCREMENT, timetable_id INTEGER NOT NULL REFERENCES timetable(id),
    break_start TEXT NOT NULL, break_end TEXT NOT NULL);
CREATE TABLE timetable_flexible (id INTEGER PRIMARY KEY AUTOINCREMENT, timetable_id INTEGER NOT NULL REFERENCES timetable(id),
    dayChangeAt TEXT NOT NULL);
-- A shift repeats every shift_cycle days; day_index 0 is the start_date of the employee's assignment.
CREATE TABLE shift (id INTEGER PRIMARY KEY AUTOINCREMENT, shift_name TEXT NOT NULL, shift_cycle INTEGER NOT NULL DEFAULT 7);
CREATE TABLE shift_detail (id INTEGER PRIMARY KEY AUTOINCREMENT, shift_id INTEGER NOT NULL REFERENCES shift(id),
    day_index INTEGER NOT NULL, timetable_id INTEGER NOT NULL REFERENCES timetable(id));
CREATE TABLE employee_shift (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    shift_id INTEGER NOT NULL REFERENCES shift(id), start_date TEXT NOT NULL, end_date TEXT NOT NULL);
CREATE TABLE employee_temp_shift (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    schedule_date TEXT NOT NULL, timetable_id INTEGER NOT NULL REFERENCES timetable(id));
-- One row per timetable a smart assignment may choose from.
CREATE TABLE smart_assign (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    start_date TEXT NOT NULL, end_date TEXT NOT NULL, timetable_id INTEGER NOT NULL REFERENCES timetable(id));
CREATE TABLE holiday (id INTEGER PRIMARY KEY AUTOINCREMENT, hor_name TEXT NOT NULL, hor_start TEXT NOT NULL, hor_end TEXT NOT NULL);
-- item_mode 1 = leave; item_main 1 = a main field (sign legend, payroll formula variables).
CREATE TABLE statistic_item (id INTEGER PRIMARY KEY AUTOINCREMENT, item_code INTEGER NOT NULL UNIQUE, item_desc TEXT NOT NULL,
    sign TEXT NOT NULL DEFAULT '', item_mode INTEGER NOT NULL DEFAULT 0, item_main INTEGER NOT NULL DEFAULT 0);
CREATE TABLE day_summary (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    att_date TEXT NOT NULL, item_code INTEGER NOT NULL REFERENCES statistic_item(item_code), item_results REAL NOT NULL DEFAULT 0,
    timetable_id INTEGER REFERENCES timetable(id));
CREATE TABLE day_details (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    att_date TEXT NOT NULL, timetable_id INTEGER REFERENCES timetable(id), checkin TEXT, checkout TEXT, roundin TEXT,
    roundout TEXT, workcode INTEGER NOT NULL DEFAULT 0, rworkedMinutes REAL);
CREATE TABLE exception_assign (id INTEGER PRIMARY KEY AUTOINCREMENT, employee_id INTEGER NOT NULL REFERENCES employee(id),
    exception_date TEXT NOT NULL, item_code INTEGER NOT NULL REFERENCES statistic_item(item_code), starttime TEXT NOT NULL,
    endtime TEXT NOT NULL);

-- The statistic items (pay codes) the reports name: check-in report 7, check-out report 8, punch cards 3,4,5,6,9,
-- sign grid 1-15.
INSERT INTO statistic_item (item_code, item_desc, sign, item_mode, item_main) VALUES
    (1, 'Required Work', '', 0, 0), (2, 'Absence', 'A', 0, 1), (3, 'Worked', 'W', 0, 1), (4, 'Overtime 1', 'O1', 0, 1),
    (5, 'Overtime 2', 'O2', 0, 1), (6, 'Overtime 3', 'O3', 0, 1), (7, 'Late In', 'L', 0, 1), (8, 'Early Out', 'E', 0, 1),
    (9, 'Break', '', 0, 0), (10, 'Daily Total', '', 0, 0), (11, 'Annual Leave', 'AL', 1, 1), (12, 'Sick Leave', 'SL', 1, 1),
    (13, 'Personal Leave', 'PL', 1, 1), (14, 'Business Trip', 'BT', 1, 1), (15, 'Holiday', 'H', 0, 1);
-- ===== end of attendance =====

-- ===== payroll (helper "pay"): salary settings, formulas, payroll records (stored results of the payroll run)
-- with their formula results and hourly details. Dates are text 'yyyy-MM-dd HH:mm:ss'. =====
-- employee.emp_operationmode: 0 a salary employee (pay groups weekly .. monthly), 1 a wage (hourly) one.
-- A department setting has for_department 1 and department_id; an employee's own has emp_pin.
-- salary_mode: 0 weekly, 1 bi-weekly, 2 semimonthly, 3 monthly; w_/b_start_from a day of week (0 = Sunday).
CREATE TABLE salary_setting (id INTEGER PRIMARY KEY AUTOINCREMENT, for_department INTEGER NOT NULL DEFAULT 0,
    department_id INTEGER REFERENCES department(id), emp_pin TEXT, salary_mode INTEGER NOT NULL DEFAULT 0,
    is_weekly INTEGER NOT NULL DEFAULT 0, is_beweekly INTEGER NOT NULL DEFAULT 0, is_semimonthly INTEGER NOT NULL DEFAULT 0,
    is_monthly INTEGER NOT NULL DEFAULT 0, w_start_from INTEGER NOT NULL DEFAULT 0, b_start_from INTEGER NOT NULL DEFAULT 0,
    s_start_from_first INTEGER NOT NULL DEFAULT 1, s_start_from_second INTEGER NOT NULL DEFAULT 16,
    m_start_from INTEGER NOT NULL DEFAULT 1);
-- payment_type: 0 other earning, 1 other deduction; formula_type: 0 system, 1 normal.
CREATE TABLE formula (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL, formula_expression TEXT, remarks TEXT,
    payment_type INTEGER NOT NULL DEFAULT 0, enabled INTEGER NOT NULL DEFAULT 1, is_system INTEGER NOT NULL DEFAULT 0,
    formula_type INTEGER NOT NULL DEFAULT 1);
CREATE TABLE payroll_record (id INTEGER PRIMARY KEY AUTOINCREMENT, emp_pin TEXT NOT NULL, time_period TEXT,
    date_start TEXT NOT NULL, date_end TEXT NOT NULL, basic_salary REAL NOT NULL DEFAULT 0,
    total_other_earnings REAL NOT NULL DEFAULT 0, total_other_deductions REAL NOT NULL DEFAULT 0, net_pay REAL NOT NULL DEFAULT 0,
    reimbursement_total REAL NOT NULL DEFAULT 0, repayment_total REAL NOT NULL DEFAULT 0);
-- A system result (formula_type 0) names its key_name and no formula.
CREATE TABLE payroll_formula_result (id INTEGER PRIMARY KEY AUTOINCREMENT,
    record_id INTEGER NOT NULL REFERENCES payroll_record(id), formula_type INTEGER NOT NULL DEFAULT 1, key_name TEXT,
    formula_id INTEGER REFERENCES formula(id), result REAL NOT NULL DEFAULT 0);
CREATE TABLE payroll_hourly_detail (id INTEGER PRIMARY KEY AUTOINCREMENT,
    result_id INTEGER NOT NULL REFERENCES payroll_formula_result(id), workcode INTEGER, work_date TEXT NOT NULL,
    round_in TEXT, round_out TEXT, minutes REAL NOT NULL DEFAULT 0, round_hours REAL NOT NULL DEFAULT 0,
    hourly_payment REAL NOT NULL DEFAULT 0, amount REAL NOT NULL DEFAULT 0);
-- ===== end of payroll =====
