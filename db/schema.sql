-- Product database for MariaDB/MySQL: the database `nsec`, its user and every table the programs read or
-- write. Re-runnable: `mysql -uroot < db/schema.sql` (creates what is missing, changes nothing that exists).
-- Columns are NULL-able unless a key or a counter (DEFAULT 0) needs otherwise; keys are the ones the SQL
-- relies on (ON DUPLICATE KEY UPDATE, INSERT IGNORE, lookups by id).

CREATE DATABASE IF NOT EXISTS nsec DEFAULT CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'nsec'@'localhost' IDENTIFIED BY 'nsec';
CREATE USER IF NOT EXISTS 'nsec'@'127.0.0.1' IDENTIFIED BY 'nsec';
GRANT ALL ON nsec.* TO 'nsec'@'localhost';
GRANT ALL ON nsec.* TO 'nsec'@'127.0.0.1';
-- The programs were written for the non-strict mode (they store '' and partial values in typed columns).
SET GLOBAL sql_mode = 'NO_ENGINE_SUBSTITUTION';

USE nsec;

-- settings, "section-key" (Common.Service.Config)
CREATE TABLE IF NOT EXISTS tbl_config (
  `section` VARCHAR(64) NOT NULL, `key` VARCHAR(128) NOT NULL, `value` TEXT,
  PRIMARY KEY (`section`, `key`));

-- administrators, organisation, terminals
CREATE TABLE IF NOT EXISTS tbl_admin (
  id VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), password VARCHAR(255), create_date DATETIME,
  super_admin INT DEFAULT 0, mark INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_dept (
  id VARCHAR(64) NOT NULL PRIMARY KEY, parent VARCHAR(64), dept_name VARCHAR(255), additional TEXT,
  insert_date DATETIME, update_date DATETIME);
CREATE TABLE IF NOT EXISTS tbl_computer (
  uid VARCHAR(64) NOT NULL PRIMARY KEY, cpu_model VARCHAR(255), mark INT DEFAULT 0, ip VARCHAR(64),
  memory_size VARCHAR(64), os_name VARCHAR(255), pc_name VARCHAR(255), user_name VARCHAR(255), version VARCHAR(64),
  dept VARCHAR(64), additional TEXT);
