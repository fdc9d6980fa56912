-- Attendance rows for tests and try-outs, on a fresh database: two employees, Mon 2026-11-02 .. Sun 2026-11-08.
-- Both work the weekly shift (timetable Day Mon-Fri); Fri 11-06 is a holiday; employee 2 has a temporary shift
-- (Late) on Wed 11-04 and a smart assignment (Flex or Late) on Sat 11-07.
INSERT INTO department (id, dept_code, dept_name) VALUES (1, 'D1', 'Production');
INSERT INTO employee (id, emp_pin, emp_firstname, emp_lastname, emp_cardNumber, department_id) VALUES
    (1, '1', 'Ann', 'Lee', 'C001', 1), (2, '2', 'Bob', 'Ray', 'C002', 1);
INSERT INTO workcode (wc_code, wc_name) VALUES (1, 'Project A'), (2, 'Travel');
INSERT INTO timetable (id, timetable_name, timetable_start, timetable_end, timetable_flexible) VALUES
    (1, 'Day', '08:00', '17:00', 0), (2, 'Late', '10:00', '19:00', 0), (3, 'Flex', '00:00', '23:59', 1);
INSERT INTO timetable_break (timetable_id, break_start, break_end) VALUES (1, '12:00', '13:00');
INSERT INTO timetable_flexible (timetable_id, dayChangeAt) VALUES (3, '06:00');
INSERT INTO shift (id, shift_name, shift_cycle) VALUES (1, 'Week', 7);
INSERT INTO shift_detail (shift_id, day_index, timetable_id) VALUES (1, 0, 1), (1, 1, 1), (1, 2, 1), (1, 3, 1), (1, 4, 1);
INSERT INTO employee_shift (employee_id, shift_id, start_date, end_date) VALUES
    (1, 1, '2026-11-02', '2026-12-31'), (2, 1, '2026-11-02', '2026-12-31');
INSERT INTO employee_temp_shift (employee_id, schedule_date, timetable_id) VALUES (2, '2026-11-04', 2);
INSERT INTO smart_assign (employee_id, start_date, end_date, timetable_id) VALUES
    (2, '2026-11-07', '2026-11-07', 3), (2, '2026-11-07', '2026-11-07', 2);
INSERT INTO holiday (hor_name, hor_start, hor_end) VALUES ('Founders Day', '2026-11-06', '2026-11-06');
INSERT INTO punches (employee_id, punch_time, workcode, punch_type, operator_time) VALUES
    (1, '2026-11-02 08:05:00', 0, 0, NULL), (1, '2026-11-02 17:00:00', 0, 0, NULL),
    (1, '2026-11-03 08:00:00', 0, 0, NULL), (1, '2026-11-03 16:30:00', 0, 0, NULL),
    (2, '2026-11-02 07:58:00', 0, 0, NULL), (2, '2026-11-02 12:00:00', 0, 0, NULL),
    (2, '2026-11-02 13:00:00', 0, 0, NULL), (2, '2026-11-02 17:02:00', 0, 0, NULL),
    (2, '2026-11-04 10:20:00', 0, 0, NULL), (2, '2026-11-04 19:00:00', 0, 0, NULL),
    (2, '2026-11-05 08:00:00', 1, 1, '2026-11-05 18:30:00'), (2, '2026-11-05 17:00:00', 1, 0, NULL),
    (2, '2026-11-07 09:00:00', 0, 0, NULL), (2, '2026-11-07 11:00:00', 0, 0, NULL),
    (2, '2026-11-07 12:00:00', 0, 0, NULL), (2, '2026-11-07 14:00:00', 0, 0, NULL),
    (2, '2026-11-07 15:00:00', 0, 0, NULL), (2, '2026-11-07 16:00:00', 0, 0, NULL);
INSERT INTO day_details (employee_id, att_date, timetable_id, checkin, checkout, roundin, roundout, workcode, rworkedMinutes) VALUES
    (1, '2026-11-02', 1, '2026-11-02 08:05:00', '2026-11-02 17:00:00', '2026-11-02 08:05:00', '2026-11-02 17:00:00', 0, 475),
    (1, '2026-11-03', 1, '2026-11-03 08:00:00', '2026-11-03 16:30:00', '2026-11-03 08:00:00', '2026-11-03 16:30:00', 0, 450),
    (2, '2026-11-02', 1, '2026-11-02 13:00:00', '2026-11-02 17:02:00', '2026-11-02 13:00:00', '2026-11-02 17:00:00', 0, 240),
    (2, '2026-11-02', 1, '2026-11-02 07:58:00', '2026-11-02 12:00:00', '2026-11-02 08:00:00', '2026-11-02 12:00:00', 0, 240),
    (2, '2026-11-04', 2, '2026-11-04 10:20:00', '2026-11-04 19:00:00', '2026-11-04 10:20:00', '2026-11-04 19:00:00', 0, 520),
    (2, '2026-11-05', 1, '2026-11-05 08:00:00', '2026-11-05 17:00:00', '2026-11-05 08:00:00', '2026-11-05 17:00:00', 1, 480),
    (2, '2026-11-07', 3, '2026-11-07 09:00:00', '2026-11-07 11:00:00', NULL, NULL, 0, 120),
    (2, '2026-11-07', 3, '2026-11-07 12:00:00', '2026-11-07 14:00:00', NULL, NULL, 0, 120),
    (2, '2026-11-07', 3, '2026-11-07 15:00:00', '2026-11-07 16:00:00', NULL, NULL, 0, 60);
INSERT INTO day_summary (employee_id, att_date, item_code, item_results, timetable_id) VALUES
    (1, '2026-11-02', 1, 480, 1), (1, '2026-11-02', 3, 475, 1), (1, '2026-11-02', 7, 5, 1),
    (1, '2026-11-03', 1, 480, 1), (1, '2026-11-03', 3, 450, 1), (1, '2026-11-03', 8, 30, 1),
    (1, '2026-11-04', 1, 480, 1), (1, '2026-11-04', 2, 480, 1),
    (1, '2026-11-05', 1, 480, 1), (1, '2026-11-05', 11, 480, 1),
    (2, '2026-11-02', 1, 480, 1), (2, '2026-11-02', 3, 480, 1),
    (2, '2026-11-03', 1, 480, 1), (2, '2026-11-03', 2, 480, 1),
    (2, '2026-11-04', 1, 540, 2), (2, '2026-11-04', 3, 520, 2), (2, '2026-11-04', 7, 20, 2),
    (2, '2026-11-05', 1, 480, 1), (2, '2026-11-05', 3, 480, 1),
    (2, '2026-11-07', 3, 300, 3), (2, '2026-11-07', 4, 60, 3);
INSERT INTO exception_assign (employee_id, exception_date, item_code, starttime, endtime) VALUES
    (1, '2026-11-05', 11, '2026-11-05 08:00:00', '2026-11-05 17:00:00'),
    (2, '2026-11-04', 14, '2026-11-04 08:00:00', '2026-11-04 10:00:00');
