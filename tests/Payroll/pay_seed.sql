-- Payroll rows for tests and try-outs, on a fresh database (they can go beside att_seed.sql).
-- Departments: Office (11, monthly from the 1st), its child Sales (12, no setting: inherits Office's),
-- Workshop (13, weekly from Monday). Employees (emp_operationmode 0 salary, 1 wage):
-- 101 Carl (Office) monthly, 102 Dana (Sales) monthly inherited, 103 Eve (Workshop) weekly,
-- 104 Finn (Office) own setting semimonthly 1st/16th, 106 Hal (Sales) own setting bi-weekly from Monday,
-- 105 Gia (Workshop) wage = hourly.
INSERT INTO department (id, dept_code, dept_name, dept_parentid) VALUES
    (11, 'P1', 'Office', 0), (12, 'P2', 'Sales', 11), (13, 'P3', 'Workshop', 0);
INSERT INTO employee (id, emp_pin, emp_firstname, emp_lastname, emp_operationmode, department_id) VALUES
    (101, '101', 'Carl', 'Hart', 0, 11), (102, '102', 'Dana', 'Moss', 0, 12), (103, '103', 'Eve', 'Stone', 0, 13),
    (104, '104', 'Finn', 'Ward', 0, 11), (105, '105', 'Gia', 'Park', 1, 13), (106, '106', 'Hal', 'Young', 0, 12);
INSERT INTO salary_setting (for_department, department_id, emp_pin, salary_mode, is_weekly, is_beweekly, is_semimonthly,
    is_monthly, w_start_from, b_start_from, s_start_from_first, s_start_from_second, m_start_from) VALUES
    (1, 11, NULL, 3, 0, 0, 0, 1, 0, 0, 1, 16, 1),
    (1, 13, NULL, 0, 1, 0, 0, 0, 1, 0, 1, 16, 1),
    (0, NULL, '104', 2, 0, 0, 1, 0, 0, 0, 1, 16, 1),
    (0, NULL, '106', 1, 0, 1, 0, 0, 0, 1, 1, 16, 1);
INSERT INTO workcode (wc_code, wc_name) VALUES (21, 'Assembly'), (22, 'Packing');
INSERT INTO formula (id, name, formula_expression, remarks, payment_type, enabled, is_system, formula_type) VALUES
    (1, 'Overtime Pay', '[PC4_h]*[BS]/[SD]/8*1.5', 'time and a half', 0, 1, 0, 1),
    (2, 'Late Deduction', '[PC7_m]*0.5', NULL, 1, 1, 0, 1),
    (3, 'Hourly Wage', '[PC3_h]*15', NULL, 0, 0, 0, 1);
-- Carl: November and October; Dana: November with a repayment; Eve: week Mon 11-30 .. Sun 12-06;
-- Finn: first half of November; Hal: Mon 11-23 .. Sun 12-06; Gia: hourly Mon 11-02 .. Sun 11-08.
INSERT INTO payroll_record (id, emp_pin, time_period, date_start, date_end, basic_salary, total_other_earnings,
    total_other_deductions, net_pay, reimbursement_total, repayment_total) VALUES
    (1, '101', 'Monthly', '2026-11-01', '2026-11-30', 3000, 200, 50, 3180, 30, 0),
    (2, '101', 'Monthly', '2026-10-01', '2026-10-31', 3000, 0, 0, 3000, 0, 0),
    (3, '102', 'Monthly', '2026-11-01', '2026-11-30', 2800, 0, 20, 2760, 0, 20),
    (4, '103', 'Weekly', '2026-11-30', '2026-12-06', 600, 45, 0, 645, 0, 0),
    (5, '104', 'Semimonthly', '2026-11-01', '2026-11-15', 1500, 0, 0, 1500, 0, 0),
    (6, '106', 'Biweekly', '2026-11-23', '2026-12-06', 1200, 0, 10, 1190, 0, 0),
    (7, '105', 'Hourly', '2026-11-02', '2026-11-08', 0, 210, 0, 210, 0, 0);
INSERT INTO payroll_formula_result (id, record_id, formula_type, key_name, formula_id, result) VALUES
    (1, 1, 1, NULL, 1, 200), (2, 1, 1, NULL, 2, 50), (3, 3, 1, NULL, 2, 20), (4, 4, 1, NULL, 1, 45),
    (5, 6, 1, NULL, 2, 10), (6, 7, 1, NULL, 3, 210), (7, 7, 0, 'Overtime', NULL, 0), (8, 1, 0, 'Overtime', NULL, 0),
    (9, 1, 0, 'Absence', NULL, 0);
INSERT INTO payroll_hourly_detail (result_id, workcode, work_date, round_in, round_out, minutes, round_hours,
    hourly_payment, amount) VALUES
    (6, 22, '2026-11-03', '2026-11-03 08:00:00', '2026-11-03 16:00:00', 480, 8, 15, 120),
    (6, 21, '2026-11-02', '2026-11-02 08:00:00', '2026-11-02 12:00:00', 240, 4, 15, 60),
    (6, 0, '2026-11-04', '2026-11-04 09:00:00', '2026-11-04 11:00:00', 120, 2, 15, 30);