CREATE TABLE IF NOT EXISTS tbl_client_session (
  uid VARCHAR(64) NOT NULL PRIMARY KEY, wid VARCHAR(64), mark INT DEFAULT 0, status INT DEFAULT 0,
  activity_time DATETIME, ip VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_client_user (
  uid VARCHAR(64) NOT NULL PRIMARY KEY, sid VARCHAR(128), sex VARCHAR(16), brithday DATE, blood_type VARCHAR(16),
  id_card VARCHAR(64), postion VARCHAR(255), mobile VARCHAR(64), tel VARCHAR(64), email VARCHAR(255),
  wechat VARCHAR(255), qq VARCHAR(64), address VARCHAR(255), education VARCHAR(64), major VARCHAR(255),
  school VARCHAR(255), emergency_contact VARCHAR(255), emergency_phone VARCHAR(64), leader VARCHAR(255),
  hiredate DATE, worklife VARCHAR(64), incumbency VARCHAR(64), departuretime DATE, memo TEXT, image MEDIUMTEXT);
CREATE TABLE IF NOT EXISTS tbl_win_session (
  uid VARCHAR(64) NOT NULL, session_id INT NOT NULL, agent_pid INT, agent_port INT, user_name VARCHAR(255),
  UNIQUE KEY (uid, session_id));
CREATE TABLE IF NOT EXISTS tbl_internal_log (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, type INT, uid VARCHAR(64), `group` INT DEFAULT 0, message TEXT,
  time DATETIME, additional TEXT);
CREATE TABLE IF NOT EXISTS tbl_internal_onlinelog (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), type INT, time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_alert (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, message_id VARCHAR(64), uid VARCHAR(64), time DATETIME, type INT,
  level INT DEFAULT 0, state INT DEFAULT 0, title VARCHAR(255), message TEXT);

-- policies
CREATE TABLE IF NOT EXISTS tbl_policy (
  policy_id INT NOT NULL, uid VARCHAR(64) NOT NULL, update_date DATETIME, additional MEDIUMTEXT,
  UNIQUE KEY (policy_id, uid));
CREATE TABLE IF NOT EXISTS tbl_policy2 (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, policy_id INT, state INT DEFAULT 0, name VARCHAR(255), des TEXT,
  update_date DATETIME, uids MEDIUMTEXT, additional MEDIUMTEXT, common_para TEXT);
CREATE TABLE IF NOT EXISTS tbl_appban (uid VARCHAR(64) NOT NULL PRIMARY KEY, appban MEDIUMTEXT, livetime VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_gpolicy (uid VARCHAR(64) NOT NULL PRIMARY KEY, gpolicy MEDIUMTEXT);
CREATE TABLE IF NOT EXISTS tbl_devcon (uid VARCHAR(64) NOT NULL PRIMARY KEY, policyxml MEDIUMTEXT);
CREATE TABLE IF NOT EXISTS tbl_screcord (uid VARCHAR(64) NOT NULL PRIMARY KEY, additional TEXT);
CREATE TABLE IF NOT EXISTS tbl_roudisk (
  uid VARCHAR(64) NOT NULL PRIMARY KEY, access1 INT, access2 INT, access3 INT, ro_ids TEXT, type INT);
CREATE TABLE IF NOT EXISTS tbl_webbanlist (
  uid VARCHAR(64) NOT NULL PRIMARY KEY, classname TEXT, keywords TEXT, livetime VARCHAR(64), blackorwhite INT);

-- devices, USB, disks
CREATE TABLE IF NOT EXISTS tbl_usb_driver (
  usb_id VARCHAR(64) NOT NULL PRIMARY KEY, friendly_name VARCHAR(255), des VARCHAR(255), usb_type INT, type INT,
  remark VARCHAR(255), reg_date DATETIME, insert_date DATETIME, last_date DATETIME, last_uid VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_usblog (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), date DATETIME, type INT,
  letter VARCHAR(16), friendly_name VARCHAR(255), usb_insert_id VARCHAR(64), size BIGINT);
CREATE TABLE IF NOT EXISTS tbl_usb_file_counter (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, usb_id VARCHAR(64) NOT NULL, event_type INT NOT NULL,
  count INT DEFAULT 0, UNIQUE KEY (uid, date, usb_id, event_type));
CREATE TABLE IF NOT EXISTS tbl_usb_eventcount (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, usb_insert_id VARCHAR(64) NOT NULL,
  file_copy_in INT DEFAULT 0, file_copy_out INT DEFAULT 0, file_create INT DEFAULT 0, file_open INT DEFAULT 0,
  file_rename INT DEFAULT 0, file_delete INT DEFAULT 0, file_copy_in_size BIGINT DEFAULT 0,
  file_copy_out_size BIGINT DEFAULT 0, UNIQUE KEY (uid, date, usb_insert_id));
CREATE TABLE IF NOT EXISTS tbl_system_device (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), class INT, description VARCHAR(255),
  hwID VARCHAR(255), devconProvider VARCHAR(255), devconService VARCHAR(255), update_time DATETIME,
  UNIQUE KEY (uid, hwID));
CREATE TABLE IF NOT EXISTS tbl_system_diskcrypt_key (
  id VARCHAR(64) NOT NULL PRIMARY KEY, type INT, disk_key TEXT, des VARCHAR(255), valid INT DEFAULT 1,
  update_time DATETIME, expire_time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_system_powerlog (uid VARCHAR(64), type INT, time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_app_log (
  uid VARCHAR(64), date DATETIME, pid INT, sha256 VARCHAR(64), file_path TEXT, start_time DATETIME,
  exit_time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_app_db (
  sha256 VARCHAR(64) NOT NULL PRIMARY KEY, file_name VARCHAR(255), file_path TEXT, company VARCHAR(255),
  description TEXT, file_version VARCHAR(64), product_version VARCHAR(64), signed INT, upload INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_app_icon (
  sha256 VARCHAR(64) NOT NULL PRIMARY KEY, icon16 MEDIUMTEXT, icon32 MEDIUMTEXT, upload INT DEFAULT 0);

-- NAC, network
CREATE TABLE IF NOT EXISTS tbl_nac_device (
  id VARCHAR(128) NOT NULL PRIMARY KEY, name VARCHAR(255), friendly_name VARCHAR(255), description TEXT,
  uid VARCHAR(64), ip VARCHAR(64), mac VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_nac_terminal (
  ip VARCHAR(64) NOT NULL PRIMARY KEY, mac VARCHAR(64), name VARCHAR(255), activity_time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_net_globalstate (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), image VARCHAR(255), local VARCHAR(64),
  protocol VARCHAR(16), remote VARCHAR(64), state INT);
CREATE TABLE IF NOT EXISTS tbl_record_unauthedconnection (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), pid INT, process_name VARCHAR(255),
  image_description VARCHAR(255), description TEXT, protocol VARCHAR(16), ip VARCHAR(64), port INT, state INT,
  time DATETIME);

-- records and statistics
CREATE TABLE IF NOT EXISTS tbl_webrecord (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, date DATETIME, title TEXT, uid VARCHAR(64), url TEXT,
  domain VARCHAR(255), sid VARCHAR(128), major_type VARCHAR(255), minor_type VARCHAR(255));
CREATE TABLE IF NOT EXISTS tbl_record_eweb (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), title TEXT, url TEXT,
  domain VARCHAR(255), start_time DATETIME, exit_time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_record_identityverify (
  uid VARCHAR(64) NOT NULL, time DATETIME NOT NULL, name VARCHAR(255), result INT, UNIQUE KEY (uid, time));
CREATE TABLE IF NOT EXISTS tbl_record_efficiency (
  uid VARCHAR(64), date DATETIME, productive INT DEFAULT 0, unproductive INT DEFAULT 0, idle INT DEFAULT 0,
  undefined INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_report_webrecord (uid VARCHAR(64), date DATE, count INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_report_webdomain (
  uid VARCHAR(64), date DATE, domain VARCHAR(255), major_type VARCHAR(255), count INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_mail (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), date DATETIME);
CREATE TABLE IF NOT EXISTS tbl_print (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), date DATETIME, page INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_clipboard (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_fileoper (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sid VARCHAR(128), date DATETIME, size BIGINT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_capturerecord (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, additional TEXT, date DATETIME, file TEXT, uid VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_stat_basic (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, os_run INT DEFAULT 0, os_idle INT DEFAULT 0, im INT DEFAULT 0,
  web INT DEFAULT 0, user_active INT DEFAULT 0, user_idle INT DEFAULT 0, UNIQUE KEY (uid, date));
CREATE TABLE IF NOT EXISTS tbl_stat_imcount (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, count INT DEFAULT 0, UNIQUE KEY (uid, date));
CREATE TABLE IF NOT EXISTS tbl_stat_software (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, image VARCHAR(255) NOT NULL, des VARCHAR(255), run INT DEFAULT 0,
  major_type VARCHAR(255), minor_type VARCHAR(255), manufacturer VARCHAR(255), UNIQUE KEY (uid, date, image));
CREATE TABLE IF NOT EXISTS tbl_stat_traffic (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, up BIGINT DEFAULT 0, down BIGINT DEFAULT 0, UNIQUE KEY (uid, date));
CREATE TABLE IF NOT EXISTS tbl_event_counter (
  date DATETIME NOT NULL, `key` VARCHAR(64) NOT NULL, value INT DEFAULT 0, UNIQUE KEY (date, `key`));
CREATE TABLE IF NOT EXISTS tbl_event_leaktrack (
  date DATETIME NOT NULL, `key` VARCHAR(64) NOT NULL, 1level_count INT DEFAULT 0, 2level_count INT DEFAULT 0,
  3level_count INT DEFAULT 0, 4level_count INT DEFAULT 0, 5level_count INT DEFAULT 0, UNIQUE KEY (date, `key`));
CREATE TABLE IF NOT EXISTS tbl_report_leaktrack (
  uid VARCHAR(64) NOT NULL, date DATETIME NOT NULL, `key` VARCHAR(64) NOT NULL, 1level_count INT DEFAULT 0,
  2level_count INT DEFAULT 0, 3level_count INT DEFAULT 0, 4level_count INT DEFAULT 0, 5level_count INT DEFAULT 0,
  web INT DEFAULT 0, im INT DEFAULT 0, mail INT DEFAULT 0, udisk INT DEFAULT 0, netdisk INT DEFAULT 0,
  other INT DEFAULT 0, UNIQUE KEY (uid, date, `key`));
CREATE TABLE IF NOT EXISTS tbl_event_rank (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL, web_count INT DEFAULT 0, im_count INT DEFAULT 0,
  mail_count INT DEFAULT 0, leakweb_count INT DEFAULT 0, leakusb_count INT DEFAULT 0, leak_count INT DEFAULT 0,
  fileoper_count INT DEFAULT 0, screenshot_count INT DEFAULT 0, print_count INT DEFAULT 0, update_date DATETIME,
  UNIQUE KEY (uid, date));
CREATE TABLE IF NOT EXISTS tbl_leaktrack (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, additional TEXT, date DATETIME, des TEXT, file TEXT,
  guid VARCHAR(64), process VARCHAR(255), rank INT, uid VARCHAR(64), size BIGINT DEFAULT 0, type INT,
  sid VARCHAR(128), keyword TEXT, file_extension VARCHAR(64), file_type INT, usb_insert_id VARCHAR(64));

-- DLP / document encryption
CREATE TABLE IF NOT EXISTS tbl_des_users (uid VARCHAR(64) NOT NULL PRIMARY KEY, `key` TEXT);
CREATE TABLE IF NOT EXISTS tbl_des_softs (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, sub_apps TEXT, name VARCHAR(255), des TEXT, type VARCHAR(64),
  icon16 MEDIUMTEXT, icon32 MEDIUMTEXT, official INT DEFAULT 0, version VARCHAR(64), crypt_suffix TEXT,
  r3_sub_apps TEXT);
CREATE TABLE IF NOT EXISTS tbl_des_apps (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, des TEXT, process VARCHAR(255), sha256_official TEXT, sha256 TEXT,
  validation_type INT, control_attributes INT, l1_ctrl INT, l2_ctrl INT, custom_excpath TEXT, ruletype INT);
CREATE TABLE IF NOT EXISTS tbl_des_zone (
  id VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), des TEXT, init_time DATETIME, parameter MEDIUMTEXT,
  normal TEXT, rule TEXT, external_file TEXT, valid INT DEFAULT 1);
CREATE TABLE IF NOT EXISTS tbl_des_process (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), process MEDIUMTEXT, additional MEDIUMTEXT,
  date DATETIME);
CREATE TABLE IF NOT EXISTS tbl_des_deapp (
  id VARCHAR(64) NOT NULL PRIMARY KEY, uid VARCHAR(64), application_reason TEXT, application_time DATETIME,
  file_count INT DEFAULT 0, state INT, approval_process MEDIUMTEXT, replication_reason TEXT,
  replication_time DATETIME, processor VARCHAR(255));
CREATE TABLE IF NOT EXISTS tbl_des_deapp_file (
  deapp_id VARCHAR(64), file_id VARCHAR(64), raw_path TEXT, size BIGINT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_des_backup (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), uri TEXT, raw_path TEXT, creation VARCHAR(64),
  last_write VARCHAR(64), last_access VARCHAR(64), size BIGINT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_des_tasks (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), type INT, uids MEDIUMTEXT, include_file TEXT,
  exclusion_path TEXT, additional MEDIUMTEXT, date DATETIME);
CREATE TABLE IF NOT EXISTS tbl_des_tasks_process (
  guid VARCHAR(64) NOT NULL, uid VARCHAR(64) NOT NULL, begin_time DATETIME, end_time DATETIME, state INT DEFAULT 0,
  progress INT DEFAULT 0, update_time DATETIME, UNIQUE KEY (guid, uid));
CREATE TABLE IF NOT EXISTS tbl_om_approval (
  id VARCHAR(64) NOT NULL PRIMARY KEY, uid VARCHAR(64), application_reason TEXT, file_count INT DEFAULT 0,
  tel VARCHAR(64), application_time DATETIME, state INT DEFAULT 0, result TEXT, additional MEDIUMTEXT);

-- operations and maintenance
CREATE TABLE IF NOT EXISTS tbl_om_distribution (
  guid VARCHAR(64) NOT NULL PRIMARY KEY, name VARCHAR(255), type INT, runas INT, raw_name VARCHAR(255),
  size BIGINT, dst_path TEXT, uids MEDIUMTEXT, additional TEXT, date DATETIME, icon16 MEDIUMTEXT,
  sha256 VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_om_distribution_process (
  guid VARCHAR(64) NOT NULL, uid VARCHAR(64) NOT NULL, source VARCHAR(64), begin_time DATETIME,
  end_time DATETIME, state INT DEFAULT 0, UNIQUE KEY (guid, uid));
CREATE TABLE IF NOT EXISTS tbl_om_installed_software (
  uid VARCHAR(64) NOT NULL, checksum VARCHAR(16) NOT NULL, name VARCHAR(255), version VARCHAR(128),
  publisher VARCHAR(255), install TEXT, installed_time VARCHAR(64), size VARCHAR(64), help_url TEXT,
  support_url TEXT, UNIQUE KEY (uid, checksum));
CREATE TABLE IF NOT EXISTS tbl_om_uninstall_software (
  uid VARCHAR(64), checksum VARCHAR(16), name VARCHAR(255), version VARCHAR(128), publisher VARCHAR(255),
  install TEXT, state INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_om_patch (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), KBid VARCHAR(64), flag INT, msid VARCHAR(64),
  os VARCHAR(64), installed INT DEFAULT 0, name TEXT, date VARCHAR(64), warnlevel INT, suggestion TEXT,
  affect TEXT, description TEXT, installParam TEXT, exclusive INT, page_CN TEXT, page_EN TEXT, url_CN TEXT,
  url_EN TEXT, size_CN VARCHAR(64), size_EN VARCHAR(64), md5_CN VARCHAR(64), md5_EN VARCHAR(64));
CREATE TABLE IF NOT EXISTS tbl_om_patch_down (
  os VARCHAR(64), filename VARCHAR(255), url TEXT, size BIGINT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_om_updates (
  uid VARCHAR(64), update_id VARCHAR(64), title TEXT, description TEXT, kbarticles_ids VARCHAR(255),
  moreinfo_urls TEXT, msrc_severity VARCHAR(64), installed INT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_om_update_files (
  update_id VARCHAR(64), download_url TEXT, file VARCHAR(255), file_size BIGINT DEFAULT 0);
CREATE TABLE IF NOT EXISTS tbl_om_assets (
  uid VARCHAR(64), type INT, mark TEXT, additional MEDIUMTEXT, update_time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_om_assets_changed (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), type INT, pre TEXT, current TEXT, time DATETIME,
  event INT);
CREATE TABLE IF NOT EXISTS tbl_om_assets_cracksoftware (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), sha256 VARCHAR(64), name VARCHAR(255),
  version VARCHAR(128), publisher VARCHAR(255), path TEXT, installed_time VARCHAR(64), state INT DEFAULT 1,
  catalog VARCHAR(64), UNIQUE KEY (uid, sha256));
CREATE TABLE IF NOT EXISTS tbl_record_screenvideo (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), file VARCHAR(255), custompath TEXT, time DATETIME);
CREATE TABLE IF NOT EXISTS tbl_om_supportticket (
  id VARCHAR(64) NOT NULL PRIMARY KEY, uid VARCHAR(64), type INT, title VARCHAR(255), content TEXT,
  tel VARCHAR(64), time DATETIME, state INT DEFAULT 0, result TEXT, additional TEXT);
CREATE TABLE IF NOT EXISTS tbl_om_accounts (
  uid VARCHAR(64) NOT NULL DEFAULT '', sid VARCHAR(128) NOT NULL, account_type INT, account_name VARCHAR(255),
  password VARCHAR(255), password_length INT, valid INT DEFAULT 1, expiration INT, expiration_date DATETIME,
  staff_name VARCHAR(255), staff_dept VARCHAR(64), staff_position VARCHAR(255), staff_sex VARCHAR(16),
  office_phone VARCHAR(64), staff_tel VARCHAR(64), staff_email VARCHAR(255), staff_address VARCHAR(255),
  staff_birth DATE, additional TEXT, UNIQUE KEY (uid, sid));

-- document backup
CREATE TABLE IF NOT EXISTS tbl_backup (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY, uid VARCHAR(64), fileid VARCHAR(64), src VARCHAR(1024),
  url VARCHAR(1024), size BIGINT DEFAULT 0, modify_time VARCHAR(64), file_extension VARCHAR(64),
  backup_name VARCHAR(255), backup_time DATETIME, newest_flg INT DEFAULT 1, file_type INT DEFAULT 0,
  des INT DEFAULT 0, state INT DEFAULT 0, reason INT DEFAULT 0, UNIQUE KEY (uid, fileid, modify_time));
CREATE TABLE IF NOT EXISTS tbl_backup_wait (
  uid VARCHAR(64) NOT NULL, fileid VARCHAR(64) NOT NULL, src VARCHAR(1024), url VARCHAR(1024),
  size BIGINT DEFAULT 0, modify_time VARCHAR(64), file_extension VARCHAR(64), file_type INT DEFAULT 0,
  UNIQUE KEY (uid, fileid));
CREATE TABLE IF NOT EXISTS tbl_report_backup (
  uid VARCHAR(64) NOT NULL, date DATE NOT NULL,
  document INT DEFAULT 0, picture INT DEFAULT 0, draw INT DEFAULT 0, media INT DEFAULT 0, other INT DEFAULT 0,
  docsize BIGINT DEFAULT 0, picturesize BIGINT DEFAULT 0, drawsize BIGINT DEFAULT 0, mediasize BIGINT DEFAULT 0,
  othersize BIGINT DEFAULT 0, fail INT DEFAULT 0, being INT DEFAULT 0, docwait INT DEFAULT 0,
  picturewait INT DEFAULT 0, drawwait INT DEFAULT 0, mediawait INT DEFAULT 0, otherwait INT DEFAULT 0,
  UNIQUE KEY (uid, date));
CREATE TABLE IF NOT EXISTS tbl_report_backuplog (
  id INT NOT NULL, date VARCHAR(16) NOT NULL, policy_name VARCHAR(255), backup_time VARCHAR(64),
  backup_count INT DEFAULT 0, backup_size BIGINT DEFAULT 0, backup_path TEXT, UNIQUE KEY (id, date));
