-- Sample data for the stand-in database: one user, three locations, two of them with a mailbox
-- on the Dovecot that stubs/servers.sh starts, and the installed version.
INSERT INTO locations VALUES ('MAIN', 'Main Library'), ('BRAN', 'Branch Library'), ('MOBI', 'Mobile Library');
INSERT INTO users VALUES ('admin', 'admin', 'MAIN');
INSERT INTO parameters VALUES ('SupervisorTool', 5.3);
INSERT INTO vdx_email_settings VALUES ('MAIN', 'localhost', 1110, 'main', 'main'), ('BRAN', 'localhost', 1110, 'branch', 'branch');
