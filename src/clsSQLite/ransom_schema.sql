-- Settings database ransom.db3 of Block RansomWare, created by Program.InitializeProgram when the file holds no tables.
-- Columns read with (int)reader[...] are declared INT, so System.Data.SQLite returns them as Int32.

create table tb_environ (status INT default 0, data01 TEXT, data02 TEXT, data03 TEXT, data04 TEXT);
insert into tb_environ (status) values (0);

create table tb_option (autorun INT, usingidletime INT, idletime INT, usinghotkey INT, ctrl INT, alt INT, shift INT, hotkey INT);
insert into tb_option (autorun, usingidletime, idletime, usinghotkey, ctrl, alt, shift, hotkey) values (0, 0, 10, 0, 1, 1, 0, 18);

create table tb_ransom_option (start_ransom INT, display_popup INT, deny_popup INT, kill_process INT);
insert into tb_ransom_option (start_ransom, display_popup, deny_popup, kill_process) values (0, 1, 1, 0);

create table tb_backup_option (start_backup INT, target_folder TEXT, base_on_allow TEXT, maxsize INT, display_popup INT, latest_backup_date INT);
insert into tb_backup_option (start_backup, target_folder, base_on_allow, maxsize, display_popup) values (0, '', 'D', 100, 1);

create table tb_securefolder (seqno INTEGER, folder TEXT, targetfolder TEXT, isbackup TEXT);

create table tb_predefined_ransom_process (seqno INTEGER, apply INTEGER, kind TEXT, name TEXT, language TEXT, remark TEXT);
insert into tb_predefined_ransom_process (seqno, apply, kind, name, language, remark) values (1, 1, 'C', 'Microsoft Corporation', 'msg_predefined_allow_microsoft', '');
insert into tb_predefined_ransom_process (seqno, apply, kind, name, language, remark) values (2, 1, 'C', 'Microsoft Windows', 'msg_predefined_allow_windows', '');

create table tb_ransom_user_process (seqno INTEGER, allowtype TEXT, kind TEXT, name TEXT, targetname TEXT);

create table tb_backupsourcefolder (seqno INTEGER, folder TEXT, targetfolder TEXT);

create table tb_backupprocess (seqno INTEGER, kind TEXT, name TEXT);

create table tb_predefined_backup_process (seqno INTEGER, apply INTEGER, kind TEXT, name TEXT, language TEXT);
insert into tb_predefined_backup_process (seqno, apply, kind, name, language) values (1, 1, 'A', 'winword.exe', 'Microsoft Word');
insert into tb_predefined_backup_process (seqno, apply, kind, name, language) values (2, 1, 'A', 'excel.exe', 'Microsoft Excel');
insert into tb_predefined_backup_process (seqno, apply, kind, name, language) values (3, 1, 'A', 'powerpnt.exe', 'Microsoft PowerPoint');

create table tb_backup_predefined_ext (seqno INTEGER, apply INTEGER, allowtype TEXT, language TEXT, ext TEXT);
insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (1, 1, 'A', 'msg_predefined_ext_ms_office', '*.doc|*.docx|*.xls|*.xlsx|*.ppt|*.pptx');
insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (2, 1, 'A', 'msg_predefined_ext_pdf', '*.pdf');
insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (3, 0, 'A', 'msg_predefined_ext_image', '*.jpg|*.jpeg|*.png|*.bmp|*.gif');
insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (1, 1, 'D', 'msg_predefined_ext_temporary', '*.tmp|*.temp');
insert into tb_backup_predefined_ext (seqno, apply, allowtype, language, ext) values (2, 1, 'D', 'msg_predefined_ext_system', '*.sys|*.dll');

create table tb_backup_userdefined_ext (seqno INTEGER, allowtype TEXT, ext TEXT, description TEXT);

create table tb_ransom (type TEXT, transdate DATETIME, filename TEXT, process TEXT, processpath TEXT);

create table tb_backup (actiontype INT, source TEXT, backup TEXT, process TEXT, backupdate DATETIME);

create table tb_foldercontrol (folder TEXT);
create table tb_predefined_folder (folder TEXT, denyaccess INT, readonly INT);
create table tb_processcontrol (name TEXT);
create table tb_predefined_process (name TEXT, deny INT);
create table tb_devicecontrol (lock_usb INT);
